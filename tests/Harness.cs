using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;

// The program's windows live on the test's thread: a test pumps their messages while it waits.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class UI
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    /// <summary>
    /// Under dotnet test the program's folder (Application.StartupPath) is the test host's: the files the
    /// program reads from its folder are put there, as an install puts them beside SELVOMEX.exe.
    /// </summary>
    static UI()
    {
        foreach (string f in new[] { "msgid.txt", "sigid.txt", "charts.cfg", "colors.cfg", "var.txt", "atcmd.txt" })
            File.Copy(Path.Combine(Dir, f), Path.Combine(Application.StartupPath, f), true);
        Environment.CurrentDirectory = Application.StartupPath;
    }

    /// <summary>Pumps the window messages until the condition holds or the time is up.</summary>
    public static bool Until(Func<bool> cond, int ms = 8000)
    {
        var sw = Stopwatch.StartNew();
        while (!cond())
        {
            if (sw.ElapsedMilliseconds > ms) return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>Opens the main window as the program's start does.</summary>
    public static Main OpenMain()
    {
        var main = new Main();
        main.Show();
        Until(() => main.Visible);
        return main;
    }

    /// <summary>Lists the terminals, picks the first and connects to it over USB, as a user does.</summary>
    public static void ConnectUsb(Main main)
    {
        Click(main, "UpdatePortList");
        Get<ComboBox>(main, "ComPortSelector").SelectedIndex = 0;
        Click(main, "ConnectButton");
        Assert.True(Until(() => main.GetIsConnected()));
    }

    /// <summary>Opens the tools window with the main window's button.</summary>
    public static Config OpenConfig(Main main)
    {
        Click(main, "ConfigButton");
        var config = Get<Config>(main, "ConfigForm");
        Until(() => config.Visible);
        return config;
    }

    /// <summary>Closes the forms in turn.</summary>
    public static void Close(params Form[] forms)
    {
        foreach (Form form in forms)
        {
            form.Close();
            Until(() => form.IsDisposed);
        }
    }

    public static void Wait(int ms) { Until(() => false, ms); }

    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(o);
            PropertyInfo p = t.GetProperty(name, All);
            if (p != null) return (T)p.GetValue(o);
        }
        throw new MissingMemberException(o.GetType().Name, name);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, All).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
        try { return o.GetType().GetMethod(name, All).Invoke(o, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>Shows the named control (or tab page) as a user does: selects every tab page that holds it.</summary>
    public static void ShowPage(object form, string control)
    {
        for (Control c = Get<Control>(form, control); c != null; c = c.Parent)
            if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
    }

    /// <summary>Clicks the named button of a form as a user would, on its page (a hidden button does not click).
    /// Without pumping, no reply is handled before the next click.</summary>
    public static void Click(object form, string button, bool pump = true)
    {
        ShowPage(form, button);
        Get<Button>(form, button).PerformClick();
        if (pump) Application.DoEvents();
    }

    /// <summary>The lines of a form's ListBox.</summary>
    public static List<string> Lines(object form, string listBox)
    {
        return Get<ListBox>(form, listBox).Items.Cast<object>().Select(o => o.ToString()).ToList();
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}

/// <summary>The terminal stand-in (stubs/Terminal) run as its own process, as a user runs it.</summary>
class TerminalProcess : IDisposable
{
    readonly Process p;
    public readonly int Port;

    /// <summary>mode "usb": listens on a free port, found by the LibUsbDotNet replacement; "tcp": connects to port.</summary>
    public TerminalProcess(string mode, int port = 0, string script = null)
    {
        Port = port != 0 ? port : UI.FreePort();
        string args = "\"" + Path.Combine(UI.Dir, "Terminal.exe") + "\" " + mode + " 127.0.0.1:" + Port +
            " -var \"" + Path.Combine(UI.Dir, "var.txt") + "\"" + (script != null ? " -script \"" + script + "\"" : "");
        p = Process.Start(new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true });
        p.OutputDataReceived += (s, e) => { };
        p.BeginOutputReadLine();
        if (mode == "usb")
        {
            Environment.SetEnvironmentVariable("SELVOMEX_USB_TERMINALS", "127.0.0.1:" + Port);
            UI.Until(() => { try { using (new TcpClient("127.0.0.1", Port)) return true; } catch { return false; } }, 15000);
        }
    }

    /// <summary>Writes a debug script for the stand-in to play.</summary>
    public static string Script(params string[] lines)
    {
        string f = Path.Combine(Path.GetTempPath(), "script_" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllLines(f, lines);
        return f;
    }

    public void Dispose()
    {
        try { p.Kill(); } catch { }
        Environment.SetEnvironmentVariable("SELVOMEX_USB_TERMINALS", null);
    }
}
