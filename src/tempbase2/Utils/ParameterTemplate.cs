/*
 * Turns two kinds of device settings objects into flat XML text, writes one of them to a file, and
 * offers two pairs of reversible string transforms. ExportTemplate passes a Template to the
 * private CreateXML overload and writes the returned string to disk. The public
 * CreateXML(Parameters) overload builds a document with the same layout but returns the string to
 * its caller. TextEncrypt and TextDecrypt apply a repeating-key XOR over characters. Encrypt3DES
 * and Decrypt3DES use TripleDES with a key taken from the MD5 of the key text and exchange data as
 * Base64. The class keeps no fields, so no call depends on an earlier one.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using tempbase2.Models;

namespace tempbase2.Utils
{
    /// <summary>
    /// Has no instance state, so the order in which its methods are called never matters, and each
    /// method works only on its arguments.
    /// </summary>
    public class ParameterTemplate
    {
        /// <summary>
        /// Builds the whole XML string first and creates the file only afterwards. An exception
        /// raised while reading the template, such as an index outside one of its collections,
        /// therefore leaves any existing file at filePath untouched. The method returns true
        /// whenever it gets to the end; problems creating or writing the file come back as
        /// exceptions, not as false.
        /// </summary>
        public bool ExportTemplate(Template parameter, string filePath)
        {
            // The private overload is chosen because the argument is a Template; the public
            // overload of the same name takes Parameters.
            string content= CreateXML(parameter);
            
            // File.CreateText creates the file or truncates an existing one, so a previous export
            // at the same path is replaced rather than appended to. A missing directory makes this
            // call throw.
            StreamWriter writer = File.CreateText(filePath);
            // The document is written in a single call because CreateXML returns it as one string
            // with no line breaks.
            writer.Write(content);
            // Flush pushes the buffered text to the file before Close releases the handle.
            writer.Flush();
            writer.Close();
            return true;
        }
        /// <summary>
        /// 将模板数据生成xml
        /// </summary>
        /// <param name="parameter">参数模板</param>
        /// <returns>返回xml字符串</returns>
        private string CreateXML(Template parameter)
        {
            //创建⼀个xml⽂件对象
            XmlDocument xmlDoc = new XmlDocument();
            //创建⼀个xml的声明，并追加到⽂件对象中
            XmlNode node = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            // The declaration must be appended before the root. It becomes ChildNodes item 0,
            // which makes the root item 1, and every later xmlDoc.ChildNodes.Item(1) call depends
            // on that position.
            xmlDoc.AppendChild(node);
            //添加根节点
            XmlElement root = xmlDoc.CreateElement("Parameter");
            // This empty text node adds no characters when the document is serialized. The
            // settings below are appended after it as sibling elements.
            XmlText txt = xmlDoc.CreateTextNode("");
            root.AppendChild(txt);
            // After this call the document holds exactly two children, the declaration and
            // Parameter, and Item(1) below always resolves to Parameter.
            xmlDoc.AppendChild(root);

            //型号
            XmlElement element = xmlDoc.CreateElement("", "model", "");
            // The element names in this overload start in lower case and often differ from the
            // property they hold. For example, SensorTypeValue goes to probeType and
            // StartModelValue goes to startMode. Anything that reads this output must match on
            // these element names, not on the property names.
            txt = xmlDoc.CreateTextNode(parameter.ModelValue.ToString());
            element.AppendChild(txt);
            // Each setting becomes a direct child of Parameter, in the order appended. The output
            // is one flat list of elements with no nesting or attributes.
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //创建 记录间隔
            element = xmlDoc.CreateElement("", "interval", "");
            // IntervalValue is the only interval field this overload writes. The Parameters
            // overload also writes IntervalType and IntervalDay.
            txt = xmlDoc.CreateTextNode(parameter.IntervalValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //探头类型
            element = xmlDoc.CreateElement("", "probeType", "");
            txt = xmlDoc.CreateTextNode(parameter.SensorTypeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //允许设置密码
            element = xmlDoc.CreateElement("", "passwordAllow", "");
            // PasswordAllowValue is written before the password text itself. Both are plain
            // children of the root, with no link between them in the XML.
            txt = xmlDoc.CreateTextNode(parameter.PasswordAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //密码
            element = xmlDoc.CreateElement("", "password", "");
            // The password is placed as text exactly as the template holds it. None of the encrypt
            // methods in this class is applied here.
            txt = xmlDoc.CreateTextNode(parameter.Password);
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //启动方式
            element = xmlDoc.CreateElement("", "startMode", "");
            // StartModelValue, named with Model, is stored under startMode.
            txt = xmlDoc.CreateTextNode(parameter.StartModelValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //延时
            element = xmlDoc.CreateElement("startDelay");
            // The single-argument CreateElement gives the same result as the three-argument form
            // used elsewhere, an element with no prefix and no namespace, here named startDelay.
            txt = xmlDoc.CreateTextNode(parameter.DelayTimeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //定时时间
            element = xmlDoc.CreateElement("", "timeStart", "");
            // TimingStart is written with an explicit custom pattern: four-digit year, two-digit
            // month and day, and 24-hour hours. The text does not follow the culture's default
            // date layout, and any reader must parse it with the same pattern.
            txt = xmlDoc.CreateTextNode(parameter.TimingStart.ToString("yyyy-MM-dd HH:mm:ss"));
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //允许重复启动
            element = xmlDoc.CreateElement("", "repeatedlyStartAllow", "");
            // RepeatedlyStartValue goes to repeatedlyStartAllow; the Parameters overload calls the
            // same value RepeatedlyStart.
            txt = xmlDoc.CreateTextNode(parameter.RepeatedlyStartValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //允许暂停
            element = xmlDoc.CreateElement("", "pauseAllow", "");
            txt = xmlDoc.CreateTextNode(parameter.PauseAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //临时pdf
            element = xmlDoc.CreateElement("", "temporaryPDF", "");
            txt = xmlDoc.CreateTextNode(parameter.TemporaryPdfValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //时区 小时
            element = xmlDoc.CreateElement("", "timeZoneHour", "");
            // The time zone offset is split over two elements, hours here and minutes in the next
            // element, and the value is rebuilt only when both are read.
            txt = xmlDoc.CreateTextNode(parameter.TimeZoneHour.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The element name keeps the property's spelling, timeZoneMintue, so a reader must
            // look it up with exactly that spelling.
            element = xmlDoc.CreateElement("", "timeZoneMintue", "");
            txt = xmlDoc.CreateTextNode(parameter.TimeZoneMintue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //显示时间
            element = xmlDoc.CreateElement("", "displayTime", "");
            txt = xmlDoc.CreateTextNode(parameter.DisplayTimeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //按键停止
            element = xmlDoc.CreateElement("", "stopByButton", "");
            // StopModeSetByButtonValue goes to stopByButton. The button-stop permission flag that
            // the Parameters overload writes as StopByButtonAllow has no counterpart in this
            // overload.
            txt = xmlDoc.CreateTextNode(parameter.StopModeSetByButtonValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //温度单位
            element = xmlDoc.CreateElement("", "tempUnit", "");
            // SensorTempUnitVAL, with its upper-case suffix, is stored as tempUnit.
            txt = xmlDoc.CreateTextNode(parameter.SensorTempUnitVAL.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //软件停止
            element = xmlDoc.CreateElement("", "stopBySoftware", "");
            // The template overload takes this element's text from StopModeSetBySoftwareValue.
            txt = xmlDoc.CreateTextNode(parameter.StopModeSetBySoftwareValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //调温
            element = xmlDoc.CreateElement("", "regulateTemp", "");
            // The temperature and humidity regulation flags are written as two separate elements,
            // regulateTemp and regulateHumi.
            txt = xmlDoc.CreateTextNode(parameter.RegulateTValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //湿度
            element = xmlDoc.CreateElement("", "regulateHumi", "");
            txt = xmlDoc.CreateTextNode(parameter.RegulateHValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //报警
            element = xmlDoc.CreateElement("", "alarmMode", "");
            // AlarmModeTempValue becomes alarmMode. This overload writes no separate humidity
            // alarm mode element.
            txt = xmlDoc.CreateTextNode(parameter.AlarmModeTempValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //上限
            element = xmlDoc.CreateElement("", "alarmUpperTemp1", "");
            // Upper temperature limits use indices 0, 1 and 2, and the element suffix is the index
            // plus one. UpperLimitTempValue must hold at least three entries, or this indexing
            // throws before anything reaches the file.
            txt = xmlDoc.CreateTextNode(parameter.UpperLimitTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //上限
            element = xmlDoc.CreateElement("", "alarmUpperTemp2", "");
            // Second upper temperature limit, index 1, goes to alarmUpperTemp2.
            txt = xmlDoc.CreateTextNode(parameter.UpperLimitTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //上限
            element = xmlDoc.CreateElement("", "alarmUpperTemp3", "");
            // Third and last upper temperature limit, index 2. The fixed number of three matches
            // the three alarmType, alarmDelay and alarmCheck upper temperature elements below.
            txt = xmlDoc.CreateTextNode(parameter.UpperLimitTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // Lower temperature limits use two slots, indices 0 and 1, so LowerLimitTempValue
            // needs at least two entries.
            element = xmlDoc.CreateElement("", "alarmLowerTemp1", "");
            txt = xmlDoc.CreateTextNode(parameter.LowerLimitTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmLowerTemp2", "");
            txt = xmlDoc.CreateTextNode(parameter.LowerLimitTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The humidity limits use only index 0 of their collections, one upper and one lower
            // element.
            element = xmlDoc.CreateElement("", "alarmUpperHumi", "");
            txt = xmlDoc.CreateTextNode(parameter.UpperLimitHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmLowerHumi", "");
            txt = xmlDoc.CreateTextNode(parameter.LowerLimitHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            // The first upper alarm type element is named alarmTypeUpper1, while the next two
            // carry Temp in the name (alarmTypeTempUpper2, alarmTypeTempUpper3). Each name has to
            // be kept exactly as written for readers to find it.
            element = xmlDoc.CreateElement("", "alarmTypeUpper1", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeUpperTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            // Index 1 of AlarmTypeUpperTempValue is stored under alarmTypeTempUpper2.
            element = xmlDoc.CreateElement("", "alarmTypeTempUpper2", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeUpperTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "alarmTypeTempUpper3", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeUpperTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The lower temperature alarm types follow the two-slot pattern of the lower limits,
            // indices 0 and 1.
            element = xmlDoc.CreateElement("", "alarmTypeTempLower1", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeLowerTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "alarmTypeTempLower2", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeLowerTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The humidity alarm types, one upper and one lower, read only index 0.
            element = xmlDoc.CreateElement("", "alarmTypeHumiUpper", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeUpperHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "alarmTypeHumiLower", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmTypeLowerHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The alarm delay block repeats the limit layout: three upper temperature slots, two
            // lower temperature slots, then one upper and one lower humidity slot.
            element = xmlDoc.CreateElement("", "alarmDelayTempUpper1", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayUpperTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmDelayTempUpper2", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayUpperTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmDelayTempUpper3", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayUpperTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // Lower temperature alarm delays use indices 0 and 1 of AlarmDelayLowerTempValue.
            element = xmlDoc.CreateElement("", "alarmDelayTempLower1", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayLowerTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmDelayTempLower2", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayLowerTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            // The humidity delays each read index 0 of their own collection.
            element = xmlDoc.CreateElement("", "alarmDelayHumiUpper", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayUpperHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmDelayHumiLower", "");
            txt = xmlDoc.CreateTextNode(parameter.AlarmDelayLowerHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The alarmCheck elements hold the *SelectState collections, one per alarm slot
            // defined above: three upper temperature, two lower temperature, one upper humidity
            // and one lower humidity.
            element = xmlDoc.CreateElement("", "alarmCheckTempUpper1", "");
            txt = xmlDoc.CreateTextNode(parameter.TempAlarmUpperSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            // Index 1 of TempAlarmUpperSelectState goes to alarmCheckTempUpper2.
            element = xmlDoc.CreateElement("", "alarmCheckTempUpper2", "");
            txt = xmlDoc.CreateTextNode(parameter.TempAlarmUpperSelectState[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            element = xmlDoc.CreateElement("", "alarmCheckTempUpper3", "");
            txt = xmlDoc.CreateTextNode(parameter.TempAlarmUpperSelectState[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            // The lower temperature check states use indices 0 and 1, the same two slots as the
            // lower limits.
            element = xmlDoc.CreateElement("", "alarmCheckTempLower1", "");
            txt = xmlDoc.CreateTextNode(parameter.TempAlarmLowerSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "alarmCheckTempLower2", "");
            txt = xmlDoc.CreateTextNode(parameter.TempAlarmLowerSelectState[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The humidity check states read index 0, like the other humidity collections.
            element = xmlDoc.CreateElement("", "alarmCheckHumiUpper", "");
            txt = xmlDoc.CreateTextNode(parameter.HumiAlarmUpperSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "alarmCheckHumiLower", "");
            txt = xmlDoc.CreateTextNode(parameter.HumiAlarmLowerSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //pdf语言
            element = xmlDoc.CreateElement("", "pdfLanguage", "");
            // The remaining single settings, PDF language, cycle work and illumination, come
            // before the dynamic alarm block.
            txt = xmlDoc.CreateTextNode(parameter.PdfLanguageValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //是否允许循环工作
            element = xmlDoc.CreateElement("", "cycleWork", "");
            // AllowCycleValue is stored under cycleWork.
            txt = xmlDoc.CreateTextNode(parameter.AllowCycleValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //测试光照度
            element = xmlDoc.CreateElement("", "illumination", "");
            // IlluminationValue is stored under illumination. The Parameters overload also writes
            // a separate Light element that has no counterpart here.
            txt = xmlDoc.CreateTextNode(parameter.IlluminationValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // Six passes, each adding ten elements, add 60 elements in all. The suffix is i + 1,
            // so the first pass produces DynamicAlarmCheckT1 and the last DynamicAlarmDelayH6.
            // Every Dynamic collection must hold at least six entries.
            for (int i = 0; i < 6; i++)
            {
                // The suffix is built once per pass and shared by all ten element names, so the T
                // and H entries for one slot always carry the same number.
                string serialNumber = (i + 1).ToString();
                // The name is built as text at run time. Changing the prefix string changes the
                // element name that readers must look up.
                element = xmlDoc.CreateElement("", "DynamicAlarmCheckT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmCheckT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmLimitValueTemplateT" + serialNumber, "");
                // The limit value for slot i is paired with the check flag, direction, type and
                // delay of the same slot, and the five are written back to back.
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmLimitValueTemplateT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDirectionT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmDirectionT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmTypeT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmTypeT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDelayT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmDelayT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                //湿度
                element = xmlDoc.CreateElement("", "DynamicAlarmCheckH" + serialNumber, "");
                // The humidity half of the pass follows the temperature half. The output is
                // therefore grouped by slot: five T elements for slot 1, five H elements for slot
                // 1, then slot 2.
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmCheckH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmLimitValueTemplateH" + serialNumber, "");
                // DynamicAlarmLimitValueTemplateH uses the same index i as the temperature
                // collections above.
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmLimitValueTemplateH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDirectionH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmDirectionH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmTypeH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmTypeH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDelayH" + serialNumber, "");
                // The last element of each pass. After i = 5 the loop ends with
                // DynamicAlarmDelayH6 as the final child of Parameter.
                txt = xmlDoc.CreateTextNode(parameter.DynamicAlarmDelayH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);
            }

            // InnerXml returns the declaration and the whole element tree as one unindented string
            // with no line breaks. This is the exact text that ExportTemplate writes.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// Public overload for a Parameters object. It uses the same declaration and Parameter
        /// root, but the element names start in upper case and mostly mirror the property names. It
        /// also writes fields the template overload lacks, such as the interval type and day, the
        /// CSV flag, the address, the tone settings, the storage mode, the travel fields and the
        /// device name. The caller receives the string and decides where it goes.
        /// </summary>
        public string CreateXML(Parameters rcCfg)
        {
            //创建⼀个xml⽂件对象
            XmlDocument xmlDoc = new XmlDocument();
            //创建⼀个xml的声明，并追加到⽂件对象中
            XmlNode node = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            // The same ordering requirement as the template overload applies: the declaration
            // first, so that the root lands at Item(1).
            xmlDoc.AppendChild(node);
            //添加根节点
            XmlElement root = xmlDoc.CreateElement("Parameter");
            XmlText txt = xmlDoc.CreateTextNode("");
            root.AppendChild(txt);
            // Parameter is appended second and becomes Item(1), the parent of every element below.
            xmlDoc.AppendChild(root);

            //创建ModelValue
            XmlElement element = xmlDoc.CreateElement("", "ModelValue", "");
            // The property ModelValue is written under an element of the same name. Most names
            // below drop only the Value suffix, for example IntervalValue stays IntervalValue but
            // StartModelValue becomes StartMode.
            txt = xmlDoc.CreateTextNode(rcCfg.ModelValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //创建 记录间隔
            element = xmlDoc.CreateElement("", "IntervalType", "");
            // The interval is split over three elements: IntervalType, IntervalValue and
            // IntervalDay. A reader needs all three to rebuild it.
            txt = xmlDoc.CreateTextNode(rcCfg.IntervalType.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "IntervalValue", "");
            txt = xmlDoc.CreateTextNode(rcCfg.IntervalValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "IntervalDay", "");
            txt = xmlDoc.CreateTextNode(rcCfg.IntervalDay.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //创建 启动方式
            element = xmlDoc.CreateElement("", "StartMode", "");
            // StartModelValue is stored under StartMode, matching the template overload's
            // startMode apart from the capital letter.
            txt = xmlDoc.CreateTextNode(rcCfg.StartModelValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建延时长度
            element = xmlDoc.CreateElement("", "DelayTime", "");
            txt = xmlDoc.CreateTextNode(rcCfg.DelayTimeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建定时启动
            element = xmlDoc.CreateElement("", "TimingStart", "");
            // Same fixed date and time pattern as in the template overload, so both outputs are
            // read with one format.
            txt = xmlDoc.CreateTextNode(rcCfg.TimingStart.ToString("yyyy-MM-dd HH:mm:ss"));
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建密码使能
            element = xmlDoc.CreateElement("", "PasswordAllow", "");
            txt = xmlDoc.CreateTextNode(rcCfg.PasswordAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建密码
            element = xmlDoc.CreateElement("", "Password", "");
            // Password text is written as held by rcCfg, without any of this class's encrypt
            // methods.
            txt = xmlDoc.CreateTextNode(rcCfg.Password);
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //创建csv使能
            element = xmlDoc.CreateElement("", "CsvAllowValue", "");
            // CsvAllowValue keeps its full property name as the element name, unlike most
            // neighbouring elements.
            txt = xmlDoc.CreateTextNode(rcCfg.CsvAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建暂停启动允许
            element = xmlDoc.CreateElement("", "PauseAllow", "");
            // PauseAllowValue goes to PauseAllow; in the template overload the same kind of value
            // goes to pauseAllow.
            txt = xmlDoc.CreateTextNode(rcCfg.PauseAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建⼿动多次启动允许
            element = xmlDoc.CreateElement("", "RepeatedlyStart", "");
            txt = xmlDoc.CreateTextNode(rcCfg.RepeatedlyStartValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建临时pdf文件
            element = xmlDoc.CreateElement("", "TemporaryPDF", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TemporaryPdfValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建温度是否调节
            element = xmlDoc.CreateElement("", "RegulateT", "");
            txt = xmlDoc.CreateTextNode(rcCfg.RegulateTValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //创建湿度是否调节
            element = xmlDoc.CreateElement("", "RegulateH", "");
            txt = xmlDoc.CreateTextNode(rcCfg.RegulateHValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //时区小时
            element = xmlDoc.CreateElement("", "TimeZoneHour", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TimeZoneHour.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //时区分钟
            element = xmlDoc.CreateElement("", "TimeZoneMintue", "");
            // The element name keeps the spelling TimeZoneMintue, paired with TimeZoneHour above.
            txt = xmlDoc.CreateTextNode(rcCfg.TimeZoneMintue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //温度单位
            element = xmlDoc.CreateElement("", "TempUnit", "");
            // SensorTempUnitVAL is stored as TempUnit.
            txt = xmlDoc.CreateTextNode(rcCfg.SensorTempUnitVAL.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //pdf语言
            element = xmlDoc.CreateElement("", "PdfLanguage", "");
            txt = xmlDoc.CreateTextNode(rcCfg.PdfLanguageValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //循环工作设置
            element = xmlDoc.CreateElement("", "AllowCycle", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AllowCycleValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // StopModeSetByButtonValue goes to StopByButton. The separate permission flag
            // ButtonStopAllowValue is written later as StopByButtonAllow.
            element = xmlDoc.CreateElement("", "StopByButton", "");
            txt = xmlDoc.CreateTextNode(rcCfg.StopModeSetByButtonValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //软件停止
            element = xmlDoc.CreateElement("", "StopBySoftware", "");
            // Unlike the template overload, which reads StopModeSetBySoftwareValue, this element's
            // text is the literal 1 and does not depend on rcCfg.
            txt = xmlDoc.CreateTextNode("1");
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            
            //报警模式
            element = xmlDoc.CreateElement("", "AlarmMode", "");
            // AlarmModeTempValue is stored as AlarmMode.
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmModeTempValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高温检查
            element = xmlDoc.CreateElement("", "TempAlarmUpperSelectState3", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TempAlarmUpperSelectState[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            element = xmlDoc.CreateElement("", "TempAlarmUpperSelectState2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TempAlarmUpperSelectState[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            // Index 0 is appended last in this group and carries suffix 1.
            element = xmlDoc.CreateElement("", "TempAlarmUpperSelectState1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TempAlarmUpperSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低温检查
            element = xmlDoc.CreateElement("", "TempAlarmLowerSelectState1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TempAlarmLowerSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "TempAlarmLowerSelectState2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TempAlarmLowerSelectState[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高湿度检查
            element = xmlDoc.CreateElement("", "HumiAlarmUpperSelectState", "");
            txt = xmlDoc.CreateTextNode(rcCfg.HumiAlarmUpperSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低湿度检查
            element = xmlDoc.CreateElement("", "HumiAlarmLowerSelectState", "");
            txt = xmlDoc.CreateTextNode(rcCfg.HumiAlarmLowerSelectState[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //高温阀值
            element = xmlDoc.CreateElement("", "UpperLimitTemp3", "");
            // Upper temperature thresholds again run from index 2 down to 0, so UpperLimitTemp3
            // comes first in the document.
            txt = xmlDoc.CreateTextNode(rcCfg.UpperLimitTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "UpperLimitTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.UpperLimitTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "UpperLimitTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.UpperLimitTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低温阀值
            element = xmlDoc.CreateElement("", "LowerLimitTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.LowerLimitTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            element = xmlDoc.CreateElement("", "LowerLimitTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.LowerLimitTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高湿阀值
            element = xmlDoc.CreateElement("", "UpperLimitHumi", "");
            txt = xmlDoc.CreateTextNode(rcCfg.UpperLimitHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低湿阀值
            element = xmlDoc.CreateElement("", "LowerLimitHumi", "");
            txt = xmlDoc.CreateTextNode(rcCfg.LowerLimitHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高温报警类型
            element = xmlDoc.CreateElement("", "AlarmTypeUpperTemp3", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUpperTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmTypeUpperTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUpperTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmTypeUpperTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUpperTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低温报警类型
            element = xmlDoc.CreateElement("", "AlarmTypeLowerTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeLowerTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmTypeLowerTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeLowerTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高湿报警类型
            element = xmlDoc.CreateElement("", "AlarmTypeUpperHumi", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeUpperHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低湿报警类型
            element = xmlDoc.CreateElement("", "AlarmTypeLowerHumi", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmTypeLowerHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高温报警延时
            element = xmlDoc.CreateElement("", "AlarmDelayUpperTemp3", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUpperTempValue[2].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmDelayUpperTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUpperTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmDelayUpperTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUpperTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低温报警延时
            element = xmlDoc.CreateElement("", "AlarmDelayLowerTemp1", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayLowerTempValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "AlarmDelayLowerTemp2", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayLowerTempValue[1].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //高湿报警延时
            element = xmlDoc.CreateElement("", "AlarmDelayUpperHumi", "");
            // The humidity delays read index 0 of their own collections.
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayUpperHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //低湿报警延时
            element = xmlDoc.CreateElement("", "AlarmDelayLowerHumi", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmDelayLowerHumiValue[0].ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //探头类型
            element = xmlDoc.CreateElement("", "ProbeType", "");
            // ProbeType sits after the alarm block in this overload, while the template overload
            // writes probeType third. The element order differs between the two outputs.
            txt = xmlDoc.CreateTextNode(rcCfg.SensorTypeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);


            //新设备地址
            element = xmlDoc.CreateElement("", "Address", "");
            // NewDeviceAddress is stored under the shorter name Address.
            txt = xmlDoc.CreateTextNode(rcCfg.NewDeviceAddress.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //按键停止允许
            element = xmlDoc.CreateElement("", "StopByButtonAllow", "");
            // ButtonStopAllowValue is the permission flag for stopping by button, separate from
            // StopModeSetByButtonValue written earlier.
            txt = xmlDoc.CreateTextNode(rcCfg.ButtonStopAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //按键声
            element = xmlDoc.CreateElement("", "KeyTone", "");
            txt = xmlDoc.CreateTextNode(rcCfg.KeyToneAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //报警声
            element = xmlDoc.CreateElement("", "AlarmTone", "");
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmToneAllowValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //报警声时间
            element = xmlDoc.CreateElement("", "AlarmToneInterval", "");
            // AlarmToneInervalValue, spelled as the property has it, is stored under
            // AlarmToneInterval.
            txt = xmlDoc.CreateTextNode(rcCfg.AlarmToneInervalValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            
            
            

            //存储模式
            element = xmlDoc.CreateElement("", "StroageMode", "");
            // The element name StroageMode keeps the property's spelling and must be matched
            // exactly.
            txt = xmlDoc.CreateTextNode(rcCfg.StroageModelValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //记录缩短模式
            element = xmlDoc.CreateElement("", "IntervalShortended", "");
            // IntervalShortenedValue is stored under the element name IntervalShortended, spelled
            // differently from the property.
            txt = xmlDoc.CreateTextNode(rcCfg.IntervalShortenedValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //显示时间模式
            element = xmlDoc.CreateElement("", "DisplayTime", "");
            txt = xmlDoc.CreateTextNode(rcCfg.DisplayTimeValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);
            //光照度
            element = xmlDoc.CreateElement("", "Illumination", "");
            // Illumination and Light are two separate elements fed by two separate properties.
            txt = xmlDoc.CreateTextNode(rcCfg.IlluminationValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "Light", "");
            txt = xmlDoc.CreateTextNode(rcCfg.LightValue.ToString());
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            //行程信息
            element = xmlDoc.CreateElement("", "TravelID", "");
            // TravelNum is passed straight to CreateTextNode with no ToString, so it is already
            // text. The travel ID, travel description and device name are the only free-text
            // fields here besides Password.
            txt = xmlDoc.CreateTextNode(rcCfg.TravelNum);
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "TravelDesc", "");
            txt = xmlDoc.CreateTextNode(rcCfg.TravelDesc);
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            element = xmlDoc.CreateElement("", "DeviceName", "");
            txt = xmlDoc.CreateTextNode(rcCfg.DeviceName);
            element.AppendChild(txt);
            xmlDoc.ChildNodes.Item(1).AppendChild(element);

            // The dynamic alarm loop is identical to the template overload's, with the same 60
            // element names in the same order. It is the one part of the two outputs where the
            // names match exactly.
            for (int i =0;i< 6; i++) {
                // The suffix runs 1 to 6 as i runs 0 to 5, and each Dynamic collection on rcCfg
                // must hold at least six entries.
                string serialNumber = (i + 1).ToString();
                element = xmlDoc.CreateElement("", "DynamicAlarmCheckT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmCheckT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmLimitValueTemplateT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmLimitValueTemplateT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDirectionT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmDirectionT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmTypeT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmTypeT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDelayT" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmDelayT[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                //湿度
                element = xmlDoc.CreateElement("", "DynamicAlarmCheckH" + serialNumber, "");
                // The humidity part follows the temperature part for each slot, so slot numbers
                // are grouped together as in the template overload.
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmCheckH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmLimitValueTemplateH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmLimitValueTemplateH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDirectionH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmDirectionH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmTypeH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmTypeH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);

                element = xmlDoc.CreateElement("", "DynamicAlarmDelayH" + serialNumber, "");
                txt = xmlDoc.CreateTextNode(rcCfg.DynamicAlarmDelayH[i].ToString());
                element.AppendChild(txt);
                xmlDoc.ChildNodes.Item(1).AppendChild(element);
            }

            // Returns the document as one unindented string. Unlike the template path, nothing is
            // written to disk here.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="content">需要加密的内容</param>
        /// <param name="secretKey">密钥</param>
        /// <returns>返回加密字符串</returns>
        public string TextEncrypt(string content, string secretKey)
        {
            // Works on a copy of the content's characters, so the caller's string is not changed.
            // The cipher is XOR, which is its own inverse, so running it again with the same key
            // restores the text.
            char[] contentArray = content.ToCharArray();
            char[] secretKeyArray = secretKey.ToCharArray();

            // The key repeats by index modulo its length. With five content characters and a
            // three-character key, the key positions used are 0, 1, 2, 0, 1. Each character is
            // XORed as a 16-bit value; for example 0x41 XOR 0x03 gives 0x42.
            for (int i = 0; i < contentArray.Length; i++)
                contentArray[i] ^= secretKeyArray[i % secretKeyArray.Length];

            // The resulting characters can be any 16-bit value, including control characters, so
            // the output is not guaranteed to be printable text.
            string encryptString = new string(contentArray);

            return encryptString;
         }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="data">需要解密的字符串</param>
        /// <param name="secretKey">密钥</param>
        /// <returns>返回解密字符串</returns>
        public string TextDecrypt(char[] data, string secretKey)
        {
            // Performs the same XOR as TextEncrypt, so passing TextEncrypt's result as a char
            // array with the same key returns the original string. The caller's array is changed
            // in place and holds the decoded characters afterwards.
            char[] secretKeyArray = secretKey.ToCharArray();
            // Key positions cycle exactly as in TextEncrypt, which is required for the two methods
            // to undo each other.
            for (int i = 0; i < data.Length; i++)
                data[i] ^= secretKeyArray[i % secretKeyArray.Length];
            // The string is built from the array that was just modified, so the returned value and
            // the caller's array hold the same characters.
            return new string(data);
        }

        /// <summary>
        /// 使用3DES加密
        /// </summary>
        /// <param name="strString">要加密的字符串</param>
        /// <param name="strKey">密钥</param>
        /// <returns>返回加密后的Base64字符串，失败时返回原字符串</returns>
        public string Encrypt3DES(string strString, string strKey)
        {
            try
            {
                // Padding is left at the provider's default, PKCS7, which Decrypt3DES relies on to
                // strip the padding again.
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();

                // MD5 turns any key text into 16 bytes, which TripleDES takes as a two-part key.
                // Decrypt3DES derives the key the same way, so both sides must pass the same key
                // string and use gb2312 for it.
                DES.Key = hashMD5.ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(strKey));
                // In ECB mode each 8-byte block is processed on its own and no IV is used, so the
                // two methods only need to agree on the key.
                DES.Mode = CipherMode.ECB;
                ICryptoTransform DESEncrypt = DES.CreateEncryptor();

                // gb2312 gives one byte for ASCII characters and two for Chinese characters.
                // Characters it cannot represent are replaced during encoding, so they do not come
                // back after decryption.
                byte[] buffer = Encoding.GetEncoding("gb2312").GetBytes(strString);
                // PKCS7 pads the data to a multiple of 8 bytes. For example, 10 input bytes become
                // 16 bytes and then 24 Base64 characters. An input that is already a multiple of
                // 8, such as 8 bytes, gains a full extra block and becomes 16 bytes.
                return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch (System.Exception)
            {
                // On any failure, including a missing gb2312 encoding, the input is returned
                // unchanged. The result alone does not show whether encryption took place.
                return strString;
            }
        }

        /// <summary>
        /// 使用3DES解密
        /// </summary>
        /// <param name="strString">要解密的Base64字符串</param>
        /// <param name="strKey">密钥</param>
        /// <returns>返回解密字符串，失败时返回空字符串</returns>
        public string Decrypt3DES(string strString, string strKey)
        {
            try
            {
                // Must use the same padding default and ECB mode as Encrypt3DES for the blocks to
                // decrypt.
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();

                // Key derivation mirrors Encrypt3DES: MD5 of the gb2312 bytes of the key string.
                DES.Key = hashMD5.ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(strKey));
                DES.Mode = CipherMode.ECB;
                ICryptoTransform DESDecrypt = DES.CreateDecryptor();

                // Text that is not valid Base64 throws FormatException here, which the catch turns
                // into an empty result.
                byte[] Buffer = Convert.FromBase64String(strString);
                // TransformFinalBlock removes the PKCS7 padding. With a wrong key or changed data
                // the padding check usually fails, throwing CryptographicException. The bytes are
                // read back as gb2312, matching how Encrypt3DES encoded them.
                string str = Encoding.GetEncoding("gb2312").GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
                return str;
            }
            catch (System.Exception)
            {
                // Failure yields an empty string, while Encrypt3DES returns its input on failure,
                // so callers must handle the two methods' failure results differently.
                return "";
            }
        }
    }
}
