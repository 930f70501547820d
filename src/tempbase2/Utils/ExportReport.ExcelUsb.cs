/*
 * Builds an Excel 97-2003 (.xls) report for one USB logger read-out with NPOI and returns it as an
 * in-memory stream. ExportExcelSingleUsb creates the workbook, its shared fonts and styles, and
 * its sheets. It then writes header blocks row by row on the first data sheet: title, notes,
 * device, trip and configuration details, marks, alarm table, statistics and recalculated
 * thresholds. Each reading then becomes one row through DataTableExcel, spilling to a second data
 * sheet near the .xls row limit. The members IsThresholdChanged, listParOriginal and bWorker
 * choose the alarm source and the recalculated block, and drive progress and cancellation;
 * signature and audit sheets come last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;

using tempbase2.Consts;
using tempbase2.Models;

using NPOI.HSSF.UserModel;    //操作Excel
using NPOI.SS.UserModel;      //操作Excel
using NPOI.HSSF.Util; //操作Excel
using NPOI.HPSF;    //操作Excel
namespace tempbase2.Utils
{
    internal partial class ExportReport
    {
        /// <summary>
        /// Returns the finished workbook as a stream positioned at 0, or null when the background
        /// worker asks to cancel during the reading loop. There is no try/catch in this method, so
        /// a missing picture file, a time zone value that cannot be converted, a sensor name
        /// shorter than two characters, or an entry in listParOriginal that is not a USBParameters
        /// reaches the caller as an exception. The time argument is not used as given; it is
        /// replaced with the device-zone creation stamp before the header rows are written.
        /// </summary>
        private MemoryStream ExportExcelSingleUsb(USBParameters LanroVelar, string time, string picPath)
        {
            // Scratch text for the statistics cells. It is reset to empty before each cell's text
            // is assembled, so text from the previous cell cannot leak into the next one. It is
            // written out with SetCellValue only once the whole value, unit and optional time
            // suffix have been joined.
            string strTemp = string.Empty;

            // HSSFWorkbook writes the binary .xls format. That format allows at most 65536 rows
            // and 256 columns per sheet and caps the number of distinct fonts and cell styles in a
            // workbook. Both limits shape this method: readings can spill onto an overflow sheet,
            // and every font and style below is created once and then shared by all the cells that
            // need it.
            HSSFWorkbook wk = new HSSFWorkbook();
            // Both data sheets start as null. sheet1 is always assigned before any row is written.
            // sheet2 stays null unless the record count, or the row count reached on sheet1,
            // forces an overflow sheet; the reading loop checks for null before creating it a
            // second way.
            HSSFSheet sheet1 = null;
            HSSFSheet sheet2 = null;
            // Base name of the data sheet, already translated. A report under the limit keeps this
            // plain name. It gains the "_1" suffix either just below, when the overflow is known
            // from the record count, or through SetSheetName inside the reading loop, when the
            // overflow is only discovered while rows are being written.
            string sheetName = T._("数据表");
            // An .xls sheet holds at most 65536 rows (indexes 0 to 65535). With 65535 or more
            // records, the report rows plus the readings cannot fit on one sheet, so a second data
            // sheet is created up front. The first sheet's name then gets a "_1" suffix.
            if (LanroVelar.RecordDT.Rows.Count >= 65535)
            {
                sheetName = T._("数据表") + "_1";
                sheet1 = (HSSFSheet)wk.CreateSheet(sheetName);
                // Creating both data sheets before the chart sheet keeps them next to each other
                // in the tab list. It also keeps the first data sheet at index 0, which the rename
                // inside the reading loop addresses by position rather than by name.
                sheet2 = (HSSFSheet)wk.CreateSheet(T._("数据表") + "_2");
                // The second sheet copies the first sheet's column widths so readings that spill
                // over keep the same layout. Width units are 1/256 of a character, so 6400 is 25
                // characters and 12800 is 50.
                sheet2.SetColumnWidth(0, 6400);
                sheet2.SetColumnWidth(1, 6400);
                sheet2.SetColumnWidth(2, 6400);
                sheet2.SetColumnWidth(3, 6400);
                sheet2.SetColumnWidth(4, 6400);
                sheet2.SetColumnWidth(5, 6400);
                sheet2.SetColumnWidth(6, 12800);
            }

            // The first sheet is created here only when no overflow sheet was needed. Creation
            // order sets the tab order: data sheet(s), chart, then the optional signature and
            // audit sheets.
            if (sheet1 == null)
                sheet1 = (HSSFSheet)wk.CreateSheet(sheetName);
            // The chart sheet holds nothing but the embedded picture; no rows are written to it.
            // Its index is 1 normally, or 2 when the second data sheet was created up front. The
            // variable named sheet refers only to this chart sheet, never to a data sheet.
            HSSFSheet sheet = (HSSFSheet)wk.CreateSheet(T._("曲线图"));

            // The first data sheet gets the same widths as the overflow sheet: columns 0 to 5 at
            // 25 characters and column 6 at 50. Any cell a section writes beyond column 6, such as
            // late mark cells or a dynamic slot past the sixth, keeps Excel's default width.
            sheet1.SetColumnWidth(0, 6400);
            sheet1.SetColumnWidth(1, 6400);
            sheet1.SetColumnWidth(2, 6400);
            sheet1.SetColumnWidth(3, 6400);
            sheet1.SetColumnWidth(4, 6400);
            sheet1.SetColumnWidth(5, 6400);
            sheet1.SetColumnWidth(6, 12800);

            // This is the running row index on whichever sheet is being written. Every section
            // below takes its row with ++currentIndex, so sections must keep their order to avoid
            // overwriting rows.
            int currentIndex = 0;

            // Five coloured fonts are shared by the date and number styles below. font11_blue is
            // set to bright green, and font11_blue_dark carries the blue colour. Each CreateFont
            // adds one font record to the workbook, so these fonts are made once here and reused,
            // never made per cell or per row.
            HSSFFont font11_blue = (HSSFFont)wk.CreateFont();
            font11_blue.Color = HSSFColor.BrightGreen.Index;

            HSSFFont font11_black = (HSSFFont)wk.CreateFont();
            font11_black.Color = HSSFColor.Black.Index;

            HSSFFont font11_red = (HSSFFont)wk.CreateFont();
            font11_red.Color = HSSFColor.Red.Index;

            HSSFFont font11_blue_dark = (HSSFFont)wk.CreateFont();
            font11_blue_dark.Color = HSSFColor.Blue.Index;

            // The grey font marks inactive content. It feeds the grey date style
            // preflagDatacellStyle, the grey numeric style flagDatacellStyle4 and the grey alarm
            // style alarmDatacellStyle4. Those styles colour the ideal-range rows, the light-mode
            // cells when a feature is off, and whatever readings DataTableExcel chooses to draw in
            // grey.
            HSSFFont font11_grey = (HSSFFont)wk.CreateFont();
            font11_grey.Color = HSSFColor.Grey50Percent.Index;

            //以下是创建标题样式
            var headerStyle = (HSSFCellStyle)wk.CreateCellStyle();
            // The title style draws 20-point blue text, centred across the merged title range. It
            // is applied only to the "数据报告" cell in row 0.
            var belsaviaReportHeaderTitleFont = (HSSFFont)wk.CreateFont();
            belsaviaReportHeaderTitleFont.FontHeightInPoints = 20;
            belsaviaReportHeaderTitleFont.Boldweight = 400;
            belsaviaReportHeaderTitleFont.Color = HSSFColor.Blue.Index;
            headerStyle.SetFont(belsaviaReportHeaderTitleFont);
            headerStyle.Alignment = HorizontalAlignment.Center;

            //以下是创建Subtitle标题样式
            var subtitleStyle = (HSSFCellStyle)wk.CreateCellStyle();
            // The subtitle style is 15-point and left-aligned. It is used for every section
            // caption, for the seven alarm table headings and for the "无报警" row, so all section
            // starts share one look.
            var belsaviaReportSubTitleFont = (HSSFFont)wk.CreateFont();
            belsaviaReportSubTitleFont.FontHeightInPoints = 15;
            belsaviaReportSubTitleFont.Boldweight = 300;
            subtitleStyle.SetFont(belsaviaReportSubTitleFont);
            subtitleStyle.Alignment = HorizontalAlignment.Left;

            // The note style draws the UTC note in red at 14 points, aligned right within its
            // merged range. This sets the time zone warning apart from the created-on stamp in the
            // row above it.
            var noteStyle = (HSSFCellStyle)wk.CreateCellStyle();
            var belsaviaReportNoteFont = (HSSFFont)wk.CreateFont();
            belsaviaReportNoteFont.Color = HSSFColor.Red.Index;
            belsaviaReportNoteFont.FontHeightInPoints = 14;
            belsaviaReportNoteFont.Boldweight = 100;
            noteStyle.SetFont(belsaviaReportNoteFont);
            noteStyle.Alignment = HorizontalAlignment.Right;

            // The label style is 14-point and right-aligned in the default colour. It is used only
            // for the created-on row, so its text sits at the right edge of the merged columns 0
            // to 4.
            var labelStyle = (HSSFCellStyle)wk.CreateCellStyle();
            var belsaviaReportLabelFont = (HSSFFont)wk.CreateFont();
            belsaviaReportLabelFont.FontHeightInPoints = 14;
            belsaviaReportLabelFont.Boldweight = 100;
            labelStyle.SetFont(belsaviaReportLabelFont);
            labelStyle.Alignment = HorizontalAlignment.Right;

            //以下是创建数据单元格样式
            var dataCellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            // The general data style is 10-point and left-aligned. It is used for the device, trip
            // and configuration label/value pairs, the N/A mark cell, the blank separator rows,
            // and each recalculated threshold cell.
            var belsaviaReportNormalFont = (HSSFFont)wk.CreateFont();
            belsaviaReportNormalFont.FontHeightInPoints = 10;
            belsaviaReportNormalFont.Boldweight = 200;
            dataCellStyle.SetFont(belsaviaReportNormalFont);
            // The built-in "0.0" format shows numeric cells with one decimal. String cells written
            // with it are not affected.
            dataCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            dataCellStyle.Alignment = HorizontalAlignment.Left;

            // Custom formats are registered in the workbook's data format table. GetFormat returns
            // the index of a pattern and adds the pattern the first time it is seen. The five date
            // styles below all ask for the same pattern, so they share one format entry.
            var hssfDataFormat = (HSSFDataFormat)wk.CreateDataFormat();
            // The five date styles differ only in font colour: bright green, grey, red, dark blue
            // and black. All of them are passed to DataTableExcel together with the numeric
            // styles, which lets that method colour each reading's time cell. Centre alignment
            // keeps the time under the "时间" heading.
            var flagDatacellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            // Every date-time style uses the same pattern as the report's note line, so marked
            // times and readings match the header text.
            flagDatacellStyle.DataFormat = hssfDataFormat.GetFormat("dd-MMM-yy HH:mm:ss");
            flagDatacellStyle.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle.SetFont(font11_blue);

            var preflagDatacellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            preflagDatacellStyle.DataFormat = hssfDataFormat.GetFormat("dd-MMM-yy HH:mm:ss");
            preflagDatacellStyle.Alignment = HorizontalAlignment.Center;
            preflagDatacellStyle.SetFont(font11_grey);

            var dangerflagDatacellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            dangerflagDatacellStyle.DataFormat = hssfDataFormat.GetFormat("dd-MMM-yy HH:mm:ss");
            dangerflagDatacellStyle.Alignment = HorizontalAlignment.Center;
            dangerflagDatacellStyle.SetFont(font11_red);

            var leapflagDatacellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            leapflagDatacellStyle.DataFormat = hssfDataFormat.GetFormat("dd-MMM-yy HH:mm:ss");
            leapflagDatacellStyle.Alignment = HorizontalAlignment.Center;
            leapflagDatacellStyle.SetFont(font11_blue_dark);

            var flagDatacellStyle2 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle2.DataFormat = hssfDataFormat.GetFormat("dd-MMM-yy HH:mm:ss");
            flagDatacellStyle2.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle2.SetFont(font11_black);

            // flagDatacellStyle3 to flagDatacellStyle7 are the numeric counterparts of the date
            // styles, centred with one decimal, in the same five colours: bright green, grey, red,
            // dark blue and black. Outside the reading loop, flagDatacellStyle3 colours the mark
            // cells, flagDatacellStyle4 colours the humidity ideal-range row, and
            // flagDatacellStyle7 styles the signature and audit sheets.
            var flagDatacellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle3.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            flagDatacellStyle3.SetFont(font11_blue);

            var flagDatacellStyle4 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle4.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle4.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            flagDatacellStyle4.SetFont(font11_grey);

            var flagDatacellStyle5 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle5.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle5.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            flagDatacellStyle5.SetFont(font11_red);

            var flagDatacellStyle6 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle6.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle6.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            flagDatacellStyle6.SetFont(font11_blue_dark);

            var flagDatacellStyle7 = (HSSFCellStyle)wk.CreateCellStyle();
            flagDatacellStyle7.Alignment = HorizontalAlignment.Center;
            flagDatacellStyle7.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            flagDatacellStyle7.SetFont(font11_black);

            // The alarm table styles are left-aligned with one decimal. alarmDatacellStyle is
            // black, for a normal or unconfigured level. alarmDatacellStyle2 is red, for an upper
            // breach. alarmDatacellStyle3 is dark blue, for a lower breach. alarmDatacellStyle4 is
            // grey, for the temperature ideal-range and spacer rows. Only the font differs among
            // them.
            var alarmDatacellStyle = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            alarmDatacellStyle.SetFont(font11_black);

            var alarmDatacellStyle2 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle2.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle2.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            alarmDatacellStyle2.SetFont(font11_red);

            var alarmDatacellStyle3 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle3.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle3.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            alarmDatacellStyle3.SetFont(font11_blue_dark);

            var alarmDatacellStyle4 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle4.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle4.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            alarmDatacellStyle4.SetFont(font11_grey);

            // alarmDatacellStyle5 to alarmDatacellStyle7 use the built-in "0" format, which shows
            // numeric cells with no decimals, in red, dark blue and black.
            var alarmDatacellStyle5 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle5.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle5.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            alarmDatacellStyle5.SetFont(font11_red);

            var alarmDatacellStyle6 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle6.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle6.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            alarmDatacellStyle6.SetFont(font11_blue_dark);

            var alarmDatacellStyle7 = (HSSFCellStyle)wk.CreateCellStyle();
            alarmDatacellStyle7.Alignment = HorizontalAlignment.Left;
            alarmDatacellStyle7.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
            alarmDatacellStyle7.SetFont(font11_black);


            // The chart image is read from disk and embedded as JPEG. A missing or unreadable file
            // throws before any sheet content is written.
            byte[] bytes = System.IO.File.ReadAllBytes(picPath);
            // AddPicture stores the file's bytes once in the workbook and returns the index that
            // CreatePicture uses to link a drawing shape to them. The bytes are embedded as read,
            // with the JPEG type given here.
            int pictureIdx = wk.AddPicture(bytes, PictureType.JPEG);

            // A sheet holds its shapes in a single drawing patriarch. It is created once for the
            // chart sheet, before the picture is anchored to it.
            HSSFPatriarch patriarch = (HSSFPatriarch)sheet.CreateDrawingPatriarch();
            // The anchor starts at the top-left cell of the chart sheet. Resize then sets the
            // picture to its natural image size, so the end column and row given here do not fix
            // the final size.
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 0, 0, 1, 3);

            HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
            pict.Resize();

            //**********赋值文档属性页***********
            DocumentSummaryInformation dis = PropertySetFactory.CreateDocumentSummaryInformation();
            dis.Company = string.Empty;
            wk.DocumentSummaryInformation = dis;

            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = string.Empty;
            si.ApplicationName = string.Empty;
            si.LastAuthor = string.Empty;
            si.Comments = string.Empty;
            si.Title = string.Empty;
            si.Subject = string.Empty;
            si.CreateDateTime = DateTime.Now;
            wk.SummaryInformation = si;

            #region 将设备时区级DST时区转换为本地时区
            // The incoming time argument is overwritten here. The "file created" stamp is the
            // current UTC time shifted into the device's time zone/DST setting, so it matches the
            // zone named in the note row.
            DateTime csLocalTime = DateTime.Now;
            // The device's time zone description is turned into a zone value, converted to Int32,
            // and handed to UTCToLocalTime, which writes the shifted time back through
            // csLocalTime. csLocalTime starts at the machine's local time, and that value remains
            // if the call does not assign it. Convert.ToInt32 turns a null value into 0 and throws
            // for text that is not a number.
            object tempObj = LanroVelar.GetTimeZoneValueOrDSC(0, LanroVelar.TimeZoneDesc);//PET-74 20180929
            LanroVelar.UTCToLocalTime(Convert.ToInt32(tempObj), DateTime.Now.ToUniversalTime(), ref csLocalTime);
            // The stamp is formatted with Default.FormatProvider, so the month abbreviation
            // follows that provider rather than the current thread culture. The pattern gives a
            // two-digit day, an abbreviated month, a two-digit year and 24-hour time, matching the
            // layout spelled out in the note row.
            time = csLocalTime.ToString("dd-MMM-yy HH:mm:ss", Consts.Default.FormatProvider);
            #endregion

            //==========================
            //第一张表格sheet1
            //==========================
            //创建头部
            HSSFRow rowSheetTitle = (HSSFRow)sheet1.CreateRow(currentIndex);
            rowSheetTitle.HeightInPoints = 25f;
            rowSheetTitle.CreateCell(0).SetCellValue(T._("数据报告"));
            rowSheetTitle.GetCell(0).CellStyle = headerStyle;
            // The title, created-on and note rows are merged across columns 0–4 so the long text
            // is not clipped by the 25-character columns.
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));

            // Every header row is set to 25 points, which is taller than the default row, so the
            // 14- to 20-point fonts used in the header are not clipped.
            HSSFRow rowSheetSubtitle1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowSheetSubtitle1.HeightInPoints = 25f;
            // The created-on cell joins the translated label and the device-zone stamp into one
            // string, so Excel stores it as text and does not reinterpret it as a date.
            rowSheetSubtitle1.CreateCell(0).SetCellValue(T._("文件创建于:") + time);
            rowSheetSubtitle1.GetCell(0).CellStyle = labelStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));

            HSSFRow rowSheetSubtitle = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowSheetSubtitle.HeightInPoints = 25f;
            // The note names the same TimeZoneDesc that drove the created-on conversion, so the
            // zone in the note and the zone of the stamp agree.
            string strNote = T._("注意：显示的所有时间均基于 UTC ") + LanroVelar.TimeZoneDesc + T._(" 和 24 小时制 [DD-MMM-YY HH:MM:SS]");
            rowSheetSubtitle.CreateCell(0).SetCellValue(strNote);
            rowSheetSubtitle.GetCell(0).CellStyle = noteStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));


            //设备信息
            HSSFRow rowDeviceData = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowDeviceData.HeightInPoints = 25f;
            rowDeviceData.CreateCell(0).SetCellValue(T._("设备信息"));
            rowDeviceData.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 5));

            //机型名称
            HSSFRow rowDeviceType = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowDeviceType.HeightInPoints = 25f;
            rowDeviceType.CreateCell(0).SetCellValue(T._("设备型号"));
            rowDeviceType.CreateCell(1).SetCellValue(LanroVelar.ModelDesc);
            rowDeviceType.CreateCell(2).SetCellValue(string.Empty);
            rowDeviceType.CreateCell(3).SetCellValue(T._("传感器类型"));
            // When the second sensor is unavailable, only the first sensor is named.
            if (!LanroVelar.Sensor2AlarmAviable)//针对88地区单温机型
            {
                rowDeviceType.CreateCell(4).SetCellValue(Public.Sensor1Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
            }
            else
            {
                //当TP53256+ST05：过滤掉显示数据为T1&H1
                if ((LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                {
                    // For model 53256 with the built-in sensor type, only the first sensor is
                    // named, even though a second sensor reports alarms. The same model-and-sensor
                    // test recurs further down to hide the humidity rows, the humidity cells and
                    // the humidity column heading, so a change to this test must be made at every
                    // occurrence.
                    rowDeviceType.CreateCell(4).SetCellValue(Public.Sensor1Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
                }
                else
                {
                    rowDeviceType.CreateCell(4).SetCellValue(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + LanroVelar.SensorTypeTempDesc + ")");
                }
            }
            // Styles are assigned only after all five cells exist. GetCell returns null for a cell
            // that was never created, and setting CellStyle on that null would throw.
            rowDeviceType.GetCell(0).CellStyle = dataCellStyle;
            rowDeviceType.GetCell(1).CellStyle = dataCellStyle;
            rowDeviceType.GetCell(2).CellStyle = dataCellStyle;
            rowDeviceType.GetCell(3).CellStyle = dataCellStyle;
            rowDeviceType.GetCell(4).CellStyle = dataCellStyle;

            //序列号
            HSSFRow rowSequentNumber = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowSequentNumber.HeightInPoints = 25f;
            rowSequentNumber.CreateCell(0).SetCellValue(T._("序列号"));
            rowSequentNumber.CreateCell(1).SetCellValue(LanroVelar.SerialNum);
            rowSequentNumber.CreateCell(2).SetCellValue(string.Empty);
            rowSequentNumber.CreateCell(3).SetCellValue(string.Empty);
            rowSequentNumber.CreateCell(4).SetCellValue(string.Empty);
            rowSequentNumber.GetCell(0).CellStyle = dataCellStyle;
            rowSequentNumber.GetCell(1).CellStyle = dataCellStyle;
            rowSequentNumber.GetCell(2).CellStyle = dataCellStyle;
            rowSequentNumber.GetCell(3).CellStyle = dataCellStyle;
            rowSequentNumber.GetCell(4).CellStyle = dataCellStyle;

            //行程信息
            HSSFRow rowTravelInfo = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTravelInfo.HeightInPoints = 25f;
            rowTravelInfo.CreateCell(0).SetCellValue(T._("行程描述"));
            rowTravelInfo.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));

            HSSFRow rowTravelInfoNum = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTravelInfoNum.HeightInPoints = 25f;
            rowTravelInfoNum.CreateCell(0).SetCellValue(T._("行程编码"));
            // TravelNum is written exactly as stored. The caption above uses the same translated
            // "行程描述" text as the description row below it.
            rowTravelInfoNum.CreateCell(1).SetCellValue(LanroVelar.TravelNum);
            rowTravelInfoNum.GetCell(0).CellStyle = dataCellStyle;
            rowTravelInfoNum.GetCell(1).CellStyle = dataCellStyle;

            HSSFRow rowTravelDesc = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTravelDesc.HeightInPoints = 25f;
            rowTravelDesc.CreateCell(0).SetCellValue(T._("行程描述"));
            rowTravelDesc.CreateCell(1).SetCellValue(LanroVelar.TravelDesc);
            rowTravelDesc.GetCell(0).CellStyle = dataCellStyle;
            rowTravelDesc.GetCell(1).CellStyle = dataCellStyle;


            //启动模式等
            HSSFRow rowStartMode_Interval = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowStartMode_Interval.HeightInPoints = 25f;
            rowStartMode_Interval.CreateCell(0).SetCellValue(T._("配置信息"));
            rowStartMode_Interval.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 5));

            // Each configuration row holds two settings: a label in column 0 or 3 and its value in
            // column 1 or 4, with column 2 left blank. Three rows give six settings: start mode
            // with interval, start delay with cyclic storage, and time zone with stop mode.
            HSSFRow rowStartMode = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowStartMode.HeightInPoints = 25f;
            rowStartMode.CreateCell(0).SetCellValue(T._("启动模式"));
            rowStartMode.CreateCell(1).SetCellValue(LanroVelar.StartModelDesc);
            rowStartMode.CreateCell(2).SetCellValue(string.Empty);
            rowStartMode.CreateCell(3).SetCellValue(T._("记录间隔"));
            rowStartMode.CreateCell(4).SetCellValue(LanroVelar.IntervalDesc);
            rowStartMode.GetCell(0).CellStyle = dataCellStyle;
            rowStartMode.GetCell(1).CellStyle = dataCellStyle;
            rowStartMode.GetCell(2).CellStyle = dataCellStyle;
            rowStartMode.GetCell(3).CellStyle = dataCellStyle;
            rowStartMode.GetCell(4).CellStyle = dataCellStyle;


            //启动延时等
            HSSFRow rowDelayTime = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowDelayTime.HeightInPoints = 25f;
            rowDelayTime.CreateCell(0).SetCellValue(T._("启动延时"));
            rowDelayTime.CreateCell(1).SetCellValue(LanroVelar.DelayTimeDSC);
            rowDelayTime.CreateCell(2).SetCellValue(string.Empty);
            rowDelayTime.CreateCell(3).SetCellValue(T._("循环存储"));
            rowDelayTime.CreateCell(4).SetCellValue(LanroVelar.AllowCycleDesc);
            rowDelayTime.GetCell(0).CellStyle = dataCellStyle;
            rowDelayTime.GetCell(1).CellStyle = dataCellStyle;
            rowDelayTime.GetCell(2).CellStyle = dataCellStyle;
            rowDelayTime.GetCell(3).CellStyle = dataCellStyle;
            rowDelayTime.GetCell(4).CellStyle = dataCellStyle;

            //时区等
            HSSFRow rowTimezone = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTimezone.HeightInPoints = 25f;
            rowTimezone.CreateCell(0).SetCellValue(T._("时区"));
            rowTimezone.CreateCell(1).SetCellValue(LanroVelar.TimeZoneDesc);
            rowTimezone.CreateCell(2).SetCellValue(string.Empty);
            rowTimezone.CreateCell(3).SetCellValue(T._("停止模式"));
            rowTimezone.CreateCell(4).SetCellValue(LanroVelar.StopModeSetDesc);
            rowTimezone.GetCell(0).CellStyle = dataCellStyle;
            rowTimezone.GetCell(1).CellStyle = dataCellStyle;
            rowTimezone.GetCell(2).CellStyle = dataCellStyle;
            rowTimezone.GetCell(3).CellStyle = dataCellStyle;
            rowTimezone.GetCell(4).CellStyle = dataCellStyle;

            //light mode
            HSSFRow rowLightMode = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowLightMode.HeightInPoints = 25f;
            // This row is kept blank. Its cells are greyed (alarmDatacellStyle4) when the related
            // feature flag is off: columns 0–2 follow IlluminationAviable and columns 3–4 follow
            // IntervalShortenedAvailable.
            rowLightMode.CreateCell(0).SetCellValue(string.Empty);
            rowLightMode.CreateCell(1).SetCellValue(string.Empty);
            rowLightMode.CreateCell(2).SetCellValue(string.Empty);
            rowLightMode.CreateCell(3).SetCellValue(string.Empty);
            rowLightMode.CreateCell(4).SetCellValue(string.Empty);
            // styleIlluminati is chosen twice. It is first set from IlluminationAviable for
            // columns 0–2, then reassigned from IntervalShortenedAvailable for columns 3–4. Each
            // group must be styled before the variable changes for the next group.
            HSSFCellStyle styleIlluminati;
            if (LanroVelar.IlluminationAviable)
                styleIlluminati = dataCellStyle;
            else
                styleIlluminati = alarmDatacellStyle4;

            rowLightMode.GetCell(0).CellStyle = styleIlluminati;
            rowLightMode.GetCell(1).CellStyle = styleIlluminati;
            rowLightMode.GetCell(2).CellStyle = styleIlluminati;
            if (LanroVelar.IntervalShortenedAvailable)
            {
                styleIlluminati = dataCellStyle;
            }
            else
            {
                styleIlluminati = alarmDatacellStyle4;
            }
            rowLightMode.GetCell(3).CellStyle = styleIlluminati;
            rowLightMode.GetCell(4).CellStyle = styleIlluminati;

            //标记时间
            HSSFRow rowTempMarkTitle = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTempMarkTitle.HeightInPoints = 25f;
            rowTempMarkTitle.CreateCell(0).SetCellValue(T._("标记时间"));
            rowTempMarkTitle.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 6));
            //标记时间
            HSSFRow rowTempMark = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTempMark.HeightInPoints = 25f;
            HSSFRow rowTempMark2 = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowTempMark2.HeightInPoints = 25f;
            // The number of marks is not capped at ten. From the eleventh mark on, i - 5 reaches
            // column 5 and beyond on the second row. For example, 12 marks put marks 6 to 12 in
            // columns 0 to 6 of that row, and a fifteenth mark would land in column 9.
            if (LanroVelar.MarkRecordForFENDELIOReport.Count > 0)
            {
                for (int i = 0; i < LanroVelar.MarkRecordForFENDELIOReport.Count; i++)
                {
                    // Each mark's text is passed through GetMarkRecord together with the USB
                    // parameters, and the returned string is stored as a text cell.
                    var temp = GetMarkRecord(LanroVelar, LanroVelar.MarkRecordForFENDELIOReport[i]);
                    // All marks share the bright green, centred numeric style. The cells hold
                    // text, so only the colour and the alignment take effect.
                    var style = flagDatacellStyle3;

                    // Marks 0–4 go on the first row and marks 5 onward go on the second, starting
                    // again at column 0. For example, 7 marks fill columns 0–4 of the first row
                    // and columns 0–1 of the second.
                    if (i < 5)
                    {
                        rowTempMark.CreateCell(i).SetCellValue(temp);
                        rowTempMark.GetCell(i).CellStyle = style;
                    }
                    else
                    {
                        rowTempMark2.CreateCell(i - 5).SetCellValue(temp);
                        rowTempMark2.GetCell(i - 5).CellStyle = style;
                    }
                }
            }
            else
            {
                // With no marks, a single N/A cell is written and the second reserved row stays
                // empty.
                rowTempMark.CreateCell(0).SetCellValue(T._("N/A"));
                // This single cell uses the translated "N/A" string, not the Default.NotApplicable
                // value used in the alarm and statistics blocks.
                rowTempMark.GetCell(0).CellStyle = dataCellStyle;
            }

            //报警阈值
            USBParameters alarmPar = LanroVelar;
            // When thresholds were recalculated and original parameters exist, the alarm table
            // uses the first original entry instead. The "recalculated thresholds" section further
            // down still uses LanroVelar, so the report shows both versions.
            if (this.IsThresholdChanged && listParOriginal.Count > 0)
            {
                // The first original entry is cast to USBParameters. An entry of any other type
                // throws InvalidCastException, and with no handler in this method, the whole
                // export fails.
                alarmPar = (USBParameters)listParOriginal[0];
            }

            // The alarm table heading places its seven captions with the constants
            // Default.BelsaviaReportInt0 to Default.BelsaviaReportInt6. Every alarm row below
            // writes the same seven positions in the same order: threshold, delay, total time
            // outside the limit, event count, status, type and Max Time.
            HSSFRow rowAlarmLimitTitle = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowAlarmLimitTitle.HeightInPoints = 25f;
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue(T._("报警阈值"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue(T._("报警延迟"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue(T._("超限时长"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue(T._("超限次数"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue(T._("报警状态"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue(T._("报警类型"));
            rowAlarmLimitTitle.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(T._("Max Time"));//PET-72 20180927
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = subtitleStyle;
            rowAlarmLimitTitle.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = subtitleStyle;//PET-72 20180927
            // alarmRowStyle has no initial value. Every branch below assigns it before the row it
            // colours, and C#'s definite-assignment rules reject any path that reads it first, so
            // any new row type must set it as well.
            HSSFCellStyle alarmRowStyle;
            // AlarmModeTempValue 2 means upper and lower limits (multi-level or dynamic), 1 means
            // a single high/low pair, and anything else is reported as no alarm.
            if (alarmPar.AlarmModeTempValue == Consts.Default.NumberInt2)//两项
            {
                // Devices with dynamic alarms list six T slots and then six H slots, one row each,
                // in place of the fixed high/low layout.
                if (alarmPar.IsSupportDynamicAlarm())
                {
                    // Each DynamicAlarm array indexed in this loop and in the humidity loop must
                    // hold at least NumberInt6 entries, or indexing throws. The loop writes one
                    // row per slot whether the slot is enabled or not.
                    for (var i = 0; i < Consts.Default.NumberInt6; i++)
                    {
                        // The row's colour follows status. Normal or N/A is black; otherwise,
                        // direction 0 (above) is red and any other direction is dark blue. The
                        // same colour scheme is used for all alarm rows below.
                        if (alarmPar.DynamicAlarmStatusDescT[i] == T._("正常")
                            || alarmPar.DynamicAlarmStatusDescT[i] == Consts.Default.NotApplicable)
                        {
                            alarmRowStyle = alarmDatacellStyle;
                        }
                        else
                        {
                            if (alarmPar.DynamicAlarmDirectionT[i] == 0)
                                alarmRowStyle = alarmDatacellStyle2;
                            else
                                alarmRowStyle = alarmDatacellStyle3;
                        }
                        HSSFRow rowAlarmTemp1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp1.HeightInPoints = 25f;
                        // The direction text is filled in only for enabled slots. A disabled slot
                        // shows just its label, for example "T3: " followed by N/A in every
                        // column.
                        string temp = string.Empty;
                        if (alarmPar.DynamicAlarmCheckT[i])
                        {
                            // The threshold cell joins the slot label, the direction word and the
                            // limit with its unit, with no space between the direction and the
                            // value. For example, slot index 1 set to above gives "T2: 高于"
                            // followed directly by the limit text and Sensor1Unit.
                            temp = alarmPar.DynamicAlarmDirectionT[i] == 0 ? T._("高于") : T._("低于");
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((
                                string.Format("T{0}: {1}", i + 1, temp)
                                + (alarmPar.DynamicAlarmLimitValueDescT[i]
                                + Public.Sensor1Unit)));
                            // The delay, total time, event, status, type and longest-time cells
                            // are copied from the prepared description arrays at the same slot
                            // index. They are stored as text, so the numeric cell format has no
                            // effect on them.
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.DynamicAlarmDelayDescT[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.DynamicAlarmTotalTimeDescT[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.DynamicAlarmEventDescT[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.DynamicAlarmStatusDescT[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.DynamicAlarmTypeDescT[i]));
                            //PET-72 20180927 start
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.DynamicLongestTimeTempDescForFendelioReport[i]);
                            //PET-72 20180927 end
                        }
                        else
                        {
                            // A disabled slot still fills all seven cells, with
                            // Default.NotApplicable joined to an empty string. The row therefore
                            // has the same width and style coverage as an enabled one.
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((
                                string.Format("T{0}: {1}", i + 1, temp)
                                + (Consts.Default.NotApplicable + string.Empty)));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((Consts.Default.NotApplicable + string.Empty));//PET-72 20180927 
                        }

                        // The style is applied after the enabled/disabled branch, so a disabled
                        // slot takes its colour from its status text, not from its check flag.
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    }

                    // The humidity slots repeat the temperature layout with the H prefix and
                    // Sensor2Unit. This dynamic branch writes them whether Sensor2AlarmAviable is
                    // set or not, unlike the fixed layout further down.
                    for (var i = 0; i < Consts.Default.NumberInt6; i++)
                    {
                        if (alarmPar.DynamicAlarmStatusDescH[i] == T._("正常")
                            || alarmPar.DynamicAlarmStatusDescH[i] == Consts.Default.NotApplicable)
                        {
                            alarmRowStyle = alarmDatacellStyle;
                        }
                        else
                        {
                            if (alarmPar.DynamicAlarmDirectionH[i] == 0)
                                alarmRowStyle = alarmDatacellStyle2;
                            else
                                alarmRowStyle = alarmDatacellStyle3;
                        }
                        HSSFRow rowAlarmTemp1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp1.HeightInPoints = 25f;
                        string temp = string.Empty;
                        if (alarmPar.DynamicAlarmCheckH[i])
                        {
                            temp = alarmPar.DynamicAlarmDirectionH[i] == 0 ? T._("高于") : T._("低于");
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((
                                string.Format("H{0}: {1}", i + 1, temp)
                                + (alarmPar.DynamicAlarmLimitValueDescH[i]
                                + Public.Sensor2Unit)));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.DynamicAlarmDelayDescH[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.DynamicAlarmTotalTimeDescH[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.DynamicAlarmEventDescH[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.DynamicAlarmStatusDescH[i]));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.DynamicAlarmTypeDescH[i]));
                            //PET-72 20180927 start
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.DynamicLongestTimeHumiDescForFendelioReport[i]);
                            //PET-72 20180927 end
                        }
                        else
                        {
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((
                                string.Format("H{0}: {1}", i + 1, temp)
                                + (Consts.Default.NotApplicable + string.Empty)));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((Consts.Default.NotApplicable + string.Empty));
                            rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((Consts.Default.NotApplicable + string.Empty));//PET-72 20180927 
                        }

                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927 
                    }

                }
                else
                {
                    // A limit equal to either unused sentinel for sensor 1 means that level is not
                    // configured. The row then keeps its label but leaves every value column
                    // empty.
                    if (alarmPar.UpperLimitTempValue[Consts.Default.NumberInt2] == Public.UnsedUpperSensor1(alarmPar) ||
                    alarmPar.UpperLimitTempValue[Consts.Default.NumberInt2] == Public.UnsedLowerSensor1(alarmPar))
                    {
                        // An unconfigured level has no status to judge, so its label row is always
                        // black, with six empty cells after the label.
                        alarmRowStyle = alarmDatacellStyle;

                        #region MyRegion
                        // Temperature rows are written from highest to lowest: High 3, High 2,
                        // High 1, the ideal range, Low 1, Low 2. This follows the order of the
                        // limits on the value axis.
                        HSSFRow rowAlarmTemp0 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp0.HeightInPoints = 25f;
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于3:")));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                        rowAlarmTemp0.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp0.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927 
                        #endregion
                    }
                    else
                    {
                        // Status is judged by comparing the prepared description with the
                        // translated "正常" text. Any other text colours the row red, so both
                        // strings must come from the same translation table for a normal level to
                        // stay black.
                        if (alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt2] == T._("正常"))
                        {
                            alarmRowStyle = alarmDatacellStyle;
                        }
                        else
                        {
                            // Within the alarm table, red is used only for upper-limit rows and
                            // dark blue only for lower-limit rows, so the colour alone tells which
                            // side of the range was breached.
                            alarmRowStyle = alarmDatacellStyle2;
                        }

                        #region MyRegion
                        HSSFRow rowAlarmTemp3 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp3.HeightInPoints = 25f;
                        // The threshold cell is the level label followed directly by the limit,
                        // formatted with Default.OneDecimalPoint, and Sensor1Unit. The upper-limit
                        // array is read at index NumberInt2 for High 3, NumberInt1 for High 2 and
                        // NumberInt0 for High 1.
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于3:") + alarmPar.UpperLimitTempValue[Consts.Default.NumberInt2].ToString(Consts.Default.OneDecimalPoint)
                            + Public.Sensor1Unit));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayUpperTempDesc[Consts.Default.NumberInt2]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeUpTempDesc[Consts.Default.NumberInt2]));
                        // Event counts are numbers, but they are written through ToString. They
                        // land as text cells, so the one-decimal format does not apply to them.
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventUpTemp[Consts.Default.NumberInt2].ToString()));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt2]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeUpperTempDesc[Consts.Default.NumberInt2]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeUpTempDescForFendelioReport[Consts.Default.NumberInt2]);//PET-72 20180927
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                        #endregion
                    }

                    // High 2 repeats the High 3 check at index NumberInt1. If it equals either
                    // sensor-1 sentinel, it becomes a bare black label row; otherwise it is
                    // written with its values and its status colour.
                    if (alarmPar.UpperLimitTempValue[Consts.Default.NumberInt1] == Public.UnsedUpperSensor1(alarmPar) ||
                       alarmPar.UpperLimitTempValue[Consts.Default.NumberInt1] == Public.UnsedLowerSensor1(alarmPar))
                    {
                        alarmRowStyle = alarmDatacellStyle;

                        #region MyRegion
                        HSSFRow rowAlarmTemp2 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp2.HeightInPoints = 25f;
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于2:")));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                        rowAlarmTemp2.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp2.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927 
                        #endregion
                    }
                    else
                    {
                        if (alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt1] == T._("正常"))
                        {
                            alarmRowStyle = alarmDatacellStyle;
                        }
                        else
                        {
                            alarmRowStyle = alarmDatacellStyle2;
                        }

                        #region MyRegion
                        HSSFRow rowAlarmTemp3 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp3.HeightInPoints = 25f;
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于2:") + alarmPar.UpperLimitTempValue[Consts.Default.NumberInt1].ToString(Consts.Default.OneDecimalPoint)
                            + Public.Sensor1Unit));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayUpperTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeUpTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventUpTemp[Consts.Default.NumberInt1].ToString()));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeUpperTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeUpTempDescForFendelioReport[Consts.Default.NumberInt1]);//PET-72 20180927
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                        #endregion
                    }

                    // High 1 and Low 1 have no "unused" check in this mode. They are always
                    // written with their values.
                    if (alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt0] == T._("正常"))
                    {
                        alarmRowStyle = alarmDatacellStyle;
                    }
                    else
                    {
                        alarmRowStyle = alarmDatacellStyle2;
                    }

                    #region MyRegion
                    HSSFRow rowAlarmTemp1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTemp1.HeightInPoints = 25f;
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于1:") + alarmPar.UpperLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                        + Public.Sensor1Unit));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayUpperTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeUpTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventUpTemp[Consts.Default.NumberInt0].ToString()));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeUpperTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeUpTempDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    #endregion

                    #region 
                    // The ideal-range row sits between the high and low limits. It shows the time
                    // spent inside the limits, is never limited, and is always grey.
                    HSSFRow rowAlarmIdeal = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmIdeal.HeightInPoints = 25f;
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("理想区域")));
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((T._("不限")));
                    // Column 2 is the total-time column, so ReasonableTimeTempDSC, the time spent
                    // inside the limits, lines up under the "超限时长" heading. Column 1 holds the
                    // translated "不限" text in place of a delay.
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.ReasonableTimeTempDSC));
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                    rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmDatacellStyle4;
                    rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmDatacellStyle4;//PET-72 20180927
                    #endregion

                    // A lower-limit breach is coloured dark blue (alarmDatacellStyle3), while
                    // upper-limit breaches are red (alarmDatacellStyle2).
                    if (alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt0] == T._("正常"))
                    {
                        alarmRowStyle = alarmDatacellStyle;
                    }
                    else
                    {
                        alarmRowStyle = alarmDatacellStyle3;
                    }

                    #region MyRegion
                    // Lower-limit rows read the Lower and Down arrays (AlarmDelayLowerTempDesc,
                    // TotalTimeDownTempDesc, AlarmEventDownTemp and the rest) at the same level
                    // index, in place of the Upper and Up arrays used by the high rows.
                    HSSFRow rowAlarmTemp4 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTemp4.HeightInPoints = 25f;
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于1:") + alarmPar.LowerLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                        + Public.Sensor1Unit));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayLowerTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeDownTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventDownTemp[Consts.Default.NumberInt0].ToString()));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeLowerTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeDownTempDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927 
                    #endregion

                    // Low 2 is checked at index NumberInt1 against both sensor-1 sentinels, in the
                    // same way as High 2. It becomes a black label row when either sentinel
                    // matches.
                    if (alarmPar.LowerLimitTempValue[Consts.Default.NumberInt1] == Public.UnsedUpperSensor1(alarmPar)
                        || alarmPar.LowerLimitTempValue[Consts.Default.NumberInt1] == Public.UnsedLowerSensor1(alarmPar))
                    {
                        alarmRowStyle = alarmDatacellStyle;

                        #region 
                        HSSFRow rowAlarmTempx = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTempx.HeightInPoints = 25f;
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于2:")));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                        rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;  
                        rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                        #endregion
                    }
                    else
                    {
                        if (alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt1] == T._("正常"))
                        {
                            alarmRowStyle = alarmDatacellStyle;
                        }
                        else
                        {
                            alarmRowStyle = alarmDatacellStyle3;
                        }

                        #region MyRegion
                        HSSFRow rowAlarmTemp5 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        rowAlarmTemp5.HeightInPoints = 25f;
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于2:") + alarmPar.LowerLimitTempValue[Consts.Default.NumberInt1].ToString(Consts.Default.OneDecimalPoint)
                            + Public.Sensor1Unit));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayLowerTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeDownTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventDownTemp[Consts.Default.NumberInt1].ToString()));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeLowerTempDesc[Consts.Default.NumberInt1]));
                        rowAlarmTemp5.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeDownTempDescForFendelioReport[Consts.Default.NumberInt1]);//PET-72 20180927
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                        rowAlarmTemp5.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                        #endregion
                    }

                    // Humidity rows follow the temperature rows only when the second sensor has
                    // alarms. There is one high level and one low level, with their own
                    // ideal-range row between them.
                    if (alarmPar.Sensor2AlarmAviable)
                    {
                        //湿度
                        //当TP53256+ST05：过滤掉显示数据为T1&H1
                        if (!(alarmPar.ModelValue == 53256 && alarmPar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                        {
                            // Humidity has a single level in each direction, read at index
                            // NumberInt0, so its labels are "高于:" and "低于:" with no level number.
                            // This check compares against the sensor-2 sentinels.
                            if (alarmPar.UpperLimitHumiValue[Consts.Default.NumberInt0] == Public.UnsedUpperSensor2(alarmPar)
                                || alarmPar.UpperLimitHumiValue[Consts.Default.NumberInt0] == Public.UnsedLowerSensor2(alarmPar))
                            {
                                alarmRowStyle = alarmDatacellStyle;

                                #region MyRegion
                                HSSFRow rowAlarmTemp6 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                                rowAlarmTemp6.HeightInPoints = 25f;
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于:")));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                                rowAlarmTemp6.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle; 
                                rowAlarmTemp6.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                                #endregion
                            }
                            else
                            {
                                if (alarmPar.AlarmStatusUpHumiDesc[Consts.Default.NumberInt0] == T._("正常"))
                                {
                                    alarmRowStyle = alarmDatacellStyle;
                                }
                                else
                                {
                                    alarmRowStyle = alarmDatacellStyle2;
                                }

                                #region MyRegion
                                HSSFRow rowAlarmTemp7 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                                rowAlarmTemp7.HeightInPoints = 25f;
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于:") + alarmPar.UpperLimitHumiValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                                    + Public.Sensor2Unit));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayUpperHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeUpHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventUpHumi[Consts.Default.NumberInt0].ToString()));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusUpHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeUpperHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp7.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeUpHumiDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                                rowAlarmTemp7.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                                #endregion
                            }


                            #region 
                            // The humidity ideal-range row uses flagDatacellStyle4, which is grey
                            // and centred. The temperature ideal-range row uses the left-aligned
                            // alarmDatacellStyle4 instead.
                            HSSFRow rowAlarmIdeal2 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                            rowAlarmIdeal2.HeightInPoints = 25f;
                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("理想区域")));
                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((T._("不限")));
                            // The time inside the limits is written only when all four sentinel
                            // comparisons on the humidity limits are unequal. Otherwise, column 2
                            // holds an empty string.
                            if (alarmPar.UpperLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedUpperSensor2(alarmPar)
                                && alarmPar.UpperLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedLowerSensor1(alarmPar)
                                && alarmPar.LowerLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedUpperSensor2(alarmPar)
                                && alarmPar.LowerLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedLowerSensor2(alarmPar))
                                rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.ReasonableTimeHumiDSC));
                            else
                                rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue(string.Empty);


                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                            rowAlarmIdeal2.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = flagDatacellStyle4;
                            rowAlarmIdeal2.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = flagDatacellStyle4;//PET-72 20180927
                            #endregion

                            // The humidity low row follows the same rule as the humidity high row.
                            // A sentinel value gives a black label-only row, a normal status gives
                            // black values, and any other status gives dark blue.
                            if (alarmPar.LowerLimitHumiValue[Consts.Default.NumberInt0] == Public.UnsedUpperSensor2(alarmPar)
                                || alarmPar.LowerLimitHumiValue[Consts.Default.NumberInt0] == Public.UnsedLowerSensor2(alarmPar))
                            {
                                alarmRowStyle = alarmDatacellStyle;

                                #region MyRegion
                                HSSFRow rowAlarmTemp8 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                                rowAlarmTemp8.HeightInPoints = 25f;
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于:")));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                                rowAlarmTemp8.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;  
                                rowAlarmTemp8.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                                #endregion
                            }
                            else
                            {
                                if (alarmPar.AlarmStatusDownHumiDesc[Consts.Default.NumberInt0] == T._("正常"))
                                {
                                    alarmRowStyle = alarmDatacellStyle;
                                }
                                else
                                {
                                    alarmRowStyle = alarmDatacellStyle3;
                                }

                                #region MyRegion
                                HSSFRow rowAlarmTemp9 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                                rowAlarmTemp9.HeightInPoints = 25f;
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于:") + alarmPar.LowerLimitHumiValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                                    + Public.Sensor2Unit));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayLowerHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeDownHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventDwonHumi[Consts.Default.NumberInt0].ToString()));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusDownHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeLowerHumiDesc[Consts.Default.NumberInt0]));
                                rowAlarmTemp9.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeDownHumiDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                                rowAlarmTemp9.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                                #endregion
                            }
                        }
                    }
                }
            }
            else if (alarmPar.AlarmModeTempValue == Consts.Default.NumberInt1)//高或者低
            {
                // Here High 1 is checked against both sensor-1 sentinels, unlike the multi-level
                // mode, where High 1 is always written with its values.
                if (alarmPar.UpperLimitTempValue[Consts.Default.NumberInt0] == Public.UnsedUpperSensor1(alarmPar) ||
                    alarmPar.UpperLimitTempValue[Consts.Default.NumberInt0] == Public.UnsedLowerSensor1(alarmPar))
                {
                    alarmRowStyle = alarmDatacellStyle;

                    #region 
                    HSSFRow rowAlarmTemp1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTemp1.HeightInPoints = 25f;
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于1:")));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                    rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    #endregion
                }
                else
                {
                    if (alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt0] == T._("正常"))
                    {
                        alarmRowStyle = alarmDatacellStyle;
                    }
                    else
                    {
                        alarmRowStyle = alarmDatacellStyle2;
                    }

                    #region MyRegion
                    HSSFRow rowAlarmTemp3 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTemp3.HeightInPoints = 25f;
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("高于1:") + alarmPar.UpperLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                        + Public.Sensor1Unit));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayUpperTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeUpTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventUpTemp[Consts.Default.NumberInt0].ToString()));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusUpTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeUpperTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp3.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeUpTempDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTemp3.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    #endregion
                }

                #region 
                // In single high/low mode, the middle row is an empty grey spacer instead of an
                // ideal-range summary.
                HSSFRow rowAlarmIdeal = (HSSFRow)sheet1.CreateRow(++currentIndex);
                rowAlarmIdeal.HeightInPoints = 25f;
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                rowAlarmIdeal.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmDatacellStyle4;
                rowAlarmIdeal.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmDatacellStyle4;//PET-72 20180927
                #endregion

                // Low 1 is checked the same way. When it is configured, it is coloured dark blue
                // if its status is anything other than the translated normal text.
                if (alarmPar.LowerLimitTempValue[Consts.Default.NumberInt0] == Public.UnsedUpperSensor1(alarmPar)
                    || alarmPar.LowerLimitTempValue[Consts.Default.NumberInt0] == Public.UnsedLowerSensor1(alarmPar))
                {
                    alarmRowStyle = alarmDatacellStyle;

                    #region MyRegion
                    HSSFRow rowAlarmTempx = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTempx.HeightInPoints = 25f;
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于1:")));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                    rowAlarmTempx.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTempx.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    #endregion
                }
                else
                {
                    if (alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt0] == T._("正常"))
                    {
                        alarmRowStyle = alarmDatacellStyle;
                    }
                    else
                    {
                        alarmRowStyle = alarmDatacellStyle3;
                    }

                    #region MyRegion
                    HSSFRow rowAlarmTemp4 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    rowAlarmTemp4.HeightInPoints = 25f;
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("低于1:") + alarmPar.LowerLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                        + Public.Sensor1Unit));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((alarmPar.AlarmDelayLowerTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((alarmPar.TotalTimeDownTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((alarmPar.AlarmEventDownTemp[Consts.Default.NumberInt0].ToString()));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((alarmPar.AlarmStatusDownTempDesc[Consts.Default.NumberInt0]));
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((alarmPar.AlarmTypeLowerTempDesc[Consts.Default.NumberInt0]).ToString());
                    rowAlarmTemp4.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue(alarmPar.LongestTimeDownTempDescForFendelioReport[Consts.Default.NumberInt0]);//PET-72 20180927
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = alarmRowStyle;
                    rowAlarmTemp4.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = alarmRowStyle;//PET-72 20180927
                    #endregion
                }
            }
            else//无报警
            {
                #region MyRegion
                // When there is no alarm mode, one caption row is written, followed by one empty
                // row.
                HSSFRow rowAlarmTemp1 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                rowAlarmTemp1.HeightInPoints = 25f;
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue((T._("无报警")));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue((string.Empty));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue((string.Empty));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue((string.Empty));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt4).SetCellValue((string.Empty));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt5).SetCellValue((string.Empty));
                rowAlarmTemp1.CreateCell(Consts.Default.BelsaviaReportInt6).SetCellValue((string.Empty));//PET-72 20180927 
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt4).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt5).CellStyle = subtitleStyle;
                rowAlarmTemp1.GetCell(Consts.Default.BelsaviaReportInt6).CellStyle = subtitleStyle;//PET-72 20180927

                // This blank row is created without any cells, so it only adds height; anything
                // typed there later takes the sheet's default style.
                HSSFRow rowAlarmTemp6 = (HSSFRow)sheet1.CreateRow(++currentIndex);
                rowAlarmTemp6.HeightInPoints = 25f;
                #endregion
            }

            //统计
            HSSFRow rowStatistics = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowStatistics.HeightInPoints = 25f;
            rowStatistics.CreateCell(0).SetCellValue(T._("统计信息"));
            rowStatistics.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));

            // The start row pairs the first record time with the MKT value.
            HSSFRow rowStartedTime = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowStartedTime.HeightInPoints = 25f;
            rowStartedTime.CreateCell(0).SetCellValue(T._("开启时间"));
            rowStartedTime.CreateCell(1).SetCellValue(LanroVelar.FirstRecordTimeDSCForFendelioReport);
            rowStartedTime.CreateCell(3).SetCellValue(T._("平均动力学温度(MKT)"));
            // The MKT value is compared with the sensor-1 upper sentinel, which marks it as not
            // computed, so N/A is printed instead of a number.
            if (LanroVelar.MKTValue == Public.UnsedUpperSensor1(LanroVelar))
                rowStartedTime.CreateCell(4).SetCellValue(Consts.Default.NotApplicable);
            else
                rowStartedTime.CreateCell(4).SetCellValue(LanroVelar.MKTDSC + Public.Sensor1Unit);

            // The stop cell shows the stop time followed by the actual stop mode in parentheses,
            // in the form StopTimeDesc(StopModeActualDesc).
            HSSFRow rowEndTime = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowEndTime.HeightInPoints = 25f;
            rowEndTime.CreateCell(0).SetCellValue(T._("停止时间"));
            //测试Samle T1T2   设备没Samle出记录STOP时间，显示TIME-UP
            rowEndTime.CreateCell(1).SetCellValue(LanroVelar.StopTimeDesc +
                "(" + LanroVelar.StopModeActualDesc + ")");
            // The average label carries no sensor tag, while the max and min labels add one when
            // the second sensor has alarms. Its value cell holds both sensors' averages.
            rowEndTime.CreateCell(3).SetCellValue(T._("平均值"));
            strTemp = string.Empty;
            // The average cell holds temperature and, when a second sensor is shown, " / " and
            // humidity. Each part becomes N/A on its own if its value equals a sentinel. For
            // example, a cell may read "21.3°C / 45.0%RH".
            if (LanroVelar.AverageTemValue == Public.UnsedUpperSensor1(LanroVelar)
                || LanroVelar.AverageTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                strTemp += Consts.Default.NotApplicable;
            }
            else
            {
                strTemp += (LanroVelar.AverageTemDSC + Public.Sensor1Unit);
            }

            // The humidity half of the average is appended only when the second sensor has alarms
            // and the device is not model 53256 with the built-in sensor. Otherwise, the cell
            // shows the temperature part alone.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                //湿度
                //当TP53256+ST05：过滤掉显示数据为T1&H1
                if (!(LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                {
                    strTemp += " / ";
                    // The unit is not appended when the humidity text is already N/A, which avoids
                    // output such as "N/A%RH".
                    strTemp += (LanroVelar.AverageHumiValue == Public.UnsedUpperSensor2(LanroVelar) || LanroVelar.AverageHumiValue == Public.UnsedLowerSensor2(LanroVelar)) ? Consts.Default.NotApplicable
                        : (LanroVelar.AverageHumiDSC + (LanroVelar.AverageHumiDSC == Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit));
                }
            }
            // The combined average text is stored as one string cell, so it cannot be read back as
            // a number in Excel.
            rowEndTime.CreateCell(4).SetCellValue(strTemp);

            HSSFRow rowElapsedTime = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowElapsedTime.HeightInPoints = 25f;
            rowElapsedTime.CreateCell(0).SetCellValue(T._("记录时长"));
            // ElapsedTimeDesc is written as prepared, in column 1, with the max statistic beside
            // it in columns 3–4.
            rowElapsedTime.CreateCell(1).SetCellValue(LanroVelar.ElapsedTimeDesc);
            strTemp = string.Empty;
            if (LanroVelar.Sensor2AlarmAviable)
            {
                // Substring(0, 2) takes the first two characters of the sensor name as a short
                // tag. This requires the name to be at least two characters long, or it throws.
                rowElapsedTime.CreateCell(3).SetCellValue(T._("最大值") + "(" + Public.Sensor1Name.Substring(0, 2) + ")");
            }
            else
            {
                rowElapsedTime.CreateCell(3).SetCellValue(T._("最大值"));
            }
            // Max and min temperature each become N/A when they equal either sensor-1 sentinel.
            // Otherwise, the text is the value and unit, plus " @ " and the time of the extreme
            // for protocol 55 and above. That time is formatted with Default.SysCultureInfo, not
            // the FormatProvider used for the created-on stamp.
            if (LanroVelar.MaxTemValue == Public.UnsedUpperSensor1(LanroVelar) || LanroVelar.MaxTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                strTemp += Consts.Default.NotApplicable;
            }
            else
            {
                strTemp += LanroVelar.MaxTemDSC + Public.Sensor1Unit;
                // Only protocol version 55 and above report the time of the extreme value, so the
                // " @ time" suffix is added only for those versions.
                if (LanroVelar.ProtocolVersion >= 55)
                {
                    strTemp += " @ " + LanroVelar.MaxTemTime.ToString("dd-MMM-yy HH:mm:ss", (IFormatProvider)Consts.Default.SysCultureInfo);
                }
            }
            rowElapsedTime.CreateCell(4).SetCellValue(strTemp);

            HSSFRow rowPstinserts = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowPstinserts.HeightInPoints = 25f;
            rowPstinserts.CreateCell(0).SetCellValue(T._("记录条数"));
            // The record count is written with ToString, so it is a text cell, not a number.
            rowPstinserts.CreateCell(1).SetCellValue(LanroVelar.RecordsNumberActual.ToString());
            if (LanroVelar.Sensor2AlarmAviable)
            {
                rowPstinserts.CreateCell(3).SetCellValue(T._("最小值") + "(" + Public.Sensor1Name.Substring(0, 2) + ")");
            }
            else
            {
                rowPstinserts.CreateCell(3).SetCellValue(T._("最小值"));
            }
            strTemp = string.Empty;
            if (LanroVelar.MinTemValue == Public.UnsedUpperSensor1(LanroVelar) ||
             LanroVelar.MinTemValue == Public.UnsedLowerSensor1(LanroVelar))
            {
                strTemp += Consts.Default.NotApplicable;
            }
            else
            {
                strTemp += LanroVelar.MinTemDSC + Public.Sensor1Unit;
                if (LanroVelar.ProtocolVersion >= 55)
                {
                    strTemp += " @ " + LanroVelar.MinTemTime.ToString("dd-MMM-yy HH:mm:ss", (IFormatProvider)Consts.Default.SysCultureInfo);
                }
            }
            rowPstinserts.CreateCell(4).SetCellValue(strTemp);

            HSSFRow rowStatus = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowStatus.HeightInPoints = 25f;
            // With a second sensor, the first-alarm label is tagged with the first two characters
            // of Sensor1Name, which sets it apart from the humidity first-alarm row. The value
            // cell is the same in both branches.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                rowStatus.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name.Substring(0, 2) + ")");
                rowStatus.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredTempDSCForFendelioReport);
            }
            else
            {
                rowStatus.CreateCell(0).SetCellValue(T._("首次报警"));
                rowStatus.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredTempDSCForFendelioReport);
            }

            // With a second sensor, the statistics block grows by one row. Humidity max goes
            // beside the temperature first-alarm time, and humidity first-alarm time and min go on
            // the next row.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                strTemp = string.Empty;
                // Humidity max sits in columns 3–4 of the first-alarm row. When it equals a
                // sensor-2 sentinel, the cell is left as an empty string, while the temperature
                // cells show N/A in that case.
                rowStatus.CreateCell(3).SetCellValue(T._("最大值") + "(" + Public.Sensor2Name.Substring(0, 2) + ")");
                //湿度
                if (LanroVelar.MaxHumiValue == Public.UnsedUpperSensor2(LanroVelar) ||
                    LanroVelar.MaxHumiValue == Public.UnsedLowerSensor2(LanroVelar)
                    || !LanroVelar.Sensor2AlarmAviable)
                {
                    strTemp += string.Empty;
                }
                else
                {
                    //当TP53256+ST05：过滤掉显示数据为T1&H1
                    if (!(LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                    {
                        strTemp += LanroVelar.MaxHumiDSC + (LanroVelar.MaxHumiDSC == Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                        if (LanroVelar.ProtocolVersion >= 55)
                        {
                            strTemp += " @ " + LanroVelar.MaxHumiTime.ToString("dd-MMM-yy HH:mm:ss", (IFormatProvider)Consts.Default.SysCultureInfo);
                        }
                    }
                }

                rowStatus.CreateCell(4).SetCellValue(strTemp);

                // This extra row exists only with a second sensor. It holds the humidity
                // first-alarm time in columns 0–1 and the humidity min in columns 3–4, which is
                // why the statistics block is one row taller on two-sensor devices.
                HSSFRow rowStatusHumi = (HSSFRow)sheet1.CreateRow(++currentIndex);
                rowStatusHumi.HeightInPoints = 25f;
                rowStatusHumi.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name.Substring(0, 2) + ")");
                rowStatusHumi.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredHumiDSCForFENDELIOReport);
                strTemp = string.Empty;
                rowStatusHumi.CreateCell(3).SetCellValue(T._("最小值") + "(" + Public.Sensor2Name.Substring(0, 2) + ")");
                if (LanroVelar.MinHumiValue == Public.UnsedUpperSensor2(LanroVelar) ||
                    LanroVelar.MinHumiValue == Public.UnsedLowerSensor2(LanroVelar)
                    || !LanroVelar.Sensor2AlarmAviable)
                {
                    strTemp += string.Empty;
                }
                else
                {
                    if (!(LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                    {
                        strTemp += LanroVelar.MinHumiDSC + (LanroVelar.MinHumiDSC == Consts.Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                        if (LanroVelar.ProtocolVersion >= 55)
                        {
                            strTemp += " @ " + LanroVelar.MinHumiTime.ToString("dd-MMM-yy HH:mm:ss", (IFormatProvider)Consts.Default.SysCultureInfo);
                        }
                    }
                }
                rowStatusHumi.CreateCell(4).SetCellValue(strTemp);
            }

            // This is a blank separator row before the recalculated-thresholds block.
            HSSFRow rowPstLast = (HSSFRow)sheet1.CreateRow(++currentIndex);
            rowPstLast.HeightInPoints = 25f;
            rowPstLast.CreateCell(0).SetCellValue(string.Empty);
            rowPstLast.CreateCell(1).SetCellValue(string.Empty);
            rowPstLast.CreateCell(2).SetCellValue(string.Empty);
            rowPstLast.CreateCell(3).SetCellValue(string.Empty);
            rowPstLast.CreateCell(4).SetCellValue(string.Empty);
            rowPstLast.GetCell(0).CellStyle = dataCellStyle;
            rowPstLast.GetCell(1).CellStyle = dataCellStyle;
            rowPstLast.GetCell(2).CellStyle = dataCellStyle;
            rowPstLast.GetCell(3).CellStyle = dataCellStyle;
            rowPstLast.GetCell(4).CellStyle = dataCellStyle;


            //重新计算的阈值*********************
            HSSFRow changedThresholdTitle = (HSSFRow)sheet1.CreateRow(++currentIndex);
            changedThresholdTitle.HeightInPoints = 25f;
            changedThresholdTitle.CreateCell(0).SetCellValue(T._("重新计算的阈值"));
            changedThresholdTitle.GetCell(0).CellStyle = subtitleStyle;
            sheet1.AddMergedRegion(new NPOI.SS.Util.Region(currentIndex, 0, currentIndex, 4));
            // This is the same flag that switched the alarm table to the first original entry.
            // When it is set, the report shows the original limits in the alarm table and the
            // recalculated ones here.
            if (IsThresholdChanged)
            {
                //温度
                if (LanroVelar.IsSupportDynamicAlarm())
                {
                    // For dynamic-alarm devices, the recalculated thresholds take one row of six T
                    // cells and one row of six H cells, one cell per slot, in columns 0–5.
                    HSSFRow changedThresholdRowt = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    changedThresholdRowt.HeightInPoints = 25f;
                    for (var i = 0; i < Consts.Default.NumberInt6; i++)
                    {
                        string dataTemp = string.Empty;
                        if (!LanroVelar.DynamicAlarmCheckT[i])
                        {
                            // A disabled slot reads "T1: " followed by four spaces and N/A. An
                            // enabled slot reads "T1:  " with two spaces, then the direction word,
                            // the limit in OneDecimalPoint format and the unit.
                            dataTemp =
                                 string.Format("T{0}: ", i + 1) + new string(' ', 4) + Consts.Default.NotApplicable;
                        }
                        else
                        {
                            dataTemp =
                                  string.Format("T{0}:  ", i + 1) + (LanroVelar.DynamicAlarmDirectionT[i] == 0 ? T._("高于") : T._("低于"))
                                  + LanroVelar.DynamicAlarmLimitValueT[i].ToString(Consts.Default.OneDecimalPoint)
                                  + Public.Sensor1Unit;
                        }

                        // Each slot gets its own cell in column i, so slot 1 lands in column 0 and
                        // slot 6 in column 5, which leaves column 6 empty.
                        changedThresholdRowt.CreateCell(i).SetCellValue(dataTemp);
                        changedThresholdRowt.GetCell(i).CellStyle = dataCellStyle;
                    }
                    // The H row is written for dynamic-alarm devices whether or not the second
                    // sensor has alarms, and it uses Sensor2Unit for each enabled slot.
                    HSSFRow changedThresholdRowH = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    changedThresholdRowH.HeightInPoints = 25f;
                    for (var i = 0; i < Consts.Default.NumberInt6; i++)
                    {

                        string dataTemp = string.Empty;
                        if (!LanroVelar.DynamicAlarmCheckH[i])
                        {
                            dataTemp =
                                 string.Format("H{0}: ", i + 1) + new string(' ', 4) + Consts.Default.NotApplicable;
                        }
                        else
                        {
                            dataTemp =
                                  string.Format("H{0}:  ", i + 1) + (LanroVelar.DynamicAlarmDirectionH[i] == 0 ? T._("高于") : T._("低于"))
                                  + LanroVelar.DynamicAlarmLimitValueH[i].ToString(Consts.Default.OneDecimalPoint)
                                  + Public.Sensor2Unit;
                        }

                        changedThresholdRowH.CreateCell(i).SetCellValue(dataTemp);
                        changedThresholdRowH.GetCell(i).CellStyle = dataCellStyle;
                    }
                }
                else
                {
                    HSSFRow changedThresholdRowt = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    changedThresholdRowt.HeightInPoints = 25f;

                    // iCheckH is the next free column. Optional High 3 and High 2 cells come first
                    // only if they are set, so High 1 shifts left when they are absent.
                    string dataTemp = string.Empty;
                    // iCheckH counts the columns already used on the temperature row. iCheckL
                    // records where Low 1 landed, for use by the humidity row.
                    int iCheckH = 0;
                    int iCheckL = 0;
                    // High 3 and High 2 are left out only when they equal the upper sensor-1
                    // sentinel; this block compares only that sentinel for them.
                    if (LanroVelar.UpperLimitTempValue[Consts.Default.NumberInt2] != Public.UnsedUpperSensor1(LanroVelar))
                    {
                        dataTemp = T._("H3: ") + T._("高于") + new string(' ', 4)
                   + (LanroVelar.UpperLimitTempValue[Consts.Default.NumberInt2].ToString(Consts.Default.OneDecimalPoint)
                   + Public.Sensor1Unit);
                        changedThresholdRowt.CreateCell(iCheckH).SetCellValue(dataTemp);
                        changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                        iCheckH++;
                    }
                    if (LanroVelar.UpperLimitTempValue[Consts.Default.NumberInt1] != Public.UnsedUpperSensor1(LanroVelar))
                    {
                        dataTemp = T._("H2: ") + T._("高于") + new string(' ', 4)
                  + (LanroVelar.UpperLimitTempValue[Consts.Default.NumberInt1].ToString(Consts.Default.OneDecimalPoint)
                  + Public.Sensor1Unit);
                        changedThresholdRowt.CreateCell(iCheckH).SetCellValue(dataTemp);
                        changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                        iCheckH++;
                    }
                    // High 1 is always written at the next free column, which is 0, 1 or 2
                    // depending on how many optional high levels were written before it.
                    dataTemp = T._("H1: ") + T._("高于") + new string(' ', 4)
                    + (LanroVelar.UpperLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                    + Public.Sensor1Unit);
                    changedThresholdRowt.CreateCell(iCheckH).SetCellValue(dataTemp);
                    changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                    iCheckH++;


                    // An empty cell separates the high limits from the low limits.
                    changedThresholdRowt.CreateCell(iCheckH).SetCellValue(string.Empty);
                    changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                    iCheckH++;

                    dataTemp = T._("L1: ") + T._("低于") + new string(' ', 4)
                   + (LanroVelar.LowerLimitTempValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                   + Public.Sensor1Unit);


                    changedThresholdRowt.CreateCell(iCheckH).SetCellValue(dataTemp);
                    changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                    // The column of Low 1 is remembered so the humidity low limit lines up under
                    // it on the next row. For example, with High 3 and High 2 unset, High 1 is at
                    // column 0, the gap at 1, and Low 1 and the humidity low at column 2.
                    iCheckL = iCheckH;
                    iCheckH++;

                    // Low 2 is added after Low 1 only when it differs from the lower sensor-1
                    // sentinel. With every level set, the row reads High 3, High 2, High 1, gap,
                    // Low 1, Low 2 across columns 0 to 5.
                    if (LanroVelar.LowerLimitTempValue[Consts.Default.NumberInt1] != Public.UnsedLowerSensor1(LanroVelar))
                    {
                        dataTemp = T._("L2: ") + T._("低于") + new string(' ', 4)
                   + (LanroVelar.LowerLimitTempValue[Consts.Default.NumberInt1].ToString(Consts.Default.OneDecimalPoint)
                   + Public.Sensor1Unit);
                        changedThresholdRowt.CreateCell(iCheckH).SetCellValue(dataTemp);
                        changedThresholdRowt.GetCell(iCheckH).CellStyle = dataCellStyle;
                        iCheckH++;
                    }
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        HSSFRow changedThresholdRowH = (HSSFRow)sheet1.CreateRow(++currentIndex);
                        changedThresholdRowH.HeightInPoints = 25f;
                        //湿度                          
                        dataTemp = string.Empty;
                        // Each humidity limit is written only when it differs from its own
                        // sensor-2 sentinel, so the humidity row may hold two cells, one cell or
                        // none.
                        if (LanroVelar.UpperLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedUpperSensor2(LanroVelar))
                        {
                            dataTemp = T._("HH: ") + T._("高于") + new string(' ', 4)
                       + LanroVelar.UpperLimitHumiValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                       + Public.Sensor2Unit;

                            // The humidity high limit always goes in column 0, under the first
                            // temperature cell.
                            changedThresholdRowH.CreateCell(0).SetCellValue(dataTemp);
                            changedThresholdRowH.GetCell(0).CellStyle = dataCellStyle;
                        }

                        if (LanroVelar.LowerLimitHumiValue[Consts.Default.NumberInt0] != Public.UnsedLowerSensor2(LanroVelar))
                        {
                            dataTemp = T._("HL: ") + T._("低于") + new string(' ', 4)
                       + LanroVelar.LowerLimitHumiValue[Consts.Default.NumberInt0].ToString(Consts.Default.OneDecimalPoint)
                       + Public.Sensor2Unit;
                            // The humidity low limit goes in the saved iCheckL column. For
                            // example, with High 3 and High 2 set, Low 1 is in column 4, so the
                            // humidity low limit also goes to column 4.
                            changedThresholdRowH.CreateCell(iCheckL).SetCellValue(dataTemp);
                            changedThresholdRowH.GetCell(iCheckL).CellStyle = dataCellStyle;
                        }

                    }
                }
                //空格
                HSSFRow changedThresholdRowSpace = (HSSFRow)sheet1.CreateRow(++currentIndex);
                changedThresholdRowSpace.HeightInPoints = 25f;
                changedThresholdRowSpace.CreateCell(0).SetCellValue(string.Empty);
                changedThresholdRowSpace.CreateCell(1).SetCellValue(string.Empty);
                changedThresholdRowSpace.CreateCell(2).SetCellValue(string.Empty);
                changedThresholdRowSpace.CreateCell(3).SetCellValue(string.Empty);
                changedThresholdRowSpace.CreateCell(4).SetCellValue(string.Empty);
                changedThresholdRowSpace.GetCell(0).CellStyle = dataCellStyle;
                changedThresholdRowSpace.GetCell(1).CellStyle = dataCellStyle;
                changedThresholdRowSpace.GetCell(2).CellStyle = dataCellStyle;
                changedThresholdRowSpace.GetCell(3).CellStyle = dataCellStyle;
                changedThresholdRowSpace.GetCell(4).CellStyle = dataCellStyle;
            }
            else
            {
                // When thresholds were not recalculated, two rows are still written: N/A in the
                // first and blank in the second. This keeps the block height equal to the
                // temperature and humidity rows.
                for (var i = 0; i < Consts.Default.NumberInt2; i++)
                {
                    // i runs from 0 to NumberInt2 - 1, which gives the N/A row followed by the
                    // blank row.
                    HSSFRow changedThresholdRowt = (HSSFRow)sheet1.CreateRow(++currentIndex);
                    changedThresholdRowt.HeightInPoints = 25f;
                    changedThresholdRowt.CreateCell(0).SetCellValue(i == 0 ? Consts.Default.NotApplicable : string.Empty);
                    changedThresholdRowt.CreateCell(1).SetCellValue(string.Empty);
                    changedThresholdRowt.CreateCell(2).SetCellValue(string.Empty);
                    changedThresholdRowt.CreateCell(3).SetCellValue(string.Empty);
                    changedThresholdRowt.CreateCell(4).SetCellValue(string.Empty);
                    changedThresholdRowt.GetCell(0).CellStyle = dataCellStyle;
                    changedThresholdRowt.GetCell(1).CellStyle = dataCellStyle;
                    changedThresholdRowt.GetCell(2).CellStyle = dataCellStyle;
                    changedThresholdRowt.GetCell(3).CellStyle = dataCellStyle;
                    changedThresholdRowt.GetCell(4).CellStyle = dataCellStyle;
                }
            }
            //列标题
            HSSFRow rowTitle = (HSSFRow)sheet1.CreateRow(++currentIndex);
            // Column headers get their own bold style. It is created once here and reused for
            // every header cell on this sheet.
            HSSFCellStyle styleColWorkIDArray1 = (HSSFCellStyle)wk.CreateCellStyle();
            HSSFFont belsaviaReportColNameFont = (HSSFFont)wk.CreateFont();
            belsaviaReportColNameFont.FontHeightInPoints = 10;
            belsaviaReportColNameFont.Boldweight = 700;
            styleColWorkIDArray1.SetFont(belsaviaReportColNameFont);
            styleColWorkIDArray1.Alignment = HorizontalAlignment.Center;
            // Headings are placed with the BelsaviaReportInt constants, in the order index, time,
            // sensor 1 and sensor 2.
            rowTitle.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue(T._("序号"));
            rowTitle.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = styleColWorkIDArray1;
            rowTitle.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue(T._("时间"));
            rowTitle.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = styleColWorkIDArray1;
            // Each value heading joins the sensor name and unit with no space between them. The
            // humidity heading is left out for model 53256 with the built-in sensor, in line with
            // the humidity cells hidden in the alarm and statistics blocks.
            rowTitle.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
            rowTitle.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = styleColWorkIDArray1;
            if (LanroVelar.Sensor2AlarmAviable)
            {
                //当TP53256+ST05：过滤掉显示数据为T1&H1
                if (!(LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                {
                    rowTitle.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);
                    rowTitle.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = styleColWorkIDArray1;
                }
            }

            // This skips past the header row so the first reading lands on the row after it.
            currentIndex++;

            // nRow counts the readings already handled and is sent as the progress value before
            // each row is written. The first report is 0, and the last is the row count minus one.
            int nRow = 0;
            foreach (DataRow row in LanroVelar.RecordDT.Rows)
            {
                //subsheet1:sheet2
                HSSFRow subrow = null;

                // A cancelled export returns null instead of a stream, so the caller must check
                // for null before using the result.
                if (bWorker.CancellationPending)
                {
                    // Returning here drops the workbook and every row written so far; nothing is
                    // serialized.
                    return null;
                }
                // The row counter is passed as the progress percentage and the total row count as
                // the user state. The receiver must scale these itself.
                bWorker.ReportProgress((int)(nRow++), (int)LanroVelar.RecordDT.Rows.Count);

                // Once the first sheet's last row reaches index 65535, the .xls row limit, every
                // remaining reading goes to the second sheet. The second sheet is created here if
                // the 65535-record check above did not create it.
                if (sheet1.LastRowNum >= 65535)
                {
                    if (sheet2 == null)
                    {
                        // Index 0 is the first data sheet, because it was created before the chart
                        // sheet. When the overflow is found here, the second data sheet is created
                        // after the chart, so the tabs read data_1, chart, data_2.
                        wk.SetSheetName(0, T._("数据表") + "_1");
                        sheet2 = (HSSFSheet)wk.CreateSheet(T._("数据表") + "_2");
                        // The overflow sheet gets the same widths as the first sheet: columns 0 to
                        // 5 at 6400 and column 6 at 12800.
                        for (int c = 0; c < 6; c++)
                            sheet2.SetColumnWidth(c, 6400);
                        sheet2.SetColumnWidth(6, 12800);
                    }
                    // currentIndex equals 65536 only on the first spilled reading. The index is
                    // reset to 0 and a column header is written once at the top of the second
                    // sheet.
                    if (currentIndex == 65536)
                    {
                        // After the reset, the heading goes to row 0 of the second sheet and the
                        // first spilled reading goes to row 1. Later readings keep counting up
                        // from there, so the second sheet can hold at most 65535 readings.
                        currentIndex = 0;
                        //创建标题
                        HSSFRow rowSecondTitle = (HSSFRow)sheet2.CreateRow(currentIndex);
                        // The second-sheet heading style is created here only once, because this
                        // block runs only while currentIndex equals 65536. It matches
                        // styleColWorkIDArray1: 10-point, weight 700, centred.
                        HSSFCellStyle styleSecondTitle = (HSSFCellStyle)wk.CreateCellStyle();
                        HSSFFont belsaviaReportTitleFont = (HSSFFont)wk.CreateFont();
                        belsaviaReportTitleFont.FontHeightInPoints = 10;
                        belsaviaReportTitleFont.Boldweight = 700;
                        styleSecondTitle.SetFont(belsaviaReportTitleFont);
                        styleSecondTitle.Alignment = HorizontalAlignment.Center;

                        rowSecondTitle.CreateCell(Consts.Default.BelsaviaReportInt0).SetCellValue(T._("序号"));
                        rowSecondTitle.GetCell(Consts.Default.BelsaviaReportInt0).CellStyle = styleSecondTitle;
                        rowSecondTitle.CreateCell(Consts.Default.BelsaviaReportInt1).SetCellValue(T._("时间"));
                        rowSecondTitle.GetCell(Consts.Default.BelsaviaReportInt1).CellStyle = styleSecondTitle;
                        rowSecondTitle.CreateCell(Consts.Default.BelsaviaReportInt2).SetCellValue(Public.Sensor1Name + Public.Sensor1Unit);
                        rowSecondTitle.GetCell(Consts.Default.BelsaviaReportInt2).CellStyle = styleSecondTitle;
                        if (LanroVelar.Sensor2AlarmAviable)
                        {
                            //当TP53256+ST05：过滤掉显示数据为T1&H1
                            if (!(LanroVelar.ModelValue == 53256 && LanroVelar.SensorTypeTempDesc == T._("内置")))//针对T&H温湿度，PID:53256
                            {
                                rowSecondTitle.CreateCell(Consts.Default.BelsaviaReportInt3).SetCellValue(Public.Sensor2Name + Public.Sensor2Unit);
                                rowSecondTitle.GetCell(Consts.Default.BelsaviaReportInt3).CellStyle = styleSecondTitle;
                            }
                        }
                        currentIndex++;
                    }
                    // The row is created before DataTableExcel is called and is passed by ref
                    // along with the sheet and its index. The ten styles are passed in the same
                    // order in both branches, and that order must match the parameter order of
                    // DataTableExcel.
                    subrow = (HSSFRow)sheet2.CreateRow(currentIndex);
                    DataTableExcel(LanroVelar, 
                        sheet2,
                        currentIndex,
                        row,
                        flagDatacellStyle4,
                        preflagDatacellStyle,
                        flagDatacellStyle5,
                        dangerflagDatacellStyle,
                        flagDatacellStyle7,
                        flagDatacellStyle2,
                        flagDatacellStyle6,
                        leapflagDatacellStyle,
                        flagDatacellStyle3,
                        flagDatacellStyle,
                        ref subrow, 0);
                }
                else
                {
                    // Readings that still fit go to the first sheet at currentIndex, with the same
                    // style arguments as the overflow branch.
                    subrow = (HSSFRow)sheet1.CreateRow(currentIndex);

                    DataTableExcel(LanroVelar,
                        sheet1,
                        currentIndex,
                        row,
                        flagDatacellStyle4,
                        preflagDatacellStyle,
                        flagDatacellStyle5,
                        dangerflagDatacellStyle,
                        flagDatacellStyle7,
                        flagDatacellStyle2,
                        flagDatacellStyle6,
                        leapflagDatacellStyle,
                        flagDatacellStyle3,
                        flagDatacellStyle,
                        ref subrow, 0);
                }
                // One row is consumed per reading, on whichever sheet received it.
                currentIndex++;
            }

            #region 对签名信息批量插入数据；审计信息批量插入数据
            // getSignInfos and getLogInfos must return lists rather than null, because Count is
            // read on each result directly.
            List<SignInfo> listSignInfo = getSignInfos(LanroVelar);
            // The signature and audit sheets are added only when there is something to list, so an
            // empty trip produces no empty tabs.
            if (listSignInfo.Count > 0)
            {
                // The signature sheet is created after the chart sheet and any overflow sheet, so
                // it always sits near the end of the tab list, followed only by the audit sheet.
                HSSFSheet subsheet1 = (HSSFSheet)wk.CreateSheet(T._("签名信息"));
                // The signature and audit tables use flagDatacellStyle7, the black, centred,
                // one-decimal style.
                signTableExcel(subsheet1, flagDatacellStyle7, listSignInfo);
            }

            List<UserLog> listUserLog = getLogInfos(LanroVelar);
            if (listUserLog.Count > 0)
            {
                HSSFSheet subsheet1Log = (HSSFSheet)wk.CreateSheet(T._("审计信息"));
                recentLogsTableEXCEL(subsheet1Log, flagDatacellStyle7, listUserLog);
            }
            #endregion 对签名信息批量插入数据；审计信息批量插入数据

            // The using block disposes the buffer stream, so a new MemoryStream built over a copy
            // of its bytes is returned. The caller owns that returned stream and should dispose
            // it.
            using (MemoryStream ms = new System.IO.MemoryStream())
            {
                // The workbook is serialized into memory, and the position is rewound to 0 so the
                // caller reads the file from the start.
                wk.Write(ms);
                ms.Flush();
                ms.Position = 0;
                // ToArray copies every written byte regardless of Position, and a MemoryStream
                // created over an array starts at position 0.
                return new MemoryStream(ms.ToArray());
            }
        } // ExportExcelSingleusb end
    }
}
