/*
 * Focuses the inherited text box and selects all of it, so typing replaces it.
 */
namespace tempbase2.Controls
{
    /// <summary>
    /// 标题 + 序列号框
    /// </summary>
    public class LabelTextBoxSerial : LabelTextBox
    {
        public void SetFocus()
        {
            txtValue.Focus();
            txtValue.SelectAll();
        }
    }
}
