/*
 * Four firmware image properties for silent upgrade; each getter returns null.
 */
namespace tempbase2.Properties
{
    /// <summary>
    /// 静默升级用的固件映像。首个提交里没有固件文件，这里是空的占位：为 null 时设置页记下"固件程序缺失"，照常保存参数。
    /// </summary>
    internal static partial class Resources
    {
        internal static byte[] elmezaS2V17 { get { return null; } }

        internal static byte[] elmezaM2V19 { get { return null; } }

        internal static byte[] elmezaS1V50 { get { return null; } }

        internal static byte[] elmezaM1V58 { get { return null; } }
    }
}
