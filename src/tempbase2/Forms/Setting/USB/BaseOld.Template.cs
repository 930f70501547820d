/*
 * Turns an encrypted template file into a USBParameters object and copies its values into the
 * form's controls, and also holds the form's input filters and limits for several fields.
 * decodeEcfg reads and decrypts the file and hands the XML text to newRcCfg. newRcCfg fills a
 * fresh USBParameters field by field and returns null if anything throws. assignmentFromTemplate
 * then pushes that object into the controls, choosing between the classic and dynamic alarm
 * panels. The remaining handlers limit what can be typed into text boxes, cap the device name at
 * 24 UTF-8 bytes and cap the start delay once loading has finished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using tempbase2.Models;
using tempbase2.Consts;
using System.Xml;
using tempbase2.Controls;
using NLog;
using tempbase2.Utils;
namespace tempbase2.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        /// <summary>
        /// Returns null if the file cannot be read, decrypted or parsed.
        /// </summary>
        public USBParameters decodeEcfg(String path)
        {
            // This first object is only a placeholder; the result of newRcCfg replaces it, and
            // that result can itself be null.
            USBParameters usbTemplate = new USBParameters();
            ParameterTemplate parameterTemplate = new ParameterTemplate();
            try
            {
                // The file is read as UTF-8, the encoding exportClick writes it in. The whole content
                // goes to TextDecrypt as a character array, so both sides must agree.
                StreamReader Reader = new StreamReader(path, System.Text.Encoding.UTF8);
                String Str = Reader.ReadToEnd();
                char[] input = Str.ToCharArray();
                // The "ecfg" argument is passed through to ParameterTemplate.TextDecrypt together
                // with the character array, and the decrypted string is expected to be the
                // template XML.
                string text = parameterTemplate.TextDecrypt(input, "ecfg");
                Reader.Close();
                // Any failure after this point is caught inside newRcCfg, so a file that decrypts
                // but holds bad XML also comes back as null rather than an exception.
                usbTemplate = newRcCfg(text);
                return usbTemplate;

            }
            catch (Exception ext)
            {
                // Read, encoding and decryption errors all end here, so a caller can only tell
                // success from failure by checking for null.
                return null;

            }
        }

        /// <summary>
        /// Builds a USBParameters from the decrypted XML. A node that is missing leaves that field
        /// at its USBParameters default. Text that is not a template's XML, or a value that fails to
        /// convert (a number, date or boolean), returns null.
        /// </summary>
        private USBParameters newRcCfg(string xmlStr) {
            USBParameters usbTemplate = new USBParameters();

            try {

                // The flag is set before parsing, so every object this method returns is marked as
                // a template.
                usbTemplate.Template = true;

                XmlDocument xmlDoc = new XmlDocument();

                // With no resolver, LoadXml does not fetch external DTDs or entities, so loading
                // depends only on the decrypted text.
                xmlDoc.XmlResolver = null;

                // Malformed XML throws XmlException here, and the catch below turns it into a null
                // result.
                xmlDoc.LoadXml(xmlStr);

                XmlNode xmlXN = xmlDoc.SelectSingleNode("Parameter");

                // Each lookup uses a descendant path, so the element is found at any depth, and if
                // it appears more than once the first one in document order wins.
                XmlNode xn = xmlDoc.SelectSingleNode("//IntervalType ");

                if (xn != null)

                {

                    // Convert.ToInt32 on text throws FormatException for an empty or non-numeric
                    // value and OverflowException for a value out of Int32 range, and either one
                    // discards the whole template.
                    usbTemplate.IntervalType = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//IntervalValue ");

                if (xn != null)

                {

                    usbTemplate.IntervalValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//IntervalDay");

                if (xn != null)

                {

                    usbTemplate.IntervalDay = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//StartMode");

                if (xn != null)

                {

                    usbTemplate.StartModelValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//DelayTime");

                if (xn != null)

                {

                    usbTemplate.DelayTimeValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TimingStart");

                if (xn != null)

                {

                    // Convert.ToDateTime parses with the current culture, so a date written under
                    // a different culture may fail or be read differently.
                    usbTemplate.TimingStart = Convert.ToDateTime(xn.InnerText);



                }
                xn = xmlDoc.SelectSingleNode("//PasswordAllow");

                if (xn != null)

                {

                    usbTemplate.PasswordAllowValue = Convert.ToInt32(xn.InnerText);



                }

                // The match is by whole element name, so this selects a Password element and not
                // PasswordAllow, which was read above.
                xn = xmlDoc.SelectSingleNode("//Password");

                if (xn != null)

                {

                    usbTemplate.Password = xn.InnerText;



                }

                xn = xmlDoc.SelectSingleNode("//CsvAllowValue");

                if (xn != null)

                {

                    usbTemplate.CsvAllowValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//PauseAllow");

                if (xn != null)

                {

                    usbTemplate.PauseAllowValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//RepeatedlyStart");

                if (xn != null)

                {

                    usbTemplate.RepeatedlyStartValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TemporaryPDF");

                if (xn != null)

                {

                    usbTemplate.TemporaryPdfValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//RegulateT");

                if (xn != null)

                {

                    // Convert.ToSingle also parses with the current culture, so the decimal
                    // separator in the file has to match the one the machine expects.
                    usbTemplate.RegulateTValue = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//RegulateH");

                if (xn != null)

                {

                    usbTemplate.RegulateHValue = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TimeZoneHour");

                if (xn != null)

                {

                    usbTemplate.TimeZoneHour = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TimeZoneMintue");

                if (xn != null)

                {

                    usbTemplate.TimeZoneMintue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//PdfLanguage");

                if (xn != null)

                {

                    usbTemplate.PdfLanguageValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AllowCycle");

                if (xn != null)

                {

                    usbTemplate.AllowCycleValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//StopByButton");

                if (xn != null)

                {

                    usbTemplate.StopModeSetByButtonValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//StopBySoftware");

                if (xn != null)

                {

                    usbTemplate.StopModeSetBySoftwareValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmMode");

                if (xn != null)

                {

                    usbTemplate.AlarmModeTempValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState3");

                if (xn != null)

                {

                    // Array slots are written directly by index, so the USBParameters arrays must
                    // already be long enough; an index past the end throws and the method returns
                    // null.
                    usbTemplate.TempAlarmUpperSelectState[2] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState2");

                if (xn != null)

                {

                    usbTemplate.TempAlarmUpperSelectState[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState1");

                if (xn != null)

                {

                    usbTemplate.TempAlarmUpperSelectState[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState1");

                if (xn != null) {



                    usbTemplate.TempAlarmLowerSelectState[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState2");

                if (xn != null) {



                    usbTemplate.TempAlarmLowerSelectState[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//HumiAlarmUpperSelectState");

                if (xn != null) {



                    usbTemplate.HumiAlarmUpperSelectState[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//HumiAlarmLowerSelectState");

                if (xn != null) {



                    usbTemplate.HumiAlarmLowerSelectState[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//UpperLimitTemp3");

                if (xn != null) {



                    usbTemplate.UpperLimitTempValue[2] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//UpperLimitTemp2");

                if (xn != null) {



                    usbTemplate.UpperLimitTempValue[1] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//UpperLimitTemp1");

                if (xn != null) {



                    usbTemplate.UpperLimitTempValue[0] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//LowerLimitTemp1");

                if (xn != null) {



                    usbTemplate.LowerLimitTempValue[0] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//LowerLimitTemp2");

                if (xn != null) {



                    usbTemplate.LowerLimitTempValue[1] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//UpperLimitHumi");

                if (xn != null) {



                    usbTemplate.UpperLimitHumiValue[0] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//LowerLimitHumi");

                if (xn != null) {



                    usbTemplate.LowerLimitHumiValue[0] = Convert.ToSingle(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp3");

                if (xn != null) {



                    usbTemplate.AlarmTypeUpperTempValue[2] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp2");

                if (xn != null) {



                    usbTemplate.AlarmTypeUpperTempValue[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp1");

                if (xn != null) {



                    usbTemplate.AlarmTypeUpperTempValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp1");

                if (xn != null) {



                    usbTemplate.AlarmTypeLowerTempValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp2");

                if (xn != null) {



                    usbTemplate.AlarmTypeLowerTempValue[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeUpperHumi");

                if (xn != null) {



                    usbTemplate.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmTypeLowerHumi");

                if (xn != null) {



                    usbTemplate.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp3");

                if (xn != null) {



                    usbTemplate.AlarmDelayUpperTempValue[2] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp2");

                if (xn != null) {



                    usbTemplate.AlarmDelayUpperTempValue[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp1");

                if (xn != null) {



                    usbTemplate.AlarmDelayUpperTempValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp1");

                if (xn != null) {



                    usbTemplate.AlarmDelayLowerTempValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp2");

                if (xn != null) {



                    usbTemplate.AlarmDelayLowerTempValue[1] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayUpperHumi");

                if (xn != null) {



                    usbTemplate.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//AlarmDelayLowerHumi");

                if (xn != null) {



                    usbTemplate.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(xn.InnerText);



                }



                // The ProbeType element is stored in SensorTypeValue, which assignmentFromTemplate
                // later uses as a combo box index.
                xn = xmlDoc.SelectSingleNode("//ProbeType");

                if (xn != null) {



                    usbTemplate.SensorTypeValue = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TempUnit");

                if (xn != null) {



                    usbTemplate.SensorTempUnitVAL = Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//Illumination");

                if (xn != null) {



                    usbTemplate.IlluminationValue= Convert.ToInt32(xn.InnerText);



                }

                xn = xmlDoc.SelectSingleNode("//TravelID");

                if (xn != null) {



                    usbTemplate.TravelNum = xn.InnerText;



                }

                xn = xmlDoc.SelectSingleNode("//TravelDesc");

                if (xn != null) {



                    usbTemplate.TravelDesc = xn.InnerText;



                }

                xn = xmlDoc.SelectSingleNode("//DeviceName");

                if (xn != null) {



                    usbTemplate.DeviceName = xn.InnerText;



                }
                // Indexes 0 to 5 of every dynamic alarm array are filled from elements whose names
                // end in 1 to 6; for example i = 2 reads DynamicAlarmCheckT3 and
                // DynamicAlarmCheckH3.
                for (int i = 0; i < 6; i++) {
                    string t = (i + 1).ToString();
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmCheckT" + t);
                    if (xn != null) {
                        // Convert.ToBoolean on a string accepts only "True" or "False" in any
                        // letter case, so a value such as "1" throws and the whole result becomes
                        // null.
                        usbTemplate.DynamicAlarmCheckT[i] = Convert.ToBoolean(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmLimitValueT" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmLimitValueT[i] = Convert.ToSingle(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmLimitValueTemplateT" + t);
                    if (xn != null) {
                        // The template text of a limit is kept as a string with no conversion,
                        // separate from the numeric value read just above.
                        usbTemplate.DynamicAlarmLimitValueTemplateT[i] = xn.InnerText;
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmDirectionT" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmDirectionT[i] = Convert.ToInt32(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmTypeT" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmTypeT[i] = Convert.ToInt32(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmDelayT" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmDelayT[i] = Convert.ToInt32(xn.InnerText);
                    }

                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmCheckH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmCheckH[i] = Convert.ToBoolean(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmLimitValueH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmLimitValueH[i] = Convert.ToSingle(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmLimitValueTemplateH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmLimitValueTemplateH[i] = xn.InnerText;
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmDirectionH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmDirectionH[i] = Convert.ToInt32(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmTypeH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmTypeH[i] = Convert.ToInt32(xn.InnerText);
                    }
                    xn = xmlDoc.SelectSingleNode("//DynamicAlarmDelayH" + t);
                    if (xn != null) {
                        usbTemplate.DynamicAlarmDelayH[i] = Convert.ToInt32(xn.InnerText);
                    }
                }
                // Reaching this line means every element that was present converted without error.
                return usbTemplate;


            }

            catch (Exception ex) {

                // Any exception, from parsing, conversion or an out-of-range index, drops the
                // partly filled object and returns null.
                return null;



            }

        }
        /// <summary>
        /// Copies a parsed template into the form, and callers must pass a non-null object since
        /// its fields are read without a check.
        /// </summary>
        private void assignmentFromTemplate(USBParameters usbTemplate)
        {
            txtDeviceName.Text = usbTemplate.DeviceName;
            // Only IntervalType 1 selects fixed-interval logging; every other value, including an
            // unset default, selects the cycle option and uses IntervalDay.
            if (usbTemplate.IntervalType == 1)
            {
                rbtnInterval.Checked = true;
                intervalHMS1.Value = usbTemplate.IntervalValue;
            }
            else
            {
                rbtnCycle.Checked = true;
                cbxCycle.Text = usbTemplate.IntervalDay.ToString();
            }
            // The stored delay is divided by 60 with integer division, so 150 becomes 2 and the
            // remainder is dropped.
            startDelay1.Value = usbTemplate.DelayTimeValue / 60;
            lcbxStartMode.Text = usbTemplate.StartModelDesc;
            lcbxTimeZone.Text = usbTemplate.TimeZoneDesc;
            // The timing start date is loaded only for start mode 2, and refreshStartTimeText is
            // called with the time zone first so the date is shown against that zone.
            if (usbTemplate.StartModelValue == 2) {
                refreshStartTimeText(usbTemplate.TimeZoneDesc);
                dtpTimingStart.Value = Convert.ToDateTime(usbTemplate.TimingStart);
            }
            // The unit box takes its text from Public.Sensor1Unit and not from the template's
            // TempUnit value.
            lcbxTempUnit.Text = Public.Sensor1Unit;
            lcbxAllowCycle.Text = usbTemplate.AllowCycleDesc;
            lcbxPauseAllow.Text = usbTemplate.PauseAllowDesc;
            lcbxLanguage.Text = usbTemplate.PdfLanguageDesc;
            lcbxRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;
            lcbxIllumination.Text = usbTemplate.IlluminationDesc;
            // Convert.ToBoolean of an int is true for any non-zero value, but the password text is
            // copied only when the value is exactly 1.
            chkPassword.Checked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            if (usbTemplate.PasswordAllowValue == 1) {
                txtPassword.Text = usbTemplate.Password;
            }
            // The CSV checkbox is changed only when the template reports CSV as available;
            // otherwise it keeps its current state.
            if (usbTemplate.CsvAllowAvilable)
                chkCSV.Checked = Convert.ToBoolean(usbTemplate.CsvAllowValue);
            chkStopByButton.Checked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            chkStopBySoftware.Checked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);
            lcbxTemporaryPdf.Text = usbTemplate.TemporaryPdfDesc;
            ludRegulateSensor1.Value = (decimal)usbTemplate.RegulateTValue;
            ludRegulateSensor2.Value = (decimal)usbTemplate.RegulateHValue;
            lboxTravelId.Value = usbTemplate.TravelNum;
            txtTravelDesc.Text = usbTemplate.TravelDesc;
            // SelectedIndex needs SensorTypeValue to be a valid index in the probe mode list, or
            // -1 to clear it.
            lcbxProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;

            // Alarm mode 0 means no alarm, 1 means a single upper and lower temperature alarm, and
            // any other value is handled as multiple alarms.
            if (usbTemplate.AlarmModeTempValue == 0)
            {
                rdbNoAlarm.Checked = true;
                rbtnDynamicNoAlarm.Checked = true;
            }
            else if (usbTemplate.AlarmModeTempValue == 1)
            {
                // In single mode only the first upper and first lower temperature slots are
                // loaded; the other checkboxes are cleared, and the limit boxes are filled even
                // when the value is a marker for an unused slot.
                rdbSinglAlarm.Checked = true;
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = false;
                chkHumiAlarmH1.Checked = false;
                chkHumiAlarmL1.Checked = false;
                txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];

                // Stored delays are scaled by 60 for the delay boxes, as in multi mode below.
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 60;
                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 60;
            }
            else
            {
                // In multiple mode all seven classic slots are loaded: three upper and two lower
                // temperature limits, plus one upper and one lower humidity limit.
                rdbMultipleAlarm.Checked = true;
                rbtnDynamicMultiAlarm.Checked = true;
                chkTempAlarmH3.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                chkTempAlarmH2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);
                chkHumiAlarmH1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                chkHumiAlarmL1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);
                // A limit equal to either value returned by Public.UnsedUpperSensor1 or
                // UnsedLowerSensor1 for this template marks an unused slot, so its box is left
                // empty instead of showing that value.
                if (usbTemplate.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[2] == Public.UnsedLowerSensor1(usbTemplate))
                    txtTempAlarmValueH3.Text = "";
                else
                    txtTempAlarmValueH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();
                if (usbTemplate.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate))
                    txtTempAlarmValueH2.Text = "";
                else
                    txtTempAlarmValueH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();
                if (usbTemplate.UpperLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.UpperLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate))
                    txtTempAlarmValueH1.Text = "";
                else
                    txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                if (usbTemplate.LowerLimitTempValue[0] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[0] == Public.UnsedLowerSensor1(usbTemplate))
                    txtTempAlarmValueL1.Text = "";
                else
                    txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                if (usbTemplate.LowerLimitTempValue[1] == Public.UnsedUpperSensor1(usbTemplate) || usbTemplate.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(usbTemplate))
                    txtTempAlarmValueL2.Text = "";
                else
                    txtTempAlarmValueL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();
                // The humidity limits are compared against the second sensor's unused values,
                // UnsedUpperSensor2 and UnsedLowerSensor2, and not the first sensor's.
                if (usbTemplate.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate))
                    txtHumiAlarmValueH1.Text = "";
                else
                    txtHumiAlarmValueH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();
                if (usbTemplate.LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(usbTemplate) || usbTemplate.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(usbTemplate))
                    txtHumiAlarmValueL1.Text = "";
                else
                    txtHumiAlarmValueL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();

                cbxTempAlarmH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                cbxTempAlarmH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                cbxTempAlarmL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];
                cbxHumiAlarmH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                cbxHumiAlarmL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                // All stored alarm delays are multiplied by 60 before they reach the delay boxes,
                // so a stored 5 is shown as 300 in the box's units.
                int minuteValue = 60;
                adbTempAlarmDelayH3.Value = usbTemplate.AlarmDelayUpperTempValue[2] * minuteValue;
                adbTempAlarmDelayH2.Value = usbTemplate.AlarmDelayUpperTempValue[1] * minuteValue;
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * minuteValue;

                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * minuteValue;
                adbTempAlarmDelayL2.Value = usbTemplate.AlarmDelayLowerTempValue[1] * minuteValue;

                adbHumiAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperHumiValue[0] * minuteValue;
                adbHumiAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerHumiValue[0] * minuteValue;
                // Dynamic alarms are loaded only in multiple mode, so a no-alarm or single-alarm
                // template leaves the dynamic rows unchanged.
                if (Parameters.IsSupportDynamicAlarm()) {
                    rbtnDynamicMultiAlarm.Checked = true;
                    // Controls are looked up by name in tlpDynamicAlarm, so each row from 1 to 6
                    // must exist there with the expected type, because the result of each as cast
                    // is used with no null check.
                    for (int i = 0; i < 6; i++) {
                        string index = (i + 1).ToString();
                        (tlpDynamicAlarm.Controls["chkDynamicAlarmT" + index] as CheckBox).Checked = usbTemplate.DynamicAlarmCheckT[i];
                        (tlpDynamicAlarm.Controls["txtDynamicAlarmValueT" + index] as TextBox).Text = usbTemplate.DynamicAlarmLimitValueTemplateT[i];
                        (tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionT" + index] as ComboBox).SelectedIndex = usbTemplate.DynamicAlarmDirectionT[i];
                        (tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeT" + index] as ComboBox).SelectedIndex = usbTemplate.DynamicAlarmTypeT[i];
                        (tlpDynamicAlarm.Controls["adbDynamicAlarmDelayT" + index] as AlarmDelayBoxDhm).Value = usbTemplate.DynamicAlarmDelayT[i] * minuteValue;

                        (tlpDynamicAlarm.Controls["chkDynamicAlarmH" + index] as CheckBox).Checked = usbTemplate.DynamicAlarmCheckH[i];
                        (tlpDynamicAlarm.Controls["txtDynamicAlarmValueH" + index] as TextBox).Text = usbTemplate.DynamicAlarmLimitValueTemplateH[i];
                        (tlpDynamicAlarm.Controls["cbxDynamicAlarmDirectionH" + index] as ComboBox).SelectedIndex = usbTemplate.DynamicAlarmDirectionH[i];
                        (tlpDynamicAlarm.Controls["cbxDynamicAlarmTypeH" + index] as ComboBox).SelectedIndex = usbTemplate.DynamicAlarmTypeH[i];
                        (tlpDynamicAlarm.Controls["adbDynamicAlarmDelayH" + index] as AlarmDelayBoxDhm).Value = usbTemplate.DynamicAlarmDelayH[i] * minuteValue;
                    }
                }
            }
            // This runs after the mode branches and overrides them: with dynamic alarms supported,
            // the classic radio buttons are reset to no alarm, and without them the dynamic radio
            // buttons are reset, so only the panel brought to the front keeps the template's mode.
            if (Parameters.IsSupportDynamicAlarm()) {
                tlpDynamicAlarm.BringToFront();
                rdbNoAlarm.Checked = true;
                rdbSinglAlarm.Checked = false;
                rdbMultipleAlarm.Checked = false;
            } else {
                tlpAlarm.BringToFront();
                rbtnDynamicNoAlarm.Checked = true;
                rbtnDynamicSingleAlarm.Checked = false;
                rbtnDynamicMultiAlarm.Checked = false;
            }        }
        /// <summary>
        /// When the time zone changes, the stored universal start time is converted to local time
        /// for the new zone and shown in the date picker.
        /// </summary>
        private void lcbxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshStartTimeText(lcbxTimeZone.Text);
            // Parameters.UTCToLocalTime writes the result into temp through ref, so the default
            // DateTime here is only a starting value that the call replaces.
            DateTime temp = new DateTime();
            Parameters.UTCToLocalTime(
                Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC
                (0, lcbxTimeZone.Text)), Parameters.TimingStartUniversal
                , ref temp);

            dtpTimingStart.Value = temp;
        }
        /// <summary>
        /// Selecting all the text on click lets a new password replace the old one in a single
        /// step.
        /// </summary>
        private void txtPassword_Click(object sender, EventArgs e)
        {
            txtPassword.SelectAll();
        }
        private void panel1SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sUser flag makes only the first click after entering the box trim and select its
        /// text, so later clicks can place the caret normally.
        /// </summary>
        private void travelDescClick(object sender, EventArgs e)
        {
            if (!sUser)
            {
                sUser = true;
                txtTravelDesc.Text = txtTravelDesc.Text.Trim();
                txtTravelDesc.SelectAll();
            }
        }
        /// <summary>
        /// Clearing the flag when focus leaves means the next visit trims and selects the text
        /// again.
        /// </summary>
        private void travelDescLeave(object sender, EventArgs e)
        {
            sUser = false;
        }
        /// <summary>
        /// Only ASCII letters, digits, backspace (8), hyphen (45), comma (44), period (46) and
        /// space get through; every other key is marked handled and dropped.
        /// </summary>
        private void travelDescKeyPress(object sender, KeyPressEventArgs e)
        {
            bool isNumber = (e.KeyChar >= 97 && e.KeyChar <= 122)
                            || (e.KeyChar >= 65 && e.KeyChar <= 90)
                            || (e.KeyChar >= 48 && e.KeyChar <= 57)
                            || e.KeyChar == 8 || e.KeyChar == 45
                            || e.KeyChar == 44 || e.KeyChar == 46
                            || e.KeyChar == ' ';
            if (isNumber)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Filters typing in numeric text boxes and must be attached only to TextBox controls,
        /// since sender is cast with as and then used without a null check.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = sender as TextBox;
            // Digits and backspace go to the else branch; every other key starts out rejected and
            // is let through only by the cases below.
            if ((e.KeyChar < '0' | e.KeyChar > '9') & !(e.KeyChar == (Char)(8)))
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    // A minus sign is accepted only with the caret at the start and only when the
                    // text does not already begin with one, so "-12" can be typed but "--12" and
                    // "1-2" cannot.
                    case '-':
                        if (txt.SelectionStart == 0 & !txt.Text.StartsWith("-"))
                        {
                            e.Handled = false;
                        }
                        break;
                    // The rule looks at the whole text and not the caret or selection; for example
                    // "12" accepts '.' to give "12.", and a second '.' is then refused.
                    case '.':
                        //也只允许出现一个小数点并且不要出现在首位
                        if (txt.Text != "" & txt.Text != "-" & !txt.Text.Contains("."))
                        {
                            e.Handled = false;
                        }
                        break;
                    // A comma is always refused, and the user is shown an info message about the
                    // decimal separator instead.
                    case ',':
                        Utils.Message.ShowInfo(T._("必须使用 . 作为小数分隔符 "));
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                switch (e.KeyChar)
                {
                    // A further '0' is blocked when the text is exactly "0" or "-0", which stops
                    // leading zeros such as "00", while "10" and "0.0" still work.
                    case '0':
                        if (txt.Text == "0" | txt.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                }
            }
        }
        private void panel10_Paint(object sender, PaintEventArgs e)
        {
        }
        private void panel11_Paint(object sender, PaintEventArgs e)
        {
        }
        private void txtTempAlarmValueL1_TextChanged(object sender, EventArgs e)
        {
        }
        private void tlpAlarm_Paint(object sender, PaintEventArgs e)
        {
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void tlpPar_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Cuts the device name so its UTF-8 encoding is at most 24 bytes, measured one character
        /// at a time.
        /// </summary>
        private void txtDeviceName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int count = 0;
                int lastIndex = 0;
                String txtStr = txtDeviceName.Text;
                // lastIndex counts the characters that still fit; because the byte count only
                // grows, it stops rising at the first character that would pass 24 bytes.
                for (int i = 0; i < txtStr.Length; i++)
                {
                    char c = txtStr[i];
                    count += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(c.ToString());
                    if (count <= 24)
                    {
                        lastIndex++;
                    }
                }
                // For example, eight three-byte characters make 24 bytes and are kept, and a ninth
                // brings the total to 27, so the text is cut back to its first eight characters.
                if (count > 24)
                {
                    // Setting Text raises this handler again, but the shortened text is within 24
                    // bytes, so the second pass changes nothing; the caret is then placed at the
                    // end of the kept text.
                    txtDeviceName.Text = txtDeviceName.Text.Remove(lastIndex);
                    txtDeviceName.Select(lastIndex, 0);
                }
            }
            catch (Exception ext)
            {
            }
        }
        /// <summary>
        /// The cap is applied only after loadFinish is set, so values loaded during setup are not
        /// clamped, and only when Parameters.IsCheckDelayTime returns true.
        /// </summary>
        private void dtpStartDelay_ValueChanged(int value)
        {
            try
            {
                if (loadFinish)
                {
                    if (Parameters.IsCheckDelayTime())
                    {
                        // The maximum is Parameters.DelayTimeMaxValue divided by 6 with integer
                        // division, and any larger value is replaced by that maximum in the delay
                        // control.
                        int maxDelayValue = Parameters.DelayTimeMaxValue / 6;
                        if (value > maxDelayValue)
                        {
                            startDelay1.Value = maxDelayValue;
                        }
                    }
                }
            }
            catch (Exception ext)
            {
            }
        }
        private void label4_Click(object sender, EventArgs e)
        {
        }
    }
}
