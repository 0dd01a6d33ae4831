/*
 * Writes a selvomex.cfg, opens the main window and checks that the data files copied beside the
 * program were loaded and the settings applied. It then closes the window and checks the settings
 * written back to the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SELVOMEX;
using Xunit;

public class MainJobsTests
{
    [Fact]
    public void Start_ReadsDataFilesAndSavesSettingsOnExit()
    {
        string cfg = Path.Combine(Application.StartupPath, "selvomex.cfg");
        // The width of 5000 and top of -5 lie outside a normal window. The assertions after
        // closing show that width is written back as 400, not the 5000 that was read.
        File.WriteAllText(cfg, "width=5000\nheight=700\ntop=-5\nleft=20\nudpport=7777\nprinter_name=lp\nprinter_resolution=203\n");
        var main = UI.OpenMain();

        Assert.True(Directory.Exists(Path.Combine(Application.StartupPath, "History")));
        Assert.Contains("DBGID_TX", UI.Get<List<string>>(main, "msgid_list"));
        Assert.NotEmpty(UI.Get<List<string>>(main, "sigid_list"));
        Assert.NotEmpty(main.chartsConfigs.Keys);
        Assert.Equal(7777m, UI.Get<NumericUpDown>(main, "TCPPort").Value);
        Assert.Equal("lp", main.printer_name);

        // Closing is what rewrites selvomex.cfg. UI.Close waits for disposal, so the file is read
        // only after it has been saved.
        UI.Close(main);
        string saved = File.ReadAllText(cfg);
        Assert.Contains("width=400", saved);
        Assert.Contains("udpport=7777", saved);
        Assert.Contains("printer_resolution=203", saved);
    }
}
