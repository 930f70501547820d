using System;

namespace tempbase2.Models
{
    /// <summary>
    /// COM（串口）记录仪的参数
    /// </summary>
    [Serializable]
    public partial class COMParameters : Parameters
    {
        /// <summary>
        /// 设置参数帧的字节长度
        /// </summary>
        public int ParByteLen { get; set; }
    }
}
