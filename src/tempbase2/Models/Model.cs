/*
 * Gives three logger kinds names that map onto their ModelNo codes.
 */
namespace tempbase2.Models
{
    /// <summary>
    /// 数据查看里按型号区分的几种记录仪（ModelValue）
    /// </summary>
    public enum Model
    {
        EL_USB_TC = (int)Consts.ModelNo.C22,
        EL_USB_TC_LCD = (int)Consts.ModelNo.C23,
        EL_USB_3 = (int)Consts.ModelNo.C30
    }
}
