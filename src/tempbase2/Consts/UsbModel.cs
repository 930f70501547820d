namespace tempbase2.Consts
{
    /// <summary>
    /// USB 记录仪型号值（ModelValue）
    /// </summary>
    public static class UsbModel
    {
        /// <summary>
        /// 温湿度型号 PID 53256（0xD008），内置探头时不报湿度
        /// </summary>
        public const int VL53256 = (int)ModelNo.C30;
    }
}
