using tempbase2.Consts;

namespace tempbase2.Models
{
    public partial class COMParameters
    {
        /// <summary>
        /// 机型决定 COMCommand 用到的协议、通道数、记录长度和设置帧长度
        /// </summary>
        public override int ModelValue
        {
            get { return base.ModelValue; }
            set
            {
                base.ModelValue = value;
                // COMCommand.ParseParameter 只给出它认识的机型
                IsCompatible = true;
                bool gsp = value == COM.RC61 || value == COM.GSP6 || value == COM.RC61S || value == COM.GSP6G || value == COM.GSP8;
                if (gsp) ProtocolVersion = COM.GSPSeriesPortocolVersion;
                Sensor2AlarmAviable = gsp || value == COM.RC4HA || value == COM.EC4A || value == COM.EC4C;
                RecordLength = Sensor2AlarmAviable ? 4 : 2;
                ParByteLen = gsp ? 30 : 25;
            }
        }
    }
}
