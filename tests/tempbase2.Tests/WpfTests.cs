/*
 * Runs the non-WPF data code behind the COM settings screen. First, a parameter template is
 * written as encrypted XML and decoded back, field by field. Second, the values DeviceInfo shows
 * for a Fahrenheit logger must convert back to the Celsius limits they started from. Neither test
 * talks to a device.
 */
using System.IO;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Utils;
using tempbase2.WPF.Data;
using Xunit;

namespace tempbase2.Tests
{
    // The COM settings screen (WPF UCSetting) cannot be shown under Mono; these run the data path it
    // calls, which loads no WPF assembly.
    public class WpfTests
    {
        [Fact]
        public void ComTemplateExportIsImported()
        {
            COMParameters p = new COMParameters { ModelValue = 41, IntervalValue = 300, DelayTimeValue = 2, TravelDesc = "cold chain 7",
                RegulateTValue = 0.5f, RegulateHValue = -3, KeyToneAllowValue = 0, AlarmToneAllowValue = 1, SensorTempUnitVAL = 19 };
            p.UpperLimitTempValue[0] = 46.4f;
            p.LowerLimitTempValue[0] = 35.6f;
            p.UpperLimitHumiValue[0] = 75;
            p.LowerLimitHumiValue[0] = 25;
            // GetTempFileName creates an empty file with a unique name, which CreateText then
            // overwrites.
            string path = Path.GetTempFileName();
            // written as UCSetting's 导出模板 writes it
            ParameterTemplate cfg = new ParameterTemplate();
            using (StreamWriter sw = File.CreateText(path))
            {
                // The XML from CreateXML is passed through TextEncrypt with "ecfg" before writing,
                // so COMDecodeEcfg has to reverse both steps.
                sw.Write(cfg.TextEncrypt(cfg.CreateXML(p), "ecfg"));
            }

            COMParameters t = DataProvider.COMDecodeEcfg(path);

            Assert.Equal(41, t.ModelValue);
            Assert.Equal(300, t.IntervalValue);
            Assert.Equal(2, t.DelayTimeValue);
            Assert.Equal("cold chain 7", t.TravelDesc);
            Assert.Equal(0.5f, t.RegulateTValue);
            Assert.Equal(-3f, t.RegulateHValue);
            Assert.Equal(0, t.KeyToneAllowValue);
            Assert.Equal(19, t.SensorTempUnitVAL);
            Assert.Equal(46.4f, t.UpperLimitTempValue[0]);
            Assert.Equal(35.6f, t.LowerLimitTempValue[0]);
            Assert.Equal(75f, t.UpperLimitHumiValue[0]);
            Assert.Equal(25f, t.LowerLimitHumiValue[0]);
        }

        [Fact]
        public void ShownSettingsAreHandedOnInDeviceUnits()
        {
            // a °F logger as COMCommand reads it: limits in the shown unit
            COMParameters p = new COMParameters { ModelValue = 41, SensorTempUnitVAL = Public.FahrenheitUnitValue, DelayTimeValue = 3, RegulateTValue = 1.5f };
            // The limits are stored already converted to the logger's Fahrenheit unit, as they
            // would be when read from the device.
            p.UpperLimitTempValue[0] = Public.TempValueCToF(30, p.SensorTempUnitVAL);
            p.LowerLimitTempValue[0] = Public.TempValueCToF(-10, p.SensorTempUnitVAL);
            p.UpperLimitHumiValue[0] = 80;
            p.LowerLimitHumiValue[0] = 20;

            DeviceInfo shown = new DeviceInfo(p);

            // what UCSetting.ValidateParameters stores from the shown values before EShowSetParameters
            Assert.Equal(30f, Public.TempValueFToC((float)shown.HeightTemp1AlarmValue, p.SensorTempUnitVAL));
            Assert.Equal(-10f, Public.TempValueFToC((float)shown.LowerTemp1AlarmValue, p.SensorTempUnitVAL));
            // The humidity limits go through the same conversion with the humidity unit, and the
            // test expects them to come back unchanged at 80 and 20.
            Assert.Equal(80f, Public.TempValueFToC((float)shown.HeightHumi1AlarmValue, p.Sensor2HumiUnitVAL));
            Assert.Equal(20f, Public.TempValueFToC((float)shown.LowerHumi1AlarmValue, p.Sensor2HumiUnitVAL));
            Assert.Equal(1.5, shown.RegulateTValue);
            // delayTimeHours indexed by DelayTimeDSC must map back to 3, the DelayTimeValue set
            // above.
            Assert.Equal(3, Forms.Setting.COM.Base.delayTimeHours[p.DelayTimeDSC]);
        }
    }
}
