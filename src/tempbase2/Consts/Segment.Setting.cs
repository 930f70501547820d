namespace tempbase2.Consts
{
    public static partial class Segment
    {
        /// <summary>
        /// 实验（管理员）版：可以设置校准值
        /// </summary>
        public static bool IsAdminSoft = false;
    }
}
