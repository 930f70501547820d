namespace tempbase2.Consts
{
    /// <summary>
    /// Excel 报告用的常数：单个 USB 设备报表的 7 列列号，和常用的数字
    /// </summary>
    public partial class Default
    {
        public const int NumberInt0 = 0;
        public const int NumberInt1 = 1;
        public const int NumberInt2 = 2;
        public const int NumberInt6 = 6;

        public const int BelsaviaReportInt0 = 0;
        public const int BelsaviaReportInt1 = 1;
        public const int BelsaviaReportInt2 = 2;
        public const int BelsaviaReportInt3 = 3;
        public const int BelsaviaReportInt4 = 4;
        public const int BelsaviaReportInt5 = 5;
        public const int BelsaviaReportInt6 = 6;
    }
}
