/*
 * Keeps translated strings as public instance fields, each looked up through T._ when an instance
 * is constructed, so it keeps the texts of the language current at that moment.
 */
using tempbase2.Consts;

namespace tempbase2.WPF.UI
{
    /// <summary>
    /// 设置界面比较和提示用的文字
    /// </summary>
    public class LangsRes
    {
        public string sDisable = T._("禁止");
        public string sEnabled = T._("允许");
        public string sSingle = T._("单一");
        public string sBuild_In = T._("内置");
        public string sBuild_Out = T._("外置");
        public string sTempUpper = T._("温度上限");
        public string sTempLower = T._("温度下限");
        public string sHumiUpper = T._("湿度上限");
        public string sHumiLower = T._("湿度下限");
    }
}
