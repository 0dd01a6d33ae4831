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
        // Mono's file dialog opens in the last folder used (kept in ~/.mono/mwf_config), else in the Desktop folder,
        // and shows an error box where there is none.
        File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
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

    /// <summary>Runs the user's step once, when the window that find gives is shown (the modal loop goes idle).</summary>
    static void WhenShown(Func<Form> find, Action<Form> step)
    {
        EventHandler h = null;
        h = (s, e) =>
        {
            Form f = find();
            if (f == null || !f.Visible) return;
            Application.Idle -= h;
            step(f);
        };
        Application.Idle += h;
    }

    /// <summary>The user's answer to a form's file dialog: once it is open, the names are typed (several in quotes) and
    /// Open/Save pressed.</summary>
    public static void Answer(object form, string dialog, params string[] paths)
    {
        FileDialog d = Get<FileDialog>(form, dialog);
        WhenShown(() => Get<Form>(d, "form"), f =>
        {
            try
            {
                Get<ComboBox>(d, "fileNameComboBox").Text = paths.Length == 1 ? paths[0] : "\"" + string.Join("\" \"", paths) + "\"";
                Get<Button>(d, "openSaveButton").PerformClick();
            }
            catch { f.DialogResult = DialogResult.Cancel; }
        });
    }

    /// <summary>The user's answer to the next message box: once it shows, it is closed; the call returned gives its text.</summary>
    public static Func<string> AnswerBox()
    {
        string text = null;
        WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible), box =>
        {
            text = Get<string>(box, "msgbox_text");
            box.Close();
        });
        return () => text;
    }

    /// <summary>A new folder for a test's files: Mono's file dialog opens in the last folder used, and listing the temp
    /// folder itself hangs it on the named pipes there.</summary>
    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "selvomex_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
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

/// <summary>The history-service stand-in (stubs/HistoryService, its tests.xml) run as its own process; the program is
/// pointed at it through selvomex.cfg, as a user does. Requests holds the paths it was asked for.</summary>
class HistoryProcess : IDisposable
{
    readonly Process p;
    public readonly List<string> Requests = new List<string>();

    public HistoryProcess()
    {
        int port = UI.FreePort();
        p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(UI.Dir, "HistoryService.exe") + "\" " + port)
            { UseShellExecute = false, RedirectStandardOutput = true });
        p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Requests) Requests.Add(e.Data.Substring(e.Data.IndexOf(' ') + 1)); };
        p.BeginOutputReadLine();
        Assert.True(UI.Until(() => { lock (Requests) return Requests.Count > 0; }, 15000));
        File.WriteAllText(Path.Combine(Application.StartupPath, "selvomex.cfg"), "history_service=http://127.0.0.1:" + port +
            "\nhistory_service_new=http://127.0.0.1:" + port + "/api/Api.svc/\n");
    }

    public void Dispose() { try { p.Kill(); p.WaitForExit(); } catch { } }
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
