using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using SELVOMEX;
using Xunit;

public class HistoryTests
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static string Step(string name, string result)
    {
        return "<step name=\"" + name + "\" result=\"" + result + "\"/>";
    }

    [Fact]
    public void Protocol_GroupsAttemptsByImei()
    {
        // IMEI 1: two failed attempts, then a passed one. IMEI 2: failed twice (a return).
        string xml = "<tests>" +
            "<test time=\"2020-05-12T06:00:00\" imei=\"1\" code=\"c1\">" + Step("GPS", "Failure") + Step("GSM", "Success") + Step("Входы", "Failure") + "</test>" +
            "<test time=\"2020-05-12T06:10:00\" imei=\"2\" code=\"c2\">" + Step("GSM", "Failure") + "</test>" +
            "<test time=\"2020-05-12T06:20:00\" imei=\"1\" code=\"c1\">" + Step("GSM", "Failure") + "</test>" +
            "<test time=\"2020-05-12T06:30:00\" imei=\"1\" code=\"c1\">" + Step("GSM", "Success") + "</test>" +
            "<test time=\"2020-05-12T06:40:00\" imei=\"2\" code=\"c2\">" + Step("Акселерометр", "Failure") + "</test>" +
            "</tests>";
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        http.Start();
        string path = null;
        Task.Run(() =>
        {
            HttpListenerContext ctx = http.GetContext();
            path = ctx.Request.Url.AbsolutePath;
            byte[] b = Encoding.UTF8.GetBytes(xml);
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        });
        IList tests;
        using (testProtocolForm f = new testProtocolForm("http://127.0.0.1:" + port + "/api/Api.svc/", true))
            tests = (IList)typeof(testProtocolForm).GetMethod("getTests", Any).Invoke(f, null);
        http.Stop();
        Assert.Equal("/api/Api.svc/GetTestsByDay", path);
        Assert.Equal(5, tests.Count);

        Type t = typeof(testProtocolForm).GetNestedType("testRes", Any);
        Func<string, object> glued = imei => t.GetMethod("glueTests", Any).Invoke(null,
            new object[] { t.GetMethod("getTestByIMEI", Any).Invoke(null, new object[] { tests, imei }) });
        Func<object, string, object> field = (o, name) => t.GetField(name, Any).GetValue(o);

        object one = glued("1");
        Assert.True((bool)field(one, "success"));
        Assert.Equal(3, field(one, "try_number"));
        Assert.Equal("GPS, Входы", field(one, "failed_tests"));
        Assert.Equal(new DateTime(2020, 5, 12, 6, 30, 0), field(one, "success_test_time"));

        object two = glued("2");
        Assert.False((bool)field(two, "success"));
        Assert.Equal(2, field(two, "try_number"));
        Assert.Equal("GSM", field(two, "failed_tests"));
    }
}
