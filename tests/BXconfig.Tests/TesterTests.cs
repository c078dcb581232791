/*
 * Runs the main form's tester against the supply and meter ports from the Devices fixture and
 * checks the rows it writes to the log. OpenConfig answers the file dialog with a given file, Test
 * clicks a menu item and returns only the log text added after the click, and every test closes
 * the form in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Devices.Voltcraft.Controls;
using CommunicLib.Devices.Voltcraft.Data;
using Xunit;

namespace BXconfig.Tests
{
  [Collection("Devices")]
  public class TesterTests
  {
    private readonly Devices Devices;

    /// <summary>
    /// The stock config in the Tester folder of the test output; the limits test makes a copy with
    /// a tighter current limit.
    /// </summary>
    private readonly string Config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tester", "BXtest.xml");

    public TesterTests(Devices Devices)
    {
      this.Devices = Devices;
      Properties.Settings.Default.Reset();
      Properties.Settings.Default.AgilentPortName = Devices.Port("COM3");
      Properties.Settings.Default.VoltcraftPortName = Devices.Port("COM4");
    }

    private static void OpenConfig(MainForm Form, string FileName)
    {
      Ui.Modal(() => Ui.Get<ToolStripItem>(Form, "MainMenuItem_Device_TesterOpen").PerformClick(), d => Ui.OpenFile(d, FileName));
    }

    private static string Test(MainForm Form, string Item)
    {
      // Rows is the character length of the log before the click, so Substring(Rows) keeps only
      // text written by this run.
      int Rows = Ui.Terminal(Form, "LogXbView").Length;
      Ui.Get<ToolStripItem>(Form, Item).PerformClick();
      // Waits for the result row, which holds "Test " as in Test PASS or Test FAIL.
      Ui.Until(() => Ui.Terminal(Form, "LogXbView").Substring(Rows).Contains("Test "));
      Ui.Pump(100);
      return Ui.Terminal(Form, "LogXbView").Substring(Rows);
    }

    [Fact]
    public void Tester_OpensTheConfig_RunsItToPass_StopEndsIt()
    {
      MainForm Form = Ui.Open();
      try
      {
        OpenConfig(Form, Config);
        // A loaded config adds its name to the window title, and its path is saved as
        // TesterConfigFileName.
        Assert.Equal("BXconfig V1.0.0 BX basic", Form.Text);
        Assert.Equal(Config, Properties.Settings.Default.TesterConfigFileName);
        string Rows = Test(Form, "MainMenuItem_Device_TesterStart");
        Assert.Equal(3, Rows.Split('\n').Count(r => r.EndsWith(" A PASS")));
        Assert.Contains("12 V: U=12 V I=0.12 A PASS", Rows);
        Assert.Contains("Test PASS", Rows);

        // Start again, then Stop before the run ends: it reports Test FAIL with fewer than three
        // passing rows.
        Ui.Get<ToolStripItem>(Form, "MainMenuItem_Device_TesterStart").PerformClick();
        Rows = Test(Form, "MainMenuItem_Device_TesterStop");
        Assert.Contains("Test FAIL", Rows);
        Assert.True(Rows.Split('\n').Count(r => r.EndsWith(" A PASS")) < 3);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void Tester_ABadConfigOrNoneIsAnErrorRow()
    {
      string Bad = Path.Combine(Devices.Dir, "bad.xml");
      File.WriteAllText(Bad, "not a config");
      MainForm Form = Ui.Open();
      try
      {
        OpenConfig(Form, Bad);
        Ui.Pump(100);
        // A file that is not a config gives an error row naming its path, the title keeps only the
        // version, and Start then reports that no config is loaded.
        Assert.Contains("Tester config " + Bad + ": ", Ui.Terminal(Form, "LogXbView"));
        Assert.Equal("BXconfig V1.0.0 ", Form.Text);
        Ui.Get<ToolStripItem>(Form, "MainMenuItem_Device_TesterStart").PerformClick();
        Assert.True(Ui.Until(() => Ui.Terminal(Form, "LogXbView").Contains("Tester: no config loaded")));
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void Tester_AStepOutsideItsLimitsOrWithoutAnswerFails()
    {
      string Tight = Path.Combine(Devices.Dir, "tight.xml");
      // Lowering the maximum from 0.13 to 0.115 makes the measured 0.12 A on the 12 V step fail.
      File.WriteAllText(Tight, File.ReadAllText(Config).Replace("<Max>0.13</Max>", "<Max>0.115</Max>"));
      MainForm Form = Ui.Open();
      try
      {
        OpenConfig(Form, Tight);
        string Rows = Test(Form, "MainMenuItem_Device_TesterStart");
        Assert.Contains("12 V: U=12 V I=0.12 A FAIL", Rows);
        Assert.Contains("Test FAIL", Rows);

        // With the Agilent repointed to the COM6 port, the 5 V step gets no current reading,
        // logged as I=NaN, and fails.
        Ui.Get<SCT2770_Device>(Form, "Xb").Agilent.ConnectionClose();
        Ui.Get<SCT2770_Device>(Form, "Xb").Agilent.ConnSetup.PortName = Devices.Port("COM6");
        Rows = Test(Form, "MainMenuItem_Device_TesterStart");
        Assert.Contains("5 V: U=5 V I=NaN A FAIL", Rows);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void Presets_AreSetOnTheSupply_AgilentMeasures_PresetsComeBackAfterARestart()
    {
      MainForm Form = Ui.Open();
      try
      {
        TabControl Tabs = Ui.Get<TabControl>(Form, "Tab_Main");
        Tabs.SelectedTab = Ui.Get<TabPage>(Form, "Tab_Voltcraft");
        Voltcraft_UsingControl Voltcraft = Ui.Get<Voltcraft_UsingControl>(Form, "VoltcraftView");
        // Clicks the third button from the top of the Voltcraft view, then the Agilent measures
        // 0.24 A.
        Voltcraft.Controls.OfType<Button>().OrderBy(b => b.Top).ElementAt(2).PerformClick();
        Tabs.SelectedTab = Ui.Get<TabPage>(Form, "Tab_Agilent");
        Control Agilent = Ui.Get<Control>(Form, "AgilentView");
        Agilent.Controls.OfType<Button>().Single(b => b.Text == "Measure").PerformClick();
        Assert.Contains("I = 0.24 A", Ui.AllText(Agilent));
        // The edited first preset is kept across closing and reopening the form and reads back
        // with fixed decimals as 7.50;0.200.
        Voltcraft.Controls.OfType<TextBox>().OrderBy(b => b.Top).First().Text = "7.5;0.2";
      }
      finally
      {
        Form.Close();
      }

      Properties.Settings.Default.Reload();
      Form = Ui.Open();
      Assert.Equal("7.50;0.200", Ui.Get<Voltcraft_UsingControl>(Form, "VoltcraftView").PresetGet(0));
      Form.Close();
      // A comma as decimal separator is not accepted and yields 0.00;0.000.
      Assert.Equal("0.00;0.000", new VoltcraftData_Preset("7,5;0.2").ToString());
    }
  }
}
