/*
 * Tests USBParameters on its own, with no database or device. It covers alarm-level checks in
 * AlarmLegitimacyTemp, time zone texts converted to hour and minute codes and back, and the rule
 * that every ModelNo gives non-empty texts and lists for the properties the screens read.
 * RunClosingMessageBox runs a check that may open a message box, lets TestForms.Answer close the
 * box, and reports whether one came up.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using tempbase2.Consts;
using tempbase2.Models;
using Xunit;

namespace tempbase2.Tests
{
    public class ModelsTests
    {
        /// <summary>Runs check while the message box it opens is answered; returns the result and whether a box came up.</summary>
        private static bool RunClosingMessageBox(Func<bool> check, out bool boxShown)
        {
            bool result = false;
            // result is set inside the lambda. boxShown is true when Answer returns at least one
            // answered box.
            boxShown = TestForms.Answer(() => result = check()).Count > 0;
            return result;
        }

        [Fact]
        public void AlarmLevelsAreCheckedForOrderAndRange()
        {
            // As Setting/USB/Base.Save.cs: types from the combo text, limits from the boxes, unused slots get the sentinel.
            var p = new USBParameters { ModelValue = (int)ModelNo.C21 };
            p.SetTempUnit("°C");
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 0, T._("累积"));
            p.SetAlarmType(p.AlarmTypeUpperTempValue, 1, T._("单一"));
            p.UpperLimitTempValue[0] = 30f;
            p.UpperLimitTempValue[1] = 30.2f;
            // Slot 2 holds the unused-level sentinel, which UpperLimitTempDSC later shows as
            // Default.NotApplicable.
            p.UpperLimitTempValue[2] = Public.UnsedUpperSensor1(p);
            p.LowerLimitTempValue[0] = 2f;
            p.LowerLimitTempValue[1] = Public.UnsedLowerSensor2(p);
            bool shown;

            // 30.2 is only 0.2 above the first limit of 30, so the check fails and shows a box.
            // The arguments 2 and 1 go with the two filled upper limits and the one filled lower
            // limit.
            Assert.False(RunClosingMessageBox(() => p.AlarmLegitimacyTemp(p.UpperLimitTempValue, p.LowerLimitTempValue, 2, 1), out shown));
            Assert.True(shown);

            p.UpperLimitTempValue[1] = 75f;
            // 75 is refused too, even though it is far above the first limit, so a range limit
            // applies beyond the ordering rule.
            Assert.False(RunClosingMessageBox(() => p.AlarmLegitimacyTemp(p.UpperLimitTempValue, p.LowerLimitTempValue, 2, 1), out shown));

            p.UpperLimitTempValue[1] = 35f;
            // 35 is 5 above 30, so it passes without any message box.
            Assert.True(RunClosingMessageBox(() => p.AlarmLegitimacyTemp(p.UpperLimitTempValue, p.LowerLimitTempValue, 2, 1), out shown));
            Assert.False(shown);
            Assert.Equal(new[] { T._("累积"), T._("单一") }, p.AlarmTypeUpperTempDesc.Take(2));
            // Limits are shown with one decimal place, so 30f becomes "30.0", and the sentinel
            // slot becomes Default.NotApplicable.
            Assert.Equal(new[] { "30.0", "35.0", Default.NotApplicable }, p.UpperLimitTempDSC);
        }

        [Fact]
        public void TimeZoneTextRoundTripsThroughItsCode()
        {
            // S1 with newer firmware offers whole hours plus fixed zones.
            var p = new USBParameters { FirmwareVersionValue = 50, ModelValue = (int)ModelNo.C21_V2 };
            // For this model and firmware the list must hold exactly 38 zone texts.
            Assert.Equal(38, p.TimeZoneCollection.Count);
            var utc = new DateTime(2026, 1, 1, 12, 0, 0);
            foreach (var zone in new[] { "UTC +05:30", "UTC -03:00" })
            {
                Assert.Contains(zone, p.TimeZoneCollection);
                // The zone text is split into hour and minute codes, and TimeZoneDesc must rebuild
                // the same text from them.
                p.TimeZoneHour = p.timeZoneSectionHour(zone);
                p.TimeZoneMintue = p.timeZoneSectionMin(zone);
                Assert.Equal(zone, p.TimeZoneDesc);
                DateTime local = default(DateTime);
                // Converting a fixed UTC time with the zone's code must give the same local time
                // that Public.CalculateTimeZoneTime computes from the text.
                p.UTCToLocalTime(Convert.ToInt32(p.GetTimeZoneValueOrDSC(0, zone)), utc, ref local);
                Assert.Equal(Public.CalculateTimeZoneTime(zone, utc), local);
            }
            Assert.True(p.TimeZoneHour < 24);
            p.TimeZoneHour = p.timeZoneSectionHour("UTC +05:30");
            // The stored hour is a code, not the plain offset: it stays under 24 for "UTC -03:00"
            // but reaches 24 or more for "UTC +05:30".
            Assert.True(p.TimeZoneHour >= 24);
        }

        [Fact]
        public void EveryModelGivesTheTextsAndListsTheScreensRead()
        {
            string[] names =
            {
                "ModelDesc", "IntervalDesc", "StartModelDesc", "TimeZoneDesc", "RepeatedlyStartDesc", "IlluminationDesc",
                "Sensor1TempUnitDesc", "DelayTimeDSC", "TemporaryPdfDesc", "StopModeSetDesc", "StopModeActualDesc",
                "DeviceStateDesc", "SensorTypeTempDesc", "PauseAllowDesc", "AllowCycleDesc", "PdfLanguageDesc",
                "DisplayTimeDesc", "StopProtectionDesc", "ReasonableTimeTempDSC", "ReasonableTimeHumiDSC", "AlarmModeTempDesc",
                "ButtonStopAllowDesc", "FirmwareVersionDesc", "KeyToneAllowDesc", "AlarmToneAllowDesc", "LightDesc",
                "UpperLimitTempDSC", "LowerLimitTempDSC", "UpperLimitHumiDSC", "LowerLimitHumiDSC",
                "AlarmTypeUpperTempDesc", "AlarmTypeLowerTempDesc", "AlarmTypeUpperHumiDesc", "AlarmTypeLowerHumiDesc",
                "AlarmStatusUpTempDesc", "AlarmStatusDownTempDesc", "AlarmStatusUpHumiDesc", "AlarmStatusDownHumiDesc",
                "TotalTimeUpTempDesc", "TotalTimeDownTempDesc", "TotalTimeUpHumiDesc", "TotalTimeDownHumiDesc",
                "AlarmDelayUpperTempDesc", "AlarmDelayLowerTempDesc", "AlarmDelayUpperHumiDesc", "AlarmDelayLowerHumiDesc",
                "SensorTypeTempCollection", "TimeZoneCollection", "StartModelCollection", "PauseAllowCollection",
                "PdfLanguageCollection", "DisplayTimeCollection", "AlarmTypeDescCollection", "AlarmDirectionDescCollection",
                "AlarmModeTempCollection", "AlarmToneAllowCollection", "AlarmToneInervalCollection"
            };
            foreach (int model in Enum.GetValues(typeof(ModelNo)))
            {
                var p = new USBParameters { ModelValue = model };
                foreach (string name in names)
                {
                    // GetProperty returns null for a name USBParameters lacks, so a wrong name
                    // makes this line throw.
                    object value = typeof(USBParameters).GetProperty(name).GetValue(p);
                    string what = ((ModelNo)model) + "." + name;
                    Assert.True(value != null, what);
                    var list = value as IEnumerable;
                    // Strings must be non-empty. Any other value must be a non-empty sequence with
                    // no null or empty-string items, and a value that is neither makes list null
                    // and throws.
                    Assert.True(value is string ? value as string != "" : list.Cast<object>().Any() && list.Cast<object>().All(x => x != null && x as string != ""), what);
                }
            }
        }
    }
}
