/*
 * Nested pair of a nullable integer ID and a name.
 */
namespace tempbase2.WPF.Data
{
    public class ComBoxItemSource
    {
        public class ComboxItem
        {
            public int? ID { get; set; }

            public string Name { get; set; }

        }
    }
}
