namespace tempbase2.WPF.Data
{
    /// <summary>
    /// 开始模式
    /// </summary>
    public enum StartModeEnum
    {
        ///<summary>
        /// 立即启动
        ///</summary>
        ImmediateStart = 0,

        ///<summary>
        /// 按键启动
        ///</summary>
        ButtonStart = 0x01,
        ///<summary>
        /// 定时启动
        ///</summary>
        TimeStart = 0x02,
    }
}
