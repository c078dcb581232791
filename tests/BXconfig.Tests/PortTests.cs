/*
 * Drives the main form through its port toolbar against the ports given by the shared Devices
 * fixture, checking the status strip, the open error box, the port setup dialog, the address box
 * and the statistics reset. Each test resets the saved settings in the constructor, may repoint
 * PortName before opening the form, and closes the form in finally so a failed assertion leaves no
 * form open for the next test.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommunicLib.Connections.SerialPortConnection;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Devices.SCT2770.Controls;
using Xunit;

namespace BXconfig.Tests
{
  /// <summary>
  /// xUnit runs the classes of the "Devices" collection one after another, so the settings each
  /// constructor rewrites do not change under a running test.
  /// </summary>
  [Collection("Devices")]
  public class PortTests
  {
    private readonly Devices Devices;

    public PortTests(Devices Devices)
    {
      this.Devices = Devices;
      // Reset comes first so values an earlier test saved, such as the baud rate and burst count
      // from the setup test, do not carry over.
      Properties.Settings.Default.Reset();
      Properties.Settings.Default.PortName = Devices.Port("COM1");
      Properties.Settings.Default.AgilentPortName = Devices.Port("COM3");
      Properties.Settings.Default.VoltcraftPortName = Devices.Port("COM4");
    }

    private static string Status(MainForm Form, string Name)
    {
      return Ui.Get<ToolStripItem>(Form, Name).Text;
    }

    /// <summary>
    /// Callers that check results filled in later still wait for them with Until after this click.
    /// </summary>
    private static void Click(MainForm Form, string Name)
    {
      Ui.Get<ToolStripItem>(Form, Name).PerformClick();
      Ui.Pump(50);
    }

    [Fact]
    public void PortOpen_FillsTheStatusStripFromTheDevice_AndPortCloseEndsIt()
    {
      MainForm Form = Ui.Open();
      try
      {
        Click(Form, "Tsb_ConnOpen");
        // The power mode and version come from the device after the click, so they are awaited;
        // the other labels are read once the version is there.
        Assert.True(Ui.Until(() => Status(Form, "Tssl_PowerMode") == "PowerMode=Normal"));
        Assert.True(Ui.Until(() => Status(Form, "Tssl_McuVersion") == "Version 1.02"));
        Assert.Equal("Opened", Status(Form, "Tssl_ConnStatus"));
        // With default settings the label shows the port name followed by 115200 8N1; the setup
        // test expects 57600 here after saving it.
        Assert.Equal("Serial " + Devices.Port("COM1") + " 115200 8N1", Status(Form, "Tssl_ConnType"));
        Assert.Equal("SCT2770", Status(Form, "Tssl_ProtType"));
        Assert.Equal("Perc=100.0", Status(Form, "Tssl_ProtPerc"));
        Assert.NotEqual("TxB=0", Status(Form, "Tssll_ConnTXB"));
        Assert.NotEqual("RxB=0", Status(Form, "Tssll_ConnRXB"));
        Assert.NotEqual(Color.Red, Ui.Get<ToolStripItem>(Form, "Tssl_McuVersion").BackColor);
        Assert.True(Ui.Get<SCT2770_Control>(Form, "BxNfcView").Buttons);
        Assert.True(Ui.Get<ToolStripItem>(Form, "Mmi_Device_FWupdate").Enabled);
        Assert.False(Ui.Get<ToolStripItem>(Form, "Tsb_ConnSetup").Enabled);

        Click(Form, "Tsb_ConnClose");
        Assert.True(Ui.Until(() => Status(Form, "Tssl_ConnStatus") == "Closed"));
        Assert.False(Ui.Get<SCT2770_Device>(Form, "Xb").LConn.IsOpen);
        Assert.False(Ui.Get<SCT2770_Control>(Form, "McuView").Buttons);
        Assert.True(Ui.Get<ToolStripItem>(Form, "Tsb_ConnOpen").Enabled);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void PortOpen_OldFirmwareShowsTheVersionRed()
    {
      // Only the port changes; the device behind it reports Version 0.99, which must get a red
      // background, unlike 1.02 in the test above.
      Properties.Settings.Default.PortName = Devices.Port("COM5");
      MainForm Form = Ui.Open();
      try
      {
        Click(Form, "Tsb_ConnOpen");
        Assert.True(Ui.Until(() => Status(Form, "Tssl_McuVersion") == "Version 0.99"));
        Assert.Equal(Color.Red, Ui.Get<ToolStripItem>(Form, "Tssl_McuVersion").BackColor);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void PortOpen_APortThatCannotOpenShowsTheErrorBox()
    {
      // The click opens a modal box because the port cannot be opened; its text is captured in the
      // handler and compared afterwards, and the status stays Closed.
      Properties.Settings.Default.PortName = Devices.Port("NONE");
      MainForm Form = Ui.Open();
      try
      {
        string Message = null;
        Ui.Modal(() => Click(Form, "Tsb_ConnOpen"), d => Message = Ui.MessageText(d));
        Assert.Equal("Neda sa otvorit port " + Devices.Port("NONE"), Message);
        Assert.Equal("Closed", Status(Form, "Tssl_ConnStatus"));
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void PortSetup_OkSavesTheValuesForTheNextOpen_CancelChangesNothing()
    {
      Properties.Settings.Default.PortName = Devices.Port("COM6");
      MainForm Form = Ui.Open();
      try
      {
        // The first pass edits port, baud rate and burst count and cancels, so the saved PortName
        // must still be the COM6 one; the second pass confirms the same edits with OK.
        Ui.Modal(() => Click(Form, "Tsb_ConnSetup"), d =>
        {
          SerialConnFormOptions Setup = (SerialConnFormOptions)d;
          Assert.Equal(Devices.Port("COM6"), Setup.PortName);
          Assert.Equal(115200, Setup.BaudRate);
          Assert.Equal((byte)85, Setup.BurstByte);
          Setup.PortName = Devices.Port("COM1");
          Setup.BaudRate = 57600;
          Setup.BurstCount = 2;
          d.DialogResult = DialogResult.Cancel;
        });
        Assert.Equal(Devices.Port("COM6"), Properties.Settings.Default.PortName);

        Ui.Modal(() => Click(Form, "Tsb_ConnSetup"), d =>
        {
          SerialConnFormOptions Setup = (SerialConnFormOptions)d;
          Setup.PortName = Devices.Port("COM1");
          Setup.BaudRate = 57600;
          Setup.BurstCount = 2;
          d.DialogResult = DialogResult.OK;
        });
        // Reload rereads the stored settings, so the assertions prove the values were saved and
        // not only held in memory.
        Properties.Settings.Default.Reload();
        Assert.Equal(57600, Properties.Settings.Default.PortBaudRate);
        Assert.Equal(2, Properties.Settings.Default.BurstCount);

        Click(Form, "Tsb_ConnOpen");
        Assert.True(Ui.Until(() => Status(Form, "Tssl_McuVersion") == "Version 1.02"));
        Assert.Equal("Serial " + Devices.Port("COM1") + " 57600 8N1", Status(Form, "Tssl_ConnType"));
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void Address_IsUsedInFramesAndSaved_WarnsAt0_RejectsTextAndAbove255()
    {
      MainForm Form = Ui.Open();
      try
      {
        ToolStripTextBox Addr = Ui.Get<ToolStripTextBox>(Form, "Tst_Addr");
        SCT2770_Device Xb = Ui.Get<SCT2770_Device>(Form, "Xb");
        // Setting the text applies the address at once: CommAddr and the saved setting both become
        // 7 without a click.
        Addr.Text = "7";
        Assert.Equal(7, Xb.CommAddr);
        Assert.Equal(7, Properties.Settings.Default.CommAddr);
        Click(Form, "Tsb_ConnOpen");
        // With address 7 three frames are counted as sent while none is counted as received.
        Assert.True(Ui.Until(() => Status(Form, "Tssl_ProtTXP") == "TXP=3"));
        Assert.Equal("RXP=0", Status(Form, "Tssl_ProtRXP"));

        // 0 is accepted with a warning; 1 hides it, and the received count then rises above zero.
        Addr.Text = "0";
        Assert.True(Ui.Get<ToolStripItem>(Form, "Tsb_AddrWarning").Visible);
        Addr.Text = "1";
        Assert.False(Ui.Get<ToolStripItem>(Form, "Tsb_AddrWarning").Visible);
        Assert.True(Ui.Until(() => Status(Form, "Tssl_ProtRXP") != "RXP=0"));

        // Text that is not a number shows the error icon, keeps the last valid address 1 and logs
        // Addr Error as the newest row; 300 is above 255 and is handled the same way.
        Addr.Text = "x1";
        Ui.Pump(50);
        Assert.True(Ui.Get<ToolStripItem>(Form, "Tsb_AddrError").Visible);
        Assert.Equal(1, Xb.CommAddr);
        Assert.Contains("Addr Error", Ui.Terminal(Form, "LogXbView").TrimEnd().Split('\n').Last());
        Addr.Text = "300";
        Assert.True(Ui.Get<ToolStripItem>(Form, "Tsb_AddrError").Visible);
        Assert.Equal(1, Xb.CommAddr);
        Assert.Equal(1, Properties.Settings.Default.CommAddr);
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void ProtocolStatisticsClear_SetsTheCountersBackToZero()
    {
      MainForm Form = Ui.Open();
      try
      {
        Click(Form, "Tsb_ConnOpen");
        Assert.True(Ui.Until(() => Status(Form, "Tssl_ProtRXP") != "RXP"));
        Click(Form, "Tsb_ConnClose");
        // Clearing after the port is closed sets both packet counters to zero and the percentage
        // to 0.0.
        Click(Form, "Cmsi_ProtocolStatisticsClear");
        Assert.True(Ui.Until(() => Status(Form, "Tssl_ProtTXP") == "TXP=0"));
        Assert.Equal("RXP=0", Status(Form, "Tssl_ProtRXP"));
        Assert.Equal("Perc=0.0", Status(Form, "Tssl_ProtPerc"));
      }
      finally
      {
        Form.Close();
      }
    }
  }
}
