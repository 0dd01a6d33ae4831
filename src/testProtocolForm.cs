/*
 * Builds a PDF acceptance-test protocol for one day and one device type from data fetched over
 * HTTP from a test web service. On load, the device-type list is filled from getProductTypes. A
 * button click reads that day's test records (GetTestsByDay) from XML into testRes objects. It
 * then groups them by IMEI, merges each device's attempts with glueTests, and writes one table row
 * per device into a PDF under the protocols folder before opening it. Both requests build their
 * URL from the base address, in one of two shapes chosen by use_new_service. ITextEvents is a page
 * event helper that prints "page N of total" by drawing placeholder templates on each page and
 * filling them with the page count when the document closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using iTextSharp.text.html.simpleparser;

namespace SELVOMEX
{
    public partial class testProtocolForm : Form
    {
        /// <summary>
        /// One test attempt, parsed from a single &lt;test&gt; element. The defaults stand until
        /// the XML overrides them: the attempt counts as successful unless a child reports Failure,
        /// try_number starts at 1, and stand keeps "stand1" unless a location attribute is present.
        /// </summary>
        private class testRes
        {
            public string code;
            public string imei;
            /// <summary>
            /// Stays DateTime.MinValue when the element has no time attribute; the report shows the
            /// time only for successful devices.
            /// </summary>
            public DateTime success_test_time = DateTime.MinValue;
            public int try_number = 1;
            public string failed_tests = "";
            public bool success = true;
            public string stand = "stand1";

            /// <summary>
            /// Linear scan that returns every record whose IMEI equals the given one, in input
            /// order. String == compares values, so a null IMEI matches every other record whose
            /// IMEI is also null.
            /// </summary>
            public static List<testRes> getTestByIMEI(List<testRes> all, string imei)
            {
                List<testRes> res = new List<testRes>();
                foreach (testRes t in all)
                {
                    if (t.imei == imei)
                        res.Add(t);
                }
                return res;
            }

            /// <summary>
            /// Merges all attempts for one device into a single row and changes the chosen record
            /// in place. Precondition: the list is non-empty; exportToPDF always passes at least
            /// the record it started from. Example: [fail(failed "A"), fail(failed "B"), success]
            /// gives the success record with try_number 3 and failed_tests "A". If no attempt
            /// succeeded, the first attempt is returned with try_number set to the count.
            /// </summary>
            public static testRes glueTests(List<testRes> attempts)
            {
                // A single attempt is returned unchanged, so its try_number keeps the default 1
                // and its failed_tests keeps whatever it parsed.
                if (attempts.Count == 1)
                    return attempts[0];
                testRes res = null;
                foreach (testRes t in attempts)
                {
                    if (t.success)
                    {
                        res = t;
                        break;
                    }
                }
                if (res != null)
                {
                    // The count includes the successful attempt itself, so one failure followed by
                    // a success reports 2.
                    res.try_number = attempts.Count;
                    foreach (testRes t in attempts)
                    {
                        if (!t.success)
                        {
                            // Only the first failed attempt's list is copied; names from later
                            // failed attempts are not added.
                            res.failed_tests = t.failed_tests;
                            break;
                        }
                    }
                }
                else
                {
                    res = attempts[0];
                    res.try_number = attempts.Count;
                }
                return res;
            }
        }

        /// <summary>
        /// Base address of the test service; the two URL shapes below are appended to it.
        /// </summary>
        private string service = "";
        /// <summary>
        /// When true, method names are appended straight to the base address, so the base string
        /// must supply any separator. When false, the ASMX path "/TestServer/Service1.asmx/" is
        /// inserted instead.
        /// </summary>
        private bool use_new_service = false;

        public testProtocolForm(string service_url, bool new_service)
        {
            InitializeComponent();
            service = service_url;
            use_new_service = new_service;
        }

        /// <summary>
        /// If the request fails, GetProductTypes returns an empty list, so the combo box stays
        /// empty and the click handler will report that no type is selected.
        /// </summary>
        private void testProtocolForm_Load(object sender, EventArgs e)
        {
            devTypeComboBox.Items.Clear();
            devTypeComboBox.Items.AddRange(
                this.GetProductTypes().ToArray());
        }

        /// <summary>
        /// Expects an XML answer whose first &lt;string&gt; element holds a semicolon-separated
        /// list. Example: "A;B;;C" yields [A, B, C], because empty entries are removed. The literal
        /// "error" yields an empty list. Any exception is swallowed, and the entries collected so
        /// far (normally none) are returned.
        /// </summary>
        public List<string> GetProductTypes()
        {
            List<string> res = new List<string>();
            try
            {
                string url = service + "/TestServer/Service1.asmx/getProductTypes";
                if (use_new_service)
                    url = service + "getProductTypes";
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                string xmlTests = "";
                using (Stream response = webResponse.GetResponseStream())
                {
                    using (TextReader tReader = new StreamReader(response))
                    {
                        xmlTests = tReader.ReadToEnd();
                    }
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlTests);
                // Only the first <string> element is read; any further ones are ignored.
                XmlNodeList list = doc.GetElementsByTagName("string");
                if (list.Count > 0)
                {
                    string all = list[0].InnerText;
                    if (all == "error") all = "";
                    string[] types = all.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in types)
                        res.Add(s);
                }
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// A network or XML error is shown and yields null, which the click handler takes as no
        /// answer. It reports an empty list as "no tests on that date".
        /// </summary>
        private List<testRes> getTests()
        {
            List<testRes> res = new List<testRes>();
            try
            {
                // The device type is escaped because it may contain spaces or Cyrillic letters.
                // The day is the picker's date at local midnight converted to UTC, so at UTC+3 the
                // selected day is sent as 21:00 of the previous day. ToString() uses the current
                // culture's default date format.
                string url = service +
                    "/TestServer/Service1.asmx/GetTestsByDay?dev_type=" +
                    Uri.EscapeDataString(devTypeComboBox.Text) + "&day=" + dayTest.Value.Date.ToUniversalTime().ToString();
                if (use_new_service)
                    url = service +
                    "GetTestsByDay?dev_type=" +
                    Uri.EscapeDataString(devTypeComboBox.Text) + "&day=" + dayTest.Value.Date.ToUniversalTime().ToString();
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                string xmlTests = "";
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                using (Stream response = webResponse.GetResponseStream())
                {
                    using (TextReader tReader = new StreamReader(response))
                    {
                        xmlTests = tReader.ReadToEnd();
                    }
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlTests);
                // Each <test> element is one attempt. Only the time, imei, code and location
                // attributes are read; other attributes are ignored.
                XmlNodeList list = doc.GetElementsByTagName("test");
                for (int i = 0; i < list.Count; i++)
                {
                    testRes t = new testRes();
                    foreach (XmlAttribute a in list[i].Attributes)
                    {
                        if (a.Name == "time")
                            t.success_test_time = DateTime.Parse(a.Value);
                        if (a.Name == "imei")
                            t.imei = a.Value;
                        if (a.Name == "code")
                            t.code = a.Value;
                        if (a.Name == "location")
                            t.stand = a.Value;
                    }
                    // Each child carries name and result attributes. Only result "Failure"
                    // matters: it marks the attempt failed and appends the name. Example: children
                    // A Failure, B Success, C Failure give failed_tests "A, C".
                    foreach (XmlNode n in list[i].ChildNodes)
                    {
                        string name = "";
                        string result = "";
                        foreach (XmlAttribute a in n.Attributes)
                        {
                            if (a.Name == "name")
                                name = a.Value;
                            if (a.Name == "result")
                                result = a.Value;
                        }
                        if (result == "Failure")
                        {
                            t.success = false;
                            if (t.failed_tests == "")
                                t.failed_tests = name;
                            else
                                t.failed_tests += ", " + name;
                            continue;
                        }
                    }
                    res.Add(t);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка получения списка тестов: " + ex.Message);
                // Null, not an empty list, so the caller can tell a failed request (already
                // reported here) from a day with no tests.
                return null;
            }
            return res;
        }

        private void getTestButton_Click(object sender, EventArgs e)
        {
            // A DropDownList combo box has no free text, so index -1 means nothing was chosen,
            // including when the type list failed to load.
            if (devTypeComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Не выбран тип оборудования");
            }
            else
            {
                List<testRes> test = getTests();
                if (test == null)
                    return;
                if (test.Count == 0)
                {
                    MessageBox.Show("В указанную дату тестирования выбранного типа оборудования не проводилось");
                }
                else
                    exportToPDF(test, dayTest.Value.Date, devTypeComboBox.Text);
            }
        }

        /// <summary>
        /// Writes the report to "&lt;startup&gt;\protocols\yyyy_MM_dd_&lt;type&gt;.pdf" and creates
        /// the folder if needed. FileMode.Create overwrites an earlier report for the same day and
        /// type. The type text goes into the file name as it is.
        /// </summary>
        private void exportToPDF(
            List<testRes> test,
            DateTime date,
            string dev_type)
        {
            string filename = Application.StartupPath + "\\protocols\\" + date.ToString("yyyy_MM_dd") + "_" + dev_type + ".pdf";
            if (!Directory.Exists(Application.StartupPath + "\\protocols\\"))
                Directory.CreateDirectory(Application.StartupPath + "\\protocols\\");
            FileStream pdf_file = null;
            try
            {
                // A4 page with 10-point margins on the left, right and top, and none at the
                // bottom.
                Document doc = new Document(PageSize.A4, 10, 10, 10, 0);
                //Create a PDF file in specific path
                PdfWriter writer = PdfWriter.GetInstance(doc, pdf_file = new FileStream(filename, FileMode.Create));

                // Fonts are loaded from files in the startup folder with Identity-H encoding so
                // the Cyrillic text can be embedded. bch (times.ttf) backs every Font used below.
                // A missing font file throws into the catch below.
                BaseFont bf = BaseFont.CreateFont(Application.StartupPath + "/ARIAL.TTF", "Identity-H", false);
                BaseFont bch = BaseFont.CreateFont(Application.StartupPath + "/times.ttf", "Identity-H", false);
                FontFactory.Register(Application.StartupPath + "/ARIALUNI.TTF");

                //  we create a stylesheet and do the layouting
                StyleSheet st = new StyleSheet();
                st.LoadTagStyle("body", "face", "Arial Unicode MS");
                st.LoadTagStyle("body", "encoding", "Identity-H");
                st.LoadTagStyle("body", "font-size", "6");
                // The document must be opened before any element is added.
                doc.Open();
                Font font0 = new Font(bch, 20, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0));
                Font fonth = new Font(bch, 15, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0));

                // Approval block aligned to the right, then the centred title, the device type and
                // the stand name.
                Paragraph pph_0 = new Paragraph("УТВЕРЖДАЮ              ", font0);
                pph_0.Alignment = Element.ALIGN_RIGHT;
                doc.Add(pph_0);
                pph_0 = new Paragraph("Директор по производству ООО «Пример-Сервис»", fonth);
                pph_0.Alignment = Element.ALIGN_RIGHT;
                doc.Add(pph_0);
                pph_0 = new Paragraph("______________ / Иванов А.А. / "
                    + date.ToString("dd.MM.yyyy") + "    ", fonth);
                pph_0.Alignment = Element.ALIGN_RIGHT;
                doc.Add(pph_0);
                pph_0 = new Paragraph("П Р О Т О К О Л", font0);
                pph_0.Alignment = Element.ALIGN_CENTER;
                doc.Add(pph_0);
                pph_0 = new Paragraph("Приемо-сдаточных испытаний", fonth);
                pph_0.Alignment = Element.ALIGN_CENTER;
                doc.Add(pph_0);
                pph_0 = new Paragraph(dev_type, fonth);
                pph_0.Alignment = Element.ALIGN_CENTER;
                doc.Add(pph_0);
                // The stand name is taken from the first record only; other records' locations are
                // not shown.
                pph_0 = new Paragraph("Наименование стендового оборудования: " + test[0].stand, fonth);
                pph_0.Alignment = Element.ALIGN_LEFT;
                doc.Add(pph_0);
                pph_0 = new Paragraph(" ", fonth);
                pph_0.Alignment = Element.ALIGN_LEFT;
                doc.Add(pph_0);

                // Seven columns. SetWidths treats the values as relative, so only their ratios
                // matter. HeaderRows = 1 repeats the first row of cells at the top of every page
                // the table spans.
                PdfPTable tableLayout = new PdfPTable(7);
                List<float> widths = new List<float>();
                widths.Add(PixelsToPoints(150.0f));
                widths.Add(PixelsToPoints(180.0f));
                widths.Add(PixelsToPoints(120.0f));
                widths.Add(PixelsToPoints(100.0f));
                widths.Add(PixelsToPoints(220.0f));
                widths.Add(PixelsToPoints(120.0f));
                widths.Add(PixelsToPoints(100.0f));
                tableLayout.SetWidths(widths.ToArray());
                tableLayout.HeaderRows = 1;

                int fsize = 10;
                int fstyle = iTextSharp.text.Font.NORMAL;
                BaseColor fcolor = BaseColor.Black;
                Font header_font = new Font(bch, fsize, fstyle, fcolor);

                PdfPCell c = new PdfPCell(new Phrase("Заводской №", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                tableLayout.AddCell(c);

                c = new PdfPCell(new Phrase("IMEI", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                tableLayout.AddCell(c);

                // Headers of the narrow middle columns are rotated 90 degrees so their long text
                // fits vertically.
                int rotate = 90;
                c = new PdfPCell(new Phrase("Время успешного прохождения всех тестов", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                c.Rotation = rotate;
                tableLayout.AddCell(c);

                c = new PdfPCell(new Phrase("Число попыток", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                c.Rotation = rotate;
                tableLayout.AddCell(c);

                c = new PdfPCell(new Phrase("Тесты, не пройденные с 1 раза", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                c.Rotation = rotate;
                tableLayout.AddCell(c);

                c = new PdfPCell(new Phrase("Проверка по п.1.1.1,1.1.2, 1.7, 1.8, 1.9 ТУ", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                c.Rotation = rotate;
                tableLayout.AddCell(c);

                c = new PdfPCell(new Phrase("Выводы", header_font));
                c.VerticalAlignment = Element.ALIGN_MIDDLE;
                c.HorizontalAlignment = Element.ALIGN_CENTER;
                tableLayout.AddCell(c);

                //Add Content to PDF Table Cell
                List<string> imeis = new List<string>();
                // Each IMEI yields exactly one row, in order of its first appearance; imeis
                // records the devices already written. Example: [X fail, Y ok, X ok] gives row X
                // (2 attempts, passed), then row Y.
                for (int i = 0; i < test.Count; i++)
                {
                    if (imeis.Contains(test[i].imei))
                        continue;
                    List<testRes> tests = testRes.getTestByIMEI(test, test[i].imei);
                    imeis.Add(test[i].imei);
                    testRes merged = testRes.glueTests(tests);

                    c = new PdfPCell(new Phrase(merged.code, header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    c = new PdfPCell(new Phrase(merged.imei, header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    // DateTime.Parse gives an Unspecified time when the string has no zone, and
                    // ToLocalTime treats that as UTC before converting. Failed devices get an
                    // empty cell.
                    c = new PdfPCell(new Phrase((merged.success) ? merged.success_test_time.ToLocalTime().ToString("HH:mm:ss") : "", header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    c = new PdfPCell(new Phrase(merged.try_number.ToString(), header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    c = new PdfPCell(new Phrase(merged.failed_tests, header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    // This column carries the same fixed text for every device.
                    c = new PdfPCell(new Phrase("Соотв.", header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);

                    // The verdict follows the merged success flag, so a device passes if any of
                    // its attempts passed.
                    c = new PdfPCell(new Phrase((merged.success) ? "Приемку прошел" : "Возврат", header_font));
                    c.VerticalAlignment = Element.ALIGN_MIDDLE;
                    c.HorizontalAlignment = Element.ALIGN_CENTER;
                    tableLayout.AddCell(c);
                }
                //Add PDF Table to Document
                doc.Add(tableLayout);
                pph_0 = new Paragraph(" ", fonth);
                pph_0.Alignment = Element.ALIGN_CENTER;
                doc.Add(pph_0);
                pph_0 = new Paragraph("Испытания провел ________________________ /Петров Б.Б./  " + date.Date.ToString("dd.MM.yyyy"), header_font);
                pph_0.Alignment = Element.ALIGN_CENTER;
                doc.Add(pph_0);
                //Close your PDF
                doc.Close();
                // The document is closed first so the file is complete; Process.Start then opens
                // it with the system's default handler for .pdf.
                Process.Start(filename);
            }
            catch (Exception ex)
            {
                // Closes the stream after a failure so the file is not left locked; the partial
                // file stays on disk.
                if (pdf_file != null) pdf_file.Close();
                MessageBox.Show("Ошибка при генерации PDF: " + ex.ToString());
            }
        }

        /// <summary>
        /// Converts pixels to points at 72 points per inch, taking 110 pixels per inch. Example:
        /// 150 px gives 150 / 110 * 72 ≈ 98.18 pt.
        /// </summary>
        private float PixelsToPoints(float value)
        {
            int dpi = 110;
            return (value / dpi) * 72f;
        }

        /// <summary>
        /// Page event helper for "page N of total" numbering. The total is unknown while pages are
        /// written, so each page draws empty templates after the text. OnCloseDocument then writes
        /// the final count into those templates, and the count appears on every page.
        /// </summary>
        public class ITextEvents : PdfPageEventHelper
        {
            // This is the contentbyte object of the writer
            PdfContentByte cb;

            // we will put the final number of pages in a template
            PdfTemplate headerTemplate;
            PdfTemplate footerTemplate;

            // this is the BaseFont we are going to use for the header / footer
            BaseFont bf = null;

            // we override the onOpenDocument method
            public override void OnOpenDocument(PdfWriter writer, Document document)
            {
                try
                {
                    // Records the moment the document was opened, replacing the field's
                    // construction-time value.
                    PrintTime = DateTime.Now;
                    bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
                    cb = writer.DirectContent;
                    // Empty placeholder areas of 100x100 and 50x50 points; they receive the page
                    // count at close.
                    headerTemplate = cb.CreateTemplate(100, 100);
                    footerTemplate = cb.CreateTemplate(50, 50);
                }
                catch (DocumentException)
                {
                }
                catch (System.IO.IOException)
                {
                }
            }

            /// <summary>
            /// Runs after each page's content. It draws the page text at the header and footer, a
            /// three-cell table at the top, and two rules that separate the header and footer
            /// areas.
            /// </summary>
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                base.OnEndPage(writer, document);

                Font blackFont = new Font(iTextSharp.text.Font.HELVETICA, 12, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                Phrase phrase1 = new Phrase("Протокол", blackFont);

                PdfPTable table = new PdfPTable(3);

                PdfPCell cell3 = new PdfPCell();

                PdfPCell cell4 = new PdfPCell();

                PdfPCell cell2 = new PdfPCell(phrase1);

                // Only the current page number is written here; the total is added later through
                // the templates.
                string text = "Лист " + writer.PageNumber + " из ";

                //Add paging to header
                {
                    cb.BeginText();
                    cb.SetFontAndSize(bf, 12);
                    cb.SetTextMatrix(document.PageSize.GetRight(200), document.PageSize.GetTop(45));
                    cb.ShowText(text);
                    cb.EndText();
                    // The text width is measured so the template starts right after the text.
                    // Example: text 60 pt wide at x = right - 200 puts the total at right - 140.
                    float len = bf.GetWidthPoint(text, 12);
                    cb.AddTemplate(headerTemplate, document.PageSize.GetRight(200) + len, document.PageSize.GetTop(45));
                }
                //Add paging to footer
                {
                    cb.BeginText();
                    cb.SetFontAndSize(bf, 12);
                    // The footer copy sits 180 pt from the right edge and 30 pt above the bottom,
                    // unlike the header copy at 200 pt from the right and 45 pt below the top.
                    cb.SetTextMatrix(document.PageSize.GetRight(180), document.PageSize.GetBottom(30));
                    cb.ShowText(text);
                    cb.EndText();
                    float len = bf.GetWidthPoint(text, 12);
                    cb.AddTemplate(footerTemplate, document.PageSize.GetRight(180) + len, document.PageSize.GetBottom(30));
                }

                cell3.HorizontalAlignment = Element.ALIGN_CENTER;
                cell4.HorizontalAlignment = Element.ALIGN_CENTER;
                cell2.HorizontalAlignment = Element.ALIGN_CENTER;

                cell4.VerticalAlignment = Element.ALIGN_BOTTOM;
                cell2.VerticalAlignment = Element.ALIGN_MIDDLE;

                cell3.Border = 0;
                cell4.Border = 0;
                cell2.Border = 0;

                table.AddCell(cell3);
                table.AddCell(cell4);
                table.AddCell(cell2);


                // WriteSelectedRows needs an absolute TotalWidth; rows 0 to -1 means all rows,
                // with the top edge 30 pt below the top of the page.
                table.TotalWidth = document.PageSize.Width - 80f;
                table.WidthPercentage = 70;

                table.WriteSelectedRows(0, -1, 40, document.PageSize.Height - 30, writer.DirectContent);

                // Horizontal rule 100 pt below the top edge, between x = 40 and 40 pt from the
                // right.
                cb.MoveTo(40, document.PageSize.Height - 100);
                cb.LineTo(document.PageSize.Width - 40, document.PageSize.Height - 100);
                cb.Stroke();

                // Second rule 50 pt above the bottom edge, under the footer text.
                cb.MoveTo(40, document.PageSize.GetBottom(50));
                cb.LineTo(document.PageSize.Width - 40, document.PageSize.GetBottom(50));

                //линия внизу
                cb.Stroke();
            }

            private DateTime PrintTime = DateTime.Now;

            public override void OnCloseDocument(PdfWriter writer, Document document)
            {
                base.OnCloseDocument(writer, document);

                headerTemplate.BeginText();
                headerTemplate.SetFontAndSize(bf, 12);
                headerTemplate.SetTextMatrix(0, 0);
                // When the document closes, the writer's page counter already stands one past the
                // last page written, so 1 is subtracted to get the total.
                headerTemplate.ShowText((writer.PageNumber - 1).ToString());
                headerTemplate.EndText();

                footerTemplate.BeginText();
                footerTemplate.SetFontAndSize(bf, 12);
                footerTemplate.SetTextMatrix(0, 0);
                footerTemplate.ShowText((writer.PageNumber - 1).ToString());
                footerTemplate.EndText();
            }

            private string _header;
            public string Header
            {
                get { return _header; }
                set { _header = value; }
            }
        }
    }
}
