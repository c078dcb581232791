/*
 * Opens the main form and checks what it shows at start and what its menus and toolbar do. This
 * covers the title, tabs, terminals and restored settings, the About and release-notes windows,
 * and the log-panel toggle. It also covers the log levels passed to the device's parts and saved
 * across a restart, and File Exit. Tests that change settings reset them in finally so the next
 * test starts from defaults.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommunicLib.Devices.SCT2770;
using MiscLib.FileLogs;
using MiscLib.HTML;
using Xunit;

namespace BXconfig.Tests
{
  public class MainFormTests
  {
    [Fact]
    public void Start_ShowsTitleTabsTerminalsStartRowsAndSavedSettings()
    {
      // Both values are set before the form opens, so the later assertions prove the form reads
      // them at start.
      Properties.Settings.Default.SelectedTabMainForm = 2;
      Properties.Settings.Default.PresetB = "9.50;0.250";
      MainForm Form = Ui.Open();
      try
      {
        // The title ends with a space and uses V1.0.0, while the About dialog shows Version 1.0.0.
        Assert.Equal("BXconfig V1.0.0 ", Form.Text);
        Assert.Equal(11, Ui.Get<TabControl>(Form, "Tab_Main").TabCount);
        Assert.Equal(new[] { "Xb", "Agilent", "Voltcraft" }, Ui.Get<TabControl>(Form, "Tab_Logs").TabPages.Cast<TabPage>().Select(p => p.Text));
        string Rows = Ui.Terminal(Form, "LogXbView");
        // Only the start of each environment row is checked, because the values after it depend on
        // the machine.
        foreach (string Row in new[] { "MachineName ", "OS Version ", "Cores ", "StartPath ", "ExePath " })
          Assert.Contains(Row, Rows);
        Assert.Equal("Closed", Ui.Get<ToolStripStatusLabel>(Form, "Tssl_ConnStatus").Text);
        Assert.Equal(2, Ui.Get<TabControl>(Form, "Tab_Main").SelectedIndex);
        // Preset index 1 must return the value saved as PresetB.
        Assert.Equal("9.50;0.250", Ui.Get<CommunicLib.Devices.Voltcraft.Controls.Voltcraft_UsingControl>(Form, "VoltcraftView").PresetGet(1));
        Assert.NotNull(Ui.Get<UpdateLib.Updater>(Form, "AppUpdater"));
      }
      finally
      {
        Form.Close();
        Properties.Settings.Default.Reset();
      }
    }

    [Fact]
    public void HelpAbout_ShowsProductAndVersion()
    {
      MainForm Form = Ui.Open();
      try
      {
        string Text = null;
        Form Dialog = Ui.Modal(() => Ui.Get<ToolStripMenuItem>(Form, "Mmi_Help_About").PerformClick(), d => Text = Ui.AllText(d));
        Assert.IsType<AboutForm>(Dialog);
        Assert.Contains("BXconfig", Text);
        // AboutForm builds this text as "Version " plus the product version.
        Assert.Contains("Version 1.0.0", Text);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void HelpReleaseNotes_ShowsThePageOrSaysTheFileIsMissing()
    {
      string Docs = Path.Combine(Application.StartupPath, "Docs");
      string Page = Path.Combine(Docs, "releases.htm");
      Directory.CreateDirectory(Docs);
      // The page is copied from the test output into the application's Docs folder, where the menu
      // command looks for it.
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Docs", "releases.htm"), Page, true);
      MainForm Form = Ui.Open();
      try
      {
        ToolStripMenuItem Item = Ui.Get<ToolStripMenuItem>(Form, "Mmi_Help_ReleaseNotes");
        Item.PerformClick();
        HtmlViewerForm Viewer = Application.OpenForms.OfType<HtmlViewerForm>().Single();
        Assert.Equal("Release notes", Viewer.Text);
        Assert.Contains("BXconfig release notes", Ui.AllText(Viewer));
        // The viewer's text must contain the heading but no raw tag, so the page is rendered and
        // not shown as source.
        Assert.DoesNotContain("<h1>", Ui.AllText(Viewer));
        Viewer.Close();

        // Removing the page makes a second click take the missing-file branch, whose message must
        // contain the full path.
        File.Delete(Page);
        string Message = null;
        Ui.Modal(() => Item.PerformClick(), d => Message = Ui.MessageText(d));
        Assert.Contains("File not found: " + Page, Message);
      }
      finally
      {
        Form.Close();
        Directory.Delete(Docs, true);
      }
    }

    [Fact]
    public void LogsButton_HidesAndShowsTheLogPanelAndLevelBoxes()
    {
      MainForm Form = Ui.Open();
      try
      {
        ToolStripButton Logs = Ui.Get<ToolStripButton>(Form, "Tsb_Logs");
        // The first click collapses the log panel and hides the level boxes; the second click
        // brings them back.
        Logs.PerformClick();
        Ui.Pump(50);
        Assert.True(Ui.Get<SplitContainer>(Form, "Spc_Main").Panel2Collapsed);
        Assert.False(Ui.Get<ToolStripComboBox>(Form, "Tscb_DeviceLog").Visible);
        Assert.False(Ui.Get<ToolStripComboBox>(Form, "Tscb_ConnLog").Visible);
        Logs.PerformClick();
        Ui.Pump(50);
        Assert.False(Ui.Get<SplitContainer>(Form, "Spc_Main").Panel2Collapsed);
        Assert.True(Ui.Get<ToolStripComboBox>(Form, "Tscb_ProtLog").Visible);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void LogLevels_ApplyToTheDeviceParts_AreSavedAtClosingAndRestored()
    {
      MainForm Form = Ui.Open();
      // Traced by index: device box 1 gives Error, protocol box 3 gives Debug, and connection box
      // 0 gives Off.
      Ui.Get<ToolStripComboBox>(Form, "Tscb_DeviceLog").SelectedIndex = 1;
      Ui.Get<ToolStripComboBox>(Form, "Tscb_ProtLog").SelectedIndex = 3;
      Ui.Get<ToolStripComboBox>(Form, "Tscb_ConnLog").SelectedIndex = 0;
      SCT2770_Device Xb = Ui.Get<SCT2770_Device>(Form, "Xb");
      Assert.Equal(FileLog_Levels.Error, Xb.LogLevel);
      // The protocol level must reach both the request protocol and the XMODEM sender.
      Assert.Equal(FileLog_Levels.Debug, Xb.ProtMaster.LogLevel);
      Assert.Equal(FileLog_Levels.Debug, Xb.XMmaster.LogLevel);
      Assert.Equal(FileLog_Levels.Off, Xb.LConn.LogLevel);
      Form.Close();

      // Reload rereads what closing the first form saved, so the second form must restore the same
      // three levels.
      Properties.Settings.Default.Reload();
      Form = Ui.Open();
      try
      {
        Assert.Equal(FileLog_Levels.Debug, Ui.Get<ToolStripComboBox>(Form, "Tscb_ProtLog").SelectedItem);
        Xb = Ui.Get<SCT2770_Device>(Form, "Xb");
        Assert.Equal(FileLog_Levels.Error, Xb.LogLevel);
        Assert.Equal(FileLog_Levels.Debug, Xb.XMmaster.LogLevel);
        Assert.Equal(FileLog_Levels.Off, Xb.LConn.LogLevel);
      }
      finally
      {
        Form.Close();
        Properties.Settings.Default.Reset();
      }
    }

    [Fact]
    public void FileExit_ClosesTheWindowSavesTheSettingsAndClosesTheLog()
    {
      MainForm Form = Ui.Open();
      // Tab 4 is chosen so the saved index can be told apart from the default.
      Ui.Get<TabControl>(Form, "Tab_Main").SelectedIndex = 4;
      FileLog Log = Ui.Get<FileLog>(Form, "FLog");
      Ui.Get<ToolStripMenuItem>(Form, "Mmi_File_Exit").PerformClick();
      Ui.Pump(50);
      try
      {
        // The menu item must close and dispose the form, so no finally Close is needed here.
        Assert.True(Form.IsDisposed);
        Properties.Settings.Default.Reload();
        Assert.Equal(4, Properties.Settings.Default.SelectedTabMainForm);
        // A row written after exit must not reach Log.txt, which shows that the log file was
        // closed on exit.
        Log.RowInsert(Color.Red, "After exit\n");
        Assert.DoesNotContain("After exit", File.ReadAllText(Path.Combine(Application.StartupPath, "Log.txt")));
      }
      finally
      {
        Properties.Settings.Default.Reset();
      }
    }
  }
}
