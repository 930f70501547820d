/*
 * Writes a multi-page PDF report for one logger record with iTextSharp and returns true on
 * success. Every value comes from the first entry of ListPar, read as COMParameters. The summary
 * page is a ten-column table built one cell at a time, and each cell copies the colspan, padding,
 * colours and borders currently set on DefaultCell, so every visual row must add up to ten
 * columns. A status icon and the chart image are placed on that page at fixed positions, and
 * DataTablePDF4Post, signTablePdf and recentLogsTablePDF supply the tables for the later pages.
 * Any exception inside the try closes what was opened and yields false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using tempbase2.Utils;
using tempbase2.Consts;
using iTextSharp.text;
using iTextSharp.text.pdf;
using tempbase2.Models;

namespace tempbase2.Utils
{
    partial class ExportReport
    {
        /// <summary>
        /// fontSize sets the size of the fonts built from it, such as textFont8n and the coloured
        /// number fonts. picPath must name an image iTextSharp can load, because it is read before
        /// the output file is opened. A failure there returns false and creates no file.
        /// </summary>
        public bool ExportPdfSingleCom4Post(List<Parameters> ListPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            // The font file is simhei.ttf inside the system Fonts folder. It is only opened in the
            // Chinese-UI branch below.
            fontPath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            fontPath = Path.Combine(fontPath, "simhei.ttf");

            // `as` gives null instead of throwing when the first entry is a different Parameters
            // type. par is first dereferenced inside the try, so that case ends in the catch and
            // returns false. An empty ListPar throws here, before the try, so that exception
            // reaches the caller.
            COMParameters par = ListPar[0] as COMParameters;

            // doc and fs are declared outside the try so the catch block can close the document
            // and release the stream if they were created before the failure.
            iTextSharp.text.Document doc = null;
            System.IO.FileStream fs = null;
            try
            {
                float margin = 65f;
                float marginBottom = 65f;

                // A4 page with no left or right margin and 65-point top and bottom margins. The
                // icon position computed below is derived from these edges.
                doc = new iTextSharp.text.Document(PageSize.A4, 0f, 0f, margin, marginBottom);

                string basefontName = "Arial";
                BaseFont bfUnicode;
                // In the Chinese UI the font file is loaded with Identity-H encoding; in other UIs
                // Arial is requested by name. If either CreateFont call throws, Helvetica with
                // Cp1252 is used instead. Every variant is created NOT_EMBEDDED, so the font data
                // is not stored in the PDF. basefontName records the name the FontFactory fonts
                // below look up.
                try
                {
                    if (T.IsZhUI())
                    {
                        // Identity-H addresses glyphs by their index in the TrueType file, which
                        // lets the Chinese labels be drawn from simhei.ttf.
                        bfUnicode = iTextSharp.text.pdf.BaseFont.CreateFont(fontPath, "Identity-H", BaseFont.NOT_EMBEDDED);
                        basefontName = fontPath;
                    }
                    else
                    {
                        bfUnicode = iTextSharp.text.pdf.BaseFont.CreateFont("Arial", "Identity-H", BaseFont.NOT_EMBEDDED);//ucs-2, ucs-4
                        basefontName = "Arial";
                    }
                }
                catch (Exception)
                {
                    // This is the fallback when the chosen font file or name cannot be loaded.
                    // basefontName reverts to Arial for the FontFactory-based fonts.
                    bfUnicode = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica", "Cp1252", BaseFont.NOT_EMBEDDED);
                    basefontName = "Arial";
                }

                // Fonts from FontFactory.GetFont are looked up by the name in basefontName or by
                // "Arial". Fonts from new Font(bfUnicode, ...) use the BaseFont chosen above. The
                // two groups can therefore render the same text differently, so changing which
                // font a cell uses can change its appearance.
                iTextSharp.text.Font fontNumber = FontFactory.GetFont(basefontName, fontSize, Font.NORMAL, new BaseColor(50, 205, 50));
                iTextSharp.text.Font fontUnitGreen6 = FontFactory.GetFont(basefontName, 6, Font.NORMAL, new BaseColor(50, 205, 50));
                iTextSharp.text.Font fontNumberGray9 = FontFactory.GetFont(basefontName, 6, Font.NORMAL, new BaseColor(155, 155, 155));
                iTextSharp.text.Font fontNumberGray = new iTextSharp.text.Font(bfUnicode, fontSize, Font.NORMAL, new BaseColor(155, 155, 155));
                iTextSharp.text.Font fontUnitGray7 = new iTextSharp.text.Font(bfUnicode, 7, Font.NORMAL, new BaseColor(155, 155, 155));
                iTextSharp.text.Font fontUnitRed = FontFactory.GetFont(basefontName, 5, Font.NORMAL, new BaseColor(255, 0, 0));
                iTextSharp.text.Font fontNumberRed = new iTextSharp.text.Font(bfUnicode, fontSize, Font.NORMAL, new BaseColor(255, 0, 0));
                iTextSharp.text.Font fontNumberBlue = new iTextSharp.text.Font(bfUnicode, fontSize, Font.NORMAL, new BaseColor(0, 0, 255));
                iTextSharp.text.Font textFont8n = new iTextSharp.text.Font(bfUnicode, fontSize);
                iTextSharp.text.Font fontUnitBlack10 = new iTextSharp.text.Font(bfUnicode, 10);
                iTextSharp.text.Font fontUnitDescDetail = new iTextSharp.text.Font(bfUnicode, 10);
                iTextSharp.text.Font textFont8Title = new iTextSharp.text.Font(bfUnicode, 8);
                iTextSharp.text.Font textFont81 = new iTextSharp.text.Font(bfUnicode, 8);
                iTextSharp.text.Font timeFontBig20 = new iTextSharp.text.Font(bfUnicode, 20, iTextSharp.text.Font.BOLDITALIC);
                iTextSharp.text.Font marginTitle30 = new iTextSharp.text.Font(bfUnicode, 10);
                iTextSharp.text.Font titleFont15 = new iTextSharp.text.Font(bfUnicode, 15);
                iTextSharp.text.Font alarmFont24 = new iTextSharp.text.Font(bfUnicode, 24, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
                iTextSharp.text.Font alarmFont8 = new iTextSharp.text.Font(bfUnicode, 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
                iTextSharp.text.Font basicMyFont8_bold = FontFactory.GetFont("Arial", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
                iTextSharp.text.Font basicMyFont8_contentBold = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);//basicMyFont8_value_bold
                iTextSharp.text.Font basicMyFont8_content = new iTextSharp.text.Font(bfUnicode, 8, Font.NORMAL, BaseColor.Black);//basicMyFont8_value
                iTextSharp.text.Font basicMyFont10_title_Detail = new iTextSharp.text.Font(bfUnicode, 10);//timeFontBig20
                // basicMyFont10_title starts as the very same Font object as
                // basicMyFont10_title_Detail. The non-Chinese branch below replaces it with a
                // separate bold Arial font.
                iTextSharp.text.Font basicMyFont10_title = basicMyFont10_title_Detail;
                iTextSharp.text.Font basicMyFont9_title = new iTextSharp.text.Font(bfUnicode, 9);
                iTextSharp.text.Font basicMyFont8_content_space = new iTextSharp.text.Font(bfUnicode, 8);//textFont8Title
                iTextSharp.text.Font basicMyFont8_bold_space = new iTextSharp.text.Font(bfUnicode, 8, 1);//basicMyFont_title
                iTextSharp.text.Font basicMyFont8_Red_bold_space = new iTextSharp.text.Font(bfUnicode, 8, Font.NORMAL, BaseColor.Red);
                iTextSharp.text.Font basicMyFontbold8_contentBold = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                iTextSharp.text.Font basicMyFont8_content_spaceBold = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                iTextSharp.text.Font basicMyFontbold6_GreenBold = FontFactory.GetFont("Arial", 6, Font.BOLD, new iTextSharp.text.BaseColor(0, 184, 46));
                iTextSharp.text.Font basicMyFontCompanyName_7 = FontFactory.GetFont("Arial", 7, Font.BOLD, BaseColor.Black);
                iTextSharp.text.Font basicMyFontbold8_Red = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Red);

                // For non-Chinese UIs the title, label and content fonts are replaced with Arial
                // fonts from FontFactory. The bfUnicode-based number fonts stay as they are. In
                // this branch basicMyFontbold8_contentBold and basicMyFontbold8_Red become normal
                // weight despite their names.
                if (!T.IsZhUI())
                {
                    basicMyFont10_title = FontFactory.GetFont("Arial", 10, Font.BOLD, BaseColor.Black);
                    textFont8Title = FontFactory.GetFont("Arial", 8, Font.BOLD, BaseColor.Black);
                    basicMyFont8_contentBold = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    basicMyFont8_content = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    basicMyFont9_title = FontFactory.GetFont("Arial", 9, Font.BOLD, BaseColor.Black);
                    basicMyFont8_content_space = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    basicMyFontbold8_contentBold = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                    basicMyFont8_Red_bold_space = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                    basicMyFontbold8_Red = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Red);
                }


                // useSpace is the single-space text placed in the filler and spacer cells
                // throughout the summary table.
                string useSpace = " ";


                // The chart image is loaded before the writer exists. A missing or unreadable
                // picPath therefore throws before pdfFile is created.
                iTextSharp.text.Image imageSummit = iTextSharp.text.Image.GetInstance(picPath);

                //创建PdfWriter对象pwriter
                //pdf文件输出流，把内容写入pdf文档中
                iTextSharp.text.pdf.PdfWriter pwriter = PdfWriter.GetInstance(doc,
                fs = new System.IO.FileStream(pdfFile, System.IO.FileMode.Create));
                // PdfWriter.GetInstance binds doc to a FileStream opened with FileMode.Create,
                // which creates pdfFile or overwrites an existing file. The stream is also kept in
                // fs for the catch block. The document has to be opened before any content is
                // added.
                doc.Open();

                // The page event receives bfUnicode, the serial and travel numbers joined by an
                // underscore (serial 123 and travel 4 give "123_4"), the record table, this URL
                // and par.
                string Url = Segment.WebsiteUrl;
                //创建事件对象,  
                pwriter.PageEvent = new RC.HeaderEvent(bfUnicode, par.SerialNum + "_" + par.TravelNum, par.RecordDT, Url, par);
                // tpl is static, so the 100 by 300 template created from this writer's
                // DirectContent is shared by every HeaderEvent instance and is replaced on each
                // export.
                RC.HeaderEvent.tpl = pwriter.DirectContent.CreateTemplate(100, 300);

                // tableAll holds the whole summary page in ten equal columns. A label of colspan 2
                // plus a value of colspan 3 fills half a row, and two such pairs complete it.
                // Cells flow left to right and wrap to a new row after ten columns.
                PdfPTable tableAll = new PdfPTable(10);
                tableAll.DefaultCell.Border = iTextSharp.text.pdf.PdfPCell.NO_BORDER;
                tableAll.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                float tableAll_padding = 2f;
                float tableAll_padding1 = 1f;
                tableAll.DefaultCell.Padding = tableAll_padding;

                // tableHeader uses the same ten-column grid with a red default background. No
                // cells are added to it before it is placed in the document.
                PdfPTable tableHeader = new PdfPTable(10);
                tableHeader.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                tableHeader.DefaultCell.Border = iTextSharp.text.pdf.PdfPCell.NO_BORDER;
                tableHeader.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
                PdfPTable tableAlarmSetting = new PdfPTable(6);
                tableAlarmSetting.SetWidths(new int[] { 16, 16, 16, 16, 16,20 });

                var pic = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resource\\noAlarm.png");
                // The icon follows the first entry's device alarm flag: 1 selects alarm.png and
                // any other value selects ok.png. The files are read from the Resource folder
                // under Application.StartupPath, and a missing file throws into the catch.
                if (ListPar[0].DeviceAlarmStatusValue == 1)
                {
                    pic = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resource\\alarm.png");
                }
                else
                {
                    pic = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resource\\ok.png");
                }

                pic.ScalePercent(37f);
                // A4 is 595 by 842 points and the side margins are zero, so doc.Right is 595 and
                // doc.Top is 842 - 65 = 777. The icon's lower-left corner therefore lands at (480,
                // 769), near the top-right of the page.
                float x = doc.Right - 115f;//row_9_title1
                float y = doc.Top - 8f;
                pic.SetAbsolutePosition(x, y);
                // With an absolute position set, the icon is drawn at those coordinates and takes
                // no space in the flow that the summary table uses.
                doc.Add(pic);

                // point is reused to build paragraphs made of several chunks. Each later use
                // replaces it with a fresh Paragraph before chunks are added.
                iTextSharp.text.Paragraph point = new iTextSharp.text.Paragraph(string.Empty);

                ////////////////////////////////////////////////Device Information
                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 10;
                // This spacer row spans all ten columns at a fixed 25-point height. FixedHeight is
                // reset to 0 right after, so later rows size to their content.
                tableAll.DefaultCell.FixedHeight = 25;

                tableAll.AddCell(new iTextSharp.text.Paragraph(useSpace, titleFont15));
                tableAll.DefaultCell.FixedHeight = 0;
                BaseColor row_0_title = new BaseColor(204, 204, 204);
                tableAll.DefaultCell.Colspan = 10;
                tableAll.DefaultCell.Border = Rectangle.NO_BORDER;
                tableAll.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                // Section titles use a gray (204, 204, 204), full-width, middle-aligned row with
                // ascender and descender spacing.
                tableAll.DefaultCell.BackgroundColor = row_0_title;
                tableAll.DefaultCell.UseAscender = true;
                tableAll.DefaultCell.UseDescender = true;
                tableAll.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                // Right after the title, padding drops to 1 and the background turns white, so
                // only the title row is shaded. Colspan still has to be set before every following
                // cell.
                tableAll.AddCell(new Paragraph(T._("设备信息"), basicMyFont10_title));
                tableAll.DefaultCell.Padding = tableAll_padding1;
                tableAll.DefaultCell.Border = Rectangle.NO_BORDER;
                tableAll.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);


                //row1
                tableAll.DefaultCell.Colspan = 2;
                // Each info row is label (2) + value (3) + label (2) + value (3) = 10 columns.
                // Changing one colspan without balancing the row shifts every cell after it.
                tableAll.AddCell(new Paragraph(T._("设备型号")+":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(par.ModelDesc, basicMyFont8_contentBold));

                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("探头类型") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // When a second sensor alarm is available, both sensor names are shown joined by "
                // & "; otherwise only Public.Sensor1Name is shown.
                if (!par.Sensor2AlarmAviable)
                {
                    tableAll.AddCell(new Paragraph(Public.Sensor1Name, basicMyFont8_content));
                }
                else
                {
                    tableAll.AddCell(new Paragraph(Public.Sensor1Name + " & " + Public.Sensor2Name, basicMyFont8_content));
                }

                //row2
                //row_1_column_1
                tableAll.DefaultCell.Colspan = 2;

                tableAll.AddCell(new Paragraph(T._("序列号") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;

                tableAll.AddCell(new Paragraph(par.SerialNum, basicMyFont8_contentBold));

                //row_1_column_5
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("固件版本号") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                //row_1_column_6

                tableAll.AddCell(new Paragraph(par.FirmwareVersionDesc, basicMyFont8_contentBold));

                //row3
                //row_2_column_1
                tableAll.DefaultCell.Colspan = 2;
                // Capacity is DevicerCapacityMax as plain ToString text with no unit.
                tableAll.AddCell(new Paragraph(T._("总空间") + ": ", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                //row_2_column_2
                tableAll.AddCell(new Paragraph(ListPar[0].DevicerCapacityMax.ToString(), basicMyFont8_contentBold));
                //row_2_column_5
                tableAll.DefaultCell.Colspan = 2; 
                // An empty label and value fill the second half of the capacity row, so the next
                // section starts on a fresh row.
                tableAll.AddCell(new Paragraph(string.Empty, textFont8Title));
                //row_2_column_6
                tableAll.DefaultCell.Colspan = 3; 
                tableAll.AddCell(new Paragraph(string.Empty, basicMyFont8_contentBold));


                ////////////////////////////////////////////////Travel Information
                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 10;
                // A 5-point fixed-height spacer row separates the device block from the travel
                // block.
                tableAll.DefaultCell.FixedHeight = 5;

                tableAll.AddCell(new Paragraph(" ", titleFont15));
                tableAll.DefaultCell.FixedHeight = 0;
                tableAll.DefaultCell.Padding = tableAll_padding;
                tableAll.DefaultCell.Colspan = 5;
                tableAll.DefaultCell.Border = Rectangle.NO_BORDER;
                tableAll.DefaultCell.BackgroundColor = row_0_title;

                // The travel title takes five columns and an empty cell takes the other five. The
                // background returns to white only after both cells are added, so the whole row is
                // shaded.
                tableAll.AddCell(new Paragraph(T._("行程信息"), basicMyFont10_title));

                tableAll.DefaultCell.Colspan = 5;
                tableAll.AddCell(new Paragraph(string.Empty, fontUnitBlack10));
                tableAll.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                tableAll.DefaultCell.Padding = tableAll_padding1;
                //row1
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("行程编码")+":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // The travel code is always shown as Default.NotApplicable. The row is completed
                // by the first two mark cells (3 + 2 columns) once phraseList is built.
                tableAll.AddCell(new Paragraph(Default.NotApplicable, basicMyFont8_contentBold));


                // Both branches below leave exactly ten entries in phraseList, and the fixed
                // indexes 0 to 9 used later depend on that.
                List<Phrase> phraseList = new List<Phrase>();
                // Up to ten marks fill the cells in order; blanks fill the rest.
                if (par.MarkRecord.Count > 0)
                {
                    // Marks after the tenth are not printed. With three marks, indexes 0 to 2 hold
                    // them and 3 to 9 hold spaces. Marks 0 and 1 then sit on the travel-code row,
                    // and mark 2 opens the block beside the description.
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        phraseList.Add(new Paragraph(i2 < par.MarkRecord.Count ? par.MarkRecord[i2] : useSpace, basicMyFontbold6_GreenBold));
                    }
                }
                else
                {
                    // Without marks, the first entry is an empty paragraph in the 7-point font and
                    // the other nine are single spaces in the green 6-point font.
                    phraseList.Add(new Paragraph(string.Empty, basicMyFontCompanyName_7));

                    for (int i2 = 1; i2 < 10; i2++)
                    {
                        if ((i2 == 1))
                        {
                            phraseList.Add(new Paragraph(useSpace, basicMyFontbold6_GreenBold));
                        }
                        else
                        {
                            phraseList.Add(new Paragraph(useSpace, basicMyFontbold6_GreenBold));
                        }

                    }



                }
                // phraseList[0] (3 columns) and phraseList[1] (2 columns) close the travel-code
                // row: 2 + 3 + 3 + 2 = 10.
                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(phraseList[0]);
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(phraseList[1]);

                // Ascender and descender spacing and middle alignment are turned off for the
                // description cells and the eight mark cells, then turned back on after the loop.
                tableAll.DefaultCell.UseAscender = false;
                tableAll.DefaultCell.UseDescender = false;
                tableAll.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_UNDEFINED;

                ///行程描述
                tableAll.DefaultCell.Colspan = 2;
                // The description label and value each span four rows. Together they take the
                // first five columns of the next four rows, leaving five columns per row for the
                // mark cells.
                tableAll.DefaultCell.Rowspan = 4;
                tableAll.AddCell(new Paragraph(T._("行程描述")+":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.DefaultCell.Rowspan = 4;
                tableAll.AddCell(new Paragraph(par.TravelDesc, basicMyFont8_content));

                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 3;
                // used starts false, so within each row the first mark cell gets 3 columns and the
                // second gets 2. An odd cell count here would push later sections off the
                // ten-column grid.
                bool used = false;
                // Fills phraseList[2..9] in pairs of 3 and 2 columns, giving four 5-column rows.
                // These sit to the right of the 4-row description cell. With i from 2 to 9 that is
                // eight cells, for example 3+2, 3+2, 3+2, 3+2. phraseList holds ten entries.
                for (int i = 2; i <= 9; i++)
                {
                    tableAll.DefaultCell.Colspan = used ? 2 : 3;
                    tableAll.AddCell(phraseList[i]);
                    used = !used;
                }
                tableAll.DefaultCell.UseAscender = true;
                tableAll.DefaultCell.UseDescender = true;
                tableAll.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;

                tableAll.DefaultCell.Padding = tableAll_padding;
                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 10;
                tableAll.DefaultCell.BackgroundColor = row_0_title;
                // The configuration title uses padding 2 and the gray background. Padding then
                // returns to 1 and the background to white for the setting rows.
                tableAll.AddCell(new Paragraph(T._("配置信息"), basicMyFont10_title));
                tableAll.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                tableAll.DefaultCell.Padding = tableAll_padding1;
                ////////////////////////////////////////////////Configure Information
                //row1
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("按键停止") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(par.ButtonStopAllowDesc, basicMyFont8_content));
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("记录间隔") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // The interval value passes through Public.TimeToString with true and then through
                // getShortTimeDHMS before it is printed.
                tableAll.AddCell(new Paragraph(getShortTimeDHMS(Public.TimeToString(par.IntervalValue, true)), basicMyFont8_content));
                //row2
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("按键提示音") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // Each optional setting shows its description only when the matching Available
                // flag is set, and "--" otherwise. Both paths add one cell, so the row still
                // totals ten columns.
                if (par.KeyToneAllowAvailable)
                {
                    tableAll.AddCell(new Paragraph(par.KeyToneAllowDesc, basicMyFont8_content));
                }
                else
                {
                    tableAll.AddCell(new Paragraph("--", basicMyFont8_content));
                }
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._( "超限间隔缩短") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                if (par.IntervalShortenedAvailable)
                {
                    tableAll.AddCell(new Paragraph(par.IntervalShortenedDesc, basicMyFont8_content));
                }
                else
                {
                    tableAll.AddCell(new Paragraph("--", basicMyFont8_content));
                }
                //row3

                tableAll.DefaultCell.Colspan = 2;

                tableAll.AddCell(new Paragraph(T._("报警音") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                if (par.AlarmToneAllowAvailable)
                {
                    tableAll.AddCell(new Paragraph(par.AlarmToneAllowDesc, basicMyFont8_content));
                }
                else
                {
                    tableAll.AddCell(new Paragraph("--", basicMyFont8_content));
                }
                tableAll.DefaultCell.Colspan = 2;

                tableAll.AddCell(new Paragraph(T._("存储方式") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                if (par.StroageModelAvailable)
                {
                    tableAll.AddCell(new Paragraph(par.StroageModelDesc, basicMyFont8_content));
                }
                else
                {
                    tableAll.AddCell(new Paragraph("--", basicMyFont8_content));
                }

                //row4

                tableAll.DefaultCell.Rowspan = 1;
                tableAll.DefaultCell.Colspan = 10;
                // A full-width spacer row precedes the alarm block.
                tableAll.AddCell(new Paragraph(" ", titleFont15));

                tableAll.DefaultCell.Colspan = 2;
                tableAll.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.White;
                // The threshold/status header row gets a 1.5-point bottom border and 3.5-point
                // bottom padding. The border is switched off again after its four cells, so only
                // this row is underlined.
                tableAll.DefaultCell.Border = Rectangle.BOTTOM_BORDER;
                tableAll.DefaultCell.Padding = tableAll_padding;
                tableAll.DefaultCell.PaddingBottom = 3.5f;
                tableAll.DefaultCell.BorderWidth = 1.5f;
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("报警阈值"), textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(string.Empty, basicMyFont9_title));
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("报警状态"), textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(string.Empty, basicMyFont9_title));
                tableAll.DefaultCell.Border = Rectangle.NO_BORDER;
                tableAll.DefaultCell.Colspan = 2;

                tableAll.DefaultCell.Padding = tableAll_padding1;
                // The status column prints these fixed English words, not text returned by T._.
                string okChoice = "Ok";
                string alarmChoice = "Alarm";

                // charNumber spaces, four here, follow the above/below word inside each threshold
                // cell.
                int charNumber = 4;

                iTextSharp.text.Font smallPointFonts;
                iTextSharp.text.Font doublePointFonts;

                // Alarm modes 1 and 2 get the full threshold block. Any other mode value prints a
                // single 无报警 row followed by spacer rows.
                if ((par.AlarmModeTempValue == 2)
                    || (par.AlarmModeTempValue == 1))
                {
                    doublePointFonts = basicMyFontbold8_contentBold;
                    smallPointFonts = basicMyFont8_content_space;

                    doublePointFonts = basicMyFontbold8_contentBold;
                    smallPointFonts = basicMyFont8_content_space;
                    tableAll.DefaultCell.Colspan = 2;
                    // Two rows of five empty 2-column cells (5 × 2 = 10) open the threshold block.
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));

                    doublePointFonts = basicMyFontbold8_contentBold;
                    //Action 1
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));

                    Font tempFonts21;
                    if (par.AlarmStatusUpTempDesc[0] == T._("正常"))
                    {
                        tempFonts21 = textFont8n;
                    }
                    else
                    {
                        tempFonts21 = fontNumberRed;
                    }

                    // The upper temperature status is compared with the string T._ returns for 正常.
                    // A match keeps the black fonts; anything else switches the tag and value to
                    // the red fonts. Only index 0 of the limit and status arrays is read.
                    if (par.AlarmStatusUpTempDesc[0] == T._("正常"))
                    {
                        smallPointFonts = basicMyFont8_content_space;
                        doublePointFonts = basicMyFontbold8_contentBold;
                    }
                    else
                    {
                        smallPointFonts = basicMyFont8_Red_bold_space;
                        doublePointFonts = basicMyFontbold8_Red;
                    }
                    // The threshold cell is one paragraph of three chunks: the H1 tag in the value
                    // font, the above word plus four spaces in the small font, and the limit
                    // formatted with Default.OneDecimalPoint followed by Public.Sensor1Unit.
                    point = new iTextSharp.text.Paragraph(string.Empty);
                    point.Add(new Chunk(T._("H1: ") , doublePointFonts));
                    point.Add(new Chunk(T._("高于") + new string(' ', charNumber), smallPointFonts));
                    point.Add(new Chunk(par.UpperLimitTempValue[0].ToString(Default.OneDecimalPoint) + Consts.Public.Sensor1Unit, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(point);

                    // The threshold row is completed as 2 + 3 + 2 + 3: the H1 cell, a blank, the
                    // Ok or Alarm word, and a blank.
                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 2;
                    // The Ok/Alarm choice repeats the same status comparison used for the fonts,
                    // so the word and its colour always match.
                    tableAll.AddCell(new Paragraph(par.AlarmStatusUpTempDesc[0] == T._("正常") ? okChoice : alarmChoice, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));

                    //Action 3
                    smallPointFonts = basicMyFont8_content_space;
                    // Fonts are reset to black before the ideal-zone row, so a red state from H1
                    // does not carry over. That row shows 不限 beside its label, followed by two
                    // empty cells.
                    doublePointFonts = basicMyFontbold8_contentBold;

                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(T._("理想区域")+":", smallPointFonts));

                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(T._("不限"), smallPointFonts));

                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));

                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));

                    Font tempFonts22;
                    if (par.AlarmStatusDownTempDesc[0] == T._("正常"))
                    {
                        tempFonts22 = textFont8n;
                    }
                    else
                    {
                        tempFonts22 = fontNumberBlue;
                    }
                    // The lower-limit row mirrors H1, using the L1 tag and the lower status. An
                    // alarm here also uses the red fonts.
                    if (par.AlarmStatusDownTempDesc[0] == T._("正常"))
                    {
                        smallPointFonts = basicMyFont8_content_space;
                        doublePointFonts = basicMyFontbold8_contentBold;
                    }
                    else
                    {
                        smallPointFonts = basicMyFont8_Red_bold_space;
                        doublePointFonts = basicMyFontbold8_Red;
                    }
                    point = new iTextSharp.text.Paragraph(string.Empty);
                    point.Add(new Chunk(T._("L1: ") , doublePointFonts));
                    point.Add(new Chunk(T._("低于") + new string(' ', charNumber), smallPointFonts));
                    point.Add(new Chunk(par.LowerLimitTempValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor1Unit, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(point);

                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(par.AlarmStatusDownTempDesc[0] == T._("正常") ? okChoice : alarmChoice, doublePointFonts));
                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));


                    //Action 4

                    doublePointFonts = basicMyFontbold8_contentBold;


                    // A row of five empty 2-column cells separates the temperature rows from the
                    // second-sensor rows.
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(useSpace, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                    tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));

                    //if sensor2 
                    if (par.Sensor2AlarmAviable)
                    {
                        // If the second sensor's unit starts with %, the tags HH and HL are used
                        // instead of H2 and L2.
                        bool humiIsPercent = Public.Sensor2Unit.StartsWith("%");



                        // For ModelValue 53256 combined with a SensorTypeTempDesc equal to T._ of
                        // 内置, no second-sensor rows and no closing spacer row are added. The block
                        // then ends right after the separator row.
                        if (!((par.ModelValue == 53256) && (par.SensorTypeTempDesc == T._("内置"))))
                        {
                            //Action 1
                            if (par.UpperLimitHumiValue[0] == Public.UnsedUpperSensor2(par))
                            {
                                // When the upper limit equals the value from
                                // Public.UnsedUpperSensor2, the row shows only the above label and
                                // four empty cells: five 2-column cells, with no value or status.
                                tempFonts21 = textFont8n;
                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(new Paragraph(T._("高于:"), tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                            }
                            else
                            {
                                if (par.AlarmStatusUpHumiDesc[0] == T._("正常"))
                                {
                                    tempFonts21 = textFont8n;
                                }
                                else
                                {
                                    tempFonts21 = fontNumberRed;
                                }

                                if (par.AlarmStatusUpHumiDesc[0] == T._("正常"))
                                {
                                    smallPointFonts = basicMyFont8_content_space;
                                    doublePointFonts = basicMyFontbold8_contentBold;
                                }
                                else
                                {
                                    smallPointFonts = basicMyFont8_Red_bold_space;
                                    doublePointFonts = basicMyFontbold8_Red;
                                }
                                // Same three-chunk layout as H1, using the second sensor's upper
                                // limit and Public.Sensor2Unit.
                                point = new iTextSharp.text.Paragraph(string.Empty);
                                point.Add(new Chunk(humiIsPercent ? T._("HH: "):T._("H2: "), doublePointFonts));
                                point.Add(new Chunk(T._("高于") + new string(' ', charNumber), smallPointFonts));
                                point.Add(new Chunk(par.UpperLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, doublePointFonts));
                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(point);

                                tableAll.DefaultCell.Colspan = 3;
                                tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(new Paragraph(par.AlarmStatusUpHumiDesc[0] == T._("正常") ? okChoice : alarmChoice, doublePointFonts));
                                tableAll.DefaultCell.Colspan = 3;
                                tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                            }

                            //Action 3
                            smallPointFonts = basicMyFont8_content_space;
                            doublePointFonts = basicMyFontbold8_contentBold;
                            tableAll.DefaultCell.Colspan = 2;
                            tableAll.AddCell(new Paragraph(T._( "理想区域") + ":", smallPointFonts));
                            tableAll.DefaultCell.Colspan = 3;
                            tableAll.AddCell(new Paragraph(T._("不限"), smallPointFonts));
                            tableAll.DefaultCell.Colspan = 2;
                            tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                            tableAll.DefaultCell.Colspan = 3;
                            tableAll.AddCell(new Paragraph(string.Empty, doublePointFonts));
                            //Action 4
                            if (par.LowerLimitHumiValue[0] == Public.UnsedLowerSensor2(par))
                            {
                                // Sentinel case for the lower limit: the below label plus four
                                // empty cells, matching the upper case.
                                tempFonts21 = textFont8n;

                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(new Paragraph(T._("低于:"), tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                            }
                            else
                            {
                                if (par.AlarmStatusDownHumiDesc[0] == T._("正常"))
                                {
                                    tempFonts21 = textFont8n;
                                }
                                else
                                {
                                    tempFonts21 = fontNumberBlue;
                                }

                                if (par.AlarmStatusDownHumiDesc[0] == T._("正常"))
                                {
                                    smallPointFonts = basicMyFont8_content_space;
                                    doublePointFonts = basicMyFontbold8_contentBold;
                                }
                                else
                                {
                                    smallPointFonts = basicMyFont8_Red_bold_space;
                                    doublePointFonts = basicMyFontbold8_Red;
                                }
                                // Lower second-sensor row. Its two blank cells use tempFonts21,
                                // which is black for a normal status and blue otherwise.
                                point = new iTextSharp.text.Paragraph(string.Empty);
                                point.Add(new Chunk(humiIsPercent ? T._("HL: "):T._("L2: "), doublePointFonts));
                                point.Add(new Chunk(T._("低于") + new string(' ', charNumber), smallPointFonts));
                                point.Add(new Chunk(par.LowerLimitHumiValue[0].ToString(Default.OneDecimalPoint) + Public.Sensor2Unit, doublePointFonts));
                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(point);
                                tableAll.DefaultCell.Colspan = 3;
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                                tableAll.DefaultCell.Colspan = 2;
                                tableAll.AddCell(new Paragraph(par.AlarmStatusDownHumiDesc[0] == T._("正常") ? okChoice : alarmChoice, doublePointFonts));
                                tableAll.DefaultCell.Colspan = 3;
                                tableAll.AddCell(new Paragraph(string.Empty, tempFonts21));
                            }

                            // A full-width spacer row closes the second-sensor part.
                            tableAll.DefaultCell.Rowspan = 1;
                            tableAll.DefaultCell.Colspan = 10;
                            tableAll.AddCell(new Paragraph(useSpace, titleFont15));
                        }

                    }
                    else
                    {
                        // Without a second sensor alarm, three full-width spacer rows are added in
                        // place of the second-sensor rows.
                        tableAll.DefaultCell.Rowspan = 1;
                        tableAll.DefaultCell.Colspan = 10;
                        tableAll.AddCell(new Paragraph(useSpace, titleFont15));

                        tableAll.AddCell(new Paragraph(useSpace, titleFont15));
                         
                        tableAll.AddCell(new Paragraph(useSpace, titleFont15));
                    }
                }
                else
                {
                    // For modes other than 1 and 2: one 无报警 row and six spacer rows, each spanning
                    // all ten columns.
                    Font tempFonts21 = basicMyFont8_content_space;
                    tableAll.DefaultCell.Colspan = 1;

                    tableAll.DefaultCell.Colspan = 10;
                    tableAll.AddCell(new Paragraph(T._("无报警"), tempFonts21));
                    //row2
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                    //row3
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                    //row4
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                    tableAll.AddCell(new Paragraph(useSpace, tempFonts21));
                }



                // Statistics values use bold Arial in the Chinese UI and normal-weight Arial
                // otherwise.
                textFont81 = basicMyFontbold8_contentBold;

                if (!T.IsZhUI())
                {
                    textFont81 = basicMyFont8_content_spaceBold;
                }
                tableAll.DefaultCell.Padding = tableAll_padding;

                tableAll.DefaultCell.Colspan = 10;
                // The empty full-width row is added before the background turns gray, so only the
                // title row that follows is shaded.
                tableAll.AddCell(new Paragraph(string.Empty, basicMyFont10_title));
                tableAll.DefaultCell.BackgroundColor = row_0_title;


                tableAll.AddCell(new Paragraph(T._( "统计信息"), basicMyFont10_title));
                tableAll.DefaultCell.Padding = tableAll_padding1;
                tableAll.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

                ///row3
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("最大值") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                string dataForMaxTempHumi = string.Empty;
                // A value equal to either sentinel from Public.UnsedUpperSensor1 or
                // UnsedLowerSensor1 prints Default.NotApplicable. The test uses the numeric value,
                // while the printed text is the DSC string plus Public.Sensor1Unit.
                if (((par.MaxTemValue == Public.UnsedUpperSensor1(par)) || (par.MaxTemValue == Public.UnsedLowerSensor1(par))))
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + Default.NotApplicable;
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + par.MaxTemDSC + Public.Sensor1Unit;
                }

                // The second-sensor part is appended only when its value is not a sentinel, a
                // second sensor alarm exists, and the device is not the 53256/内置 case. Its unit is
                // dropped when the text is NotApplicable. For example, texts 25.3 and 60.1 give
                // 25.3, Sensor1Unit, " / ", 60.1, Sensor2Unit in one cell.
                if (((par.MaxHumiValue != Public.UnsedUpperSensor2(par))) && (par.MaxHumiValue != Public.UnsedLowerSensor2(par)) && (par.Sensor2AlarmAviable))
                {
                    if (((par.ModelValue == 53256) && (par.SensorTypeTempDesc == T._("内置"))))
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                    }
                    else
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + " / " + par.MaxHumiDSC + (par.MaxHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                }
                tableAll.AddCell(new Paragraph(dataForMaxTempHumi, textFont81));
                //row_3_column_4
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("开启时间") + ": ", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;

                tableAll.AddCell(new Paragraph(par.FirstRecordTimeDSCForFendelioReport, textFont81));
                //row_3_column_6
                //Minimum
                //row_3_column_7

                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("最小值") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // dataForMaxTempHumi is cleared and rebuilt for the minimum under the same
                // sentinel and second-sensor rules.
                dataForMaxTempHumi = string.Empty;
                if (((par.MinTemValue == Public.UnsedUpperSensor1(par)) || (par.MinTemValue == Public.UnsedLowerSensor1(par))))
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + Default.NotApplicable;
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + par.MinTemDSC + Public.Sensor1Unit;
                }

                if (((par.MinHumiValue != Public.UnsedUpperSensor2(par))) && (par.MinHumiValue != Public.UnsedLowerSensor2(par)) && (par.Sensor2AlarmAviable))
                {
                    if (((par.ModelValue == 53256) && (par.SensorTypeTempDesc == T._("内置"))))
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                    }
                    else
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + " / " + par.MinHumiDSC + (par.MinHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                }
                tableAll.AddCell(new Paragraph(dataForMaxTempHumi, textFont81));

                //row_3_column_10
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("停止时间") +":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                point = new iTextSharp.text.Paragraph(string.Empty);
                point.Add(new Chunk(par.StopTimeDesc, textFont81));
                tableAll.AddCell(point);
                //row_4_column_2
                //Average
                //row_4_column_3
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("平均值") + ":", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // Cleared and rebuilt again for the average, with the same rules as the maximum
                // and minimum.
                dataForMaxTempHumi = string.Empty;
                if (((par.AverageTemValue == Public.UnsedUpperSensor1(par)) || (par.AverageTemValue == Public.UnsedLowerSensor1(par))))
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + Default.NotApplicable;
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + par.AverageTemDSC + Public.Sensor1Unit;
                }

                if (((par.AverageHumiValue != Public.UnsedUpperSensor2(par))) && (par.AverageHumiValue != Public.UnsedLowerSensor2(par)) && (par.Sensor2AlarmAviable))
                {
                    if (((par.ModelValue == 53256) && (par.SensorTypeTempDesc == T._("内置"))))
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                    }
                    else
                    {
                        dataForMaxTempHumi = dataForMaxTempHumi + " / " + par.AverageHumiDSC + (par.AverageHumiDSC == Default.NotApplicable ? string.Empty : Public.Sensor2Unit);
                    }
                }
                else
                {
                    dataForMaxTempHumi = dataForMaxTempHumi + string.Empty;
                }
                tableAll.AddCell(new Paragraph(dataForMaxTempHumi, textFont81));
                //row_4_column_4
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("记录时长") + ":", textFont8Title));
                //row_4_column_5
                tableAll.DefaultCell.Colspan = 3;
                // The elapsed-time text is passed through getShortTimeDHMS before display.
                tableAll.AddCell(new Paragraph(getShortTimeDHMS(par.ElapsedTimeDesc), textFont81));
                //row_4_column_6
                //MKT
                //row_4_column_7
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph("MKT:", textFont8Title));
                //row_4_column_8
                tableAll.DefaultCell.Colspan = 3;
                // MKT is checked against the first sensor's sentinels only and always carries
                // Public.Sensor1Unit.
                if ((par.MKTValue == Public.UnsedUpperSensor1(par)) || (par.MKTValue == Public.UnsedLowerSensor1(par)))
                {
                    tableAll.AddCell(new Paragraph(Default.NotApplicable, textFont81));
                }
                else
                {
                    tableAll.AddCell(new Paragraph(par.MKTDSC + Public.Sensor1Unit, textFont81));
                }

                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._("数据总数")+": ", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                // Two counts are shown: RecordsNumberActual here, and the number of rows in
                // RecordDT as the data-point count.
                tableAll.AddCell(new Paragraph(par.RecordsNumberActual.ToString(), textFont81));

                tableAll.DefaultCell.Colspan = 2;
                // The alarm-time label uses only the first two characters of Public.Sensor1Name. A
                // shorter name makes Substring throw, which ends in the catch and returns false.
                tableAll.AddCell(new Paragraph(T._("报警时间") + "(" + Public.Sensor1Name.Substring(0, 2) + "):", textFont8Title));

                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(par.FirstTiggeredTempDSCForFendelioReport, textFont81));

                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(T._( "数据点数") + ": ", textFont8Title));
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(par.RecordDT.Rows.Count.ToString(), textFont81));

                //alarm time
                if (ListPar[0].Sensor2AlarmAviable)//row_5_alarm_3
                {
                    // The second-sensor alarm-time pair follows ListPar[0]'s flag. Without it, two
                    // empty cells keep the 2 + 3 layout so the row still closes at ten columns.
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(T._("报警时间") + "(" + Consts.Public.Sensor2Name + "):", textFont8Title));

                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(ListPar[0].FirstTiggeredHumiDSCForFENDELIOReport, textFont81));

                }
                else //row_5_alarm_3----5
                {
                    tableAll.DefaultCell.Colspan = 2;
                    tableAll.AddCell(new Paragraph(string.Empty, textFont81));//row_5_column_9

                    tableAll.DefaultCell.Colspan = 3;
                    tableAll.AddCell(new Paragraph(string.Empty, textFont81));
                }
                // An empty label and value complete the last statistics row.
                tableAll.DefaultCell.Colspan = 2;
                tableAll.AddCell(new Paragraph(string.Empty, textFont81));//row_5_column_11
                tableAll.DefaultCell.Colspan = 3;
                tableAll.AddCell(new Paragraph(string.Empty, textFont81));



                // The remaining tables are built before anything is added to the document. An
                // exception in any helper ends in the catch and returns false, with pdfFile
                // already created.
                PdfPTable tableData = DataTablePDF4Post(textFont8n, fontNumberGray, fontNumberRed, fontNumberBlue, fontNumber, fontUnitRed, par);
                PdfPTable tableSign = signTablePdf(bfUnicode, par);
                PdfPTable tableRecentLogs = new PdfPTable(4);
                tableRecentLogs = recentLogsTablePDF(bfUnicode, par);

                // Scaled to 480 by 300 and placed at (65, 80), the chart spans x 65 to 545 and y
                // 80 to 380. It is drawn on whichever page is current after the summary table,
                // outside the table flow.
                imageSummit.ScaleAbsolute(480f, 300f);

                doc.Add(tableHeader);
                doc.Add(tableAll);

                imageSummit.SetAbsolutePosition(65,80);
                doc.Add(imageSummit);


                // The data table always starts on a new page.
                doc.NewPage();
                doc.Add(tableData);// table data
                // Signature and recent-log pages appear only when Public.EnableFDAModule is set.
                // The log page is also skipped when par.EltType is true.
                if (Public.EnableFDAModule)
                {
                    doc.NewPage();
                    doc.Add(tableSign);
                    if (!par.EltType)
                    {
                        doc.NewPage();
                        doc.Add(tableRecentLogs);
                    }
                }

                // Closing the document completes the PDF. With iTextSharp's default CloseStream
                // setting, the writer also closes the FileStream.
                doc.Close();
                return true;
            }
            catch (Exception)
            {
                // On failure the document is closed if it is open, and any error from that close
                // is ignored. The stream is then disposed so the file handle is released; whatever
                // was already written to pdfFile stays on disk.
                try
                {
                    if (doc != null && doc.IsOpen())
                    {
                        doc.Close();
                    }
                }
                catch (Exception)
                {
                }
                if (fs != null)
                {
                    fs.Dispose();
                }
                // The exception is not passed on; false is the only sign to the caller that the
                // export failed.
                return false;
            }
        }
    }
}
