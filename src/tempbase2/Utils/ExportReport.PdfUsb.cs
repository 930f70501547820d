/*
 * Builds a PDF report for one USB logger with iTextSharp from the first entry of a parameter list,
 * writes it to pdfFile, and returns true on success or false when anything in the main try block
 * throws. The single method first picks and embeds a font. It then opens the writer, either as
 * PDF/A-1B with an sRGB output intent or as a plain PDF that may be encrypted, and attaches a
 * page-event header. Next it fills one ten-column table section by section: device, trip and
 * marked events, configuration, alarm thresholds with a max-time column, statistics and
 * recalculated thresholds. Each cell takes its look from the table's DefaultCell at the moment
 * AddCell runs, so the long runs of Colspan, padding, colour and alignment assignments only work
 * in the order written. Finally the export type decides which of the summary table, chart image,
 * data table, signature table and recent-log table are added, and on which pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.Util;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Xml.Schema;

using tempbase2.Models;
using tempbase2.Consts;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// Compares exportType with ExportTypePDFSummary, ExportTypePDFDetail and ExportTypePDFFull
        /// to choose what goes into the file. picPath is the chart image loaded with
        /// Image.GetInstance. fontSize sizes only the font5 group handed to DataTablePDFA. Once the
        /// try block is entered, any exception closes the document and returns false, so callers
        /// learn only that the export failed and get no exception detail.
        /// </summary>
        public bool ExportPdfaSingleUsb_MaxTime(
         List<Parameters> ListPar, string pdfFile, string fontPath,
         float fontSize, string time, string picPath, int exportType)
        {
            // The incoming fontPath is replaced by the system Fonts folder joined to a fixed file
            // name. That path is what gets registered and embedded when T.IsZhUI() is true.
            fontPath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            fontPath = Path.Combine(fontPath, "simhei.ttf");


            // excuteTime is reused further down as a string builder for each statistics value
            // cell, and it is cleared before every row.
            string excuteTime = string.Empty;
            // ListPar must hold at least one element. This lookup sits before the try, so an empty
            // list throws to the caller instead of returning false. If the first element is not a
            // USBParameters, par is null and the first use of par inside the try fails, which ends
            // with doc.Close() and false.
            USBParameters par = ListPar[0] as USBParameters;
            BaseFont bfChinese;
            string resultMsg = string.Empty;
            //实例化PDF文档 参数分别未   页面大小A4，左右上下的页边空白
            Document doc = new Document(PageSize.A4, 0, 0, 65, 65);
            try
            {
                // fontName is only a working value for the registrations below; every font
                // actually used is built from the BaseFont bfChinese.
                string fontName = "Arial";
                // Registers the font file shipped in the Pdfa folder under the application base
                // directory. This call sits outside the inner try, so a failure here goes to the
                // outer catch and the export returns false.
                FontFactory.Register(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pdfa", "Helvetica.ttf"));
                try
                {
                    // Picks the embedded font: the localized font file when T.IsZhUI() is true,
                    // otherwise a font file from the same Fonts folder.
                    if (T.IsZhUI())
                    {
                        FontFactory.Register(fontPath);
                        // In iText, IDENTITY_H writes glyph ids instead of a single-byte code
                        // page, so any character the font holds can be drawn. EMBEDDED puts the
                        // font program into the file, which PDF/A also requires.
                        bfChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
                        fontName = fontPath;
                    }
                    else
                    {
                        fontPath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                        FontFactory.Register(Path.Combine(fontPath, fontName + ".ttf"));
                        // The else branch registers and loads a font file from the system Fonts
                        // folder with the same Identity-H and embedding settings as the localized
                        // branch.
                        bfChinese = BaseFont.CreateFont(Path.Combine(fontPath, "Arial.ttf"), BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
                        fontName = "Arial";
                    }
                }
                catch (System.Exception ex)
                {

                    // A failure in either branch, such as a missing font file, falls back to the
                    // built-in Helvetica with CP1252. That code page holds only Western European
                    // characters, so text outside that range cannot be drawn with this fallback
                    // font.
                    bfChinese = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, BaseFont.EMBEDDED);
                    fontName = "Arial";
                }


                // Builds the font5 group at the caller's fontSize in green, grey, red and blue.
                // font5_red is fixed at 5 points. These fonts are only passed on to DataTablePDFA
                // for the data table.
                Font font5_b_underline = new Font(bfChinese, (float)fontSize, Font.NORMAL, new BaseColor(50, 205, 50));
                Font font5_gray_underline = new Font(bfChinese, (float)fontSize, Font.NORMAL, new BaseColor(155, 155, 155));
                Font font5_red = new Font(bfChinese, 5.0F, Font.NORMAL, new BaseColor(255, 0, 0));
                Font font5_red_underline = new Font(bfChinese, (float)fontSize, Font.NORMAL, new BaseColor(255, 0, 0));
                Font font5_blue_underline = new Font(bfChinese, (float)fontSize, Font.NORMAL, new BaseColor(0, 0, 255));
                Font font5 = new Font(bfChinese, (float)fontSize);
                // The 8-point fonts all use style 0, which is Font.NORMAL in iText. The black ones
                // serve as labels and plain values. The red and blue ones colour threshold rows
                // whose limit is in alarm, above and below respectively.
                Font font8 = new Font(bfChinese, 8.0F, 0, BaseColor.Black);
                Font font15 = new Font(bfChinese, 15.0F);
                Font font18 = new Font(bfChinese, 8.0F, Font.NORMAL, BaseColor.Black);
                Font font20 = new Font(bfChinese, 8.0F, Font.NORMAL, BaseColor.Black);
                Font font10 = new Font(bfChinese, 10.0F);
                Font font9 = new Font(bfChinese, 9.0F);
                Font boldItalicfont8 = new Font(bfChinese, 8.0F, 0, BaseColor.Black);
                Font redboldItalicfont8 = new Font(bfChinese, 8.0F, 0, BaseColor.Red);
                Font blueboldItalicfont8 = new Font(bfChinese, 8.0F, 0, BaseColor.Blue);
                // boldItalicfont8_1 and boldItalicfont8_2 are working variables that each
                // threshold row reassigns. _1 colours the direction word and the delay cell; _2
                // colours the slot label, the limit value and the remaining cells of that row.
                Font boldItalicfont8_1 = new Font(bfChinese, 8.0F, 0, BaseColor.Black);
                Font boldItalicfont8_2 = new Font(bfChinese, 8.0F, 0, BaseColor.Black);
                // font6 is the green 6-point font for marked-event entries. boldItalicfont7 is
                // used only for the N/A shown when there are no marked events.
                Font font6 = new Font(bfChinese, 6.0F, Font.NORMAL, new BaseColor(0, 184, 46));
                Font boldItalicfont7 = new Font(bfChinese, 7.0F, Font.NORMAL, BaseColor.Black);
                Font boldItalicfont8_red = new Font(bfChinese, 8.0F, Font.NORMAL, BaseColor.Red);
                Font boldItalicfont8_blue = new Font(bfChinese, 8.0F, Font.NORMAL, BaseColor.Blue);

                // The section headings use font10, and the threshold column headings use font9.
                // When T.IsZhUI() is false both are bold, and font9 drops to 8 points.
                if (T.IsZhUI())
                {
                    font10 = new Font(bfChinese, (float)10.0, Font.NORMAL, new BaseColor(0, 0, 0));
                    font9 = new Font(bfChinese, (float)9.0, Font.NORMAL, new BaseColor(0, 0, 0));
                }
                else
                {
                    font10 = new Font(bfChinese, (float)10.0, Font.BOLD, new BaseColor(0, 0, 0));
                    font9 = new Font(bfChinese, (float)8.0, Font.BOLD, new BaseColor(0, 0, 0));
                }

                string space = " ";
                // The chart image is loaded before the writer is created. A bad picPath throws
                // here, and the outer catch returns false.
                Image gif = Image.GetInstance(picPath);

                PdfWriter writer;
                // With PDF/A the document is written at level 1B and no password is ever applied.
                // Encryption is only set in the plain-PDF branch, which fits PDF/A, since the
                // standard does not allow encrypted files.
                if (PDFAFlag)
                {
                    // PDF/A-1B conformance and XMP metadata are set on the writer before
                    // doc.Open(), so they apply from the first object written.
                    writer = PdfWriter.GetInstance(doc, new FileStream(pdfFile, FileMode.Create));
                    writer.PdfxConformance = PdfWriter.PDFA1B;
                    writer.CreateXmpMetadata();
                    doc.Open();

                    // PDF/A-1 needs an output intent whenever device colours are used, and every
                    // BaseColor in this report is RGB. So the sRGB ICC profile from the Pdfa
                    // folder is attached as the output intent right after the document is opened.
                    IccProfile icc = IccProfile.GetInstance(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pdfa", "sRGB Color Space Profile.icm"));
                    writer.SetOutputIntents("Custom", "", "http://www.color.org", "sRGB IEC61966-2.1", icc);
                }
                else
                {
                    // Plain-PDF branch. The file is created or overwritten at pdfFile.
                    writer = PdfWriter.GetInstance(doc, new FileStream(pdfFile, FileMode.Create));
                    //如果有权限要求开启
                    if (par.PasswordAllowAvailable)
                    {
                        // Encryption is applied only when PasswordAllowAvailable is true and
                        // PasswordAllowValue is 1. The same trimmed password is used as both the
                        // user and the owner password, and printing, copying and content changes
                        // stay allowed. iText accepts SetEncryption only before doc.Open(), which
                        // is why Open comes after it. A null Password throws at Trim, and the
                        // export returns false.
                        if (par.PasswordAllowValue == 1)
                        {
                            writer.SetEncryption(true, par.Password.Trim(), par.Password.Trim(), PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY | PdfWriter.ALLOW_MODIFY_CONTENTS);
                        }
                    }
                    // Opening the document here, after any encryption setup, starts the first
                    // page. Absolute images and tables can only be added after this call.
                    doc.Open();
                }
                //实例化一个输出流 PdfWriter 然后 开启文档 doc.open() 

                string website = Segment.WebsiteUrl;
                // The website passed to the header starts from Segment.WebsiteUrl, with a fixed
                // fallback when that value is empty. The two product checks below then override it
                // whatever Segment held.
                if (string.IsNullOrEmpty(website))
                {
                    website = "http://www.datalogger.example";
                }
                if (par.isJalnoDorProduct())
                {
                    website = Consts.Public.JalnoDorWebsiteURL;
                }
                else if (par.isRenvarioProduct())
                {
                    website = Consts.Public.FendelioWebsiteURL;
                }
                // The header handler receives the embedded font, a name made of serial and trip
                // numbers joined by an underscore (serial "A12" and trip "7" give "A12_7"), the
                // record time, the website, the export type, the time-zone text, the parameters
                // and a true flag. iText calls a writer's PageEvent on page events, so it must be
                // set before any content is added.
                writer.PageEvent = new RC.HeaderEvent(bfChinese, par.SerialNum + "_" + par.TravelNum,
                    par.RecordDT, website,
                    exportType, par.TimeZoneDesc, par, true);
                // tpl is assigned through the type name, so it is static and shared by every
                // export. It is a 100 by 300 template created from this writer's DirectContent. It
                // has to be reassigned for each new writer, after the PageEvent is set and before
                // pages are laid out.
                RC.HeaderEvent.tpl = writer.DirectContent.CreateTemplate(100, 300);

                // pTableHead holds every summary section in ten equal columns. Each row's colspans
                // must add up to 10; a miscounted span pushes every later cell into the wrong
                // column.
                PdfPTable pTableHead = new PdfPTable(10);
                pTableHead.DefaultCell.Border = 0;
                pTableHead.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                // paddingLeft (2) is used on the grey section heading rows, and margintop (1) on
                // the label and value rows under them.
                float paddingLeft = 2f;
                float margintop = 1f;
                pTableHead.DefaultCell.Padding = paddingLeft;


                PdfPTable Ptable = new PdfPTable(10);
                Ptable.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                Ptable.DefaultCell.Border = 0;
                Ptable.DefaultCell.BackgroundColor = BaseColor.Red;

                PdfPTable pedTopTable = new PdfPTable(6);
                pedTopTable.SetWidths(new int[] { 16, 16, 16, 16, 16, 20 });

                // The status icon defaults to alarm. When AlarmModeTempValue is 0 it is always ok.
                // Otherwise it shows alarm only when DeviceAlarmStatusValue is 1.
                Image jingImage = Image.GetInstance(Application.StartupPath + @"\Resource\alarm.png");
                if (par.AlarmModeTempValue == 0)
                {
                    jingImage = Image.GetInstance(Application.StartupPath + @"\Resource\ok.png");
                }
                else
                {
                    //alarm状态
                    if (par.DeviceAlarmStatusValue == 1)
                        jingImage = Image.GetInstance(Application.StartupPath + @"\Resource\alarm.png");
                    else
                        jingImage = Image.GetInstance(Application.StartupPath + @"\Resource\ok.png");
                }

                // The status icon and the optional logo are drawn only for summary and full
                // exports. The detail export starts straight with the data table.
                if (ExportTypePDFSummary == exportType || ExportTypePDFFull == exportType)
                {
                    //这里对图片的大小做缩放
                    jingImage.ScalePercent(23f);

                    // The page margins are 0 on the left and right and 65 on top. On an A4 page of
                    // 595 by 842 points, doc.Left is 0 and doc.Top is 777, so the icon's
                    // lower-left corner lands at (60, 750) at 23 percent of its native size.
                    float x = doc.Left + 60;
                    float x1 = doc.Top - 27;

                    jingImage.SetAbsolutePosition(x, x1);//设定图片显示的位置   左下角为起点，图片左上角的位置
                    doc.Add(jingImage);

                    // The logo is read from par.PdfLogoBytes through a MemoryStream and placed at
                    // doc.Right - 150 by doc.Top - 10. On A4 that is (445, 767), drawn at 25
                    // percent scale.
                    if (par.HasLogoImage && par.PdfLogoImage != null)
                    {
                        Image jian = Image.GetInstance(new MemoryStream(par.PdfLogoBytes));
                        //图片显示的X位置

                        float jianX = doc.Right - 150;
                        float jianX1 = doc.Top - 10;
                        jian.SetAbsolutePosition(jianX, jianX1);//设定图片显示的位置   左下角为起点，图片左上角的位置
                        jian.ScalePercent(25f);
                        doc.Add(jian);
                    }
                }

                // sp is a scratch paragraph reused for every multi-chunk cell below. Each use
                // assigns a new Paragraph first, so chunks from earlier cells never carry over.
                Paragraph sp = new Paragraph(string.Empty);
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                // The table opens with an empty full-width row fixed at 80 points high. Setting
                // FixedHeight back to 0 afterwards lets the following rows size to their content.
                pTableHead.DefaultCell.FixedHeight = 80f;
                pTableHead.AddCell(new Paragraph(space, font15));
                pTableHead.DefaultCell.FixedHeight = 0.0f;
                BaseColor colorTable = new BaseColor(204, 204, 204);
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.DefaultCell.Border = 0;
                // HorizontalAlignment 0 is left alignment in iText. The ascender, descender and
                // middle settings centre text vertically in the grey heading rows and in the rows
                // that follow until they are changed again.
                pTableHead.DefaultCell.HorizontalAlignment = 0;
                pTableHead.DefaultCell.BackgroundColor = colorTable;
                pTableHead.DefaultCell.UseAscender = true;
                pTableHead.DefaultCell.UseDescender = true;
                pTableHead.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                // The device-information heading spans all ten columns with the grey background
                // set just above.
                pTableHead.AddCell(new Paragraph(T._("设备信息"), font10));
                // The padding drops to margintop and the background turns white for the label and
                // value rows. Each pair below is a 2-column label plus a 3-column value, so two
                // pairs fill one row.
                pTableHead.DefaultCell.Padding = margintop;
                pTableHead.DefaultCell.Border = 0;

                pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                pTableHead.DefaultCell.Colspan = 2;
                // Row one holds the serial number and the sensor type.
                pTableHead.AddCell(new Paragraph(T._("序列号") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.SerialNum, boldItalicfont8));

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("探头类型") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;

                //“内置”等同于“无”。 柱子模式
                if (par.ModelValue == 53256)
                {
                    // For model value 53256, the sensor 1 name appears alone when the sensor type
                    // text equals T._("内置"), and both sensor names appear otherwise. Other models
                    // decide the same thing by Sensor2AlarmAviable.
                    if (par.SensorTypeTempDesc == T._("内置"))
                    {
                        pTableHead.AddCell(new Paragraph(Public.Sensor1Name + "(" + par.SensorTypeTempDesc + ")", font18));
                    }
                    else
                    {
                        pTableHead.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + par.SensorTypeTempDesc + ")", font18));
                    }
                }
                else
                {
                    if (!par.Sensor2AlarmAviable)
                        pTableHead.AddCell(new Paragraph(Public.Sensor1Name + "(" + par.SensorTypeTempDesc + ")", font18));
                    else
                        pTableHead.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name + "(" + par.SensorTypeTempDesc + ")", font18));
                }

                //配置编码
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("配置编码") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                // An empty product code shows Default.NotApplicable instead of an empty cell.
                string productCode = string.IsNullOrEmpty(par.ProductCode) ? Default.NotApplicable : par.ProductCode;
                pTableHead.AddCell(new Paragraph(productCode, boldItalicfont8));

                // The product code uses 5 columns, so this empty pair completes its row. The next
                // empty pair plus a 5-column empty cell form one more blank row.
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(string.Empty, font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8));
                
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(string.Empty, font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8));

                pTableHead.DefaultCell.Colspan = 5;
                pTableHead.AddCell(new Paragraph(string.Empty, font8));

                //...增加行程信息
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                // A 5-point-high spacer row separates the device block from the trip block.
                pTableHead.DefaultCell.FixedHeight = 5f;
                pTableHead.AddCell(new Paragraph(" ", font15));
                pTableHead.DefaultCell.FixedHeight = 0.0f;

                // The trip-information and marked-event headings sit side by side, 5 columns each,
                // with heading padding and the grey background.
                pTableHead.DefaultCell.Padding = paddingLeft;
                pTableHead.DefaultCell.Colspan = 5;
                pTableHead.DefaultCell.Border = 0;
                pTableHead.DefaultCell.BackgroundColor = colorTable;
                pTableHead.AddCell(new Paragraph(T._("行程信息"), font10));
                pTableHead.DefaultCell.Colspan = 5;
                pTableHead.AddCell(new Paragraph(T._("标记事件"), font10));
                pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

                pTableHead.DefaultCell.Padding = margintop;
                pTableHead.DefaultCell.Colspan = 2;
                // The trip code pair takes the left five columns of the first trip row. The first
                // two marked-event phrases fill the right five.
                pTableHead.AddCell(new Paragraph(T._("行程编码") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.TravelNum, font18));

                List<Phrase> phrases = new List<Phrase>();
                // The marked events start from par.MarkRecord. The product check below may swap in
                // a different list.
                List<string> markedEvents = par.MarkRecord;
                // FENDELIO products use their own list of marked events.
                if (par.IsFENDELIOProduct())
                {
                    markedEvents = par.MarkRecordForFENDELIOReport;
                }
                // After this block, phrases holds exactly ten items whenever there are at most ten
                // events. For example, 3 events give 3 formatted marks plus 7 single-space
                // paragraphs, and no events give an N/A plus 9 spaces. With more than ten events
                // the padding loop runs zero times, and only indexes 0 to 9 are used later, so the
                // extra events are not shown.
                if (markedEvents != null && markedEvents.Count > 0)
                {
                    for (int i = 0; i < markedEvents.Count; i++)
                    {
                        // Each event is formatted through GetMarkRecord with the parameters before
                        // it is placed in a green 6-point paragraph.
                        string mark = GetMarkRecord(par, markedEvents[i]);

                        phrases.Add(new Paragraph(mark, font6));
                    }

                    for (int i = 0; i < 10 - markedEvents.Count; i++)
                    {
                        phrases.Add(new Paragraph(space, font6));
                    }
                }
                else
                {
                    phrases.Add(new Paragraph(T._("N/A"), boldItalicfont7));
                    for (int i = 1; i < 10; i++)
                        phrases.Add(new Paragraph(space, font6));
                }

                // The first marked-event row puts phrase 0 in 3 columns and phrase 1 in 2 columns,
                // completing the 10-column row that began with the trip code.
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(phrases[0]);
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(phrases[1]);
                // The ascender, descender and vertical alignment settings are cleared before the
                // four-row trip description cells. They are restored once the phrases that share
                // those rows are added.
                pTableHead.DefaultCell.UseAscender = false;
                pTableHead.DefaultCell.UseDescender = false;
                pTableHead.DefaultCell.VerticalAlignment = Element.ALIGN_UNDEFINED;
                pTableHead.DefaultCell.Colspan = 2;
                // The description label (2 columns) and its text (3 columns) each span four rows.
                // This reserves the left five columns of the next four rows, so the following
                // phrase cells can only fill the right five.
                pTableHead.DefaultCell.Rowspan = 4;
                pTableHead.AddCell(new Paragraph(T._("行程描述") + ":", font8));

                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.DefaultCell.Rowspan = 4;
                pTableHead.AddCell(new Paragraph(par.TravelDesc, boldItalicfont8));
                pTableHead.DefaultCell.Rowspan = 1;

                pTableHead.DefaultCell.Colspan = 3;

                bool change = false;
                // The spans alternate 3, 2, 3, 2 starting with phrase 2. Each 3 plus 2 pair fills
                // the free five columns of one row, so phrases 2 to 9 cover exactly the four rows
                // held by the description.
                for (int i = 2; i <= 9; i++)
                {
                    pTableHead.DefaultCell.Colspan = (change == true ? 2 : 3);
                    pTableHead.AddCell(phrases[i]);
                    change = (change == true ? false : true);
                }

                // The heading-row settings are restored for the configuration heading.
                pTableHead.DefaultCell.UseAscender = true;
                pTableHead.DefaultCell.UseDescender = true;
                pTableHead.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                pTableHead.DefaultCell.Padding = paddingLeft;
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.DefaultCell.BackgroundColor = colorTable;
                // The configuration section has six label and value pairs, which make three full
                // rows.
                pTableHead.AddCell(new Paragraph(T._("配置信息"), font10));
                  
                pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                pTableHead.DefaultCell.Padding = margintop;
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("启动模式") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.StartModelDesc, font18));
               
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("记录间隔") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                // The record interval goes through Public.TimeToString and then getShortTimeDHMS.
                // The start delay uses getShortTimeDHM on its description text.
                pTableHead.AddCell(new Paragraph(getShortTimeDHMS(Public.TimeToString(par.IntervalValue, true)), boldItalicfont8));
               
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("开启延时") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(getShortTimeDHM(par.DelayTimeDSC), boldItalicfont8));
                
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("循环记录") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.AllowCycleDesc, font18));
                
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("时间基础") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.TimeZoneDesc, boldItalicfont8));
                
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("停止模式") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.StopModeSetDesc, font18));
                
                // An empty full-width cell and a space row in font15 separate the configuration
                // block from the threshold table.
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.AddCell(new Paragraph(string.Empty, font8));

                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.AddCell(new Paragraph(" ", font15));

                //添加报警阈值

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.DefaultCell.BackgroundColor = BaseColor.White;
                // In iText's border flags a value of 2 is the bottom edge only. With BorderWidth
                // 1.5, the column headings get a thick underline. Their spans are 2, 1, 2, 3, 1
                // and 1, which add up to 10.
                pTableHead.DefaultCell.Border = 2;
                pTableHead.DefaultCell.Padding = paddingLeft;
                pTableHead.DefaultCell.PaddingBottom = 2.5f;
                pTableHead.DefaultCell.BorderWidth = 1.5f;
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("报警阈值"), font9));
                // Only the first heading is left aligned; the rest are centred. The alignment goes
                // back to left once the row is complete.
                pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                pTableHead.DefaultCell.Colspan = 1;
                pTableHead.AddCell(new Paragraph(T._("报警延迟"), font9));

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("超限时长"), font9));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(T._("Max Time"), font9));
                pTableHead.DefaultCell.Colspan = 1;
                pTableHead.AddCell(new Paragraph(T._("超限次数"), font9));
                pTableHead.AddCell(new Paragraph(T._("报警状态"), font9));
                // The border is cleared before the 2.5-point spacer row, so the underline stays on
                // the heading row alone.
                pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                pTableHead.DefaultCell.Border = 0;
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.DefaultCell.FixedHeight = 2.5f;
                pTableHead.AddCell(new Paragraph(space, font15));
                pTableHead.DefaultCell.FixedHeight = 0.0f;

                // UnsedUpper Unsed 间隔数量
                int numBetween = 4;

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.DefaultCell.Padding = margintop;

                // strNormal and strAlerm are the only texts written in the status column. Each
                // status description is compared with the same T._("正常") value to choose between
                // them.
                string strNormal = T._("正常");
                string strAlerm = T._("报警");

                // When IsThresholdChanged is set and listParOriginal has entries, the alarm table
                // uses the first original parameters. The recalculated section further down reads
                // par, so the two sections can show different limits.
                USBParameters pp = par;
                if (IsThresholdChanged && listParOriginal.Count > 0)
                {
                    pp = listParOriginal[0] as USBParameters;
                }
                // Alarm mode values 1 and 2 produce threshold rows. Any other value takes the else
                // branch at the end, which writes the no-alarm block instead.
                if (pp.AlarmModeTempValue == 2 || pp.AlarmModeTempValue == 1)
                {
                    boldItalicfont8_1 = boldItalicfont8;
                    boldItalicfont8_2 = boldItalicfont8;

                    // Devices with dynamic alarms show six temperature slots (T1 to T6) and then
                    // six humidity slots (H1 to H6). Each slot is one 10-column row.
                    if (pp.IsSupportDynamicAlarm())
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // An unchecked slot shows its label, numBetween spaces and N/A in 2
                            // columns. Four empty cells follow at the same span of 2, which makes
                            // up the other 8 columns.
                            if (!pp.DynamicAlarmCheckT[i])
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;

                                pTableHead.DefaultCell.Colspan = 2;
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("T{0}: ", i + 1) + new string(' ', numBetween) + Default.NotApplicable, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            }
                            else
                            {
                                // A slot whose status equals T._("正常") stays black. Otherwise
                                // direction 0 turns the row red and any other direction turns it
                                // blue.
                                if (pp.DynamicAlarmStatusDescT[i] == T._("正常"))
                                {
                                    boldItalicfont8_1 = boldItalicfont8;
                                    boldItalicfont8_2 = boldItalicfont8;
                                }
                                else
                                {
                                    if (pp.DynamicAlarmDirectionT[i] == 0)
                                    {
                                        boldItalicfont8_1 = redboldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8_red;
                                    }
                                    else
                                    {
                                        boldItalicfont8_1 = blueboldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8_blue;
                                    }
                                }

                                pTableHead.DefaultCell.Colspan = 2;
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("T{0}:  ", i + 1), boldItalicfont8_2));
                                // Direction 0 writes the word for above (高于) and any other value
                                // writes the word for below (低于). The limit is formatted with
                                // Default.OneDecimalPoint and followed by the sensor 1 unit.
                                sp.Add(new Chunk(pp.DynamicAlarmDirectionT[i] == 0 ? T._("高于") : T._("低于"), boldItalicfont8_1));
                                sp.Add(new Chunk(pp.DynamicAlarmLimitValueT[i].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                                pTableHead.AddCell(sp);

                                // After the 2-column label come the delay (1), total time over the
                                // limit (2), max time (3), event count (1) and status (1). Each
                                // cell sets its own span, and the last two reuse span 1. The delay
                                // and max-time cells are centred, and the alignment goes back to
                                // left at the end of the row.
                                pTableHead.DefaultCell.Colspan = 1;
                                pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.DynamicAlarmDelayDescT[i]), boldItalicfont8_1));
                                pTableHead.DefaultCell.Colspan = 2;
                                pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.DynamicAlarmTotalTimeDescT[i]), boldItalicfont8_2));
                                pTableHead.DefaultCell.Colspan = 3;
                                // The max-time column uses the FENDELIO-specific longest-time
                                // descriptions for every product.
                                pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.DynamicLongestTimeTempDescForFendelioReport[i]), boldItalicfont8_2));
                                pTableHead.DefaultCell.Colspan = 1;
                                pTableHead.AddCell(new Paragraph(pp.DynamicAlarmEventT[i].ToString(), boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(pp.DynamicAlarmStatusDescT[i] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                                pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                            }
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            // The humidity slots follow the same layout, using the H arrays and
                            // the sensor 2 unit. The continue statement skips the rest of the loop
                            // body for unchecked slots.
                            if (!pp.DynamicAlarmCheckH[i])
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;

                                pTableHead.DefaultCell.Colspan = 2;
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("H{0}: ", i + 1) + new string(' ', numBetween) + Default.NotApplicable, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                continue;
                            }

                            if (pp.DynamicAlarmStatusDescH[i] == T._("正常"))
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;
                            }
                            else
                            {
                                if (pp.DynamicAlarmDirectionH[i] == 0)
                                {
                                    boldItalicfont8_1 = redboldItalicfont8;
                                    boldItalicfont8_2 = boldItalicfont8_red;
                                }
                                else
                                {
                                    boldItalicfont8_1 = blueboldItalicfont8;
                                    boldItalicfont8_2 = boldItalicfont8_blue;
                                }
                            }

                            pTableHead.DefaultCell.Colspan = 2;
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(string.Format("H{0}:  ", i + 1), boldItalicfont8_2));
                            sp.Add(new Chunk(pp.DynamicAlarmDirectionH[i] == 0 ? T._("高于") : T._("低于"), boldItalicfont8_1));
                            sp.Add(new Chunk(pp.DynamicAlarmLimitValueH[i].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);
                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.DynamicAlarmDelayDescH[i]), boldItalicfont8_1));
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.DynamicAlarmTotalTimeDescH[i]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 3;
                            pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.DynamicLongestTimeHumiDescForFendelioReport[i]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.AddCell(new Paragraph(pp.DynamicAlarmEventH[i].ToString(), boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(pp.DynamicAlarmStatusDescH[i] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                    }
                    else
                    {
                        // Without dynamic alarms the rows run H3, H2, H1, ideal zone, L1 and L2
                        // for sensor 1, then sensor 2. H3, H2 and L2 become blank rows when their
                        // limit equals the unused value from Public.UnsedUpperSensor1 or
                        // Public.UnsedLowerSensor1. H1 and L1 are always written.
                        if (pp.UpperLimitTempValue[2] == Public.UnsedUpperSensor1(pp))
                        {
                            // A blank row is five empty cells of span 2, so it keeps the
                            // ten-column grid and the row count steady.
                            boldItalicfont8_2 = boldItalicfont8;
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        }
                        else
                        {
                            // A limit whose status text is T._("正常") stays black. An upper limit
                            // in any other state turns red.
                            if (pp.AlarmStatusUpTempDesc[2] == T._("正常"))
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;
                            }
                            else
                            {
                                boldItalicfont8_1 = redboldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8_red;
                            }
                            pTableHead.DefaultCell.Colspan = 2;
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("H3: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(pp.UpperLimitTempValue[2].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);

                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayUpperTempDesc[2]), boldItalicfont8_1));
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeUpTempDesc[2]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 3;
                            pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeUpTempDescForFendelioReport[2]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.AddCell(new Paragraph(pp.AlarmEventUpTemp[2].ToString(), boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(pp.AlarmStatusUpTempDesc[2] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                        if (pp.UpperLimitTempValue[1] == Public.UnsedUpperSensor1(pp))
                        {
                            boldItalicfont8_2 = boldItalicfont8;
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        }
                        else
                        {
                            if (pp.AlarmStatusUpTempDesc[1] == T._("正常"))
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;
                            }
                            else
                            {
                                boldItalicfont8_1 = redboldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8_red;
                            }
                            pTableHead.DefaultCell.Colspan = 2;
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("H2: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(pp.UpperLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);

                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayUpperTempDesc[1]), boldItalicfont8_1));
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeUpTempDesc[1]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 3;
                            pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeUpTempDescForFendelioReport[1]), boldItalicfont8_2));

                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.AddCell(new Paragraph(pp.AlarmEventUpTemp[1].ToString(), boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(pp.AlarmStatusUpTempDesc[1] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }

                        // The H1 row has no unused check and is always written with the first
                        // upper temperature limit.
                        if (pp.AlarmStatusUpTempDesc[0] == T._("正常"))
                        {
                            boldItalicfont8_1 = boldItalicfont8;
                            boldItalicfont8_2 = boldItalicfont8;
                        }
                        else
                        {
                            boldItalicfont8_1 = redboldItalicfont8;
                            boldItalicfont8_2 = boldItalicfont8_red;
                        }
                        pTableHead.DefaultCell.Colspan = 2;
                        sp = new Paragraph(string.Empty);
                        sp.Add(new Chunk(T._("H1: "), boldItalicfont8_2));
                        sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                        sp.Add(new Chunk(pp.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                        pTableHead.AddCell(sp);

                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayUpperTempDesc[0]), boldItalicfont8_1));
                        pTableHead.DefaultCell.Colspan = 2;
                        pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeUpTempDesc[0]), boldItalicfont8_2));
                        pTableHead.DefaultCell.Colspan = 3;
                        pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeUpTempDescForFendelioReport[0]), boldItalicfont8_2));
                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.AddCell(new Paragraph(pp.AlarmEventUpTemp[0].ToString(), boldItalicfont8_2));
                        pTableHead.AddCell(new Paragraph(pp.AlarmStatusUpTempDesc[0] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                        // The ideal-zone row resets both fonts to black. Its duration comes from
                        // getReasonableTime on ReasonableTimeTempDSC, formatted with
                        // getShortTimeDHMS. The cells after it are empty and sum to 10 columns (2,
                        // 1, 2, 2, 2, 1).
                        boldItalicfont8_1 = boldItalicfont8;
                        boldItalicfont8_2 = boldItalicfont8;
                        pTableHead.DefaultCell.Colspan = 2;
                        pTableHead.AddCell(new Paragraph(T._("理想区域") + ":", boldItalicfont8_1));
                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pTableHead.AddCell(new Paragraph(T._("不限"), boldItalicfont8_1));
                        pTableHead.DefaultCell.Colspan = 2;
                        //字段：理想区域时长
                        pTableHead.AddCell(new Paragraph(getShortTimeDHMS(getReasonableTime(pp.ReasonableTimeTempDSC)), boldItalicfont8_2));
                        pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                        // The L1 row is always written. A lower limit that is in alarm turns blue
                        // rather than red.
                        if (pp.AlarmStatusDownTempDesc[0] == T._("正常"))
                        {
                            boldItalicfont8_1 = boldItalicfont8;
                            boldItalicfont8_2 = boldItalicfont8;
                        }
                        else
                        {
                            boldItalicfont8_1 = blueboldItalicfont8;
                            boldItalicfont8_2 = boldItalicfont8_blue;
                        }
                        pTableHead.DefaultCell.Colspan = 2;
                        sp = new Paragraph(string.Empty);
                        sp.Add(new Chunk(T._("L1: "), boldItalicfont8_2));
                        sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                        sp.Add(new Chunk(pp.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                        pTableHead.AddCell(sp);

                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayLowerTempDesc[0]), boldItalicfont8_1));
                        pTableHead.DefaultCell.Colspan = 2;
                        pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeDownTempDesc[0]), boldItalicfont8_2));
                        pTableHead.DefaultCell.Colspan = 3;
                        pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeDownTempDescForFendelioReport[0]), boldItalicfont8_2));
                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.AddCell(new Paragraph(pp.AlarmEventDownTemp[0].ToString(), boldItalicfont8_2));
                        pTableHead.AddCell(new Paragraph(pp.AlarmStatusDownTempDesc[0] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                        pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                        // L2 uses the second lower temperature limit and is left blank when that
                        // limit equals the sensor 1 lower unused value.
                        if (pp.LowerLimitTempValue[1] == Public.UnsedLowerSensor1(pp))
                        {
                            boldItalicfont8_2 = boldItalicfont8;
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        }
                        else
                        {
                            if (pp.AlarmStatusDownTempDesc[1] == T._("正常"))
                            {
                                boldItalicfont8_1 = boldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8;
                            }
                            else
                            {
                                boldItalicfont8_1 = blueboldItalicfont8;
                                boldItalicfont8_2 = boldItalicfont8_blue;
                            }
                            pTableHead.DefaultCell.Colspan = 2;
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("L2: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(pp.LowerLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);

                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayLowerTempDesc[1]), boldItalicfont8_1));
                            pTableHead.DefaultCell.Colspan = 2;
                            pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeDownTempDesc[1]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 3;
                            pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeDownTempDescForFendelioReport[1]), boldItalicfont8_2));
                            pTableHead.DefaultCell.Colspan = 1;
                            pTableHead.AddCell(new Paragraph(pp.AlarmEventDownTemp[1].ToString(), boldItalicfont8_2));
                            pTableHead.AddCell(new Paragraph(pp.AlarmStatusDownTempDesc[1] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                            pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }

                        // Sensor 2 rows appear only when Sensor2AlarmAviable is true. They are
                        // skipped for model value 53256 when the sensor type text equals
                        // T._("内置").
                        if (pp.Sensor2AlarmAviable)
                        {
                            if (pp.ModelValue != 53256 || pp.SensorTypeTempDesc != T._("内置"))
                            {
                                // The HH row shows the first upper humidity limit, or a blank row
                                // when that limit equals Public.UnsedUpperSensor2.
                                if (pp.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(pp))
                                {
                                    boldItalicfont8_2 = boldItalicfont8;
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                }
                                else
                                {
                                    if (pp.AlarmStatusUpHumiDesc[0] == T._("正常"))
                                    {
                                        boldItalicfont8_1 = boldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8;
                                    }
                                    else
                                    {
                                        boldItalicfont8_1 = redboldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8_red;
                                    }
                                    pTableHead.DefaultCell.Colspan = 2;
                                    sp = new Paragraph(string.Empty);
                                    sp.Add(new Chunk(T._("HH: "), boldItalicfont8_2));
                                    sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                                    sp.Add(new Chunk(pp.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                                    pTableHead.AddCell(sp);

                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayUpperHumiDesc[0]), boldItalicfont8_1));
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeUpHumiDesc[0]), boldItalicfont8_2));
                                    pTableHead.DefaultCell.Colspan = 3;
                                    pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeUpHumiDescForFendelioReport[0]), boldItalicfont8_2));
                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.AddCell(new Paragraph(pp.AlarmEventUpHumi[0].ToString(), boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(pp.AlarmStatusUpHumiDesc[0] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                                }
                                // The humidity ideal-zone row appears only when both humidity
                                // limits are in use. If either is unused, a blank row takes its
                                // place, so this block always adds three rows.
                                if (pp.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(pp) || pp.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(pp))
                                {
                                    boldItalicfont8_2 = boldItalicfont8;
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                }
                                else
                                {
                                    boldItalicfont8_1 = boldItalicfont8;
                                    boldItalicfont8_2 = boldItalicfont8;
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(T._("理想区域") + ":", boldItalicfont8_1));
                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    pTableHead.AddCell(new Paragraph(T._("不限"), boldItalicfont8_1));
                                    pTableHead.DefaultCell.Colspan = 2;
                                    //字段：理想区域时长
                                    pTableHead.AddCell(new Paragraph(getShortTimeDHMS(getReasonableTime(pp.ReasonableTimeHumiDSC)), boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                                }
                                // The HL row shows the first lower humidity limit in blue when it
                                // is in alarm, or a blank row when the limit is unused.
                                if (pp.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(pp))
                                {
                                    boldItalicfont8_2 = boldItalicfont8;
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                                }
                                else
                                {
                                    if (pp.AlarmStatusDownHumiDesc[0] == T._("正常"))
                                    {
                                        boldItalicfont8_1 = boldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8;
                                    }
                                    else
                                    {
                                        boldItalicfont8_1 = blueboldItalicfont8;
                                        boldItalicfont8_2 = boldItalicfont8_blue;
                                    }
                                    pTableHead.DefaultCell.Colspan = 2;
                                    sp = new Paragraph(string.Empty);
                                    sp.Add(new Chunk(T._("HL: "), boldItalicfont8_2));
                                    sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                                    sp.Add(new Chunk(pp.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                                    pTableHead.AddCell(sp);

                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                    pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.AlarmDelayLowerHumiDesc[0]), boldItalicfont8_1));
                                    pTableHead.DefaultCell.Colspan = 2;
                                    pTableHead.AddCell(new Paragraph(getShortTimeDHMS(pp.TotalTimeDownHumiDesc[0]), boldItalicfont8_2));
                                    pTableHead.DefaultCell.Colspan = 3;
                                    pTableHead.AddCell(new Paragraph(getMaxTimeShortTime(pp.LongestTimeDownHumiDescForFendelioReport[0]), boldItalicfont8_2));
                                    pTableHead.DefaultCell.Colspan = 1;
                                    pTableHead.AddCell(new Paragraph(pp.AlarmEventDwonHumi[0].ToString(), boldItalicfont8_2));
                                    pTableHead.AddCell(new Paragraph(pp.AlarmStatusDownHumiDesc[0] == T._("正常") ? strNormal : strAlerm, boldItalicfont8_2));
                                    pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                                }

                                pTableHead.DefaultCell.Rowspan = 1;
                                pTableHead.DefaultCell.Colspan = 10;
                                pTableHead.AddCell(new Paragraph(space, font15));
                            }
                        }
                        else
                        {
                            // Without sensor 2, three space rows are added in place of the
                            // humidity block.
                            pTableHead.DefaultCell.Rowspan = 1;
                            pTableHead.DefaultCell.Colspan = 10;
                            pTableHead.AddCell(new Paragraph(space, font15));
                            pTableHead.AddCell(new Paragraph(space, font15));
                            pTableHead.AddCell(new Paragraph(space, font15));
                        }
                    }
                }
                else
                {
                    // For alarm modes other than 1 and 2, the no-alarm text fills one full-width
                    // row, followed by six space rows.
                    if (pp.AlarmModeTempValue != 1)
                    {
                        pTableHead.DefaultCell.Colspan = 1;
                        pTableHead.DefaultCell.Colspan = 10;
                        pTableHead.AddCell(new Paragraph(T._("无报警"), boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                        pTableHead.AddCell(new Paragraph(space, boldItalicfont8));
                    }
                }

                /*****************统计信息***********************/
                boldItalicfont8_1 = boldItalicfont8;
                // Both working fonts go back to black, so the statistics values never inherit the
                // colour of the last threshold row.
                boldItalicfont8_2 = boldItalicfont8;
                // An empty full-width row with heading padding comes before the grey statistics
                // heading.
                pTableHead.DefaultCell.Padding = paddingLeft;
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.AddCell(new Paragraph(string.Empty, font10));
                pTableHead.DefaultCell.BackgroundColor = colorTable;
                pTableHead.AddCell(new Paragraph(T._("统计信息"), font10));

                pTableHead.DefaultCell.Padding = margintop;
                pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                pTableHead.DefaultCell.Colspan = 2;
                // The statistics pairs fill rows two at a time: start time and MKT, stop time and
                // average, elapsed time and maximum, record count and minimum. The first alarm
                // follows, then the sensor 2 maximum, first alarm and minimum when sensor 2 is
                // available.
                pTableHead.AddCell(new Paragraph(T._("开启时间") + ": ", font8));
                pTableHead.DefaultCell.Colspan = 3;
                pTableHead.AddCell(new Paragraph(par.FirstRecordTimeDSCForFendelioReport, boldItalicfont8_1));

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph("MKT:", font8));
                pTableHead.DefaultCell.Colspan = 3;

                // The MKT cell shows Default.NotApplicable when MKTValue equals either sensor 1
                // unused value. Otherwise it shows MKTDSC followed by the sensor 1 unit.
                if (par.MKTValue == Public.UnsedUpperSensor1(par) || par.MKTValue == Public.UnsedLowerSensor1(par))
                    pTableHead.AddCell(new Paragraph(Default.NotApplicable, boldItalicfont8_1));
                else
                    pTableHead.AddCell(new Paragraph(par.MKTDSC + Public.Sensor1Unit, boldItalicfont8_1));


                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("停止时间") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                // The stop time is written in the current value font, followed by the actual stop
                // mode in parentheses in plain black.
                sp = new Paragraph(string.Empty);
                sp.Add(new Chunk(par.StopTimeDesc, boldItalicfont8_1));
                sp.Add(new Chunk("  (" + par.StopModeActualDesc + ")", boldItalicfont8));
                pTableHead.AddCell(sp);

                //第二行
                excuteTime = string.Empty;
                // The average is the sensor 1 value plus its unit, or N/A. " / " and the sensor 2
                // average are added only when sensor 2 is available, its value is not unused, and
                // the device is not model value 53256 with the sensor type T._("内置"). The sensor 2
                // unit is left off when the sensor 2 text already equals N/A.
                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("平均值") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                if (par.AverageTemValue == Public.UnsedUpperSensor1(par) || par.AverageTemValue == Public.UnsedLowerSensor1(par))
                    excuteTime += Default.NotApplicable;
                else
                    excuteTime += par.AverageTemDSC + Public.Sensor1Unit;
                // 传感器2数据不可用或未启用
                if ((par.AverageHumiValue == Public.UnsedUpperSensor2(par) || par.AverageHumiValue == Public.UnsedLowerSensor2(par)) || par.Sensor2AlarmAviable == false)
                    excuteTime += string.Empty;//数据不可用
                // 柱子模式
                else if (par.ModelValue == 53256 && par.SensorTypeTempDesc == T._("内置"))
                    excuteTime += string.Empty;

                else
                    excuteTime += " / " + par.AverageHumiDSC + (par.AverageHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                pTableHead.AddCell(new Paragraph(excuteTime, boldItalicfont8_1));

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("记录时长") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                // The elapsed time is passed through getShortTimeDHMS so it is shortened the same
                // way as the other durations.
                pTableHead.AddCell(new Paragraph(getShortTimeDHMS(par.ElapsedTimeDesc), boldItalicfont8_1));//已经转换成相同的格式

                //第三行
                excuteTime = string.Empty;
                pTableHead.DefaultCell.Colspan = 2;
                if (par.Sensor2AlarmAviable)
                    pTableHead.AddCell(new Paragraph(T._("最大值") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", font8));
                else
                    pTableHead.AddCell(new Paragraph(T._("最大值") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                if (par.MaxTemValue == Public.UnsedUpperSensor1(par) || par.MaxTemValue == Public.UnsedLowerSensor1(par))
                    excuteTime += Default.NotApplicable;
                else
                {
                    excuteTime += par.MaxTemDSC + Public.Sensor1Unit;
                    // From protocol version 55 on, " @ " and the time of the extreme are added.
                    // The time uses the pattern day, abbreviated month and two-digit year, then
                    // 24-hour time, formatted with Default.FormatProvider.
                    if (par.ProtocolVersion >= 55)
                        excuteTime += " @ " + par.MaxTemTime.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                }
                pTableHead.AddCell(new Paragraph(excuteTime, boldItalicfont8_1));

                pTableHead.DefaultCell.Colspan = 2;
                pTableHead.AddCell(new Paragraph(T._("记录条数") + ": ", font8));
                pTableHead.DefaultCell.Colspan = 3;
                // RecordsNumberActual is written as a plain integer string.
                pTableHead.AddCell(new Paragraph(par.RecordsNumberActual.ToString(), boldItalicfont8_1));

                //第四行
                excuteTime = string.Empty;
                pTableHead.DefaultCell.Colspan = 2;
                if (par.Sensor2AlarmAviable)
                    pTableHead.AddCell(new Paragraph(T._("最小值") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", font8));
                else
                    pTableHead.AddCell(new Paragraph(T._("最小值") + ":", font8));
                pTableHead.DefaultCell.Colspan = 3;
                if (par.MinTemValue == Public.UnsedUpperSensor1(par) || par.MinTemValue == Public.UnsedLowerSensor1(par))
                    excuteTime += Default.NotApplicable;
                else
                {
                    excuteTime += par.MinTemDSC + Public.Sensor1Unit;
                    if (par.ProtocolVersion >= 55)
                        excuteTime += " @ " + par.MinTemTime.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                }
                pTableHead.AddCell(new Paragraph(excuteTime, boldItalicfont8_1));

                // With sensor 2, the first-alarm pair completes a row together with the sensor 2
                // maximum that follows. Without sensor 2, an empty 5-column cell closes the row
                // instead.
                if (par.Sensor2AlarmAviable)
                {
                    pTableHead.DefaultCell.Colspan = 2;
                    pTableHead.AddCell(new Paragraph(T._("首次报警") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", font8));
                    pTableHead.DefaultCell.Colspan = 3;

                    pTableHead.AddCell(new Paragraph(par.FirstTiggeredTempDSCForFendelioReport, boldItalicfont8_1));
                }
                else
                {
                    pTableHead.DefaultCell.Colspan = 2;
                    pTableHead.AddCell(new Paragraph(T._("首次报警") + ":", font8));
                    pTableHead.DefaultCell.Colspan = 3;
                    pTableHead.AddCell(new Paragraph(par.FirstTiggeredTempDSCForFendelioReport, boldItalicfont8_1));
                    pTableHead.DefaultCell.Colspan = 5;
                    pTableHead.AddCell(new Paragraph(string.Empty, font8));
                }
                //显示传感器2的数据
                if (par.Sensor2AlarmAviable)
                {
                    //第五行
                    excuteTime = string.Empty;
                    // The sensor 2 maximum and minimum are left empty when the value equals a
                    // sensor 2 unused value or the device is model value 53256 with the sensor
                    // type T._("内置"). Otherwise the value gets its unit, and the time is added
                    // from protocol version 55 on.
                    pTableHead.DefaultCell.Colspan = 2;
                    pTableHead.AddCell(new Paragraph(T._("最大值") + "(" + Public.Sensor2Name.Substring(0, 2) + "):", font8));
                    pTableHead.DefaultCell.Colspan = 3;
                    if ((par.MaxHumiValue == Public.UnsedUpperSensor2(par) || par.MaxHumiValue == Public.UnsedLowerSensor2(par)) && par.Sensor2AlarmAviable == true)
                        excuteTime += string.Empty;//数据不可用
                    else if (par.ModelValue == 53256 && par.SensorTypeTempDesc == T._("内置"))//柱子模式
                        excuteTime += string.Empty;
                    else
                    {
                        excuteTime += par.MaxHumiDSC + (par.MaxHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                        if (par.ProtocolVersion >= 55)
                            excuteTime += " @ " + par.MaxHumiTime.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    }
                    pTableHead.AddCell(new Paragraph(excuteTime, boldItalicfont8_1));

                    pTableHead.DefaultCell.Colspan = 2;
                    pTableHead.AddCell(new Paragraph(T._("首次报警") + "(" + Public.Sensor2Name.Substring(0, 2) + "):", font8));
                    pTableHead.DefaultCell.Colspan = 3;
                    pTableHead.AddCell(new Paragraph(par.FirstTiggeredHumiDSCForFENDELIOReport, boldItalicfont8_1));

                    //第六行
                    excuteTime = string.Empty;
                    pTableHead.DefaultCell.Colspan = 2;
                    pTableHead.AddCell(new Paragraph(T._("最小值") + "(" + Public.Sensor2Name.Substring(0, 2) + "):", font8));
                    pTableHead.DefaultCell.Colspan = 3;
                    if ((par.MinHumiValue == Public.UnsedUpperSensor2(par) || par.MinHumiValue == Public.UnsedLowerSensor2(par)) && par.Sensor2AlarmAviable == true)
                        excuteTime += string.Empty;//数据不可用
                    else if (par.ModelValue == 53256 && par.SensorTypeTempDesc == T._("内置"))//柱子模式
                        excuteTime += string.Empty;
                    else
                    {
                        excuteTime += par.MinHumiDSC + (par.MinHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                        if (par.ProtocolVersion >= 55)
                            excuteTime += " @ " + par.MinHumiTime.ToString("dd-MMM-yy HH:mm:ss", Default.FormatProvider);
                    }
                    pTableHead.AddCell(new Paragraph(excuteTime, boldItalicfont8_1));
                }

                // A space row, an empty row with heading padding and the grey heading open the
                // recalculated-threshold section.
                pTableHead.DefaultCell.Rowspan = 1;
                pTableHead.DefaultCell.Colspan = 10;
                pTableHead.AddCell(new Paragraph(" ", font15));

                pTableHead.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                pTableHead.DefaultCell.Padding = paddingLeft;
                pTableHead.AddCell(new Paragraph(string.Empty, font10));
                pTableHead.DefaultCell.BackgroundColor = colorTable;
                pTableHead.AddCell(new Paragraph(T._("重新计算的阈值"), font10));

                //如果临时文件存在。显示新的阈值
                if (IsThresholdChanged)
                {
                    // When the thresholds were changed, this section lists par's limits as plain
                    // text without status colours, using the black fonts reset before the
                    // statistics block.
                    pTableHead.DefaultCell.Rowspan = 1;
                    pTableHead.DefaultCell.Padding = margintop;
                    pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    boldItalicfont8_2 = boldItalicfont8;

                    if (par.IsSupportDynamicAlarm())
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            // Dynamic slots are laid out with spans 3, 3 and 4, which add up to
                            // 10. The six temperature slots therefore fill two rows, and the six
                            // humidity slots fill two more.
                            if (i == 2 || i == 5)
                            {
                                pTableHead.DefaultCell.Colspan = 4;
                            }
                            else
                            {
                                pTableHead.DefaultCell.Colspan = 3;
                            }
                            if (!par.DynamicAlarmCheckT[i])
                            {
                                boldItalicfont8_2 = boldItalicfont8;
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("T{0}: ", i + 1) + new string(' ', numBetween) + Default.NotApplicable, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                            }
                            else
                            {
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("T{0}:  ", i + 1), boldItalicfont8_2));
                                sp.Add(new Chunk(par.DynamicAlarmDirectionT[i] == 0 ? T._("高于") : T._("低于"), boldItalicfont8_1));
                                sp.Add(new Chunk(par.DynamicAlarmLimitValueT[i].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                            }
                        }

                        for (int i = 0; i < 6; i++)
                        {
                            if (i == 2 || i == 5)
                            {
                                pTableHead.DefaultCell.Colspan = 4;
                            }
                            else
                            {
                                pTableHead.DefaultCell.Colspan = 3;
                            }
                            if (!par.DynamicAlarmCheckH[i])
                            {
                                boldItalicfont8_2 = boldItalicfont8;
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("H{0}: ", i + 1) + new string(' ', numBetween) + Default.NotApplicable, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                            }
                            else
                            {
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(string.Format("H{0}:  ", i + 1), boldItalicfont8_2));
                                sp.Add(new Chunk(par.DynamicAlarmDirectionH[i] == 0 ? T._("高于") : T._("低于"), boldItalicfont8_1));
                                sp.Add(new Chunk(par.DynamicAlarmLimitValueH[i].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                            }
                        }
                    }
                    else
                    {
                        // colspan counts the columns used in the current row. H1 and L1 are always
                        // written at span 2, giving 4. H3, H2 and L2 add 2 each when their limits
                        // are in use, so the row can reach up to 10.
                        int colspan = 0;
                        pTableHead.DefaultCell.Colspan = 2;
                        if (par.UpperLimitTempValue[2] != Public.UnsedUpperSensor1(par))
                        {
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("H3: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(par.UpperLimitTempValue[2].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);
                            colspan += pTableHead.DefaultCell.Colspan;
                        }
                        if (par.UpperLimitTempValue[1] != Public.UnsedUpperSensor1(par))
                        {
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("H2: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(par.UpperLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);
                            colspan += pTableHead.DefaultCell.Colspan;
                        }

                        sp = new Paragraph(string.Empty);
                        sp.Add(new Chunk(T._("H1: "), boldItalicfont8_2));
                        sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                        sp.Add(new Chunk(par.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                        pTableHead.AddCell(sp);
                        colspan += pTableHead.DefaultCell.Colspan;

                        sp = new Paragraph(string.Empty);
                        sp.Add(new Chunk(T._("L1: "), boldItalicfont8_2));
                        sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                        sp.Add(new Chunk(par.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                        pTableHead.AddCell(sp);
                        colspan += pTableHead.DefaultCell.Colspan;

                        if (par.LowerLimitTempValue[1] != Public.UnsedLowerSensor1(par))
                        {
                            sp = new Paragraph(string.Empty);
                            sp.Add(new Chunk(T._("L2: "), boldItalicfont8_2));
                            sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                            sp.Add(new Chunk(par.LowerLimitTempValue[1].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, boldItalicfont8_2));
                            pTableHead.AddCell(sp);
                            colspan += pTableHead.DefaultCell.Colspan;
                        }

                        // With exactly 4 columns used and sensor 2 present, the row is left open
                        // so HH and HL continue on it; for example 4 plus 2 plus 2 gives 8, and a
                        // 2-column filler then closes it. In any other case short of 10, a filler
                        // completes the row.
                        if (colspan == 4 && par.Sensor2AlarmAviable == true)
                        {

                        }
                        else if (colspan < 10)
                        {
                            pTableHead.DefaultCell.Colspan = 10 - colspan;
                            pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                        }

                        if (par.Sensor2AlarmAviable)
                        {
                            // If the temperature row was already closed (colspan is not 4), a
                            // full-width space row is added, colspan is reset to 0, and the
                            // humidity limits start on a fresh row.
                            if (colspan != 4)
                            {
                                pTableHead.DefaultCell.Colspan = 10;
                                pTableHead.AddCell(new Paragraph(space, boldItalicfont8_2));
                                pTableHead.DefaultCell.Colspan = 2;
                                colspan = 0;
                            }

                            if (par.UpperLimitHumiValue[0] != Public.UnsedUpperSensor2(par))
                            {
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(T._("HH: "), boldItalicfont8_2));
                                sp.Add(new Chunk(T._("高于") + new string(' ', numBetween), boldItalicfont8_1));
                                sp.Add(new Chunk(par.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                                colspan += pTableHead.DefaultCell.Colspan;
                            }

                            if (par.LowerLimitHumiValue[0] != Public.UnsedLowerSensor2(par))
                            {
                                sp = new Paragraph(string.Empty);
                                sp.Add(new Chunk(T._("HL: "), boldItalicfont8_2));
                                sp.Add(new Chunk(T._("低于") + new string(' ', numBetween), boldItalicfont8_1));
                                sp.Add(new Chunk(par.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, boldItalicfont8_2));
                                pTableHead.AddCell(sp);
                                colspan += pTableHead.DefaultCell.Colspan;
                            }

                            // A final filler pads the humidity row up to ten columns. When neither
                            // humidity limit is in use, the filler spans the whole row.
                            if (colspan < 10)
                            {
                                pTableHead.DefaultCell.Colspan = 10 - colspan;
                                pTableHead.AddCell(new Paragraph(string.Empty, boldItalicfont8_2));
                            }
                        }
                    }
                }
                else//如果临时文件不存在。显示N/A
                {
                    // When the thresholds were not changed, this section is a single full-width
                    // N/A cell spanning four rows.
                    pTableHead.DefaultCell.Rowspan = 4;
                    pTableHead.DefaultCell.Padding = margintop;
                    pTableHead.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    pTableHead.DefaultCell.Colspan = 10;
                    pTableHead.AddCell(new Paragraph(T._("N/A"), boldItalicfont8_2));

                }

                // The data table is built from par with the font5 group. The signature table and
                // the recent-log table are built as well, even for export types that never add
                // them.
                PdfPTable table_data = DataTablePDFA(bfChinese, font5, font5_gray_underline,
                    font5_red_underline, font5_blue_underline, font5_b_underline, font5_red, par);
                PdfPTable signtable = signTablePdf(bfChinese, par);

                PdfPTable recentlogsTable = new PdfPTable(4);

                recentlogsTable = recentLogsTablePDF(bfChinese, par);



                // The chart is stretched to 480 by 220 points and placed with its lower-left
                // corner at (60, 50) from the lower-left corner of the page. On A4 it spans x 60
                // to 540, below the summary table.
                gif.ScaleAbsolute(480, 220);


                int gifX = (int)(60);
                int gifY = (int)(50);

                //添加的顺序
                if (exportType.Equals(ExportTypePDFSummary))
                {
                    // A summary export holds only the summary table and the chart on the current
                    // page.
                    doc.Add(pTableHead);
                    //设定图片显示的位置   左下角为起点
                    gif.SetAbsolutePosition(gifX, gifY);
                    doc.Add(gif);
                }
                else if (exportType.Equals(ExportTypePDFDetail))
                {
                    // A detail export starts with the data table. When Public.EnableFDAModule is
                    // set, the signature table follows on a new page. The recent-log table gets a
                    // further new page, but only when par.EltType is false.
                    doc.Add(table_data);
                    //增加fda的 ok的图片
                    if (Public.EnableFDAModule)
                    {
                        // 调整顺序。签名报告放在前面
                        doc.NewPage();
                        doc.Add(signtable);

                        // 快速安装的数据。吃药不加这个，因为数据太多。图片不显示异常。
                        if (!par.EltType)
                        {
                            doc.NewPage();
                            doc.Add(recentlogsTable);
                        }
                    }
                }
                else
                {
                    // The full export and any other type not matched above come here. They get the
                    // summary table and chart, then the data table on a new page, then the same
                    // optional signature and recent-log pages as the detail export.
                    doc.Add(pTableHead);
                    //设定图片显示的位置   左下角为起点
                    gif.SetAbsolutePosition(gifX, gifY);
                    doc.Add(gif);

                    doc.NewPage();
                    doc.Add(table_data);



                    //增加fda的 ok的图片
                    if (Public.EnableFDAModule)
                    {
                        // 调整顺序。签名报告放在前面
                        doc.NewPage();
                        doc.Add(signtable);

                        // 快速安装的数据。吃药不加这个，因为数据太多。图片不显示异常。
                        if (!par.EltType)
                        {
                            doc.NewPage();
                            doc.Add(recentlogsTable);
                        }
                    }
                }



                // Closing the document finishes writing the PDF into pdfFile. Only after that does
                // the method report success.
                doc.Close();
                return true;
            }
            catch (System.Exception)
            {
                // Any failure inside the try closes the document and returns false, and the
                // exception itself is discarded.
                doc.Close();
                return false;
            }
        }
    }
}
