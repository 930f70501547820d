/*
 * Builds a binary .xls workbook with NPOI's HSSF classes that sets several logger records side by
 * side, and writes it to a file. It returns true on success and false on cancellation or any
 * exception. A single method does the work in order. It creates three sheets, places a picture
 * read from picPath on the third, and prepares fonts and cell styles. It then fills the first
 * sheet with a two-column label/value block per entry of DL and the second sheet with per-record
 * rows, one column block per entry. Row positions come from two running counters that advance as
 * each row is created, so the order of the code blocks is the order of rows in the output. The
 * alarm layout of the first sheet is chosen by the first list entry alone, and the finished
 * workbook is serialized to memory before anything is written to path.
 */
using System;
using System.IO;
using System.Collections.Generic;

using tempbase2.Consts;
using tempbase2.Models;

using Description = tempbase2.Consts.Default;
using NPOI;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        #region Multiple Parameters
        /// <summary>
        /// Export Excel File
        /// </summary>
        /// <param name="DL">Object</param>
        /// <param name="path">Path</param>
        public bool ExportExcelMultiple(List<Parameters> DL, string path, string picPath)
        {
            // Every failure inside this block ends in the catch at the bottom and becomes a false
            // result, with the exception discarded. That covers a missing picture file, an empty
            // DL (DL[0] is read in the alarm section), a description array shorter than an index
            // used below, more rows or columns than the .xls format allows, or an I/O error on
            // path. A true result therefore means the whole file was written.
            try
            {
                // Scratch text for the statistics rows. It is reset to empty for each device
                // before that device's value is assembled, so text from the previous column never
                // carries over into the next one.
                string sOverLimits = string.Empty;
                // HSSF produces the binary .xls format, which allows at most 256 columns and
                // 65,536 rows per sheet. A request beyond those limits throws, and the catch turns
                // that into a false result. On the second sheet this caps the number of record
                // rows, because the records of all devices share rows.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook();
                // Sheets are added in tab order: the per-device summary first, then the record
                // table, then the picture sheet. Each name comes from a T._ call. A workbook
                // cannot hold two sheets with the same name, so CreateSheet throws if two of these
                // calls return equal text.
                HSSFSheet sheet1 = (HSSFSheet)hssfworkbook.CreateSheet(T._("统计信息"));
                // Filled in the Sheet2 region further down, after the whole first sheet has been
                // built.
                HSSFSheet sheet2 = (HSSFSheet)hssfworkbook.CreateSheet(T._("数据表"));
                // Receives nothing but the picture placed below; no rows or cells are ever created
                // on it.
                HSSFSheet sheet3 = (HSSFSheet)hssfworkbook.CreateSheet(T._("曲线图"));

                // NPOI column widths are in 1/256 of a character, so 25 * 256 makes each column
                // about 25 characters wide. The first sheet uses two columns per device, so 140
                // columns cover 70 devices. Columns past index 139 keep the default width.
                for (int i = 0; i < 140; i++)
                {
                    sheet1.SetColumnWidth(i, 25 * 256);
                }

                // Row cursor for the first sheet. Nearly every later row is created with
                // CreateRow(iRow1 = iRow1 + 1), which increments first and then uses the new
                // value. Each row therefore lands exactly one below the previous one, and
                // inserting or removing a block shifts everything after it.
                int iRow1 = 0;
                // Row cursor for the second sheet. It is set again to 0 at the start of that
                // section, so its value here does not matter.
                int iRow2 = 0;

                #region create Curve image
                // Reads the whole picture file into memory. A missing or unreadable picPath throws
                // here, before any sheet content exists, and the method returns false.
                byte[] bytes = File.ReadAllBytes(picPath);
                // Registers the bytes with the workbook as a JPEG picture, whatever the file
                // actually contains. The returned index is how the drawing below refers to the
                // stored image.
                int pictureIdx = hssfworkbook.AddPicture(bytes, PictureType.JPEG);
                // The patriarch is the sheet's drawing layer. A picture can only be attached to a
                // sheet through it, so it is created on the third sheet before CreatePicture is
                // called.
                HSSFPatriarch patriarch = (HSSFPatriarch)sheet3.CreateDrawingPatriarch();
                //create an anchor with upper left cell _and_ bottom right cell
                HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 0, 0, 1, 3);
                // Places the stored image using the anchor, whose top-left corner is the first
                // cell of the sheet (column 0, row 0, no offset).
                HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
                // Resize recomputes the bottom-right corner from the image's own pixel size,
                // keeping the top-left corner. The picture is shown at its natural size instead of
                // being squeezed into the column 1 / row 3 end cell given in the anchor.
                picture.Resize();
                #endregion

                #region set some fonts and style for cell
                // Five fonts that differ only in color. Each is shared by several styles below:
                // green for normal values, grey for unavailable items, red for values over the
                // high limit, blue for values over the low limit, and black. These meanings come
                // from the style names that pair them.
                HSSFFont font_Normal_Green = (HSSFFont)hssfworkbook.CreateFont();
                font_Normal_Green.Color = HSSFColor.BrightGreen.Index;

                HSSFFont font_Normal_Black = (HSSFFont)hssfworkbook.CreateFont();
                font_Normal_Black.Color = HSSFColor.Black.Index;

                HSSFFont font_Normal_Red = (HSSFFont)hssfworkbook.CreateFont();
                font_Normal_Red.Color = HSSFColor.Red.Index;

                HSSFFont font_Normal_Blue = (HSSFFont)hssfworkbook.CreateFont();
                font_Normal_Blue.Color = HSSFColor.Blue.Index;

                HSSFFont font_Normal_Grey = (HSSFFont)hssfworkbook.CreateFont();
                font_Normal_Grey.Color = HSSFColor.Grey50Percent.Index;

                // Style for the single report title cell at the top of the first sheet: a 20-point
                // font, centered across its merged region.
                HSSFCellStyle sytle_ReportTitle = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_ReportTitle = (HSSFFont)hssfworkbook.CreateFont();
                font_ReportTitle.FontHeightInPoints = 20;
                font_ReportTitle.Boldweight = (short)FontBoldWeight.Normal;
                sytle_ReportTitle.SetFont(font_ReportTitle);
                sytle_ReportTitle.Alignment = HorizontalAlignment.Center;

                // Style for every merged section-header cell: the per-device headings and each
                // heading row of the first sheet, and the device titles on the second sheet. The
                // font is 15 points and left-aligned.
                HSSFCellStyle sytle_laber = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_lable = (HSSFFont)hssfworkbook.CreateFont();
                font_lable.FontHeightInPoints = 15;
                font_lable.Boldweight = 300;
                sytle_laber.SetFont(font_lable);
                sytle_laber.Alignment = HorizontalAlignment.Left;

                HSSFCellStyle sytle_RedLable = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_RedLable = (HSSFFont)hssfworkbook.CreateFont();
                font_RedLable.Color = HSSFColor.Red.Index;
                font_RedLable.FontHeightInPoints = 14;
                font_RedLable.Boldweight = 100;
                sytle_RedLable.SetFont(font_RedLable);
                sytle_RedLable.Alignment = HorizontalAlignment.Right;

                // Centered 14-point style, used only for the file-creation line under the title.
                HSSFCellStyle sytle_lable_normal = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_lable_normal = (HSSFFont)hssfworkbook.CreateFont();
                font_lable_normal.FontHeightInPoints = 14;
                font_lable_normal.Boldweight = 100;
                sytle_lable_normal.SetFont(font_lable_normal);
                sytle_lable_normal.Alignment = HorizontalAlignment.Center;

                // Default style for ordinary label and value cells on the first sheet. Almost
                // every cell given this style holds text, and a number format does not change how
                // text is shown, so in practice the 10-point font and left alignment are what it
                // contributes.
                HSSFCellStyle sytle_normal = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_normal = (HSSFFont)hssfworkbook.CreateFont();
                font_normal.FontHeightInPoints = 10;
                font_normal.Boldweight = 200;
                sytle_normal.SetFont(font_normal);
                sytle_normal.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                sytle_normal.Alignment = HorizontalAlignment.Left;

                // One data-format table per workbook. GetFormat registers a custom pattern the
                // first time it is asked for and returns the index already registered on later
                // calls, so the five date styles below all point at one entry.
                HSSFDataFormat format_DateTime = (HSSFDataFormat)hssfworkbook.CreateDataFormat();

                // First of five date/time styles that share a pattern and alignment and differ
                // only by font color. Green here; grey, red, blue and black follow. All five are
                // handed to DataTableExcel for the second sheet.
                HSSFCellStyle style_sheetDateTime_normal = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDateTime_normal.DataFormat = format_DateTime.GetFormat("dd-MMM-yy HH:mm:ss");
                style_sheetDateTime_normal.Alignment = HorizontalAlignment.Left;
                style_sheetDateTime_normal.SetFont(font_Normal_Green);

                // Grey date-format style. On the first sheet it greys out the label and value of
                // items a device does not offer. Those cells hold text, so the date pattern has no
                // visible effect there and only the grey font shows. It is also one of the styles
                // passed to DataTableExcel.
                HSSFCellStyle sytle_normaLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                sytle_normaLimits.DataFormat = format_DateTime.GetFormat("dd-MMM-yy HH:mm:ss");
                sytle_normaLimits.Alignment = HorizontalAlignment.Left;
                sytle_normaLimits.SetFont(font_Normal_Grey);

                // Red and, next, blue versions of the date style. Their names tie them to readings
                // above the high limit and below the low limit; which one a record row gets is
                // decided inside DataTableExcel.
                HSSFCellStyle style_sheetDateTime_overHighLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDateTime_overHighLimits.DataFormat = format_DateTime.GetFormat("dd-MMM-yy HH:mm:ss");
                style_sheetDateTime_overHighLimits.Alignment = HorizontalAlignment.Left;
                style_sheetDateTime_overHighLimits.SetFont(font_Normal_Red);

                HSSFCellStyle style_sheetDateTime_overLowLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDateTime_overLowLimits.DataFormat = format_DateTime.GetFormat("dd-MMM-yy HH:mm:ss");
                style_sheetDateTime_overLowLimits.Alignment = HorizontalAlignment.Left;
                style_sheetDateTime_overLowLimits.SetFont(font_Normal_Blue);

                // Black date style, the fifth member of the family passed on for the record table.
                HSSFCellStyle style_sheetDateTime_normalBlack = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDateTime_normalBlack.DataFormat = format_DateTime.GetFormat("dd-MMM-yy HH:mm:ss");
                style_sheetDateTime_normalBlack.Alignment = HorizontalAlignment.Left;
                style_sheetDateTime_normalBlack.SetFont(font_Normal_Black);

                // Decimal styles mirror the date styles one for one, using the same five fonts. A
                // record row can then color its numeric cells with the same color as its time
                // cell. All five are passed to DataTableExcel next to their date counterparts.
                HSSFCellStyle style_sheetDecimal_normal = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDecimal_normal.Alignment = HorizontalAlignment.Left;
                style_sheetDecimal_normal.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style_sheetDecimal_normal.SetFont(font_Normal_Green);

                HSSFCellStyle style_sheetDecimal_normalLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDecimal_normalLimits.Alignment = HorizontalAlignment.Left;
                style_sheetDecimal_normalLimits.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style_sheetDecimal_normalLimits.SetFont(font_Normal_Grey);

                HSSFCellStyle style_sheetDecimal_overHighLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDecimal_overHighLimits.Alignment = HorizontalAlignment.Left;
                style_sheetDecimal_overHighLimits.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style_sheetDecimal_overHighLimits.SetFont(font_Normal_Red);

                HSSFCellStyle style_sheetDecimal_overLowLimits = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDecimal_overLowLimits.Alignment = HorizontalAlignment.Left;
                style_sheetDecimal_overLowLimits.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style_sheetDecimal_overLowLimits.SetFont(font_Normal_Blue);

                HSSFCellStyle style_sheetDecimal_normalBlack = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetDecimal_normalBlack.Alignment = HorizontalAlignment.Left;
                style_sheetDecimal_normalBlack.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
                style_sheetDecimal_normalBlack.SetFont(font_Normal_Black);

                HSSFCellStyle style_sheetInt_overHighLimit = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetInt_overHighLimit.Alignment = HorizontalAlignment.Left;
                style_sheetInt_overHighLimit.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style_sheetInt_overHighLimit.SetFont(font_Normal_Red);

                HSSFCellStyle style_sheetInt_overLowLimit = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetInt_overLowLimit.Alignment = HorizontalAlignment.Left;
                style_sheetInt_overLowLimit.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style_sheetInt_overLowLimit.SetFont(font_Normal_Blue);

                HSSFCellStyle style_sheetInt_normal = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                style_sheetInt_normal.Alignment = HorizontalAlignment.Left;
                style_sheetInt_normal.DataFormat = HSSFDataFormat.GetBuiltinFormat("0");
                style_sheetInt_normal.SetFont(font_Normal_Black);
                #endregion

                #region Infomation
                // Property sets stored inside the .xls file. Company, author, application,
                // comments, title and subject are set to empty text, and only the creation time
                // carries a value.
                NPOI.HPSF.DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                dsi.Company = "";
                hssfworkbook.DocumentSummaryInformation = dsi;
                NPOI.HPSF.SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Author = "";
                si.ApplicationName = "";
                si.LastAuthor = "";
                si.Comments = "";
                si.Title = "";
                si.Subject = "";
                // Local time of the export, taken when the property set is built rather than when
                // the file is written.
                si.CreateDateTime = DateTime.Now;
                hssfworkbook.SummaryInformation = si;
                #endregion

                // Row 0, because iRow1 is still 0; this is the only row on the first sheet created
                // without the pre-increment.
                HSSFRow rowTitle = (HSSFRow)sheet1.CreateRow(iRow1);
                rowTitle.HeightInPoints = 25;
                rowTitle.CreateCell(0).SetCellValue(T._("数据报告"));
                rowTitle.GetCell(0).CellStyle = sytle_ReportTitle;
                // Region takes first row, first column, last row, last column. The title spans
                // columns 0 through DL.Count * 2; for three devices that is columns 0 to 6, one
                // column more than the six device columns.
                sheet1.AddMergedRegion(new Region(iRow1, 0, iRow1, DL.Count * 2));

                // Second row, holding the label joined with the export time in "dd-MMM-yy
                // HH:mm:ss". DateTime.ToString with no culture argument uses the current culture,
                // so the month abbreviation follows the machine's settings.
                HSSFRow rowPoint = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowPoint.HeightInPoints = 25;
                rowPoint.CreateCell(0).SetCellValue(T._("文件创建于:") + DateTime.Now.ToString("dd-MMM-yy HH:mm:ss"));
                rowPoint.GetCell(0).CellStyle = sytle_lable_normal;
                // Merged with the same width as the title row so the timestamp is centered over
                // the whole report.
                sheet1.AddMergedRegion(new Region(iRow1, 0, iRow1, DL.Count * 2));

                #region Device Infomation
                // Each device owns columns 2i and 2i+1 on this sheet, and every following row
                // writes the label into 2i and the value into 2i+1. This first device row merges
                // the pair into one heading cell.
                HSSFRow rowUser1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser1.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    // The heading text is "SN", a colon, the 1-based device number, ": ", then
                    // SerialNum and TravelNum joined with no separator. For the first entry the
                    // number part reads "SN:1: ". The number is i + 1 and the list index is i.
                    rowUser1.CreateCell(i * 2).SetCellValue(T._("SN") + ':' + (i + 1) + ": " + DL[i].SerialNum + DL[i].TravelNum);
                    rowUser1.GetCell(i * 2).CellStyle = sytle_laber;
                    sheet1.AddMergedRegion(new Region(iRow1, (i * 2), iRow1, (i * 2) + 1));
                }

                // A second heading row per device, with the same text in every column pair and
                // merged like the row above.
                HSSFRow rowUser2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser2.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser2.CreateCell(i * 2).SetCellValue(T._("设备信息"));
                    rowUser2.GetCell(i * 2).CellStyle = sytle_laber;
                    sheet1.AddMergedRegion(new Region(iRow1, (i * 2), iRow1, (i * 2) + 1));
                }

                // The value cell of this row is Description.NotApplicable for every device;
                // nothing from DL is read here.
                HSSFRow rowUser3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser3.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser3.CreateCell(0 + i * 2).SetCellValue(T._("设备型号"));
                    rowUser3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                    rowUser3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }

                // IntervalDesc is written as given, with no availability check.
                HSSFRow rowUser4 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser4.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser4.CreateCell(0 + i * 2).SetCellValue(T._("记录间隔"));
                    rowUser4.CreateCell(1 + i * 2).SetCellValue(DL[i].IntervalDesc);
                    rowUser4.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser4.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // The unit comes from Public.Sensor1Unit, one shared value, so every device column
                // shows the same unit even when devices differ.
                HSSFRow rowUser5 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser5.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser5.CreateCell(0 + i * 2).SetCellValue(T._("温度单位"));
                    rowUser5.CreateCell(1 + i * 2).SetCellValue(Public.Sensor1Unit);
                    rowUser5.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser5.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // Only entries whose ModelValue equals 21 show SensorTypeTempDesc; every other
                // model gets Description.NotApplicable in the normal style.
                HSSFRow rowUser6 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser6.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser6.CreateCell(0 + i * 2).SetCellValue(T._("传感器类型"));
                    if (DL[i].ModelValue == 21)
                    {
                        rowUser6.CreateCell(1 + i * 2).SetCellValue(DL[i].SensorTypeTempDesc);
                    }
                    else
                    {
                        rowUser6.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                    }
                    rowUser6.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser6.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // Pattern repeated by most rows below. When the device's availability flag is
                // true, the label and its description get the normal style. When it is false, the
                // same label is still written, so rows stay aligned across devices, but the value
                // becomes Description.NotApplicable and both cells turn grey.
                HSSFRow rowUser7 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser7.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].StartModelAvailable == true)
                    {
                        rowUser7.CreateCell(0 + i * 2).SetCellValue(T._("启动模式"));
                        rowUser7.CreateCell(1 + i * 2).SetCellValue(DL[i].StartModelDesc);
                        rowUser7.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser7.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser7.CreateCell(0 + i * 2).SetCellValue(T._("启动模式"));
                        rowUser7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser7.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser7.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }

                // Two checks apply here. The availability flag picks normal or grey styling, and
                // inside the available case ModelValue 21 decides whether RepeatedlyStartDesc or
                // Description.NotApplicable is shown. An available flag on another model therefore
                // yields NotApplicable in normal, not grey, style.
                HSSFRow rowUser8 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser8.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].RepeatedlyStartAvailable == true)
                    {
                        rowUser8.CreateCell(0 + i * 2).SetCellValue(T._("多重启动"));
                        if (DL[i].ModelValue == 21)
                        {
                            rowUser8.CreateCell(1 + i * 2).SetCellValue(DL[i].RepeatedlyStartDesc);
                        }
                        else
                        {
                            rowUser8.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        rowUser8.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser8.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser8.CreateCell(0 + i * 2).SetCellValue(T._("多重启动"));
                        rowUser8.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser8.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser8.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // DelayTimeDSC is written for every device with no availability check and always
                // in the normal style.
                HSSFRow rowUser9 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser9.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser9.CreateCell(0 + i * 2).SetCellValue(T._("启动延时"));
                    rowUser9.CreateCell(1 + i * 2).SetCellValue(DL[i].DelayTimeDSC);
                    rowUser9.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser9.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // Time zone follows the available/grey pattern, driven by TimeZoneAvailable.
                HSSFRow rowUser10 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser10.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].TimeZoneAvailable == true)
                    {
                        rowUser10.CreateCell(0 + i * 2).SetCellValue(T._("时区"));
                        rowUser10.CreateCell(1 + i * 2).SetCellValue(DL[i].TimeZoneDesc);
                        rowUser10.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser10.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser10.CreateCell(0 + i * 2).SetCellValue(T._("时区"));
                        rowUser10.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser10.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser10.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }

                // Driven by ButtonStopAllowAvailable; an unavailable device shows NotApplicable in
                // grey.
                HSSFRow rowUser11 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser11.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].ButtonStopAllowAvailable == true)
                    {
                        rowUser11.CreateCell(0 + i * 2).SetCellValue(T._("按键停止"));
                        rowUser11.CreateCell(1 + i * 2).SetCellValue(DL[i].ButtonStopAllowDesc);
                        rowUser11.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser11.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser11.CreateCell(0 + i * 2).SetCellValue(T._("按键停止"));
                        rowUser11.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser11.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser11.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }

                // Driven by AlarmToneAllowAvailable, with the same normal/grey split as the rows
                // above.
                HSSFRow rowUser12 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser12.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].AlarmToneAllowAvailable == true)
                    {
                        rowUser12.CreateCell(0 + i * 2).SetCellValue(T._("报警"));
                        rowUser12.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmToneAllowDesc);
                        rowUser12.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser12.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser12.CreateCell(0 + i * 2).SetCellValue(T._("报警"));
                        rowUser12.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser12.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser12.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }

                // Heading row that opens the travel block: one merged two-column cell per device
                // in the label style.
                HSSFRow rowUser4_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser4_1.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser4_1.CreateCell(0 + i * 2).SetCellValue(T._("行程描述"));
                    rowUser4_1.GetCell(0 + i * 2).CellStyle = sytle_laber;
                    sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                }

                // When TravelNumAvailable is false the travel number is replaced by NotApplicable,
                // although the device heading in the first row still appends TravelNum to the
                // serial number.
                HSSFRow rowUser5_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser5_1.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].TravelNumAvailable == true)
                    {
                        rowUser5_1.CreateCell(0 + i * 2).SetCellValue(T._("行程编码"));
                        rowUser5_1.CreateCell(1 + i * 2).SetCellValue(DL[i].TravelNum);
                        rowUser5_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser5_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser5_1.CreateCell(0 + i * 2).SetCellValue(T._("行程编码"));
                        rowUser5_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser5_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser5_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // TravelDesc is written unconditionally; its label cell uses the same label text
                // as the heading row above it.
                HSSFRow rowUser6_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser6_1.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser6_1.CreateCell(0 + i * 2).SetCellValue(T._("行程描述"));
                    rowUser6_1.CreateCell(1 + i * 2).SetCellValue(DL[i].TravelDesc);
                    rowUser6_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser6_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                #endregion

                #region Statistics
                // Heading row that opens the statistics block, merged per device like the other
                // headings.
                HSSFRow rowStatistics = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowStatistics.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowStatistics.CreateCell(0 + i * 2).SetCellValue(T._("统计信息"));
                    rowStatistics.GetCell(0 + i * 2).CellStyle = sytle_laber;
                    sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                }

                // Each value cell combines up to two readings. Example: a valid maximum
                // temperature and a device with Sensor2AlarmAviable whose humidity maximum equals
                // a sentinel give MaxTemDSC, Sensor1Unit, "/", then Description.NotApplicable.
                // With Sensor2AlarmAviable false the cell holds only the first part, with no
                // slash.
                HSSFRow rowUser13 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser13.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser13.CreateCell(0 + i * 2).SetCellValue(T._("最大值"));
                    sOverLimits = string.Empty;
                    // A value equal to either limit returned by Public.UnsedUpperSensor1 or
                    // Public.UnsedLowerSensor1 for this device is treated as "no value". The cell
                    // then starts from NotApplicable instead of the formatted description, and the
                    // unit is left off.
                    if ((DL[i].MaxTemValue == Public.UnsedUpperSensor1(DL[i]) || DL[i].MaxTemValue == Public.UnsedLowerSensor1(DL[i])))
                    {
                        sOverLimits = Description.NotApplicable;
                    }
                    else
                    {
                        // sOverLimits is empty at this point, so this simply yields the
                        // description followed by the unit.
                        sOverLimits = sOverLimits + DL[i].MaxTemDSC + Public.Sensor1Unit;
                    }
                    // The second-sensor part is only appended for devices that report
                    // Sensor2AlarmAviable. Its sentinels come from the Sensor2 variants of the
                    // same Public helpers and its unit from Public.Sensor2Unit.
                    if (DL[i].Sensor2AlarmAviable)
                    {
                        //Sensor2 is supported
                        if ((DL[i].MaxHumiValue == Public.UnsedUpperSensor2(DL[i]) || DL[i].MaxHumiValue == Public.UnsedLowerSensor2(DL[i])))
                        {
                            //Sensor2 value is unused value
                            sOverLimits = sOverLimits + "/" + Description.NotApplicable;
                        }
                        else
                        {
                            //Sensor2 valid value
                            sOverLimits = sOverLimits + "/" + DL[i].MaxHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    // The finished string is written as text; the cell never holds a number, so
                    // Excel cannot compute with it.
                    rowUser13.CreateCell(1 + i * 2).SetCellValue(sOverLimits);
                    rowUser13.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser13.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }

                // Same assembly as the maximum row, fed from MinTemValue/MinTemDSC and
                // MinHumiValue/MinHumiDSC.
                HSSFRow rowUser14 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser14.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser14.CreateCell(0 + i * 2).SetCellValue(T._("最小值"));
                    // Reset per device; without it the minimum text of one device would be
                    // prefixed to the next.
                    sOverLimits = string.Empty;
                    if ((DL[i].MinTemValue == Public.UnsedUpperSensor1(DL[i])) || (DL[i].MinTemValue == Public.UnsedLowerSensor1(DL[i])))
                    {
                        sOverLimits = Description.NotApplicable;
                    }
                    else
                    {
                        sOverLimits = sOverLimits + DL[i].MinTemDSC + Public.Sensor1Unit;
                    }
                    if (DL[i].Sensor2AlarmAviable == true)
                    {
                        if ((DL[i].MinHumiValue == Public.UnsedUpperSensor2(DL[i])) || (DL[i].MinHumiValue == Public.UnsedLowerSensor2(DL[i])))
                        {
                            //Sensor2 value is unused value
                            sOverLimits = sOverLimits + "/" + Description.NotApplicable;
                        }
                        else
                        {
                            //Sensor2 valid value
                            sOverLimits = sOverLimits + "/" + DL[i].MinHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    rowUser14.CreateCell(1 + i * 2).SetCellValue(sOverLimits);
                    rowUser14.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser14.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }

                // Same assembly again for the averages, from AverageTemValue/AverageTemDSC and
                // AverageHumiValue/AverageHumiDSC.
                HSSFRow rowUser15 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser15.HeightInPoints = 25;

                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser15.CreateCell(0 + i * 2).SetCellValue(T._("平均值"));
                    sOverLimits = string.Empty;
                    if ((DL[i].AverageTemValue == Public.UnsedUpperSensor1(DL[i])) || (DL[i].AverageTemValue == Public.UnsedLowerSensor1(DL[i])))
                    {
                        sOverLimits = Description.NotApplicable;
                    }
                    else
                    {
                        sOverLimits = sOverLimits + DL[i].AverageTemDSC + Public.Sensor1Unit;
                    }
                    if (DL[i].Sensor2AlarmAviable == true)
                    {
                        //Sensor2 is supported
                        if ((DL[i].AverageHumiValue == Public.UnsedUpperSensor2(DL[i])) || (DL[i].AverageHumiValue == Public.UnsedLowerSensor2(DL[i])))
                        {
                            //Sensor2 value is unused value
                            sOverLimits = sOverLimits + "/" + Description.NotApplicable;
                        }
                        else
                        {
                            //Sensor2 valid value
                            sOverLimits = sOverLimits + "/" + DL[i].AverageHumiDSC + Public.Sensor2Unit;
                        }
                    }
                    rowUser15.CreateCell(1 + i * 2).SetCellValue(sOverLimits);
                    rowUser15.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser15.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // MKTAvailable picks normal or grey styling. In the available case the description
                // is shown with Sensor1Unit unless the value hits one of the sentinels tested on
                // the next line, which gives NotApplicable.
                HSSFRow rowUser16 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser16.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].MKTAvailable == true)
                    {
                        rowUser16.CreateCell(0 + i * 2).SetCellValue(T._("平均动力学温度(MKT)"));
                        if ((DL[i].MKTValue == Public.UnsedLowerSensor1(DL[i])) || (DL[i].MKTValue == Public.UnsedLowerSensor2(DL[i])))
                        {
                            rowUser16.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            rowUser16.CreateCell(1 + i * 2).SetCellValue(DL[i].MKTDSC + Public.Sensor1Unit);
                        }
                        rowUser16.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser16.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser16.CreateCell(0 + i * 2).SetCellValue(T._("平均动力学温度(MKT)"));
                        rowUser16.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser16.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser16.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // The first of two stop-mode rows; it shows StopModeActualDesc when
                // StopModeActualAvailable is true.
                HSSFRow rowUser17 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser17.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].StopModeActualAvailable == true)
                    {
                        rowUser17.CreateCell(0 + i * 2).SetCellValue(T._("停止模式"));
                        rowUser17.CreateCell(1 + i * 2).SetCellValue(DL[i].StopModeActualDesc);
                        rowUser17.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser17.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser17.CreateCell(0 + i * 2).SetCellValue(T._("停止模式"));
                        rowUser17.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser17.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser17.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // The second stop-mode row carries the same label text but reads StopModeSetDesc
                // and its own flag, StopModeSetAvailable.
                HSSFRow rowUser17_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser17_1.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].StopModeSetAvailable == true)
                    {
                        rowUser17_1.CreateCell(0 + i * 2).SetCellValue(T._("停止模式"));
                        rowUser17_1.CreateCell(1 + i * 2).SetCellValue(DL[i].StopModeSetDesc);
                        rowUser17_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser17_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser17_1.CreateCell(0 + i * 2).SetCellValue(T._("停止模式"));
                        rowUser17_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser17_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser17_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // The record count is converted with ToString, so the cell holds text rather than
                // a number.
                HSSFRow rowUser18 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser18.CreateCell(0 + i * 2).SetCellValue(T._("数据点数"));
                    HSSFCell rowUser18Cell = (HSSFCell)rowUser18.CreateCell(1 + i * 2);
                    rowUser18Cell.SetCellValue(DL[i].RecordsNumberActual.ToString());
                    rowUser18.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser18.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // The value comes from FirstRecordTimeDSCForFendelioReport and is written without
                // any availability check.
                HSSFRow rowUser18_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18_1.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser18_1.CreateCell(0 + i * 2).SetCellValue(T._("开启时间"));
                    HSSFCell firstRecordTime = (HSSFCell)rowUser18_1.CreateCell(1 + i * 2);
                    firstRecordTime.SetCellValue(DL[i].FirstRecordTimeDSCForFendelioReport);
                    rowUser18_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser18_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // StopTimeDesc is written unconditionally in the normal style.
                HSSFRow rowUser18_2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18_2.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser18_2.CreateCell(0 + i * 2).SetCellValue(T._("停止时间"));
                    HSSFCell stopTime = (HSSFCell)rowUser18_2.CreateCell(1 + i * 2);
                    stopTime.SetCellValue(DL[i].StopTimeDesc);
                    rowUser18_2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser18_2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }

                // ElapsedTimeDesc is written as given; no duration is computed here.
                HSSFRow rowUser18_3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18_3.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    rowUser18_3.CreateCell(0 + i * 2).SetCellValue(T._("记录时长"));
                    HSSFCell elapsedTime = (HSSFCell)rowUser18_3.CreateCell(1 + i * 2);
                    elapsedTime.SetCellValue(DL[i].ElapsedTimeDesc);
                    rowUser18_3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                    rowUser18_3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                }
                // First-alarm rows are filled only for devices with DeviceProtocolMode 0; any
                // other mode gets NotApplicable in grey. The label joins the result of T._ with
                // the sensor name from Public.Sensor1Name in parentheses.
                HSSFRow rowUser18_4 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18_4.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].DeviceProtocolMode == 0)
                    {
                        rowUser18_4.CreateCell(0 + i * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
                        HSSFCell realStartTime = (HSSFCell)rowUser18_4.CreateCell(1 + i * 2);
                        realStartTime.SetCellValue(DL[i].FirstTiggeredTempDSCForFendelioReport);
                        rowUser18_4.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser18_4.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser18_4.CreateCell(0 + i * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor1Name + ")");
                        rowUser18_4.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser18_4.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser18_4.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }
                // Same rule for the second sensor. The label uses Public.Sensor2Name, and the
                // value comes from FirstTiggeredHumiDSCForFENDELIOReport for protocol mode 0.
                HSSFRow rowUser18_5 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                rowUser18_5.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    if (DL[i].DeviceProtocolMode == 0)
                    {
                        rowUser18_5.CreateCell(0 + i * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                        rowUser18_5.CreateCell(1 + i * 2).SetCellValue(DL[i].FirstTiggeredHumiDSCForFENDELIOReport);
                        rowUser18_5.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowUser18_5.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    else
                    {
                        rowUser18_5.CreateCell(0 + i * 2).SetCellValue(T._("首次报警") + "(" + Public.Sensor2Name + ")");
                        rowUser18_5.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        rowUser18_5.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                        rowUser18_5.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                    }
                }

                // Creates an empty row with no cells and default height, which leaves a visible
                // gap between the statistics and the alarm section.
                HSSFRow rowAlarmThresholdStartLine = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                // Only the first entry is asked whether it supports dynamic alarms, and its answer
                // decides the layout for every device column. With an empty DL this read throws
                // and the method returns false.
                if (DL[0].IsSupportDynamicAlarm())
                {
                    // The eight heading texts of the dynamic layout. Their order is the order of
                    // the heading blocks on the sheet, and the same texts are compared again below
                    // to choose which array fills a row.
                    List<string> lst = new List<string>();
                    lst.Add(T._("报警阈值"));
                    lst.Add(T._("报警方向"));
                    lst.Add(T._("报警延迟"));
                    lst.Add(T._("报警类型"));
                    lst.Add(T._("超限时长"));
                    lst.Add(T._("超限次数"));
                    lst.Add(T._("报警状态"));
                    lst.Add(T._("Max Time"));
                    // Each heading produces one merged heading row followed by six threshold rows,
                    // so the temperature part takes 8 × (1 + 6) = 56 rows.
                    for (int j = 0; j < lst.Count; j++)
                    {
                        HSSFRow rowAlarmThreshold = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                        rowAlarmThreshold.HeightInPoints = 25;
                        for (int i = 0; i < DL.Count; i++)
                        {
                            rowAlarmThreshold.CreateCell(0 + i * 2).SetCellValue(lst[j]);
                            rowAlarmThreshold.GetCell(0 + i * 2).CellStyle = sytle_laber;
                            sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                        }
                        // Six rows per heading, labelled T1 to T6 through idx + 1. Every
                        // Dynamic…DescT array read below is indexed 0 to 5, so each must hold at
                        // least six entries or the export fails.
                        for (int idx = 0; idx < 6; idx++)
                        {
                            HSSFRow rowHighLimitTempValue = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                            rowHighLimitTempValue.HeightInPoints = 25;
                            for (int i = 0; i < DL.Count; i++)
                            {
                                // Values are filled only for protocol mode 0; other devices get
                                // their label plus a grey NotApplicable cell.
                                if (DL[i].DeviceProtocolMode == 0)
                                {
                                    rowHighLimitTempValue.CreateCell(0 + i * 2).SetCellValue(string.Format("T{0}:", idx + 1) + "(" + T._("临时") + ")");
                                    // Alarm modes 0 and 1 show NotApplicable for every dynamic
                                    // row. Only higher modes reach the arrays.
                                    if (DL[i].AlarmModeTempValue == 0)
                                    {
                                        rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                    }
                                    else if (DL[i].AlarmModeTempValue == 1)
                                    {
                                        rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                    }
                                    else
                                    {
                                        // The array is chosen by comparing the current heading
                                        // with a fresh T._ call on the same text. The heading and
                                        // its branch stay paired as long as equal inputs give
                                        // equal strings. A heading added to lst without its own
                                        // branch falls through to an empty cell.
                                        if (lst[j] == T._("报警阈值"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmLimitValueDescT[idx]);
                                        }
                                        else if (lst[j] == T._("报警方向"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmDirectionDescT[idx]);
                                        }
                                        else if (lst[j] == T._("报警延迟"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmDelayDescT[idx]);
                                        }
                                        else if (lst[j] == T._("报警类型"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmTypeDescT[idx]);
                                        }
                                        else if (lst[j] == T._("超限时长"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmTotalTimeDescT[idx]);
                                        }
                                        else if (lst[j] == T._("超限次数"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmEventDescT[idx]);
                                        }
                                        else if (lst[j] == T._("报警状态"))
                                        {
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmStatusDescT[idx]);
                                        }                                        
                                        else if (lst[j] == T._("Max Time"))
                                        {
                                            // The longest-time row reads
                                            // DynamicLongestTimeTempDescForFendelioReport, not one
                                            // of the Dynamic…DescT arrays used by the other
                                            // headings.
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicLongestTimeTempDescForFendelioReport[idx]);
                                        }
                                        else
                                        {
                                            // Reached only for a heading text that matches none of
                                            // the branches above.
                                            rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue("");
                                        }
                                    }
                                    rowHighLimitTempValue.GetCell(0 + i * 2).CellStyle = sytle_normal;
                                    rowHighLimitTempValue.GetCell(1 + i * 2).CellStyle = sytle_normal;
                                }
                                else
                                {
                                    // Grey label and NotApplicable for devices whose protocol mode
                                    // is not 0, written for each of the six rows of every heading.
                                    rowHighLimitTempValue.CreateCell(0 + i * 2).SetCellValue(string.Format("T{0}:", idx + 1) + "(" + T._("临时") + ")");
                                    rowHighLimitTempValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                    rowHighLimitTempValue.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                                    rowHighLimitTempValue.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                                }
                            }
                        }
                    }
                    // Another empty separator row between the temperature and humidity halves of
                    // the dynamic layout; it is created whether or not a humidity half follows.
                    HSSFRow rowAlarmThresholdEndLine = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    // Again only the first entry decides. If it reports Sensor2AlarmAviable, a
                    // further 56 rows are added for every device column, including devices without
                    // a second sensor.
                    if (DL[0].Sensor2AlarmAviable)
                    {
                        for (int j = 0; j < lst.Count; j++)
                        {
                            HSSFRow rowAlarmThreshold = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                            rowAlarmThreshold.HeightInPoints = 25;
                            for (int i = 0; i < DL.Count; i++)
                            {
                                rowAlarmThreshold.CreateCell(0 + i * 2).SetCellValue(lst[j]);
                                rowAlarmThreshold.GetCell(0 + i * 2).CellStyle = sytle_laber;
                                sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                            }
                            // Humidity thresholds are labelled H1 to H6, and every Dynamic…DescH
                            // array must hold at least six entries.
                            for (int idx = 0; idx < 6; idx++)
                            {
                                HSSFRow rowHighLimitHumiValue = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                                rowHighLimitHumiValue.HeightInPoints = 25;
                                for (int i = 0; i < DL.Count; i++)
                                {
                                    if (DL[i].DeviceProtocolMode == 0)
                                    {
                                        rowHighLimitHumiValue.CreateCell(0 + i * 2).SetCellValue(string.Format("H{0}:", idx + 1) + "(" + T._("临时") + ")");
                                        // The humidity rows are gated by AlarmModeTempValue and
                                        // DeviceProtocolMode just like the temperature rows; no
                                        // separate humidity mode is read.
                                        if (DL[i].AlarmModeTempValue == 0)
                                        {
                                            rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                        }
                                        else if (DL[i].AlarmModeTempValue == 1)
                                        {
                                            rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                        }
                                        else
                                        {
                                            if (lst[j] == T._("报警阈值"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmLimitValueDescH[idx]);
                                            }
                                            else if (lst[j] == T._("报警方向"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmDirectionDescH[idx]);
                                            }
                                            else if (lst[j] == T._("报警延迟"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmDelayDescH[idx]);
                                            }
                                            else if (lst[j] == T._("报警类型"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmTypeDescH[idx]);
                                            }
                                            else if (lst[j] == T._("超限时长"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmTotalTimeDescH[idx]);
                                            }
                                            else if (lst[j] == T._("超限次数"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmEventDescH[idx]);
                                            }
                                            else if (lst[j] == T._("报警状态"))
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicAlarmStatusDescH[idx]);
                                            }                                            
                                            else if (lst[j] == T._("Max Time"))
                                            {
                                                // Longest-time text for humidity comes from
                                                // DynamicLongestTimeHumiDescForFendelioReport.
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(DL[i].DynamicLongestTimeHumiDescForFendelioReport[idx]);
                                            }
                                            else
                                            {
                                                rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue("");
                                            }

                                        }
                                        rowHighLimitHumiValue.GetCell(0 + i * 2).CellStyle = sytle_normal;
                                        rowHighLimitHumiValue.GetCell(1 + i * 2).CellStyle = sytle_normal;
                                    }
                                    else
                                    {
                                        rowHighLimitHumiValue.CreateCell(0 + i * 2).SetCellValue(string.Format("H{0}:", idx + 1) + "(" + T._("临时") + ")");
                                        rowHighLimitHumiValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                        rowHighLimitHumiValue.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                                        rowHighLimitHumiValue.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Fixed-threshold layout, used when the first entry does not support dynamic
                    // alarms. It opens with a merged heading row per device. The order below is
                    // high 3, high 2, high 1, ideal range, low 1, low 2, then the second sensor's
                    // high 1 and low 1.
                    HSSFRow rowAlarmThresholdStartLine2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmThresholdStartLine2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmThresholdStartLine2.CreateCell(0 + i * 2).SetCellValue(T._("报警阈值"));
                        rowAlarmThresholdStartLine2.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }

                    // Third upper threshold, held at index 2 of UpperLimitTempValue; the two rows
                    // after it use indices 1 and 0.
                    HSSFRow rowHighLimitTempValue3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTempValue3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            rowHighLimitTempValue3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                            // Modes 0 and 1 both blank out the level-3 and level-2 rows. Only a
                            // higher mode shows them, while level-1 rows below show values from
                            // mode 1 upward.
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTempValue3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitTempValue3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                // A threshold equal to either sentinel from
                                // Public.UnsedUpperSensor1 or Public.UnsedLowerSensor1 counts as
                                // not configured.
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i]))
                                    || (DL[i].UpperLimitTempValue[2] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowHighLimitTempValue3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    // The threshold is formatted with Description.OneDecimalPoint
                                    // and followed by Public.Sensor1Unit.
                                    rowHighLimitTempValue3.CreateCell(1 + i * 2).SetCellValue(DL[i].UpperLimitTempValue[2].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                                }
                            }
                            rowHighLimitTempValue3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTempValue3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitTempValue3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                            rowHighLimitTempValue3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitTempValue3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitTempValue3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second upper threshold, index 1, with the same mode and sentinel rules as
                    // the row above.
                    HSSFRow rowHighLimitTempValue2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTempValue2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            rowHighLimitTempValue2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if (DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])
                                    || DL[i].UpperLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowHighLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(DL[i].UpperLimitTempValue[1].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                                }
                            }
                            rowHighLimitTempValue2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTempValue2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitTempValue2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                            rowHighLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitTempValue2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitTempValue2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // First upper threshold, index 0. Only mode 0 blanks it. Example: mode 1 with
                    // UpperLimitTempValue[0] not matching a sentinel shows the value with the
                    // unit, while the level-2 and level-3 rows of the same device show
                    // NotApplicable.
                    HSSFRow rowHighLimitTempValue1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTempValue1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            rowHighLimitTempValue1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || DL[i].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowHighLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(DL[i].UpperLimitTempValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                                }
                            }
                            rowHighLimitTempValue1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTempValue1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            // For protocol modes other than 0 this row still shows the index-0
                            // threshold, in the normal style, with no alarm-mode check. Most other
                            // threshold rows grey out instead.
                            rowHighLimitTempValue1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                            if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || DL[i].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i]))
                            {
                                rowHighLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowHighLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(DL[i].UpperLimitTempValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                            }
                            rowHighLimitTempValue1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTempValue1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                    }

                    // The ideal range is built from LowerLimitTempValue[0] and
                    // UpperLimitTempValue[0]. It is blanked for alarm modes 0 and 1 and does not
                    // look at the protocol mode.
                    HSSFRow rowIdealValue = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowIdealValue.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowIdealValue.CreateCell(0 + i * 2).SetCellValue(T._("理想区域"));
                        if (DL[i].AlarmModeTempValue == 0 || DL[i].AlarmModeTempValue == 1)
                        {
                            rowIdealValue.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            // The two limits are concatenated with their default number-to-text
                            // conversion rather than Description.OneDecimalPoint. Lower 2 and
                            // upper 8 would give the label, ":2 ", the T._ result for the
                            // connector, " 8", then the unit.
                            rowIdealValue.CreateCell(1 + i * 2).SetCellValue(T._("理想区域") + ":" +
                                                                             DL[i].LowerLimitTempValue[0] + " " + T._("至") + " " +
                                                                             DL[i].UpperLimitTempValue[0] + Public.Sensor1Unit);
                        }
                        rowIdealValue.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowIdealValue.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }

                    // First lower threshold, index 0 of LowerLimitTempValue. It is blanked only by
                    // mode 0, and it shows a value for other protocol modes as the high-1 row
                    // does.
                    HSSFRow rowLowLimitTempValue1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitTempValue1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            rowLowLimitTempValue1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || (DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLowLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(DL[i].LowerLimitTempValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                                }
                            }
                            rowLowLimitTempValue1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTempValue1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitTempValue1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                            if ((DL[i].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || (DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                            {
                                rowLowLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowLowLimitTempValue1.CreateCell(1 + i * 2).SetCellValue(DL[i].LowerLimitTempValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                            }
                            rowLowLimitTempValue1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTempValue1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                    }
                    // Second lower threshold, index 1, blanked when it equals the lower sentinel.
                    // Devices with a protocol mode other than 0 get grey NotApplicable.
                    HSSFRow rowLowLimitTempValue2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitTempValue2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            rowLowLimitTempValue2.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLowLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(DL[i].LowerLimitTempValue[1].ToString(Description.OneDecimalPoint) + Public.Sensor1Unit);
                                }
                            }
                            rowLowLimitTempValue2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTempValue2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitTempValue2.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                            rowLowLimitTempValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitTempValue2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitTempValue2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second-sensor thresholds are governed by each device's own
                    // Sensor2AlarmAviable, not by the protocol mode. They use the Sensor2
                    // sentinels and Public.Sensor2Unit.
                    HSSFRow rowHighLimitHumiValue1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitHumiValue1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        // The label is written before the branch, so devices without a second
                        // sensor still show it, greyed, next to NotApplicable.
                        rowHighLimitHumiValue1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitHumiValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowHighLimitHumiValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitHumiValue1.CreateCell(1 + i * 2).SetCellValue(DL[i].UpperLimitHumiValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor2Unit);
                                }
                            }
                            rowHighLimitHumiValue1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitHumiValue1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitHumiValue1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitHumiValue1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitHumiValue1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second-sensor lower threshold, index 0 of LowerLimitHumiValue, under the
                    // same per-device rule.
                    HSSFRow rowLowLimitHumiValue2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitHumiValue2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitHumiValue2.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitHumiValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLimitHumiValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitHumiValue2.CreateCell(1 + i * 2).SetCellValue(DL[i].LowerLimitHumiValue[0].ToString(Description.OneDecimalPoint) + Public.Sensor2Unit);
                                }
                            }
                            rowLowLimitHumiValue2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitHumiValue2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitHumiValue2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitHumiValue2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitHumiValue2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    //Delay
                    HSSFRow rowDelay = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    // Heading for the alarm-delay block. Its rows repeat the threshold order: high
                    // 3, high 2, high 1, low 1, low 2, then the second sensor's high 1 and low 1.
                    rowDelay.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowDelay.CreateCell(0 + i * 2).SetCellValue(T._("报警延迟"));
                        rowDelay.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }


                    // Third upper delay, read from AlarmDelayUpperTempDesc[2].
                    HSSFRow rowHighLimitDealy3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitDealy3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        // Written before the protocol check, so the grey branch only has to add
                        // the value cell.
                        rowHighLimitDealy3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitDealy3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitDealy3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                // Whether a delay is shown depends on the matching threshold, not
                                // on the delay itself. An unconfigured UpperLimitTempValue[2]
                                // hides AlarmDelayUpperTempDesc[2].
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i])) || DL[i].UpperLimitTempValue[2] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowHighLimitDealy3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitDealy3.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayUpperTempDesc[2]);
                                }
                            }
                            rowHighLimitDealy3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitDealy3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitDealy3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitDealy3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitDealy3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second upper delay, index 1, hidden by alarm modes 0 and 1 or by an
                    // unconfigured UpperLimitTempValue[1].
                    HSSFRow rowHighLimitDealy2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitDealy2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitDealy2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])) || DL[i].UpperLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowHighLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitDealy2.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayUpperTempDesc[1]);
                                }
                            }
                            rowHighLimitDealy2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitDealy2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitDealy2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitDealy2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First upper delay, index 0; only mode 0 hides it.
                    HSSFRow rowHighLimitDealy1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitDealy1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitDealy1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || DL[i].UpperLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowHighLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitDealy1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayUpperTempDesc[0]);
                                }
                            }
                            rowHighLimitDealy1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitDealy1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitDealy1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitDealy1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First lower delay, AlarmDelayLowerTempDesc[0], shown unless mode 0 or the
                    // index-0 lower threshold is a sentinel.
                    HSSFRow rowLowLimitDealy1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitDealy1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitDealy1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])) || DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowLowLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitDealy1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayLowerTempDesc[0]);
                                }
                            }
                            rowLowLimitDealy1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitDealy1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitDealy1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitDealy1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitDealy1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second lower delay, AlarmDelayLowerTempDesc[1], hidden by modes 0 and 1.
                    HSSFRow rowLowLimitDealy2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitDealy2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitDealy2.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])) || DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i]))
                                {
                                    rowLowLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitDealy2.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayLowerTempDesc[1]);
                                }
                            }
                            rowLowLimitDealy2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitDealy2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitDealy2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitDealy2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitDealy2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second-sensor upper delay. Unlike the second-sensor threshold rows, this one
                    // is gated by DeviceProtocolMode rather than Sensor2AlarmAviable, and its
                    // value is tied to the humidity thresholds.
                    HSSFRow rowHighLimitDealy1_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitDealy1_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitDealy1_1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitDealy1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitDealy1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowHighLimitDealy1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitDealy1_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayUpperHumiDesc[0]);
                                }
                            }
                            rowHighLimitDealy1_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitDealy1_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitDealy1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitDealy1_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitDealy1_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second-sensor lower delay, AlarmDelayLowerHumiDesc[0], under the same
                    // protocol-mode rule as the row above.
                    HSSFRow rowLowLimitDealy2_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitDealy2_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitDealy2_1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitDealy2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitDealy2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLimitDealy2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitDealy2_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmDelayLowerHumiDesc[0]);
                                }
                            }
                            rowLowLimitDealy2_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitDealy2_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitDealy2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitDealy2_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitDealy2_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Heading for the time-over-limit block, with the same row order as the delay
                    // block plus an ideal-range row between the upper and lower entries.
                    HSSFRow rowOverLimitedTime = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowOverLimitedTime.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowOverLimitedTime.CreateCell(0 + i * 2).SetCellValue(T._("超限时长"));
                        rowOverLimitedTime.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }

                    // Only the upper sentinel from Public.UnsedUpperSensor1 is compared here; a
                    // threshold equal to the lower sentinel still shows TotalTimeUpTempDesc[2].
                    HSSFRow rowHighLimitTimeOver3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTimeOver3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitTimeOver3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTimeOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitTimeOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowHighLimitTimeOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTimeOver3.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeUpTempDesc[2]);
                                }
                            }
                            rowHighLimitTimeOver3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTimeOver3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitTimeOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitTimeOver3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitTimeOver3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second upper level: TotalTimeUpTempDesc[1], hidden by modes 0 and 1 or an
                    // upper-sentinel threshold.
                    HSSFRow rowHighLimitTimeOver2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTimeOver2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitTimeOver2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowHighLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeUpTempDesc[1]);
                                }
                            }
                            rowHighLimitTimeOver2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTimeOver2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitTimeOver2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitTimeOver2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First upper level: TotalTimeUpTempDesc[0]. Only mode 0 hides it for protocol
                    // mode 0.
                    HSSFRow rowHighLimitTimeOver1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTimeOver1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitTimeOver1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowHighLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeUpTempDesc[0]);
                                }
                            }
                            rowHighLimitTimeOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTimeOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            // Devices with another protocol mode show TotalTimeUpTempDesc[0]
                            // directly, in the normal style, without consulting thresholds or
                            // alarm mode.
                            rowHighLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeUpTempDesc[0]);
                            rowHighLimitTimeOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTimeOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                    }
                    // Time within the ideal range, from ReasonableTimeTempDSC. It is hidden only
                    // when protocol mode 0 and alarm mode 0 coincide.
                    HSSFRow rowReasonableTime = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowReasonableTime.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowReasonableTime.CreateCell(0 + i * 2).SetCellValue(T._("理想区域"));
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowReasonableTime.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowReasonableTime.CreateCell(1 + i * 2).SetCellValue(DL[i].ReasonableTimeTempDSC);
                            }
                            rowReasonableTime.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowReasonableTime.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {

                            rowReasonableTime.CreateCell(1 + i * 2).SetCellValue(DL[i].ReasonableTimeTempDSC);
                            rowReasonableTime.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowReasonableTime.GetCell(1 + i * 2).CellStyle = sytle_normal;

                        }
                    }

                    // First lower level: TotalTimeDownTempDesc[0], hidden when the index-0 lower
                    // threshold equals the lower sentinel.
                    HSSFRow rowLowLimitTimeOver1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitTimeOver1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitTimeOver1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLowLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeDownTempDesc[0]);
                                }
                            }
                            rowLowLimitTimeOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTimeOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            // For other protocol modes the value is written without any threshold
                            // check, as in the high-1 row.
                            rowLowLimitTimeOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeDownTempDesc[0]);
                            rowLowLimitTimeOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTimeOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                    }
                    // Second lower level: TotalTimeDownTempDesc[1], hidden by modes 0 and 1;
                    // protocol modes other than 0 get grey NotApplicable.
                    HSSFRow rowLowLimitTimeOver2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitTimeOver2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitTimeOver2.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLowLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeDownTempDesc[1]);
                                }
                            }
                            rowLowLimitTimeOver2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTimeOver2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitTimeOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitTimeOver2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitTimeOver2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second-sensor upper time, TotalTimeUpHumiDesc[0], governed by
                    // Sensor2AlarmAviable and both Sensor2 sentinels.
                    HSSFRow rowHighLimitTimeOver1_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitTimeOver1_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitTimeOver1_1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitTimeOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitTimeOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowHighLimitTimeOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitTimeOver1_1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeUpHumiDesc[0]);
                                }
                            }
                            rowHighLimitTimeOver1_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitTimeOver1_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitTimeOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitTimeOver1_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitTimeOver1_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second-sensor lower time, TotalTimeDownHumiDesc[0], with the same checks as
                    // the row above.
                    HSSFRow rowLowLimitTimeOver2_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitTimeOver2_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitTimeOver2_1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitTimeOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitTimeOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLimitTimeOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitTimeOver2_1.CreateCell(1 + i * 2).SetCellValue(DL[i].TotalTimeDownHumiDesc[0]);
                                }
                            }
                            rowLowLimitTimeOver2_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitTimeOver2_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitTimeOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitTimeOver2_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitTimeOver2_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Heading for the count of over-limit events, in the same row order as the
                    // delay block.
                    HSSFRow rowEventsOver = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowEventsOver.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowEventsOver.CreateCell(0 + i * 2).SetCellValue(T._("超限次数"));
                        rowEventsOver.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }
                    // Third upper level count from AlarmEventUpTemp[2]. It is turned into text
                    // with ToString before being written.
                    HSSFRow rowEventsOver3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowEventsOver3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowEventsOver3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowEventsOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowEventsOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowEventsOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowEventsOver3.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventUpTemp[2].ToString());
                                }
                            }
                            rowEventsOver3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowEventsOver3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowEventsOver3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowEventsOver3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowEventsOver3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    HSSFRow rowEventsOver2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowEventsOver2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowEventsOver2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    // Passed as-is, so which SetCellValue overload runs, and
                                    // whether the cell is numeric or text, follows the element
                                    // type of AlarmEventUpTemp.
                                    rowEventsOver2.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventUpTemp[1]);
                                }
                            }
                            rowEventsOver2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowEventsOver2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowEventsOver2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowEventsOver2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First upper count. It has no protocol-mode check, so every device is handled
                    // by the alarm-mode and sentinel tests alone and always gets the normal style.
                    HSSFRow rowEventsOver1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowEventsOver1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowEventsOver1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowEventsOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])))
                            {
                                rowEventsOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowEventsOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventUpTemp[0]);
                            }
                        }
                        rowEventsOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowEventsOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }

                    // First lower count from AlarmEventDownTemp[0], again without a protocol-mode
                    // check.
                    HSSFRow rowLowLimitEventsOver1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitEventsOver1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitEventsOver1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowLowLimitEventsOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                            {
                                rowLowLimitEventsOver1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowLowLimitEventsOver1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventDownTemp[0]);
                            }
                        }
                        rowLowLimitEventsOver1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowLowLimitEventsOver1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }

                    // Second lower count from AlarmEventDownTemp[1]. Here the protocol-mode split
                    // applies again, with grey NotApplicable for modes other than 0.
                    HSSFRow rowLowLimitEventsOver2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitEventsOver2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitEventsOver2.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLowLimitEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitEventsOver2.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventDownTemp[1]);
                                }
                            }
                            rowLowLimitEventsOver2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitEventsOver2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitEventsOver2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitEventsOver2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitEventsOver2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Second-sensor upper count, AlarmEventUpHumi[0], governed by
                    // Sensor2AlarmAviable.
                    HSSFRow rowHighLimitEventsOver1_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowHighLimitEventsOver1_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowHighLimitEventsOver1_1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowHighLimitEventsOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowHighLimitEventsOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowHighLimitEventsOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowHighLimitEventsOver1_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventUpHumi[0]);
                                }
                            }
                            rowHighLimitEventsOver1_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowHighLimitEventsOver1_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowHighLimitEventsOver1_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowHighLimitEventsOver1_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowHighLimitEventsOver1_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second-sensor lower count, read from AlarmEventDwonHumi[0] under the same
                    // rule.
                    HSSFRow rowLowLimitEventsOver2_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLimitEventsOver2_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLimitEventsOver2_1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLimitEventsOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLimitEventsOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLimitEventsOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLimitEventsOver2_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmEventDwonHumi[0]);
                                }
                            }
                            rowLowLimitEventsOver2_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLimitEventsOver2_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLimitEventsOver2_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLimitEventsOver2_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLimitEventsOver2_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Heading for the alarm-status block; the rows below show status descriptions
                    // in the same threshold order.
                    HSSFRow rowAlarmStatusStartLine = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine.CreateCell(0 + i * 2).SetCellValue(T._("报警状态"));
                        rowAlarmStatusStartLine.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }
                    // Third upper level status, AlarmStatusUpTempDesc[2], blanked for alarm modes
                    // 0 and 1 or an upper-sentinel threshold.
                    HSSFRow rowAlarmStatusStartLine1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine1.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowAlarmStatusStartLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowAlarmStatusStartLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowAlarmStatusStartLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowAlarmStatusStartLine1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusUpTempDesc[2]);
                                }
                            }
                            rowAlarmStatusStartLine1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowAlarmStatusStartLine1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowAlarmStatusStartLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowAlarmStatusStartLine1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowAlarmStatusStartLine1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second upper level status, AlarmStatusUpTempDesc[1].
                    HSSFRow rowAlarmStatusStartLine2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowAlarmStatusStartLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowAlarmStatusStartLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowAlarmStatusStartLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowAlarmStatusStartLine2.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusUpTempDesc[1]);
                                }
                            }
                            rowAlarmStatusStartLine2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowAlarmStatusStartLine2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowAlarmStatusStartLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowAlarmStatusStartLine2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowAlarmStatusStartLine2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First upper level status, AlarmStatusUpTempDesc[0]. Like the first-level
                    // count rows, it skips the protocol-mode check.
                    HSSFRow rowAlarmStatusStartLine3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine3.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowAlarmStatusStartLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])))
                            {
                                rowAlarmStatusStartLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowAlarmStatusStartLine3.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusUpTempDesc[0]);
                            }
                        }
                        rowAlarmStatusStartLine3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowAlarmStatusStartLine3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    // First lower level status, AlarmStatusDownTempDesc[0], tested only against
                    // the lower sentinel.
                    HSSFRow rowAlarmStatusStartLine6 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine6.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine6.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowAlarmStatusStartLine6.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                            {
                                rowAlarmStatusStartLine6.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowAlarmStatusStartLine6.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusDownTempDesc[0]);
                            }
                        }
                        rowAlarmStatusStartLine6.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowAlarmStatusStartLine6.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }
                    // Second lower level status, AlarmStatusDownTempDesc[1], with the
                    // protocol-mode split.
                    HSSFRow rowAlarmStatusStartLine7 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine7.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine7.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowAlarmStatusStartLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowAlarmStatusStartLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowAlarmStatusStartLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowAlarmStatusStartLine7.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusDownTempDesc[1]);
                                }
                            }
                            rowAlarmStatusStartLine7.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowAlarmStatusStartLine7.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowAlarmStatusStartLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowAlarmStatusStartLine7.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowAlarmStatusStartLine7.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second-sensor upper status, AlarmStatusUpHumiDesc[0], governed by
                    // Sensor2AlarmAviable.
                    HSSFRow rowAlarmStatusStartLine3_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine3_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine3_1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowAlarmStatusStartLine3_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowAlarmStatusStartLine3_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowAlarmStatusStartLine3_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowAlarmStatusStartLine3_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusUpHumiDesc[0]);
                                }
                            }
                            rowAlarmStatusStartLine3_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowAlarmStatusStartLine3_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowAlarmStatusStartLine3_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowAlarmStatusStartLine3_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowAlarmStatusStartLine3_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second-sensor lower status, AlarmStatusDownHumiDesc[0].
                    HSSFRow rowAlarmStatusStartLine6_1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowAlarmStatusStartLine6_1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowAlarmStatusStartLine6_1.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowAlarmStatusStartLine6_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowAlarmStatusStartLine6_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowAlarmStatusStartLine6_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowAlarmStatusStartLine6_1.CreateCell(1 + i * 2).SetCellValue(DL[i].AlarmStatusDownHumiDesc[0]);
                                }
                            }
                            rowAlarmStatusStartLine6_1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowAlarmStatusStartLine6_1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowAlarmStatusStartLine6_1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowAlarmStatusStartLine6_1.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowAlarmStatusStartLine6_1.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Heading for the longest continuous time beyond each limit, the last block of
                    // the first sheet.
                    HSSFRow rowLongestTimeStartLine = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeStartLine.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeStartLine.CreateCell(0 + i * 2).SetCellValue(T._("Max Time"));
                        rowLongestTimeStartLine.GetCell(0 + i * 2).CellStyle = sytle_laber;
                        sheet1.AddMergedRegion(new Region(iRow1, (0 + i * 2), iRow1, (0 + i * 2) + 1));
                    }
                    // Third upper level, read from LongestTimeUpTempDescForFendelioReport[2].
                    HSSFRow rowLongestTimeLine3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeLine3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeLine3.CreateCell(0 + i * 2).SetCellValue(T._("高于3:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[2] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeUpTempDescForFendelioReport[2]);
                                }
                            }
                            rowLongestTimeLine3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLongestTimeLine3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLongestTimeLine3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLongestTimeLine3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second upper level, LongestTimeUpTempDescForFendelioReport[1].
                    HSSFRow rowLongestTimeLine2 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeLine2.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeLine2.CreateCell(0 + i * 2).SetCellValue(T._("高于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLongestTimeLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLongestTimeLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitTempValue[1] == Public.UnsedUpperSensor1(DL[i])))
                                {
                                    rowLongestTimeLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLongestTimeLine2.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeUpTempDescForFendelioReport[1]);
                                }
                            }
                            rowLongestTimeLine2.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLongestTimeLine2.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLongestTimeLine2.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLongestTimeLine2.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLongestTimeLine2.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // First upper level, index 0, again without a protocol-mode check.
                    HSSFRow rowLongestTimeLine1 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeLine1.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeLine1.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowLongestTimeLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].UpperLimitTempValue[0] == Public.UnsedUpperSensor1(DL[i])))
                            {
                                rowLongestTimeLine1.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowLongestTimeLine1.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeUpTempDescForFendelioReport[0]);
                            }
                        }
                        rowLongestTimeLine1.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowLongestTimeLine1.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }

                    // First lower level, LongestTimeDownTempDescForFendelioReport[0], blanked only
                    // by mode 0 or the lower sentinel.
                    HSSFRow rowLongestTimeLine6 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeLine6.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeLine6.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + T._("临时") + ")");
                        if (DL[i].AlarmModeTempValue == 0)
                        {
                            rowLongestTimeLine6.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                        }
                        else
                        {
                            if ((DL[i].LowerLimitTempValue[0] == Public.UnsedLowerSensor1(DL[i])))
                            {
                                rowLongestTimeLine6.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                rowLongestTimeLine6.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeDownTempDescForFendelioReport[0]);
                            }
                        }
                        rowLongestTimeLine6.GetCell(0 + i * 2).CellStyle = sytle_normal;
                        rowLongestTimeLine6.GetCell(1 + i * 2).CellStyle = sytle_normal;
                    }

                    // Second lower level, LongestTimeDownTempDescForFendelioReport[1], with the
                    // protocol-mode split.
                    HSSFRow rowLongestTimeLine7 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLongestTimeLine7.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLongestTimeLine7.CreateCell(0 + i * 2).SetCellValue(T._("低于2:") + "(" + T._("临时") + ")");
                        if (DL[i].DeviceProtocolMode == 0)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitTempValue[1] == Public.UnsedLowerSensor1(DL[i])))
                                {
                                    rowLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeDownTempDescForFendelioReport[1]);
                                }
                            }
                            rowLongestTimeLine7.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLongestTimeLine7.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLongestTimeLine7.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLongestTimeLine7.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }

                    // Despite its variable name, this row holds the second sensor's upper longest
                    // time from LongestTimeUpHumiDescForFendelioReport[0], under the
                    // Sensor2AlarmAviable rule.
                    HSSFRow rowLowLmitTempLongestTimeLine3 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLmitTempLongestTimeLine3.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLmitTempLongestTimeLine3.CreateCell(0 + i * 2).SetCellValue(T._("高于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLmitTempLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLmitTempLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].UpperLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLmitTempLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLmitTempLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeUpHumiDescForFendelioReport[0]);
                                }
                            }
                            rowLowLmitTempLongestTimeLine3.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLmitTempLongestTimeLine3.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLmitTempLongestTimeLine3.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLmitTempLongestTimeLine3.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLmitTempLongestTimeLine3.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                    // Second sensor's lower longest time from
                    // LongestTimeDownHumiDescForFendelioReport[0]. This is the last row written to
                    // the first sheet.
                    HSSFRow rowLowLmitTempLongestTimeLine7 = (HSSFRow)sheet1.CreateRow(iRow1 = iRow1 + 1);
                    rowLowLmitTempLongestTimeLine7.HeightInPoints = 25;
                    for (int i = 0; i < DL.Count; i++)
                    {
                        rowLowLmitTempLongestTimeLine7.CreateCell(0 + i * 2).SetCellValue(T._("低于1:") + "(" + Public.Sensor2Name + ")");
                        if (DL[i].Sensor2AlarmAviable)
                        {
                            if (DL[i].AlarmModeTempValue == 0)
                            {
                                rowLowLmitTempLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else if (DL[i].AlarmModeTempValue == 1)
                            {
                                rowLowLmitTempLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            }
                            else
                            {
                                if ((DL[i].LowerLimitHumiValue[0] == Public.UnsedUpperSensor2(DL[i])) || DL[i].LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(DL[i]))
                                {
                                    rowLowLmitTempLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                                }
                                else
                                {
                                    rowLowLmitTempLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(DL[i].LongestTimeDownHumiDescForFendelioReport[0]);
                                }
                            }
                            rowLowLmitTempLongestTimeLine7.GetCell(0 + i * 2).CellStyle = sytle_normal;
                            rowLowLmitTempLongestTimeLine7.GetCell(1 + i * 2).CellStyle = sytle_normal;
                        }
                        else
                        {
                            rowLowLmitTempLongestTimeLine7.CreateCell(1 + i * 2).SetCellValue(Description.NotApplicable);
                            rowLowLmitTempLongestTimeLine7.GetCell(0 + i * 2).CellStyle = sytle_normaLimits;
                            rowLowLmitTempLongestTimeLine7.GetCell(1 + i * 2).CellStyle = sytle_normaLimits;
                        }
                    }
                }
                #endregion

                #region Sheet2
                // The first row is created at iRow2 + 1, so row 0 of the record table stays empty,
                // device titles sit in row 1 and column headers in row 2.
                iRow2 = 0;
                // 15 * 250 = 3750 units, a little under 15 characters, applied to the first 150
                // columns. Data blocks beyond column 149 keep the default width.
                for (int i = 0; i < 150; i++)
                {
                    sheet2.SetColumnWidth(i, 15 * 250);
                }

                HSSFRow rowAlarmThresholdStartLine2_1 = (HSSFRow)sheet2.CreateRow(iRow2 = iRow2 + 1);
                rowAlarmThresholdStartLine2_1.HeightInPoints = 25;
                for (int i = 0; i < DL.Count; i++)
                {
                    // Block width per device on this sheet. Example: if dataTableColumnNumber
                    // returns 3, iColumNumber is 4, and device index 1 starts at column 4.
                    int iColumNumber = dataTableColumnNumber(DL[i]) + 1;
                    rowAlarmThresholdStartLine2_1.CreateCell(0 + i * iColumNumber).SetCellValue(T._("设备型号") + (i + 1) + ": " + DL[i].SerialNum + DL[i].TravelNum);
                    rowAlarmThresholdStartLine2_1.GetCell(0 + i * iColumNumber).CellStyle = sytle_laber;
                    // Merges the title across the device's whole block; for the example above,
                    // columns 4 through 7 of row 1.
                    sheet2.AddMergedRegion(new Region(iRow2, (0 + i * iColumNumber), iRow2, (0 + i * iColumNumber) + (iColumNumber - 1)));
                }

                HSSFRow rowTabletitle = (HSSFRow)sheet2.CreateRow(iRow2 = iRow2 + 1);
                // Bold 10-point style for the column headers, built here because only this row
                // uses it.
                HSSFCellStyle style_ColumnHeader = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                HSSFFont font_ColumnHeader = (HSSFFont)hssfworkbook.CreateFont();
                font_ColumnHeader.FontHeightInPoints = 10;
                font_ColumnHeader.Boldweight = (short)FontBoldWeight.Bold;
                style_ColumnHeader.SetFont(font_ColumnHeader);
                style_ColumnHeader.Alignment = HorizontalAlignment.Left;

                for (int i = 0; i < DL.Count; i++)
                {
                    // Set only for objects that both have an IlluminationAviable property, as
                    // reported by Public.ContainProperty, and have it set to true.
                    bool illuminationOnPeriod = false;
                    int iColumNumber = dataTableColumnNumber(DL[i]) + 1;
                    if (Public.ContainProperty(DL[i], "IlluminationAviable"))
                    {
                        if (DL[i].IlluminationAviable)
                        {
                            illuminationOnPeriod = true;
                        }
                    }
                    // The header layout is picked from the block width and the illumination flag.
                    // Each case starts with the sequence column and the time column, then writes
                    // sensor names or empty headers after them.
                    if (iColumNumber == 4)
                    {
                        rowTabletitle.CreateCell(0 + i * iColumNumber).SetCellValue(T._("序号"));
                        rowTabletitle.CreateCell(1 + i * iColumNumber).SetCellValue(T._("时间"));
                        rowTabletitle.CreateCell(2 + i * iColumNumber).SetCellValue(Public.Sensor1Name);
                        rowTabletitle.CreateCell(3 + i * iColumNumber).SetCellValue(Public.Sensor2Name);
                        rowTabletitle.CreateCell(4 + i * iColumNumber).SetCellValue("");

                        rowTabletitle.GetCell(0 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(1 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(2 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(3 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(4 + i * iColumNumber).CellStyle = style_ColumnHeader;
                    }
                    else if ((iColumNumber == 3) && (illuminationOnPeriod == false))
                    {
                        // Block width 3 without illumination: sequence, time, then both sensor
                        // names.
                        rowTabletitle.CreateCell(0 + i * iColumNumber).SetCellValue(T._("序号"));
                        rowTabletitle.CreateCell(1 + i * iColumNumber).SetCellValue(T._("时间"));
                        rowTabletitle.CreateCell(2 + i * iColumNumber).SetCellValue(Public.Sensor1Name);
                        rowTabletitle.CreateCell(3 + i * iColumNumber).SetCellValue(Public.Sensor2Name);
                        rowTabletitle.GetCell(0 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(1 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(2 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(3 + i * iColumNumber).CellStyle = style_ColumnHeader;
                    }
                    else if ((iColumNumber == 3) && (illuminationOnPeriod == true))
                    {
                        // Block width 3 with illumination: the second sensor heading is replaced
                        // by an empty header cell.
                        rowTabletitle.CreateCell(0 + i * iColumNumber).SetCellValue(T._("序号"));
                        rowTabletitle.CreateCell(1 + i * iColumNumber).SetCellValue(T._("时间"));
                        rowTabletitle.CreateCell(2 + i * iColumNumber).SetCellValue(Public.Sensor1Name);
                        rowTabletitle.CreateCell(3 + i * iColumNumber).SetCellValue("");
                        rowTabletitle.GetCell(0 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(1 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(2 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(3 + i * iColumNumber).CellStyle = style_ColumnHeader;
                    }
                    else if (iColumNumber == 2)
                    {
                        // Block width 2: sequence, time and the first sensor only.
                        rowTabletitle.CreateCell(0 + i * iColumNumber).SetCellValue(T._("序号"));
                        rowTabletitle.CreateCell(1 + i * iColumNumber).SetCellValue(T._("时间"));
                        rowTabletitle.CreateCell(2 + i * iColumNumber).SetCellValue(Public.Sensor1Name);
                        rowTabletitle.GetCell(0 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(1 + i * iColumNumber).CellStyle = style_ColumnHeader;
                        rowTabletitle.GetCell(2 + i * iColumNumber).CellStyle = style_ColumnHeader;
                    }
                }

                //Sheet2 content
                HSSFCellStyle style_CellNormalNumberFormat = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                // Plain default style for filler cells of devices that have run out of records.
                HSSFCellStyle style_CellEmpty = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                // With titles in row 1 and headers in row 2, this makes row 3 the first record
                // row.
                iRow2 = iRow2 + 1;

                // iMaxRows is the number of data rows to emit, and iTotalRows is the figure passed
                // along with every progress report; both come from helpers that read DL.
                int iMaxRows = MultipleRecordMaxRows(DL);
                int iTotalRows = MultipleRecordTotalRows(DL);


                // With no records at all, the loop is skipped and the file is still written,
                // holding only titles and headers.
                if (iMaxRows > 0)
                {
                    for (int i = 0; i < iMaxRows; i++)
                    {
                        // Checked once per output row. Cancelling returns false before the file is
                        // opened, so nothing at path is created or changed.
                        if (bWorker.CancellationPending) return false;
                        // The percentage comes from MultipleRecordProgress with the current row,
                        // the row count and the total. It is reported together with iTotalRows.
                        int iProgress = MultipleRecordProgress(i, iMaxRows, iTotalRows);
                        bWorker.ReportProgress(iProgress, iTotalRows);
                        // Row i of every device shares one sheet row, so devices line up by record
                        // number, not by time.
                        HSSFRow rowTabledata = (HSSFRow)sheet2.CreateRow(iRow2 + i);

                        for (int j = 0; j < DL.Count; j++)
                        {
                            // Recomputed per device because devices can have different block
                            // widths; the same value sets the device's column offset, j *
                            // iColumNumber.
                            int iColumNumber = dataTableColumnNumber(DL[j]) + 1;
                            // A device with fewer records than iMaxRows takes the else branch for
                            // every row past its last record.
                            if (DL[j].RecordDT.Rows.Count > i)
                            {
                                // Writes one record into rowTabledata starting at the device's
                                // column offset. The row is passed by ref, and the ten date and
                                // decimal styles built earlier are handed over so each cell can
                                // get the color chosen for its value.
                                DataTableExcel(DL[j], sheet1, iRow2, DL[j].RecordDT.Rows[i],
                                                                                style_sheetDecimal_normalLimits,
                                                                                sytle_normaLimits,
                                                                                style_sheetDecimal_overHighLimits,
                                                                                style_sheetDateTime_overHighLimits,
                                                                                style_sheetDecimal_normalBlack,
                                                                                style_sheetDateTime_normalBlack,
                                                                                style_sheetDecimal_overLowLimits,
                                                                                style_sheetDateTime_overLowLimits,
                                                                                style_sheetDecimal_normal,
                                                                                style_sheetDateTime_normal,
                                                                                ref rowTabledata, j * iColumNumber);
                            }
                            else
                            {
                                for (int k = 0; k < iColumNumber; k++)
                                {
                                    HSSFCell emptyCell = (HSSFCell)rowTabledata.CreateCell(iColumNumber + j * 3);
                                    emptyCell.SetCellValue("");
                                    emptyCell.CellStyle = style_CellEmpty;
                                }
                            }
                        }
                    }
                }
                #endregion

                // The whole workbook is serialized into memory first. The target file is opened
                // only after serialization succeeds, so a failure during Write leaves any existing
                // file at path as it was.
                using (MemoryStream ms = new MemoryStream())
                {
                    // Write emits the complete .xls image, including the stored picture and both
                    // property sets.
                    hssfworkbook.Write(ms);
                    ms.Flush();
                    ms.Position = 0;
                    // FileMode.Create makes a new file or truncates an existing one. If another
                    // process holds the file open, this throws and the method returns false.
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        // ToArray copies the entire buffer regardless of the stream position, and
                        // the copy is written to disk in one call.
                        byte[] data = ms.ToArray();
                        fs.Write(data, 0, data.Length);
                        fs.Flush();

                    }
                }
                // Reached only when every sheet was built and the file written without an
                // exception.
                return true;
            }
            catch (Exception)
            {
                // Any failure inside, from reading the picture to writing the file, ends here. The
                // exception details are dropped, and callers see only false.
                return false;
            }
        }
        #endregion
    }
}
