namespace tempbase2.WPF.Data
{
    public enum StopModeEnum
    {
        /// <summary>
        /// Not one of the stop modes listed below; the following values run from 0 to 5.
        /// </summary>
        Unknown = -1,
        ///<summary>
        /// 按键结束
        ///</summary>
        ButtonStop = 0,

        ///<summary>
        /// 写满
        ///</summary>
        FullStop = 1,

        ///<summary>
        /// 定时停止
        ///</summary>
        TimeStop = 2,
        /// <summary>
        /// 暂停
        /// </summary>
        TemporarilyStop = 3,
        /// <summary>
        /// lib端停止记录
        /// </summary>
        SoftwareStop = 4,

        /// <summary>
        /// 故障
        /// </summary>
        FaultStop = 5,
    }
}
