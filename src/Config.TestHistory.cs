using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using Misc;

namespace SELVOMEX
{
    public partial class Config : Form
    {
        private void protocolButton_Click(object sender, EventArgs e)
        {
            new testProtocolForm(use_new_service ? history_service_new : history_service, use_new_service).Show();
        }

        /// <summary>
        /// Address of a test-history service method, built the way testProtocolForm builds it:
        /// the old service under its ASMX path, the new one appended to its base.
        /// </summary>
        private string HistoryUrl(string method)
        {
            if (use_new_service)
                return history_service_new + method;
            return history_service + "/TestServer/Service1.asmx/" + method;
        }

        private XmlDocument HistoryRequest(string method)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(HistoryUrl(method));
            webRequest.Method = "GET";
            string xml;
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            using (Stream response = webResponse.GetResponseStream())
            {
                using (TextReader tReader = new StreamReader(response))
                {
                    xml = tReader.ReadToEnd();
                }
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Shows a terminal's test history: one node per attempt ("test" element with time, imei,
        /// code, location, dev_type, hw), marked norm or alarm, with one child per test (name,
        /// result; exactly "Failure" is a failure). The code, type and hardware boxes (and the
        /// IMEI box) take the last attempt's values; the callers empty the box of the other key.
        /// </summary>
        private void ShowTestHistory(string method)
        {
            TestsTreeView.Nodes.Clear();
            DevTypeTextBox.Text = "";
            HWVerTextBox.Text = "";
            try
            {
                XmlNodeList list = HistoryRequest(method).GetElementsByTagName("test");
                foreach (XmlElement t in list)
                {
                    bool success = true;
                    TreeNode node = new TreeNode();
                    foreach (XmlElement n in t.SelectNodes("*"))
                    {
                        bool fail = n.GetAttribute("result") == "Failure";
                        if (fail)
                            success = false;
                        node.Nodes.Add(new TreeNode(n.GetAttribute("name") + ": " + n.GetAttribute("result"), fail ? 1 : 0, fail ? 1 : 0));
                    }
                    node.Text = DateTime.Parse(t.GetAttribute("time")).ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss") + "  " + t.GetAttribute("location");
                    node.ImageIndex = node.SelectedImageIndex = success ? 0 : 1;
                    TestsTreeView.Nodes.Add(node);
                    imeiTextBox.Text = t.GetAttribute("imei");
                    PCodeTextBox.Text = t.GetAttribute("code");
                    DevTypeTextBox.Text = t.GetAttribute("dev_type");
                    HWVerTextBox.Text = t.GetAttribute("hw");
                }
                if (list.Count == 0)
                    TestsTreeView.Nodes.Add("Тесты не найдены");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка запроса истории тестов: " + ex.Message);
            }
        }

        /// <summary>
        /// Looks up the IMEI in imeiTextBox. The IMEI read from the terminal still ends with its
        /// string terminator (0x00 or 0xFF), which is trimmed here.
        /// </summary>
        private void GetResByIMEI()
        {
            imeiTextBox.Text = imeiTextBox.Text.TrimEnd('\0', '\xff');
            PCodeTextBox.Text = "";
            ShowTestHistory("GetTestsByIMEI?imei=" + Uri.EscapeDataString(imeiTextBox.Text));
        }

        private void GetTestsButton_Click(object sender, EventArgs e)
        {
            GetResByIMEI();
        }

        private void GetTestByCodeButton_Click(object sender, EventArgs e)
        {
            string code = PCodeTextBox.Text;
            imeiTextBox.Text = "";
            ShowTestHistory("GetTestsByCode?code=" + Uri.EscapeDataString(code));
        }

        /// <summary>
        /// Gives the terminal in imeiTextBox the code in PCodeTextBox in the service, then shows
        /// its history again. The service answers with a "string" element, "ok" or an error text.
        /// </summary>
        private void SetNewCodeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                XmlNodeList list = HistoryRequest("SetNewCode?imei=" + Uri.EscapeDataString(imeiTextBox.Text) +
                    "&code=" + Uri.EscapeDataString(PCodeTextBox.Text)).GetElementsByTagName("string");
                if (list.Count == 0 || list[0].InnerText != "ok")
                    MessageBox.Show("Код не задан: " + (list.Count > 0 ? list[0].InnerText : ""));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка запроса истории тестов: " + ex.Message);
            }
            GetResByIMEI();
        }

        void PrintBCButton_Click(object sender, EventArgs e)
        {
            Misc.PrintBarCodeClass pbc = new PrintBarCodeClass(PCodeTextBox.Text, imeiTextBox.Text, DevTypeTextBox.Text, x2numericUpDown1.Value.ToString(), x3numericUpDown1.Value.ToString(), h3numericUpDown1.Value.ToString());
            pbc.Print2(MainForm.printer_name, MainForm.printer_resolution);
        }

        void PrintBC2Btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 2; i++)
            {
                Misc.PrintBarCodeClass pbc = new PrintBarCodeClass(PCodeTextBox.Text, imeiTextBox.Text, DevTypeTextBox.Text, x2numericUpDown1.Value.ToString(), x3numericUpDown1.Value.ToString(), h3numericUpDown1.Value.ToString());
                pbc.Print2(MainForm.printer_name, MainForm.printer_resolution);
            }
        }
    }
}
