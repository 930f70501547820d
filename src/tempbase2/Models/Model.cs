namespace tempbase2.Models
{
    /// <summary>
    /// 数据查看里按型号区分的几种记录仪（ModelValue）
    /// </summary>
    public enum Model
    {
        EL_USB_TC = 22,
        EL_USB_TC_LCD = 23,
        EL_USB_3 = 53256
    }
}
