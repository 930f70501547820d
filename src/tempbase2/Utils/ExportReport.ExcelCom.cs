/*
 * Builds a single-device report as an in-memory .xls workbook with NPOI. The workbook has a data
 * sheet and a chart sheet holding a JPEG read from disk, plus sign-off and audit sheets when those
 * lists have entries. ExportExcelSingleCom creates all fonts and cell styles first, then fills the
 * data sheet top to bottom with a running rowIndex: title block, device settings, trip
 * description, alarm limits and statistics, then a header at the fixed row 28 and one row per
 * record in LanroVelar.RecordDT. Record rows are coloured by comparing each reading with the alarm
 * limits held on the same COMParameters object, and the finished workbook is returned as a fresh
 * MemoryStream that the caller owns.
 */
using tempbase2.Models;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Permissions;

namespace tempbase2.Utils
{
    internal partial class ExportReport
    {
        /// <summary>
        /// Takes the device parameters and records, a time text shown after the file-created label,
        /// and the path of the chart image, and returns a MemoryStream at position 0 holding the
        /// .xls bytes. File.ReadAllBytes runs before any row is written, so an unreadable picPath
        /// throws before the sheets are filled; RecordDT columns of unexpected types throw during
        /// the record loop.
        /// </summary>
        public MemoryStream ExportExcelSingleCom(COMParameters LanroVelar, string time, string picPath)
        {
            // HSSF writes the binary .xls format, limited to 65,536 rows per sheet; records start
            // at row 29, so at most 65,507 RecordDT rows fit on the data sheet.
            HSSFWorkbook workbook = new HSSFWorkbook();
            // Creation order fixes the tab order: the data sheet is index 0 and the chart sheet
            // index 1, and the optional sign and audit sheets are appended after them.
            HSSFSheet objReportSheet = (HSSFSheet)workbook.CreateSheet(T._("数据表"));
            HSSFSheet sheet2 = (HSSFSheet)workbook.CreateSheet(T._("曲线图"));
            // Width is counted in 1/256 of a character, so 0x1900 = 6400 makes each of columns A
            // to F 25 characters wide; only the data sheet is widened.
            objReportSheet.SetColumnWidth(0, 0x1900);
            objReportSheet.SetColumnWidth(1, 0x1900);
            objReportSheet.SetColumnWidth(2, 0x1900);
            objReportSheet.SetColumnWidth(3, 0x1900);
            objReportSheet.SetColumnWidth(4, 0x1900);
            objReportSheet.SetColumnWidth(5, 0x1900);
            // rowIndex is the single cursor for the summary block. Every CreateRow below
            // pre-increments it, so rows stay contiguous and the block's height depends on which
            // optional alarm rows are emitted.
            int rowIndex = 0;
            // Fonts font1, font, font2, font3 and font4 only set a colour (green, black, red,
            // blue, grey). The record loop pairs them with styles for marked, normal, over-limit,
            // under-limit and error readings.
            HSSFFont font1 = (HSSFFont)workbook.CreateFont();
            font1.Color = HSSFColor.BrightGreen.Index;
            HSSFFont font = (HSSFFont)workbook.CreateFont();
            font.Color = HSSFColor.Black.Index;
            HSSFFont font2 = (HSSFFont)workbook.CreateFont();
            font2.Color = HSSFColor.Red.Index;
            HSSFFont font3 = (HSSFFont)workbook.CreateFont();
            font3.Color = HSSFColor.Blue.Index;
            HSSFFont font4 = (HSSFFont)workbook.CreateFont();
            font4.Color = HSSFColor.Grey50Percent.Index;
            // style is the report title: a 20-point font, centred, applied to the merged first
            // row.
            HSSFCellStyle style = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font5 = (HSSFFont)workbook.CreateFont();
            font5.FontHeightInPoints = 0x14;
            // In HSSF a Boldweight of 400 is the normal weight and 700 is bold, as used for the
            // table header further down.
            font5.Boldweight = 400;
            style.SetFont(font5);
            style.Alignment = HorizontalAlignment.Center;
            // style2 marks the section headings (device info, trip description, alarm settings,
            // statistics) with a 15-point left-aligned font.
            HSSFCellStyle style2 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font6 = (HSSFFont)workbook.CreateFont();
            font6.FontHeightInPoints = 0xf;
            font6.Boldweight = 300;
            style2.SetFont(font6);
            style2.Alignment = HorizontalAlignment.Left;
            // style3 (red, right-aligned) is applied only to the empty spacer row, and style4
            // right-aligns the creation-time line above it.
            HSSFCellStyle style3 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font7 = (HSSFFont)workbook.CreateFont();
            font7.Color = HSSFColor.Red.Index;
            font7.FontHeightInPoints = 14;
            font7.Boldweight = 100;
            style3.SetFont(font7);
            style3.Alignment = HorizontalAlignment.Right;
            HSSFCellStyle style4 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font8 = (HSSFFont)workbook.CreateFont();
            font8.FontHeightInPoints = 14;
            font8.Boldweight = 100;
            style4.SetFont(font8);
            style4.Alignment = HorizontalAlignment.Right;
            // style5 is the general body style for summary labels and values: 10-point,
            // left-aligned, with the builtin 0.0 format. That format only affects numeric cells,
            // and the summary values are all written as text.
            HSSFCellStyle style5 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font9 = (HSSFFont)workbook.CreateFont();
            font9.FontHeightInPoints = 10;
            font9.Boldweight = 200;
            style5.SetFont(font9);
            style5.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style5.Alignment = HorizontalAlignment.Left;
            // style6 uses the grey font4 and covers the sensor 2 statistics rows when that
            // sensor's alarms aren't available.
            HSSFCellStyle style6 = (HSSFCellStyle)workbook.CreateCellStyle();
            font9.Boldweight = 200;
            style6.SetFont(font4);
            style6.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style6.Alignment = HorizontalAlignment.Left;
            // style7 has its own grey 10-point font and greys out individual settings cells
            // depending on ModelValue or ProtocolVersion.
            HSSFCellStyle style7 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font10 = (HSSFFont)workbook.CreateFont();
            font10.Color = HSSFColor.Grey50Percent.Index;
            font10.FontHeightInPoints = 10;
            font10.Boldweight = 200;
            style7.SetFont(font10);
            style7.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style7.Alignment = HorizontalAlignment.Left;
            // One HSSFDataFormat registers the custom date pattern. GetFormat with the same text
            // returns the same format index, so styles 8 to 13 share one entry.
            HSSFDataFormat format = (HSSFDataFormat)workbook.CreateDataFormat();
            // Styles 8 to 12 are the centred time-column styles for record rows in green, grey,
            // red, blue and black. Each pairs with one of styles 17 to 21, which carry the same
            // colour for the other cells of that row.
            HSSFCellStyle style8 = (HSSFCellStyle)workbook.CreateCellStyle();
            style8.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style8.Alignment = HorizontalAlignment.Center;
            style8.SetFont(font1);
            HSSFCellStyle style9 = (HSSFCellStyle)workbook.CreateCellStyle();
            style9.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style9.Alignment = HorizontalAlignment.Center;
            style9.SetFont(font4);
            HSSFCellStyle style10 = (HSSFCellStyle)workbook.CreateCellStyle();
            style10.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style10.Alignment = HorizontalAlignment.Center;
            style10.SetFont(font2);
            HSSFCellStyle style11 = (HSSFCellStyle)workbook.CreateCellStyle();
            style11.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style11.Alignment = HorizontalAlignment.Center;
            style11.SetFont(font3);
            HSSFCellStyle style12 = (HSSFCellStyle)workbook.CreateCellStyle();
            style12.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style12.Alignment = HorizontalAlignment.Center;
            style12.SetFont(font);
            // style13 is the left-aligned date-format style on font9. It is used for the
            // right-hand value cells of the device rows and for the time and min/max cells in the
            // statistics.
            HSSFCellStyle style13 = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font11 = (HSSFFont)workbook.CreateFont();
            font11.FontHeightInPoints = 10;
            font11.Boldweight = 200;
            style13.SetFont(font9);
            style13.DataFormat = format.GetFormat("dd-MMM-yy HH:mm:ss");
            style13.Alignment = HorizontalAlignment.Left;
            // Styles 14 to 16 are the left-aligned alarm-limit row styles in black, red and grey;
            // style16 is the grey used for the ideal-range rows.
            HSSFCellStyle style14 = (HSSFCellStyle)workbook.CreateCellStyle();
            style14.Alignment = HorizontalAlignment.Left;
            style14.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style14.SetFont(font);
            HSSFCellStyle style15 = (HSSFCellStyle)workbook.CreateCellStyle();
            style15.Alignment = HorizontalAlignment.Left;
            style15.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style15.SetFont(font2);
            HSSFCellStyle style16 = (HSSFCellStyle)workbook.CreateCellStyle();
            style16.Alignment = HorizontalAlignment.Left;
            style16.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style16.SetFont(font4);
            // Styles 17 to 21 colour the sequence-number, Value1 and Value2 cells of a record row:
            // 17 green, 18 grey, 19 red, 20 blue, 21 black.
            HSSFCellStyle style17 = (HSSFCellStyle)workbook.CreateCellStyle();
            style17.Alignment = HorizontalAlignment.Center;
            style17.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style17.SetFont(font1);
            HSSFCellStyle style18 = (HSSFCellStyle)workbook.CreateCellStyle();
            style18.Alignment = HorizontalAlignment.Center;
            style18.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style18.SetFont(font4);
            HSSFCellStyle style19 = (HSSFCellStyle)workbook.CreateCellStyle();
            style19.Alignment = HorizontalAlignment.Center;
            style19.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style19.SetFont(font2);
            HSSFCellStyle style20 = (HSSFCellStyle)workbook.CreateCellStyle();
            style20.Alignment = HorizontalAlignment.Center;
            style20.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style20.SetFont(font3);
            HSSFCellStyle style21 = (HSSFCellStyle)workbook.CreateCellStyle();
            style21.Alignment = HorizontalAlignment.Center;
            style21.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style21.SetFont(font);
            HSSFCellStyle style22 = (HSSFCellStyle)workbook.CreateCellStyle();
            style22.Alignment = HorizontalAlignment.Left;
            style22.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style22.SetFont(font2);
            HSSFCellStyle style23 = (HSSFCellStyle)workbook.CreateCellStyle();
            style23.Alignment = HorizontalAlignment.Left;
            style23.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style23.SetFont(font3);
            HSSFCellStyle style24 = (HSSFCellStyle)workbook.CreateCellStyle();
            style24.Alignment = HorizontalAlignment.Left;
            style24.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            style24.SetFont(font);
            // The whole image file is loaded into memory and registered with PictureType.JPEG, so
            // picPath is expected to point at a JPEG file.
            byte[] bytes = File.ReadAllBytes(picPath);
            int pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
            HSSFPatriarch patriarch = (HSSFPatriarch)sheet2.CreateDrawingPatriarch();
            // HSSFClientAnchor takes dx1, dy1, dx2, dy2, col1, row1, col2, row2. Horizontal
            // offsets run 0 to 1023 (0x3ff is the full cell width), so this spans A1 to the right
            // edge of column B. Resize then sets the bottom-right from the image's own size, so
            // only the top-left at A1 stays fixed.
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0x3ff, 0, 0, 0, 1, 3);
            HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
            picture.Resize();
            // style25 and style26 are reused as current-style slots. The alarm-limit rows use
            // style25; in the record loop style25 is the number and value cell style and style26
            // the time cell style.
            HSSFCellStyle style25;
            HSSFCellStyle style26;

            // Document properties are set to empty text, and only the creation time carries a
            // value.
            DocumentSummaryInformation information = PropertySetFactory.CreateDocumentSummaryInformation();
            information.Company = "";
            workbook.DocumentSummaryInformation = information;
            SummaryInformation information2 = PropertySetFactory.CreateSummaryInformation();
            information2.Author = "";
            information2.ApplicationName = "";
            information2.LastAuthor = "";
            information2.Comments = "";
            information2.Title = "";
            information2.Subject = "";
            // CreateDateTime comes from the local clock while the visible creation line comes from
            // the time argument, so the two can differ.
            information2.CreateDateTime = new DateTime?(DateTime.Now);
            workbook.SummaryInformation = information2;
            // Row 0 holds the title merged across A to F; Region takes row-from, column-from,
            // row-to, column-to.
            HSSFRow row = (HSSFRow)objReportSheet.CreateRow(rowIndex);
            row.HeightInPoints = 25f;
            row.CreateCell(0).SetCellValue(T._("数据报告"));
            row.GetCell(0).CellStyle = style;
            objReportSheet.AddMergedRegion(new Region(0, 0, 0, 5));
            // Rows 1 to 3 each hold one merged A:F cell: the creation time, an empty spacer, and
            // the device-info heading.
            HSSFRow row2 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row2.HeightInPoints = 25f;
            row2.CreateCell(0).SetCellValue(T._("文件创建于:") + time);
            row2.GetCell(0).CellStyle = style4;
            objReportSheet.AddMergedRegion(new Region(rowIndex, 0, rowIndex, 5));
            HSSFRow row3 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row3.HeightInPoints = 25f;
            row3.CreateCell(0).SetCellValue(string.Empty);
            row3.GetCell(0).CellStyle = style3;
            objReportSheet.AddMergedRegion(new Region(rowIndex, 0, rowIndex, 5));
            HSSFRow row4 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row4.HeightInPoints = 25f;
            row4.CreateCell(0).SetCellValue(T._("设备信息"));
            row4.GetCell(0).CellStyle = style2;
            objReportSheet.AddMergedRegion(new Region(rowIndex, 0, rowIndex, 5));

            // Rows 4 to 7 hold the device settings as up to three label/value pairs per row in
            // columns A/B, C/D and E/F.
            var row5 = objReportSheet.CreateRow(++rowIndex);
            row5.HeightInPoints = 25f;
            row5.CreateCell(0).SetCellValue(T._("设备型号"));
            row5.CreateCell(1).SetCellValue(LanroVelar.ModelDesc);
            row5.CreateCell(2).SetCellValue(T._("记录间隔"));
            // The recording interval passes through Consts.Public.TimeToString and then
            // getShortTimeDHMS before it is written as text.
            row5.CreateCell(3).SetCellValue(getShortTimeDHMS(Consts.Public.TimeToString(LanroVelar.IntervalValue, true)));
            row5.CreateCell(4).SetCellValue(T._("启动时间"));
            row5.CreateCell(5).SetCellValue(LanroVelar.LoggerStartTimeDSCForFENDELIOReport);
            row5.GetCell(0).CellStyle = style5;
            row5.GetCell(1).CellStyle = style5;
            row5.GetCell(2).CellStyle = style5;
            row5.GetCell(3).CellStyle = style5;
            row5.GetCell(4).CellStyle = style5;
            // Column F uses style13 rather than style5; both are left-aligned 10-point, and the
            // date format has no effect on text cells.
            row5.GetCell(5).CellStyle = style13;

            var row6 = objReportSheet.CreateRow(++rowIndex);
            row6.HeightInPoints = 25f;
            row6.CreateCell(0).SetCellValue(T._("总空间"));
            row6.CreateCell(1).SetCellValue(LanroVelar.DevicerCapacityMax.ToString());
            row6.CreateCell(2).SetCellValue(T._("按键停止"));
            row6.CreateCell(3).SetCellValue(LanroVelar.ButtonStopAllowDesc);
            row6.CreateCell(4).SetCellValue(T._("温度单位"));
            // The temperature unit comes from Consts.Public rather than from LanroVelar, so it
            // reflects that shared setting.
            row6.CreateCell(5).SetCellValue(Consts.Public.Sensor1Unit);
            row6.GetCell(0).CellStyle = style5;
            row6.GetCell(1).CellStyle = style5;
            row6.GetCell(2).CellStyle = style5;
            row6.GetCell(3).CellStyle = style5;
            row6.GetCell(4).CellStyle = style5;
            row6.GetCell(5).CellStyle = style13;

            var row7 = objReportSheet.CreateRow(++rowIndex);
            row7.HeightInPoints = 25f;
            row7.CreateCell(0).SetCellValue(T._("存储方式"));
            // Each *Available flag chooses between the setting's description and
            // Consts.Default.NotApplicable.
            if ( !LanroVelar.StroageModelAvailable )
            {
                row7.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
            }
            else {
                row7.CreateCell(1).SetCellValue(LanroVelar.StroageModelDesc);
            }
            row7.CreateCell(2).SetCellValue(T._("报警音"));
            if (LanroVelar.AlarmToneAllowAvailable)
            {
                row7.CreateCell(3).SetCellValue(LanroVelar.AlarmToneAllowDesc);
            }
            else {
                row7.CreateCell(3).SetCellValue(Consts.Default.NotApplicable);
            }
            // Empty cells are created in E and F so the GetCell calls below find a cell. GetCell
            // returns null for a cell that was never created, and setting CellStyle on null would
            // throw.
            row7.CreateCell(4).SetCellValue(string.Empty);
            row7.CreateCell(5).SetCellValue(string.Empty);
            row7.GetCell(0).CellStyle = style5;
            row7.GetCell(1).CellStyle = style5;
            // For ModelValue 50 the alarm-tone label and value are greyed with style7; the text
            // itself is the same in both branches.
            if ((LanroVelar.ModelValue == 50))
            {
                row7.GetCell(2).CellStyle = style7;
                row7.GetCell(3).CellStyle = style7;
            }
            else
            {
                row7.GetCell(2).CellStyle = style5;
                row7.GetCell(3).CellStyle = style5;
            }
            row7.GetCell(4).CellStyle = style5;
            row7.GetCell(5).CellStyle = style13;

            var row8 = objReportSheet.CreateRow(++rowIndex);
            row8.HeightInPoints = 25f;
            row8.CreateCell(0).SetCellValue(T._("按键提示音"));
            if ( !LanroVelar.KeyToneAllowAvailable)
            {
                row8.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
            }
            else
            {
                row8.CreateCell(1).SetCellValue(LanroVelar.KeyToneAllowDesc);
            }
            row8.CreateCell(2).SetCellValue(T._("超限间隔缩短"));
            if (!LanroVelar.IntervalShortenedAvailable)
            {
                row8.CreateCell(3).SetCellValue(Consts.Default.NotApplicable);
            }
            else
            {
                row8.CreateCell(3).SetCellValue(LanroVelar.IntervalShortenedDesc);
            }
            row8.CreateCell(4).SetCellValue(string.Empty);
            row8.CreateCell(5).SetCellValue(string.Empty);
            // Key-tone cells are greyed for ModelValue 50, and the shortened-interval cells for
            // any ProtocolVersion other than 0x30.
            if (LanroVelar.ModelValue == 50)
            {
                row8.GetCell(0).CellStyle = style7;
                row8.GetCell(1).CellStyle = style7;
            }
            else {
                row8.GetCell(0).CellStyle = style5;
                row8.GetCell(1).CellStyle = style5;
            }
            if (LanroVelar.ProtocolVersion != 0x30)
            {
                row8.GetCell(2).CellStyle = style7;
                row8.GetCell(3).CellStyle = style7;
            }
            else {
                row8.GetCell(2).CellStyle = style5;
                row8.GetCell(3).CellStyle = style5;
            }
            row8.GetCell(4).CellStyle = style5;
            // Unlike rows 4 to 6, column F here takes style5, since the row only carries empty
            // cells on its right.
            row8.GetCell(5).CellStyle = style5;

            // Row 8 is the trip-description heading. Rows 9 and 10 fill only A and B, with the
            // serial number and the trip description.
            var row9 = objReportSheet.CreateRow(++rowIndex);
            row9.HeightInPoints = 25f;
            row9.CreateCell(0).SetCellValue(T._("行程描述"));
            row9.GetCell(0).CellStyle = style2;
            objReportSheet.AddMergedRegion(new Region(rowIndex, 0, rowIndex, 5));

            var row10 = objReportSheet.CreateRow(++rowIndex);
            row10.HeightInPoints = 25f;
            row10.CreateCell(0).SetCellValue(T._("序列号"));
            row10.CreateCell(1).SetCellValue(LanroVelar.SerialNum);
            row10.GetCell(0).CellStyle = style5;
            row10.GetCell(1).CellStyle = style5;

            var row11 = objReportSheet.CreateRow(++rowIndex);
            row11.HeightInPoints = 25f;
            row11.CreateCell(0).SetCellValue(T._("行程描述"));
            row11.CreateCell(1).SetCellValue(LanroVelar.TravelDesc);
            row11.GetCell(0).CellStyle = style5;
            row11.GetCell(1).CellStyle = style5;

            // Row 11 heads the alarm table: column A names the limit and column B its status.
            var row12 = objReportSheet.CreateRow(++rowIndex);
            row12.HeightInPoints = 25f;
            row12.CreateCell(0).SetCellValue(T._("报警设置"));
            row12.CreateCell(1).SetCellValue(T._("报警状态"));
            row12.CreateCell(2).SetCellValue(string.Empty);
            row12.GetCell(0).CellStyle = style2;
            row12.GetCell(1).CellStyle = style2;
            row12.GetCell(2).CellStyle = style2;

            // When the sensor 1 upper limit equals the value Consts.Public.UnsedUpperSensor1
            // returns for this device, only the label is written, with no value or status, in
            // black.
            HSSFRow row13;
            if (LanroVelar.UpperLimitTempValue[0] == Consts.Public.UnsedUpperSensor1(LanroVelar))
            {
                style25 = style14;
                row13 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                row13.HeightInPoints = 25f;
                row13.CreateCell(0).SetCellValue(T._("高于1:"));
                row13.CreateCell(1).SetCellValue(string.Empty);
                row13.CreateCell(2).SetCellValue(string.Empty);
                row13.GetCell(0).CellStyle = style25;
                row13.GetCell(1).CellStyle = style25;
                row13.GetCell(2).CellStyle = style25;
            }
            else {
                // Only a status text exactly equal to T._("正常") keeps the row black (style14). Any
                // other text, including an empty one, turns the row red (style15).
                if (LanroVelar.AlarmStatusUpTempDesc[0] == T._("正常"))
                {
                    style25 = style14;
                }
                else
                {
                    style25 = style15;
                }
                row13 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                row13.HeightInPoints = 25f;
                // The limit is formatted with Consts.Default.OneDecimalPoint and followed by
                // Consts.Public.Sensor1Unit; the status goes into column B.
                row13.CreateCell(0).SetCellValue(T._("高于1:") + LanroVelar.UpperLimitTempValue[0].ToString(Consts.Default.OneDecimalPoint) + Consts.Public.Sensor1Unit);
                row13.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusUpTempDesc[0]);
                row13.CreateCell(2).SetCellValue(string.Empty);
                row13.GetCell(0).CellStyle = style25;
                row13.GetCell(1).CellStyle = style25;
                row13.GetCell(2).CellStyle = style25;
            }
            // The ideal-range row is a grey label with no value, placed between the upper and
            // lower limit rows.
            HSSFRow row14 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row14.HeightInPoints = 25f;
            row14.CreateCell(0).SetCellValue(T._("理想区域"));
            row14.CreateCell(1).SetCellValue(string.Empty);
            row14.CreateCell(2).SetCellValue(string.Empty);
            row14.GetCell(0).CellStyle = style16;
            row14.GetCell(1).CellStyle = style16;
            row14.GetCell(2).CellStyle = style16;
            HSSFRow row15;
            HSSFRow row16;
            HSSFRow row17;
            HSSFRow row18;
            HSSFRow row19;
            HSSFRow row20;
            HSSFRow row21;
            HSSFRow row22;
            HSSFRow row23;
            HSSFRow row24;
            HSSFRow row25;
            // The lower limit follows the same pattern against UnsedLowerSensor1. A status other
            // than the normal text uses style11, the blue centred time-column style.
            if (LanroVelar.LowerLimitTempValue[0] == Consts.Public.UnsedLowerSensor1(LanroVelar))
            {
                style25 = style14;
                row15 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                row15.HeightInPoints = 25f;
                row15.CreateCell(0).SetCellValue(T._("低于1:"));
                row15.CreateCell(1).SetCellValue(string.Empty);
                row15.CreateCell(2).SetCellValue(string.Empty);
                row15.GetCell(0).CellStyle = style25;
                row15.GetCell(1).CellStyle = style25;
                row15.GetCell(2).CellStyle = style25;
            }
            else
            {
                if (LanroVelar.AlarmStatusDownTempDesc[0] == T._("正常"))
                {
                    style25 = style14;
                }
                else
                {
                    style25 = style11;
                }
                row25 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                row25.HeightInPoints = 25f;
                row25.CreateCell(0).SetCellValue(T._("低于1:") + LanroVelar.LowerLimitTempValue[0].ToString(Consts.Default.OneDecimalPoint) + Consts.Public.Sensor1Unit);
                row25.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusDownTempDesc[0]);
                row25.CreateCell(2).SetCellValue(string.Empty);
                row25.GetCell(0).CellStyle = style25;
                row25.GetCell(1).CellStyle = style25;
                row25.GetCell(2).CellStyle = style25;
            }
            // The three sensor 2 rows (upper, ideal range, lower) are emitted only when
            // Sensor2AlarmAviable is true, which pushes every later summary row down by three.
            if (LanroVelar.Sensor2AlarmAviable)
            {
                // The upper row is left blank only when UpperLimitHumiValue[0] equals both the
                // unused-upper and the unused-lower value for this device; otherwise the limit and
                // status are written.
                if (LanroVelar.UpperLimitHumiValue[0] == Consts.Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.UpperLimitHumiValue[0] == Consts.Public.UnsedLowerSensor2(LanroVelar))
                {
                    style25 = style14;
                    row17 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                    row17.HeightInPoints = 25f;
                    row17.CreateCell(0).SetCellValue(T._("高于:"));
                    row17.CreateCell(1).SetCellValue(string.Empty);
                    row17.CreateCell(2).SetCellValue(string.Empty);
                    row17.GetCell(0).CellStyle = style25;
                    row17.GetCell(1).CellStyle = style25;
                    row17.GetCell(2).CellStyle = style25;
                }
                else
                {
                    if (LanroVelar.AlarmStatusUpHumiDesc[0] == T._("正常"))
                    {
                        style25 = style14;
                    }
                    else
                    {
                        style25 = style15;
                    }
                    row21 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                    row21.HeightInPoints = 25f;
                    // Sensor 2 limits carry Consts.Public.Sensor2Unit and use the same one-decimal
                    // format as sensor 1.
                    row21.CreateCell(0).SetCellValue(T._("高于:") + LanroVelar.UpperLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint) + Consts.Public.Sensor2Unit);
                    row21.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusUpHumiDesc[0]);
                    row21.CreateCell(2).SetCellValue(string.Empty);
                    row21.GetCell(0).CellStyle = style25;
                    row21.GetCell(1).CellStyle = style25;
                    row21.GetCell(2).CellStyle = style25;
                }
                row16 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                row16.HeightInPoints = 25f;
                row16.CreateCell(0).SetCellValue(T._("理想区域"));
                row16.CreateCell(1).SetCellValue(string.Empty);
                row16.CreateCell(2).SetCellValue(string.Empty);
                row16.GetCell(0).CellStyle = style16;
                row16.GetCell(1).CellStyle = style16;
                row16.GetCell(2).CellStyle = style16;
                // The lower row is left blank only when LowerLimitHumiValue[0] equals the negation
                // of both unused values returned for this device.
                if (LanroVelar.LowerLimitHumiValue[0] == -Consts.Public.UnsedUpperSensor2(LanroVelar) && LanroVelar.LowerLimitHumiValue[0] == -Consts.Public.UnsedLowerSensor2(LanroVelar))
                {
                    style25 = style14;
                    row20 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                    row20.HeightInPoints = 25f;
                    row20.CreateCell(0).SetCellValue(T._("低于:"));
                    row20.CreateCell(1).SetCellValue(string.Empty);
                    row20.CreateCell(2).SetCellValue(string.Empty);
                    row20.GetCell(0).CellStyle = style25;
                    row20.GetCell(1).CellStyle = style25;
                    row20.GetCell(2).CellStyle = style25;
                }
                else
                {
                    if (LanroVelar.AlarmStatusDownHumiDesc[0] == T._("正常"))
                    {
                        style25 = style14;
                    }
                    else
                    {
                        style25 = style11;
                    }
                    row24 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
                    row24.HeightInPoints = 25f;
                    row24.CreateCell(0).SetCellValue(T._("低于:") + LanroVelar.LowerLimitHumiValue[0].ToString(Consts.Default.OneDecimalPoint) + Consts.Public.Sensor2Unit);
                    row24.CreateCell(1).SetCellValue(LanroVelar.AlarmStatusDownHumiDesc[0]);
                    row24.CreateCell(2).SetCellValue(string.Empty);
                    row24.GetCell(0).CellStyle = style25;
                    row24.GetCell(1).CellStyle = style25;
                    row24.GetCell(2).CellStyle = style25;
                }
            }
            // The statistics heading lands on row 15 without the sensor 2 alarm rows, or on row 18
            // with them.
            row15 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row15.HeightInPoints = 25f;
            row15.CreateCell(0).SetCellValue(T._("统计信息"));
            row15.GetCell(0).CellStyle = style2;
            objReportSheet.AddMergedRegion(new Region(rowIndex, 0, rowIndex, 5));
            // Statistics rows pair labels and values in A/B and D/E; column C is an empty spacer
            // and F is left unwritten.
            row18 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row18.HeightInPoints = 25f;
            row18.CreateCell(0).SetCellValue(T._("已记录次数"));
            row18.CreateCell(1).SetCellValue(LanroVelar.RecordsNumberActual.ToString());
            row18.CreateCell(2).SetCellValue(string.Empty);
            row18.CreateCell(3).SetCellValue(T._("平均动力学温度(MKT)"));
            // The MKT value is written exactly as the MKTDSC text provides it.
            row18.CreateCell(4).SetCellValue(LanroVelar.MKTDSC);
            row18.GetCell(0).CellStyle = style5;
            row18.GetCell(1).CellStyle = style5;
            row18.GetCell(2).CellStyle = style5;
            row18.GetCell(3).CellStyle = style5;
            row18.GetCell(4).CellStyle = style5;
            row19 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row19.HeightInPoints = 25f;
            row19.CreateCell(0).SetCellValue(T._("首条记录时间"));
            // The first and last record times are taken as ready-made text from LanroVelar and
            // styled with style13.
            row19.CreateCell(1).SetCellValue(LanroVelar.FirstRecordTimeDSCForFendelioReport);
            row19.CreateCell(2).SetCellValue(string.Empty);
            row19.CreateCell(3).SetCellValue(T._("末条记录时间"));
            row19.CreateCell(4).SetCellValue(LanroVelar.LastRecordTIimeDSCForFendelioReport);
            row19.GetCell(0).CellStyle = style5;
            row19.GetCell(1).CellStyle = style13;
            row19.GetCell(2).CellStyle = style5;
            row19.GetCell(3).CellStyle = style5;
            row19.GetCell(4).CellStyle = style13;
            row22 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row22.HeightInPoints = 25f;
            row22.CreateCell(0).SetCellValue(T._("最大值") + "(" + Consts.Public.Sensor1Name + ")");
            // A maximum equal to Consts.Default.ErrorValueSoftware, the same marker that turns a
            // record reading into NC below, is shown as not applicable instead of MaxTemDSC.
            if (LanroVelar.MaxTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.MaxTemValue == Consts.Default.ErrorValueSoftware)
            {
                row22.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
            }
            else
            {
                row22.CreateCell(1).SetCellValue(LanroVelar.MaxTemDSC + Consts.Public.Sensor1Unit);
            }
            row22.CreateCell(2).SetCellValue(string.Empty);
            row22.CreateCell(3).SetCellValue(T._("最小值") + "(" + Consts.Public.Sensor1Name + ")");
            if (LanroVelar.MinTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.MinTemValue == Consts.Default.ErrorValueSoftware)
            {
                row22.CreateCell(4).SetCellValue(Consts.Default.NotApplicable);
            }
            else
            {
                row22.CreateCell(4).SetCellValue(LanroVelar.MinTemDSC + Consts.Public.Sensor1Unit);
            }
            row22.GetCell(0).CellStyle = style5;
            row22.GetCell(1).CellStyle = style13;
            row22.GetCell(2).CellStyle = style5;
            row22.GetCell(3).CellStyle = style5;
            row22.GetCell(4).CellStyle = style13;
            row23 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row23.HeightInPoints = 25f;
            row23.CreateCell(0).SetCellValue(T._("平均值") + "(" + Consts.Public.Sensor1Name + ")");
            // The average is replaced by not applicable when either the average or the minimum
            // equals the error marker.
            if (LanroVelar.AverageTemValue == Consts.Default.ErrorValueSoftware || LanroVelar.MinTemValue == Consts.Default.ErrorValueSoftware)
            {
                row23.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
            }
            else
            {                
                row23.CreateCell(1).SetCellValue(LanroVelar.AverageTemDSC + Consts.Public.Sensor1Unit);
            }
            row23.CreateCell(2).SetCellValue(string.Empty);
            row23.CreateCell(3).SetCellValue(T._("记录时长"));
            // The elapsed recording time is written as LanroVelar.ElapsedTimeDesc without further
            // formatting.
            row23.CreateCell(4).SetCellValue(LanroVelar.ElapsedTimeDesc);
            row23.GetCell(0).CellStyle = style5;
            row23.GetCell(1).CellStyle = style5;
            row23.GetCell(2).CellStyle = style5;
            row23.GetCell(3).CellStyle = style5;
            row23.GetCell(4).CellStyle = style5;
            row24 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row24.HeightInPoints = 25f;
            row24.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Consts.Public.Sensor1Name + ")");
            row24.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredTempDSCForFendelioReport);
            row24.CreateCell(2).SetCellValue(string.Empty);
            row24.CreateCell(3).SetCellValue(string.Empty);
            row24.CreateCell(4).SetCellValue(string.Empty);
            row24.GetCell(0).CellStyle = style5;
            row24.GetCell(1).CellStyle = style5;
            row24.GetCell(2).CellStyle = style5;
            row24.GetCell(3).CellStyle = style5;
            row24.GetCell(4).CellStyle = style5;
            // The three sensor 2 statistics rows are always created so the block has a fixed
            // height. With sensor 2 alarms the summary ends on row 26, without them on row 23.
            HSSFRow row26 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            HSSFRow row27 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            HSSFRow row28 = (HSSFRow)objReportSheet.CreateRow(++rowIndex);
            row26.HeightInPoints = 25f;
            row27.HeightInPoints = 25f;
            row28.HeightInPoints = 25f;
            if (LanroVelar.Sensor2AlarmAviable)
            {
                row26.CreateCell(0).SetCellValue(T._("最大值") + "(" + Consts.Public.Sensor2Name + ")");
                // Each sensor 2 statistic is checked against the error marker on its own before
                // its DSC text and Sensor2Unit are written.
                if (LanroVelar.MaxHumiValue == Consts.Default.ErrorValueSoftware)
                {
                    row26.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
                }
                else
                {
                    row26.CreateCell(1).SetCellValue(LanroVelar.MaxHumiDSC + Consts.Public.Sensor2Unit);
                }
                row26.CreateCell(2).SetCellValue(string.Empty);
                row26.CreateCell(3).SetCellValue(T._("最小值") + "(" + Consts.Public.Sensor2Name + ")");
                if (LanroVelar.MinHumiValue == Consts.Default.ErrorValueSoftware)
                {
                    row26.CreateCell(4).SetCellValue(Consts.Default.NotApplicable);
                }
                else
                {
                    row26.CreateCell(4).SetCellValue(LanroVelar.MinHumiDSC + Consts.Public.Sensor2Unit);
                }
                row26.GetCell(0).CellStyle = style5;
                row26.GetCell(1).CellStyle = style13;
                row26.GetCell(2).CellStyle = style5;
                row26.GetCell(3).CellStyle = style5;
                row26.GetCell(4).CellStyle = style13;
                row27.CreateCell(0).SetCellValue(T._("平均值") + "(" + Consts.Public.Sensor2Name + ")");
                if (LanroVelar.AverageHumiValue == Consts.Default.ErrorValueSoftware)
                {
                    row27.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
                }
                else
                {
                    row27.CreateCell(1).SetCellValue(LanroVelar.AverageHumiDSC + Consts.Public.Sensor2Unit);
                }
                row27.CreateCell(2).SetCellValue(string.Empty);
                row27.CreateCell(3).SetCellValue(string.Empty);
                row27.CreateCell(4).SetCellValue(string.Empty);
                row27.GetCell(0).CellStyle = style5;
                row27.GetCell(1).CellStyle = style5;
                row27.GetCell(2).CellStyle = style5;
                row27.GetCell(3).CellStyle = style5;
                row27.GetCell(4).CellStyle = style5;
                row28.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Consts.Public.Sensor2Name + ")");
                row28.CreateCell(1).SetCellValue(LanroVelar.FirstTiggeredHumiDSCForFENDELIOReport);
                row28.CreateCell(2).SetCellValue(string.Empty);
                row28.CreateCell(3).SetCellValue(string.Empty);
                row28.CreateCell(4).SetCellValue(string.Empty);
                row28.GetCell(0).CellStyle = style5;
                row28.GetCell(1).CellStyle = style5;
                row28.GetCell(2).CellStyle = style5;
                row28.GetCell(3).CellStyle = style5;
                row28.GetCell(4).CellStyle = style5;
            }
            else {
                row26.CreateCell(0).SetCellValue(T._("最大值") + "(" + Consts.Public.Sensor2Name + ")");
                row26.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
                row26.CreateCell(2).SetCellValue(string.Empty);
                row26.CreateCell(3).SetCellValue(T._("最小值") + "(" + Consts.Public.Sensor2Name + ")");
                row26.CreateCell(4).SetCellValue(Consts.Default.NotApplicable);
                row26.GetCell(0).CellStyle = style6;
                row26.GetCell(1).CellStyle = style6;
                row26.GetCell(2).CellStyle = style6;
                row26.GetCell(3).CellStyle = style6;
                row26.GetCell(4).CellStyle = style6;
                row27.CreateCell(0).SetCellValue(T._("平均值") + "(" + Consts.Public.Sensor2Name + ")");
                row27.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
                row27.CreateCell(2).SetCellValue(string.Empty);
                row27.CreateCell(3).SetCellValue(string.Empty);
                row27.CreateCell(4).SetCellValue(string.Empty);
                row27.GetCell(0).CellStyle = style6;
                row27.GetCell(1).CellStyle = style6;
                row27.GetCell(2).CellStyle = style6;
                row27.GetCell(3).CellStyle = style6;
                row27.GetCell(4).CellStyle = style6;
                row28.CreateCell(0).SetCellValue(T._("首次报警") + "(" + Consts.Public.Sensor2Name + ")");
                row28.CreateCell(1).SetCellValue(Consts.Default.NotApplicable);
                row28.CreateCell(2).SetCellValue(string.Empty);
                row28.CreateCell(3).SetCellValue(string.Empty);
                row28.CreateCell(4).SetCellValue(string.Empty);
                row28.GetCell(0).CellStyle = style6;
                row28.GetCell(1).CellStyle = style6;
                row28.GetCell(2).CellStyle = style6;
                row28.GetCell(3).CellStyle = style6;
                row28.GetCell(4).CellStyle = style6;
            }
            // The record table always starts at row 28 (0x1c), however many summary rows were
            // written. The header goes on row 28 and the first record on row 29, leaving rows 24
            // to 27 empty without sensor 2 rows, or row 27 with them. A summary longer than 28
            // rows would collide with the header.
            rowIndex = 0x1c;
            HSSFRow row29 = (HSSFRow)objReportSheet.CreateRow(rowIndex);
            // The table header gets its own bold (700) 10-point centred style.
            HSSFCellStyle style29_ = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font29_ = (HSSFFont)workbook.CreateFont();
            font29_.FontHeightInPoints = (short)10;
            font29_.Boldweight = 700;
            style29_.SetFont(font29_);
            style29_.Alignment = HorizontalAlignment.Center;
            row29.CreateCell(0).SetCellValue(T._("序号"));
            row29.GetCell(0).CellStyle = style29_;
            row29.CreateCell(1).SetCellValue(T._("时间"));
            row29.GetCell(1).CellStyle = style29_;
            // Column headings join the sensor name and unit from Consts.Public. The sensor 2
            // heading is written even when its values won't be.
            row29.CreateCell(2).SetCellValue(Consts.Public.Sensor1Name + Consts.Public.Sensor1Unit);
            row29.GetCell(2).CellStyle = style29_;
            row29.CreateCell(3).SetCellValue(Consts.Public.Sensor2Name + Consts.Public.Sensor2Unit);
            row29.GetCell(3).CellStyle = style29_;
            // These two fresh styles are replaced on the first record. When RecordDT is empty,
            // style25 stays this blank style, and it is what the sign and audit sheets receive.
            style25 = (HSSFCellStyle)workbook.CreateCellStyle();
            style26 = (HSSFCellStyle)workbook.CreateCellStyle();
            rowIndex++;

			// Each record row is coloured by precedence. An error reading is grey; otherwise
			// Value1 at or above the upper limit is red, at or below the lower limit blue, and
			// anything else black. Value2 can only change a black row, and Mark overrides all of
			// these with green. With limits 2 and 8, Value1 8.0 is red because the test is
			// inclusive, 5.0 is black, and a marked 5.0 is green.
			foreach (System.Data.DataRow dr in LanroVelar.RecordDT.Rows)
            {
                HSSFRow row30 = (HSSFRow)objReportSheet.CreateRow(rowIndex);
                // Value1, Mark and Pause are read with unboxing casts, so RecordDT must store them
                // as float and bool. Unlike the Value2 reads, these casts aren't wrapped in try.
                if ((float)dr["Value1"] == Consts.Default.ErrorValueSoftware)
                {
                    style25 = style18;
                    style26 = style9;
                }
                else if ((float)dr["Value1"] >= LanroVelar.UpperLimitTempValue[0])
                {
                    style25 = style19;
                    style26 = style10;
                }
                else if ((float)dr["Value1"] <= LanroVelar.LowerLimitTempValue[0])
                {
                    style25 = style20;
                    style26 = style11;
                }
                else
                {
                    style25 = style21;
                    style26 = style12;
                }
                if (LanroVelar.Sensor2AlarmAviable)
                {
                    try 
                    { 
                        // Value2 is checked only when sensor 1 left the row black, so a sensor 1
                        // colour always wins. At or above the humidity upper limit turns the row
                        // red; at or below the lower limit sets style21/style12, the same black as
                        // the default.
                        if (style25 == style21)
                        {
                            if ((float)dr["Value2"] >= LanroVelar.UpperLimitHumiValue[0])
                            {
                                style25 = style19;
                                style26 = style10;
                            }
                            else if ((float)dr["Value2"] <= LanroVelar.LowerLimitHumiValue[0])
                            {
                                style25 = style21;
                                style26 = style12;
                            }
                        }
                    }
                    catch (System.Exception e) 
                    {
                        style25 = style21;
                        style26 = style12; 
                    }
                }
                // A marked record is green in every cell, whatever its readings.
                if ((bool)dr["Mark"])
                {
                    style25 = style17;
                    style26 = style8;
                }
                HSSFCell cell = (HSSFCell)row30.CreateCell(0);
                // The sequence number is written as text, so the 0.0 format on style25 has no
                // effect on it.
                string value = dr["num"].ToString();
				cell.SetCellValue(value);
                cell.CellStyle = style25;
                HSSFCell cell2 = (HSSFCell)row30.CreateCell(1);
                // The time is formatted in .NET, using the current culture's month abbreviations,
                // and written as text. The date format on style26 doesn't reformat a string cell,
                // so only its colour and alignment show.
                string str2 = Convert.ToDateTime(dr["Time"]).ToString("dd-MMM-yy HH:mm:ss");
                cell2.SetCellValue(str2);
                cell2.CellStyle = style26;
                // A paused record shows the pause label in column C and leaves column D uncreated,
                // whatever its values hold.
                if ((bool)dr["Pause"])
                {
                    HSSFCell cell3 = (HSSFCell)row30.CreateCell(2);
                    cell3.SetCellValue(T._("暂停"));
                    cell3.CellStyle = style25;
                }
                else
                {
                    // An error reading is written as NC text instead of a number.
                    if ((float)dr["Value1"] == Consts.Default.ErrorValueSoftware || (float)dr["Value1"] == Consts.Default.ErrorValueSoftware)
                    {
                        HSSFCell cell4 = (HSSFCell)row30.CreateCell(2);
                        cell4.SetCellValue(T._("NC"));
                        cell4.CellStyle = style25;
                    }
                    else
                    {
                        HSSFCell cell5 = (HSSFCell)row30.CreateCell(2);
                        // Value1 is widened to double before rounding, so a float 23.45 becomes
                        // 23.4500007629… and rounds to 23.5. Math.Round's default round-to-even
                        // rule only matters for exact halves such as 0.25, which rounds to 0.2.
                        double value3 = Math.Round((double)Convert.ToSingle(dr["Value1"]),1);
                        cell5.SetCellValue(value3);
                        cell5.CellStyle = style25;
                    }
                    // Column D is filled only when sensor 2 alarms are available. It takes the
                    // row's style25 colour, and a failed read writes NC.
                    if (LanroVelar.Sensor2AlarmAviable)
                    {
                        try
                        {
                            if ((float)dr["Value2"] == Consts.Default.ErrorValueSoftware || (float)dr["Value2"] == Consts.Default.ErrorValueSoftware)
                            {
                                HSSFCell cell6 = (HSSFCell)row30.CreateCell(3);
                                cell6.SetCellValue(T._("NC"));
                                cell6.CellStyle = style25;
                            }
                            else
                            {
                                HSSFCell cell7 = (HSSFCell)row30.CreateCell(3);
                                // The same widening and rounding as for Value1 applies here, and
                                // the cell stays numeric so Excel can chart or sum it.
                                double value4 = Math.Round((double)Convert.ToSingle(dr["Value2"]),1);
                                cell7.SetCellValue(value4);
                                cell7.CellStyle = style25;
                            }
                        }
                        catch(System.Exception e) 
                        {   
                            HSSFCell cell6 = (HSSFCell)row30.CreateCell(3);
                            cell6.SetCellValue(T._("NC"));
                            cell6.CellStyle = style25;

                        }
                    }
                }
                // Each record takes the next sheet row, so RecordDT row order is kept in the
                // sheet.
                rowIndex++;
            }
            // signTable
            List<SignInfo> signInfos = getSignInfos(LanroVelar);
            // The sign sheet is added only when getSignInfos returns entries. It receives style25
            // as left after the loop: the last record's colour, or the blank style when there were
            // no records.
            if (signInfos.Count > 0)
            {
                HSSFSheet signSheet = (HSSFSheet)workbook.CreateSheet(T._("签注信息"));
                signTableExcel(signSheet, style25, signInfos);
            }
            // logTable
            List<UserLog> userLogs = getLogInfos(LanroVelar);
            // The audit sheet follows the same rule with getLogInfos and lands after the sign
            // sheet when both exist.
            if (userLogs.Count > 0)
            {
                HSSFSheet logSheet = (HSSFSheet)workbook.CreateSheet(T._("审计信息"));
                recentLogsTableEXCEL(logSheet, style25, userLogs);
            }

            // The workbook is serialised into a temporary stream that is disposed when the using
            // block ends.
            using (MemoryStream file = new MemoryStream())
            {
                workbook.Write(file);
                file.Flush();
                file.Position = 0;
                // ToArray copies the whole buffer regardless of Position, and the new fixed-size
                // MemoryStream starts at position 0. The returned stream outlives the disposed
                // temporary and must be disposed by the caller.
                return new MemoryStream(file.ToArray());
            }
        }     
    }
}
