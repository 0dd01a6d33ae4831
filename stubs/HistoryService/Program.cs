// Stand-in for the production-test history web service, written from the program's callers
// (testProtocolForm.cs, Config.TestHistory.cs). An HTTP server on 127.0.0.1 (port from the first argument,
// default 8099) that answers under both addresses the program builds, the old ASMX path
// /TestServer/Service1.asmx/<method> and the new base /api/Api.svc/<method>:
//   getProductTypes                  <string>type1;type2</string> ("error" when there is none)
//   GetTestsByDay?dev_type=&day=     <tests> of that type whose time (UTC) lies in the 24 hours from
//                                    day (the program's local midnight in UTC, written and read in
//                                    the current culture)
//   GetTestsByIMEI?imei=             <tests> of that IMEI
//   GetTestsByCode?code=             <tests> of that product code
//   SetNewCode?imei=&code=           gives that IMEI's records the code (in memory), <string>ok</string>
// The records are the <test> elements of tests.xml beside the program (or the file named by the
// second argument): time (UTC), imei, code, location, dev_type, hw, and children with name and result.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
        string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "tests.xml");
        XElement[] tests = XDocument.Load(file).Descendants("test").ToArray();

        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("HistoryService: http://127.0.0.1:" + port + "/ , " + tests.Length + " records from " + file);
        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            string path = ctx.Request.Url.AbsolutePath;
            var q = ctx.Request.QueryString;
            string method = null;
            foreach (string prefix in new[] { "/TestServer/Service1.asmx/", "/api/Api.svc/" })
                if (path.StartsWith(prefix))
                    method = path.Substring(prefix.Length);

            XElement body = null;
            switch (method)
            {
                case "getProductTypes":
                    string types = string.Join(";", tests.Select(t => (string)t.Attribute("dev_type")).Distinct());
                    body = new XElement("string", types == "" ? "error" : types);
                    break;
                case "GetTestsByDay":
                    DateTime day = DateTime.Parse(q["day"] ?? "", CultureInfo.CurrentCulture);
                    body = new XElement("tests", tests.Where(t => (string)t.Attribute("dev_type") == q["dev_type"]
                        && Time(t) >= day && Time(t) < day.AddDays(1)));
                    break;
                case "GetTestsByIMEI":
                    body = new XElement("tests", tests.Where(t => (string)t.Attribute("imei") == q["imei"]));
                    break;
                case "GetTestsByCode":
                    body = new XElement("tests", tests.Where(t => (string)t.Attribute("code") == q["code"]));
                    break;
                case "SetNewCode":
                    XElement[] found = tests.Where(t => (string)t.Attribute("imei") == q["imei"]).ToArray();
                    foreach (XElement t in found)
                        t.SetAttributeValue("code", q["code"]);
                    body = new XElement("string", found.Length > 0 ? "ok" : "IMEI не найден");
                    break;
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.Url.PathAndQuery + (body == null ? " -> 404" : ""));
            byte[] bytes = Encoding.UTF8.GetBytes(body == null ? "not found" : new XDeclaration("1.0", "utf-8", null) + "\n" + body);
            ctx.Response.StatusCode = body == null ? 404 : 200;
            ctx.Response.ContentType = body == null ? "text/plain" : "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    static DateTime Time(XElement t)
    {
        return DateTime.Parse((string)t.Attribute("time"), CultureInfo.InvariantCulture);
    }
}
