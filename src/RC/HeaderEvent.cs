using System;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using tempbase2;
using Consts = tempbase2.Consts;
using System.IO;
using System.Data;
using tempbase2.Models;
using tempbase2.Utils;

namespace RC
{
    public class HeaderEvent : PdfPageEventHelper
    {
        //定义个属性
        public static PdfTemplate tpl = null;
        /// <summary>
        /// Static, so the PDF/A choice made by the last constructed instance also applies to every
        /// other instance in the process.
        /// </summary>
        public static bool pdfaFlag = false;
        private static string fontName = "arialbd.ttf";
        private static string fontPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), fontName);

        public BaseFont bf;
        public Font font;

        private string fileNameStr;
        private string websiteURL;
        private DataTable RC12DT;
        private Font fontSimHeiS8Black;
        private Font fontArialBS8Black = FontFactory.GetFont("Arial", 8, Font.BOLD, iTextSharp.text.BaseColor.Black);
        private Font FileReportFont;
        private Font FileTimeFont;
        private BaseFont basefontArialBS8Black = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);

        private Font FileTimeFontArialFont = FontFactory.GetFont("Arial", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        private Font baseTimeFont;
        private Font dataFileTimeFontArialFont = FontFactory.GetFont("Arial", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));

        private int exportType = ExportReport.ExportTypePDFSummary;
        private string timezone = "";
        private Parameters parameters = null;

        public HeaderEvent(BaseFont F, string fileName, DataTable DT, string websiteURL, Parameters p)
        {
            this.parameters = p;
            bf = F;
            font = new Font(bf, 7);
            this.fileNameStr = fileName;
            this.RC12DT = DT;
            this.websiteURL = websiteURL;
            this.fontSimHeiS8Black = new Font(bf, 8);

            this.FileReportFont = new Font(bf, 24, iTextSharp.text.pdf.PdfContentByte.TEXT_RENDER_MODE_FILL, BaseColor.Black);
            this.FileTimeFont = new iTextSharp.text.Font(bf, 11, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));

            this.FileTimeFontArialFont = FontFactory.GetFont("Arial", 11, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
            this.dataFileTimeFontArialFont = FontFactory.GetFont("Arial", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));

            this.baseTimeFont = new Font(bf, 10, iTextSharp.text.Font.NORMAL, BaseColor.Red);
            // The two language branches differ only in the 11-point time fonts, which use a CJK
            // font for the Chinese UI.
            if (T.IsZhUI())
            {
                this.fontSimHeiS8Black = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                this.FileReportFont = FontFactory.GetFont("Arial", 24, Font.BOLD, BaseColor.Black);
                this.FileTimeFont = FontFactory.GetFont("宋体", 11, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                this.FileTimeFontArialFont = FontFactory.GetFont("宋体", 11, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                this.dataFileTimeFontArialFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                this.baseTimeFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL, BaseColor.Red);
            }
            else
            {
                this.fontSimHeiS8Black = FontFactory.GetFont("Arial", 8, Font.NORMAL, BaseColor.Black);
                this.FileReportFont = FontFactory.GetFont("Arial", 24, Font.BOLD, BaseColor.Black);
                this.FileTimeFont = FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                this.FileTimeFontArialFont = FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                this.dataFileTimeFontArialFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                this.baseTimeFont = FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL, BaseColor.Red);
            }
        }

        /// <summary>
        /// Used for PDF/A and typed reports: every text font comes from the supplied base font,
        /// while the Chinese and other-language branches of the short constructor are skipped.
        /// </summary>
        public HeaderEvent(BaseFont F, string fileName, DataTable DT, string websiteURL,int reportType,string timezone,USBParameters p,bool isPDFA)
        {
            bf = F;
            font = new Font(bf, 7);
            this.fileNameStr = fileName;
            this.RC12DT = DT;
            this.websiteURL = websiteURL;
            this.exportType = reportType;
            this.timezone = timezone;
            this.parameters = p;
            pdfaFlag = isPDFA;
            // This overwrites the static font file name and path, so any HeaderEvent created
            // afterwards also loads "Arial.ttf".
            fontName = "Arial.ttf";
            this.fontSimHeiS8Black = new iTextSharp.text.Font(bf, 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);
            FontFactory.Register(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pdfa", "Helvetica.ttf"));
            fontPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), fontName);
            // The embed flag is true here, unlike the field initialiser, because PDF/A output
            // requires embedded fonts.
            this.basefontArialBS8Black = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, true);
            this.fontArialBS8Black = new Font(bf, 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);
            this.FileReportFont = new Font(bf, 24, iTextSharp.text.Font.BOLD, BaseColor.Black);
            this.FileTimeFont = new iTextSharp.text.Font(bf, 11, iTextSharp.text.Font.BOLD, BaseColor.Black);

            this.FileTimeFontArialFont = new Font(bf, 11, iTextSharp.text.Font.NORMAL, BaseColor.Black);
            this.dataFileTimeFontArialFont = new Font(bf, 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);

            this.baseTimeFont = new Font(bf, 8, iTextSharp.text.Font.NORMAL, BaseColor.Red);
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {

            #region Draw the Header
            PdfContentByte cbHead = writer.DirectContent;
            cbHead.SaveState();
            cbHead.SetLineWidth(1.5f);
            // Pages after the first get a ruled header with serial number, model and time range;
            // the first page gets the title block and logo.
            if (writer.PageNumber > 1)
            {
                //draw header line
                cbHead.MoveTo(50, document.PageSize.Height - 45);
                cbHead.LineTo(545, document.PageSize.Height - 45);

                Paragraph columnText = new Paragraph("");
                columnText.Add(new Chunk(T._("SN") + ":", fontSimHeiS8Black));
                columnText.Add(new Chunk(parameters.SerialNum, dataFileTimeFontArialFont));
                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_RIGHT,
                    columnText,
                    document.Left + document.LeftMargin + (T.IsZhUI() ?  123:130),
                    document.PageSize.Height - 40, 0);

                //Modelname
                Paragraph columnTextModelName = new Paragraph("");
                columnTextModelName.Add(new Chunk(T._("型号") + ":", fontSimHeiS8Black));
                columnTextModelName.Add(new Chunk("N/A", dataFileTimeFontArialFont));
                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_RIGHT,
                   columnTextModelName,
                   document.Left + document.LeftMargin + 215,
                   document.PageSize.Height - 40, 0);

                Paragraph FirstColumnText = new Paragraph("");

                FirstColumnText.Add(new Chunk(T._("开始时间") + ":", fontSimHeiS8Black));
                FirstColumnText.Add(new Chunk(parameters.FirstRecordTimeDSCForFendelioReport, dataFileTimeFontArialFont));
                FirstColumnText.Add(new Chunk(" " + T._("结束时间") + ":", fontSimHeiS8Black));
                FirstColumnText.Add(new Chunk(parameters.LastRecordTIimeDSCForFendelioReport, dataFileTimeFontArialFont));

                // Character count of the chunks is used as a rough width in points, shifting the
                // right-aligned time range left as the text grows.
                int fLength = 0;
                foreach (Chunk item in FirstColumnText.Chunks)
                {

                    string tmpStr = item.Content;
                    if (!string.IsNullOrEmpty(tmpStr))
                    {
                        fLength = fLength + tmpStr.Length;
                    }
                }

                if (T.IsZhUI())
                {
                    // In the Chinese UI the offset grows by ten more units because those labels
                    // are wider per character.
                    fLength = fLength + 10;
                }

                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_RIGHT,
                   FirstColumnText,
                   document.Right - document.RightMargin - fLength ,
                    document.PageSize.Height - 40, 0);

            }
            else
            {
                // Moves the whole first-page text block down by 20 points relative to the logo,
                // which is placed without this offset.
                int deltaY = 20;

                Paragraph reportST = new Paragraph("");
                reportST.Add(new Chunk(T._("数据报告"), this.FileReportFont));
                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                   reportST,
                    document.Left + 105 + document.LeftMargin, document.PageSize.Height - 65 - deltaY, 0);

                Paragraph createdTimeST = new Paragraph("");

                DateTime sTime = DateTime.Now;
                // Creation time is the current UTC time converted with the report's own time-zone
                // setting, not the machine's local zone, so it agrees with the notice below.
                object obj = parameters is USBParameters usb ? usb.GetTimeZoneValueOrDSC(0, parameters.TimeZoneDesc) : 0;
                parameters.UTCToLocalTime(Convert.ToInt32(obj), DateTime.Now.ToUniversalTime(), ref sTime);
                createdTimeST.Add(new Chunk(T._("文件创建于:")+"  ", FileTimeFontArialFont));
                createdTimeST.Add(new Chunk(sTime.ToString("dd-MMM-yy HH:mm:ss", Consts.Default.FormatProvider), FileTimeFontArialFont));
                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                    createdTimeST,
                    document.Left + 60 + document.LeftMargin, document.PageSize.Height - 85 - deltaY, 0);

                Paragraph genByGWorkbenchST = new Paragraph("");
                genByGWorkbenchST.Add(new Chunk(T._("文件通过软件生成:")+"  ", FileTimeFontArialFont));
                genByGWorkbenchST.Add(new Chunk(Consts.Segment.Name + " " + Consts.Segment.Version, FileTimeFontArialFont));
                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                   genByGWorkbenchST,
                    document.Left + 60 + document.LeftMargin, document.PageSize.Height - 98 - deltaY, 0);

                Paragraph noticeST = new Paragraph("");
                noticeST.Add(new Chunk(T._("注意：显示的所有时间均基于 UTC "), baseTimeFont));
                noticeST.Add(new Chunk(timezone, baseTimeFont));
                noticeST.Add(new Chunk(T._(" 和 24 小时制 [DD-MMM-YY HH:MM:SS]"), baseTimeFont));

                ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                    noticeST,
                    document.Left + 60 + document.LeftMargin, document.PageSize.Height - 108 - deltaY, 0);

                // When the device supplies its own logo, nothing is drawn here; the built-in text
                // logo is only the fallback.
                if (parameters.HasLogoImage && parameters.PdfLogoImage!=null)
                {
                }
                else
                {
                    Paragraph cconSTOIL1 = new Paragraph("");
                    var t4 = FontFactory.GetFont("Arial",33, Font.BOLD,
                        new iTextSharp.text.BaseColor(0, 112, 165));
                    var t5 = FontFactory.GetFont("Arial", 33, Font.NORMAL,
                         new iTextSharp.text.BaseColor(0, 112, 165));
                    var t6 = FontFactory.GetFont("Arial", 40, Font.NORMAL,
                          new iTextSharp.text.BaseColor(204, 0, 0));
                    var t7 = FontFactory.GetFont("Arial", 12, Font.NORMAL,
                         new iTextSharp.text.BaseColor(0, 112, 165));

                    // In PDF/A mode the logo fonts are rebuilt from an embedded TrueType file
                    // because factory fonts are not embedded. This also replaces the footer font
                    // used later on this page.
                    if (pdfaFlag)
                    {
                        var font_path = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                        FontFactory.Register(Path.Combine(font_path, "Arial.ttf"));
                        var basefont_Arial = BaseFont.CreateFont(Path.Combine(font_path, "Arial.ttf"), BaseFont.IDENTITY_H, pdfaFlag);
                        t4 = new Font(basefont_Arial, 33, Font.BOLD,
                                new iTextSharp.text.BaseColor(0, 112, 165));
                        t5 = new Font(basefont_Arial, 33, Font.NORMAL,
                             new iTextSharp.text.BaseColor(0, 112, 165));

                        t6 = new Font(basefont_Arial, 40, Font.NORMAL,
                              new iTextSharp.text.BaseColor(204, 0, 0));

                        t7 = new Font(basefont_Arial, 12, Font.NORMAL,
                             new iTextSharp.text.BaseColor(0, 112, 165));

                        this.fontArialBS8Black = new Font(basefont_Arial, 8, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                    }
                    cconSTOIL1.Add(new Chunk(T._("temp"), t4));
                    cconSTOIL1.Add(new Chunk(T._("mate"), t5));
                    cconSTOIL1.Add(new Chunk(T._("."), t6));

                    ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                        cconSTOIL1,
                        document.Right - 210 - document.RightMargin, document.PageSize.Height - 60, 0);
                    Paragraph cconSTOIL2 = new Paragraph("");
                    cconSTOIL2.Add(new Chunk(T._("®"), t7));

                    ColumnText.ShowTextAligned(cbHead, PdfContentByte.ALIGN_LEFT,
                        cconSTOIL2,
                        document.Right - 55 - document.RightMargin, document.PageSize.Height - 40, 0);
                }
            }
            // Strokes the header line that was started on pages after the first; on page one no
            // path is open.
            cbHead.Stroke();
            cbHead.RestoreState();
            #endregion

            #region Draw the Footer
            PdfContentByte cbFoot = writer.DirectContent;
            cbFoot.SaveState();
            cbFoot.SetLineWidth(1.5f);

            //draw footer line
            cbFoot.MoveTo(50, 45);
            cbFoot.LineTo(545, 45);
            cbFoot.Stroke();
            cbFoot.RestoreState();

            Phrase phraseFtHeader = new Phrase(websiteURL, fontArialBS8Black);
            Phrase phraseFt = new Phrase(writer.PageNumber.ToString() + "/", fontArialBS8Black);

            string rightFooter = T._("文件名") + ": " + fileNameStr;
            Paragraph rightPg = new Paragraph("");
            rightPg.Add(new Chunk(T._("文件名")+":   ", FileTimeFont));
            rightPg.Add(new Chunk(fileNameStr, FileTimeFontArialFont));


            // The footer text sits 30 points below the bottom margin, below the fixed footer rule
            // at y = 45.
            float footSpaceY = document.Bottom - 30; 
            // The template sits 3 points left of page centre, the same x where the "n/" phrase is
            // right-aligned, so the total follows the slash directly.
            cbFoot.AddTemplate(tpl, document.PageSize.Width / 2 - 3, footSpaceY);

            ColumnText.ShowTextAligned(cbFoot, iTextSharp.text.pdf.PdfContentByte.ALIGN_LEFT,
                   phraseFtHeader, document.Left +50 + document.LeftMargin, footSpaceY, 0);
            ColumnText.ShowTextAligned(cbFoot, iTextSharp.text.pdf.PdfContentByte.ALIGN_RIGHT,
                phraseFt, document.PageSize.Width / 2 - 3, footSpaceY, 0);
            #endregion
        }

        public override void OnStartPage(PdfWriter writer, Document document)
        {
            // Keeps the writer's page count one behind the page being started, so PageCount
            // reflects only the pages already completed.
            writer.PageCount = writer.PageNumber - 1;
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            // tpl is static and is filled only here, once every page has been written; each footer
            // placed the same template after its "n/" text, so all pages show the final total only
            // after this runs.
            tpl.BeginText();
            // The template font comes from a file under the system Fonts folder; the long
            // constructor swaps the file name and embeds the font, which PDF/A output requires.
            tpl.SetFontAndSize(basefontArialBS8Black, 8);
            // By the time the document closes, writer.PageNumber equals the total page count, so a
            // ten-page report shows "3/10" on page three.
            tpl.ShowText(writer.PageNumber.ToString());
            tpl.EndText();
            tpl.ClosePath();
        }

        private string headStr(int pageNumber)
        {
            try
            {
                int onePageRows = 600;
                StringBuilder sb = new StringBuilder();
                // Under 600 rows every page shows the full span from the first to the last row;
                // more rows split the time range into 600-row blocks per page.
                if (RC12DT.Rows.Count < 600)
                {
                    sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(Consts.Default.DateTimeFormat)
                        + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));

                }
                else
                {
                    // Example for page 3 with 1,500 rows: rows 600 to 1199; since 1199 does not
                    // exceed 1500, the block's last row closes the range. When the block runs past
                    // the table, the table's last row is used instead.
                    if ((pageNumber - 2) * onePageRows + onePageRows - 1 > RC12DT.Rows.Count)
                    {
                        sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat)
                            + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));
                    }
                    else
                    {
                        sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat)
                            + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[(pageNumber - 2) * onePageRows + onePageRows - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));
                    }

                }
                return sb.ToString();
            }
            catch (Exception)
            {
                // Any failure, such as an empty table, returns a single space so the header still
                // has text.
                return " ";
            }
        }

        private Paragraph headStr4Post(int pageNumber)
        {
            Paragraph paragraph = new Paragraph("");
            // Here the block index is page minus one, while headStr uses page minus two, so the
            // same page number maps to a different 600-row block in each method.
            int page = pageNumber - 1;
            try
            {
                int onePageRows = 600;
                StringBuilder sb = new StringBuilder();
                if (RC12DT.Rows.Count < 600)
                {
                    sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(Consts.Default.DateTimeFormat)
                        + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));

                    paragraph.Add(new Chunk(T._("从") + " ", fontSimHeiS8Black));
                    paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[0]["Time"]).ToString(Consts.Default.DateTimeFormat),
                        dataFileTimeFontArialFont));
                    paragraph.Add(new Chunk(" " + T._("至") + " ", fontSimHeiS8Black));
                    paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat),
                        dataFileTimeFontArialFont));
                }
                else
                {
                    if (page * onePageRows + onePageRows - 1 > RC12DT.Rows.Count)
                    {
                        sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[page * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat)
                            + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));
                        paragraph.Add(new Chunk(T._("从") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[page * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat),
                            dataFileTimeFontArialFont));
                        paragraph.Add(new Chunk(" " + T._("至") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[RC12DT.Rows.Count - 1]["Time"]).ToString(Consts.Default.DateTimeFormat),
                            dataFileTimeFontArialFont));
                    }
                    else
                    {
                        sb.Append(T._("从") + " " + Convert.ToDateTime(RC12DT.Rows[page * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat)
                            + T._("至") + " " + Convert.ToDateTime(RC12DT.Rows[page * onePageRows + onePageRows - 1]["Time"]).ToString(Consts.Default.DateTimeFormat));
                        paragraph.Add(new Chunk(T._("从") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[page * onePageRows]["Time"]).ToString(Consts.Default.DateTimeFormat),
                            dataFileTimeFontArialFont));
                        paragraph.Add(new Chunk(" " + T._("至") + " ", fontSimHeiS8Black));
                        paragraph.Add(new Chunk(Convert.ToDateTime(RC12DT.Rows[page * onePageRows + onePageRows - 1]["Time"]).ToString(Consts.Default.DateTimeFormat),
                            dataFileTimeFontArialFont));
                    }
                }

                // A page whose block starts past the last row gets an empty paragraph; with 1,000
                // rows, page 3 starts at row 1200 and so shows no range.
                if (page * 600 > RC12DT.Rows.Count)
                {
                    return new Paragraph("");
                }

                return paragraph;
            }
            catch (Exception)
            {
                // On any failure, the chunks added so far are returned, which may be a partial
                // range or an empty paragraph.
                return paragraph;
            }

        }
    }
}
