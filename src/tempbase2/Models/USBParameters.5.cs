using System;
using tempbase2.Consts;

namespace tempbase2.Models
{
    /// <summary>
    /// 型号配置里设置、界面和报表读取的成员
    /// </summary>
    public partial class USBParameters : Parameters
    {
        /// <summary>
        /// RepeatedlyStartAvailable 的另一个拼写
        /// </summary>
        public bool RepeatedlyStartAvaiable
        {
            get { return RepeatedlyStartAvailable; }
            set { RepeatedlyStartAvailable = value; }
        }

        public bool PasswordAllowAvailable { get; set; }

        public bool CsvAllowAvilable { get; set; }

        /// <summary>
        /// 启动延时上限，单位 10 秒
        /// </summary>
        public int DelayTimeMaxValue { get; set; }

        /// <summary>
        /// 可选时区的个数
        /// </summary>
        private int timeZoneNumber = 24;

        /// <summary>
        /// direction 0：时区说明 → 时区码；direction 1：时区码 → 时区说明
        /// </summary>
        public object GetTimeZoneValueOrDSC(int direction, object key)
        {
            if (direction == 0)
            {
                return timeZoneSectionHour(Convert.ToString(key));
            }
            return UTC(Convert.ToInt32(key) % 24, 0);
        }
    }
}
