using System;
using System.Data;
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

        /// <summary>
        /// 由下载的记录（RecordDT）算出统计值：最高、最低、平均值及其时间，MKT，首末记录时间
        /// </summary>
        public override bool CalculateParameters()
        {
            if (RecordDT == null || RecordDT.Rows.Count == 0) return false;
            float maxT = -800, minT = 800, maxH = -800, minH = 800;
            double sumT = 0, sumH = 0, mkt = 0;
            int countT = 0, countH = 0;
            foreach (DataRow row in RecordDT.Rows)
            {
                DateTime time = (DateTime)row["Time"];
                float t = (float)row["Value1"];
                if (t != Default.ErrorValueSoftware)
                {
                    if (t > maxT) { maxT = t; MaxTemTime = time; }
                    if (t < minT) { minT = t; MinTemTime = time; }
                    sumT += t;
                    mkt += Math.Exp(-10000.0 / (Public.TempValueFToC(t, SensorTempUnitVAL) + 273.1));
                    countT++;
                }
                if (!Sensor2AlarmAviable || row["Value2"] is DBNull) continue;
                float h = (float)row["Value2"];
                if (h == Default.ErrorValueSoftware) continue;
                if (h > maxH) { maxH = h; MaxHumiTime = time; }
                if (h < minH) { minH = h; MinHumiTime = time; }
                sumH += h;
                countH++;
            }
            MaxTemValue = maxT;
            MinTemValue = minT;
            if (countT > 0)
            {
                AverageTemValue = Public.Round((float)(sumT / countT), 1);
                MKTValue = Public.TempValueCToF(Public.Round(10000.0 / -Math.Log(mkt / countT) - 273.1, 1), SensorTempUnitVAL);
            }
            MaxHumiValue = maxH;
            MinHumiValue = minH;
            if (countH > 0) AverageHumiValue = Public.Round((float)(sumH / countH), 1);
            RecordsNumberActual = RecordDT.Rows.Count;
            FirstRecordTimeValue = (DateTime)RecordDT.Rows[0]["Time"];
            LastRecordTimeValue = (DateTime)RecordDT.Rows[RecordDT.Rows.Count - 1]["Time"];
            return true;
        }
    }
}
