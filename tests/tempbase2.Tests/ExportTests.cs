/*
 * Tests for the report exports, run against in-memory downloads made by Download, which fills
 * RecordDT through TestData and recalculates the statistics. Each test exports a PDF, .xls, .txt
 * or binary .ime file into the fresh database directory, then reads it back. PDFs are read by text
 * through the pdftotext process, and workbooks are read with NPOI through Cells and Numbers. The
 * PDF and Excel tests draw the curve image first, because the exporters take that image path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using tempbase2.Consts;
using tempbase2.Models;
using tempbase2.Utils;
using Xunit;

namespace tempbase2.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// All readings are halves, so float, double and parsed-string comparisons of them are
        /// exact; the maximum is 31.5 and the minimum 20.5.
        /// </summary>
        private static readonly float[] Values = { 20.5f, 22f, 30.5f, 31.5f, 24f };
        private readonly string dir;
        private readonly string picPath = Public.CurveImagePath;
        private readonly ExportReport report = new ExportReport(0);

        public ExportTests()
        {
            // xUnit creates a new instance for each test, so every test starts with a fresh
            // "export" database and writes its files into that directory.
            TestLogger.FreshDb("export");
            dir = Segment.DBPath;
        }

        // A download as the USB/COM code leaves it: records in RecordDT, statistics calculated.
        private static T Download<T>(T p, string serial, float[] values = null) where T : Parameters
        {
            p.ModelValue = (int)ModelNo.C21;
            p.SerialNum = serial;
            p.TravelNum = "1";
            p.IntervalValue = 60;
            p.DelayTimeDSC = Public.TimeToString(0, true);
            p.ElapsedTimeDesc = Public.TimeToString(240, false);
            TestData.AddRecords(p, values ?? Values);
            // CalculateParameters must run after the records are added, because it computes the
            // max, min and description fields the assertions compare against.
            p.CalculateParameters();
            return p;
        }

        private static string PdfText(string pdf)
        {
            Assert.True(new PdfReader(pdf).NumberOfPages >= 1);
            // pdftotext must be on PATH; the "-" argument sends the extracted text to standard
            // output, where it is read back.
            var psi = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var proc = Process.Start(psi))
            {
                return proc.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void UsbPdfHoldsSerialAndMaxMin()
        {
            var list = new List<Parameters> { Download(new USBParameters(), "U1234567") };
            string pdf = Path.Combine(dir, "usb.pdf");
            // The export embeds the curve image at picPath, so the image has to be drawn before
            // the export.
            Assert.True(Public.drawCurveAndSave(list));

            Assert.True(report.ExportPdfaSingleUsb(list, pdf, "", 5.5f, "", picPath, ExportReport.ExportTypePDFFull));

            string text = PdfText(pdf);
            Assert.Contains("U1234567", text);
            Assert.Contains(list[0].MaxTemDSC, text);
            Assert.Contains(list[0].MinTemDSC, text);
            // The PDF is expected to print "page/total" page numbers, with the total taken from
            // the reader.
            Assert.Contains("1/" + new PdfReader(pdf).NumberOfPages, text);
        }

        [Fact]
        public void ComPdfHoldsSerial()
        {
            var list = new List<Parameters> { Download(new COMParameters(), "C7654321") };
            list[0].MarkRecord.Add("Mark-1");
            string pdf = Path.Combine(dir, "com.pdf");
            Assert.True(Public.drawCurveAndSave(list));

            Assert.True(report.ExportPdfSingleCom(list, pdf, "", 5.5f, "", picPath));

            string text = PdfText(pdf);
            Assert.Contains("C7654321", text);
            Assert.Contains("Mark-1", text);
            // Models 40-50 keep protocol mode 0: the Excel export picks the COM writer by type.
            Assert.True(report.ExportExcel(list, Path.Combine(dir, "com.xls"), "", picPath));
        }

        [Fact]
        public void UsbExcelCellsHoldRecords()
        {
            var list = new List<Parameters> { Download(new USBParameters(), "U1234567") };
            string xls = Path.Combine(dir, "usb.xls");
            Assert.True(Public.drawCurveAndSave(list));

            Assert.True(report.ExportExcel(list, xls, "", picPath));

            var numbers = Numbers(xls);
            Assert.All(Values, v => Assert.Contains((double)v, numbers));
        }

        [Fact]
        public void LongUsbDownloadSpillsToSecondExcelSheet()
        {
            // Fewer than 65535 readings, but with the report rows above them more than one sheet holds.
            var list = new List<Parameters> { Download(new USBParameters(), "U1234567", Enumerable.Repeat(21f, 65534).ToArray()) };
            string xls = Path.Combine(dir, "long.xls");
            Assert.True(Public.drawCurveAndSave(list));

            // A long export opens the progress box; closing it lets the export go on.
            TestForms.Answer(() => Assert.True(report.ExportExcel(list, xls, "", picPath)), onForm: f => f.Close());

            using (var fs = File.OpenRead(xls))
            {
                // A .xls sheet holds at most 65536 rows, so the rows that overflow go to a sheet
                // named after the data-sheet label with "_2" appended.
                Assert.NotNull(new HSSFWorkbook(fs).GetSheet(T._("数据表") + "_2"));
            }
        }

        [Fact]
        public void DynamicHumidityRowShowsItsOwnLongestTime()
        {
            // M2（动态报警）：T1 高于 30 超标 2 分钟，H1 高于 50 超标 3 分钟
            var p = Download(new USBParameters(), "U2200001");
            p.ModelValue = 22;
            p.ProtocolVersion = 55;
            p.AlarmModeTempValue = 2;
            p.Sensor2AlarmAviable = true;
            p.DynamicAlarmCheckT[0] = true;
            p.DynamicAlarmLimitValueT[0] = 30f;
            p.DynamicAlarmCheckH[0] = true;
            p.DynamicAlarmLimitValueH[0] = 50f;
            float[] humi = { 40f, 55f, 56f, 57f, 40f };
            // Humidity is written into Value2 after Download has already calculated once, so
            // CalculateParameters runs again to pick it up.
            for (int i = 0; i < humi.Length; i++) p.RecordDT.Rows[i]["Value2"] = humi[i];
            p.CalculateParameters();
            // The two longest-time texts must differ; otherwise the test could not tell whether
            // the humidity row shows the temperature value.
            Assert.NotEqual(p.DynamicLongestTimeTempDescForFendelioReport[0], p.DynamicLongestTimeHumiDescForFendelioReport[0]);
            var list = new List<Parameters> { p };
            string xls = Path.Combine(dir, "m2.xls");
            Assert.True(Public.drawCurveAndSave(list));

            Assert.True(report.ExportExcel(list, xls, "", picPath));

            Assert.Contains(p.DynamicLongestTimeHumiDescForFendelioReport[0], Cells(xls).Where(c => c.CellType == CellType.String).Select(c => c.StringCellValue));
        }

        [Fact]
        public void TwoDeviceExcelHoldsBothDevices()
        {
            var list = new List<Parameters> { Download(new USBParameters(), "U1111111"), Download(new USBParameters(), "U2222222") };
            // Only the second device's first reading changes, so finding 11.5 proves device two
            // was exported, and 20.5 must still come from device one.
            list[1].RecordDT.Rows[0]["Value1"] = 11.5f;
            string xls = Path.Combine(dir, "two.xls");
            Assert.True(Public.drawCurveAndSave(list));

            Assert.True(report.ExportExcel(list, xls, "", picPath));

            List<double> numbers = Numbers(xls);
            Assert.Contains(11.5, numbers);
            Assert.Contains(20.5, numbers);
            string strings = string.Join(" ", Cells(xls).Where(c => c.CellType == CellType.String).Select(c => c.StringCellValue));
            Assert.Contains("U1111111", strings);
            Assert.Contains("U2222222", strings);
        }

        private static IEnumerable<ICell> Cells(string xls)
        {
            // The file stays open until the caller finishes enumerating or disposes the
            // enumerator, because the yield happens inside the using block.
            using (var fs = File.OpenRead(xls))
            {
                var wb = new HSSFWorkbook(fs);
                for (int s = 0; s < wb.NumberOfSheets; s++)
                {
                    foreach (IRow row in wb.GetSheetAt(s))
                    {
                        foreach (ICell cell in row.Cells)
                        {
                            yield return cell;
                        }
                    }
                }
            }
        }

        private static List<double> Numbers(string xls)
        {
            var numbers = new List<double>();
            foreach (ICell c in Cells(xls))
            {
                double d;
                // Values stored as text cells are parsed with the current culture, so numbers
                // written as strings still count.
                if (c.CellType == CellType.Numeric)
                {
                    numbers.Add(c.NumericCellValue);
                }
                else if (c.CellType == CellType.String && double.TryParse(c.StringCellValue, out d))
                {
                    numbers.Add(d);
                }
            }
            return numbers;
        }

        [Fact]
        public void TxtHoldsHeaderOnceOnRepeatedExport()
        {
            var list = new List<Parameters> { Download(new USBParameters(), "U1234567") };
            string txt = Path.Combine(dir, "usb.txt");

            Assert.True(report.ExportTxt(list, txt));
            // The second export truncates and rewrites the file, so the serial must appear only
            // once.
            Assert.True(report.ExportTxt(list, txt));

            string text = File.ReadAllText(txt);
            Assert.Contains("U1234567", text);
            // Splitting on the serial gives one more piece than there are occurrences, so a count
            // of 1 means exactly one header.
            Assert.Equal(1, text.Split(new[] { "U1234567" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void TxtWithNoDataSaysSo()
        {
            // An empty device list is the case where the export format form should refuse to
            // export.
            var form = new Forms.Misc.ExportFormat(new List<Parameters>(), 0);

            // TestForms.Answer collects the message texts shown while the click handler runs;
            // exactly one "no data" text is expected.
            var texts = TestForms.Answer(() => TestForms.Call(form, "pictureBox1_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { T._("没有数据") }, texts);
        }

        [Fact]
        public void ImeExportImportsBackTheRecords()
        {
            var p = Download(new USBParameters(), "U1234567");
            string ime = Path.Combine(dir, "usb.ime");
            using (Stream stream = new FileStream(ime, FileMode.Create))
            {
                // The object cast serialises the runtime type, so BinaryFormatter must be able to
                // serialise USBParameters, including its DataTable.
                new BinaryFormatter().Serialize(stream, (object)p);
            }

            Parameters back;
            using (Stream stream = File.OpenRead(ime))
            {
                back = (Parameters)new BinaryFormatter().Deserialize(stream);
            }

            Assert.Equal(p.SerialNum, back.SerialNum);
            // Compares every Value1 reading in row order, so both a missing row and reordered rows
            // would fail the test.
            Assert.Equal(p.RecordDT.Rows.Cast<System.Data.DataRow>().Select(r => (float)r["Value1"]),
                back.RecordDT.Rows.Cast<System.Data.DataRow>().Select(r => (float)r["Value1"]));
        }
    }
}
