/*
 * Drives the main form to check its firmware tools. The toolbar XMODEM dialog must pause the
 * device protocol while it is open and save the chosen path. The menu command must start the boot
 * loader, after which the dialog sends a file that has to arrive byte for byte. The
 * firmware-folder command must report a missing folder or run a listing program. Every test starts
 * from reset settings with the port set to the device pair, and closes its form in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Protocols.Xmodem.XmodemMaster;
using Xunit;

namespace BXconfig.Tests
{
  /// <summary>
  /// Sharing the Devices collection makes xUnit run these tests one at a time with the others in
  /// that collection and give each the same Devices instance through the constructor.
  /// </summary>
  [Collection("Devices")]
  public class FirmwareTests
  {
    private readonly Devices Devices;

    public FirmwareTests(Devices Devices)
    {
      this.Devices = Devices;
      // Reset comes first so that only the port name differs from the defaults; otherwise values
      // saved by an earlier test would leak in.
      Properties.Settings.Default.Reset();
      Properties.Settings.Default.PortName = Devices.Port("COM1");
    }

    private MainForm OpenConnected()
    {
      MainForm Form = Ui.Open();
      Ui.Get<ToolStripItem>(Form, "Tsb_ConnOpen").PerformClick();
      // 1.02 is DeviceSim's default version argument, so this label proves that the device really
      // answered before any firmware step runs.
      Assert.True(Ui.Until(() => Ui.Get<ToolStripItem>(Form, "Tssl_McuVersion").Text == "Version 1.02"));
      return Form;
    }

    [Fact]
    public void FwUpdateToolbar_PausesTheProtocolAndSavesThePath()
    {
      MainForm Form = OpenConnected();
      try
      {
        SCT2770_Device Xb = Ui.Get<SCT2770_Device>(Form, "Xb");
        Ui.Modal(() => Ui.Get<ToolStripItem>(Form, "Tsb_FWupdate").PerformClick(), d =>
        {
          // While the dialog is open, a version request to address 1 gets no answer, which shows
          // the protocol is paused while XMODEM owns the line.
          Assert.Null(Xb.ProtMaster.Request(1, 0x01, new byte[0]));
          ((XmodemMasterForm)d).FilePathName = "/tmp/fw.bin";
        });
        // The path typed into the dialog must be stored in the settings once the dialog closes,
        // and requests must be answered again afterwards.
        Assert.Equal("/tmp/fw.bin", Properties.Settings.Default.XmodemFilePathName);
        Assert.NotNull(Xb.ProtMaster.Request(1, 0x01, new byte[0]));
      }
      finally
      {
        Form.Close();
      }
    }

    [Fact]
    public void FwUpdateMenu_StartsTheBootLoader_ThenTheDialogSendsTheFileWhole()
    {
      string FileName = Path.Combine(Devices.Dir, "fw.bin");
      // Gives 300 bytes, that is three 128-byte blocks with 84 pad bytes in the last. Byte 223 is
      // 0x1A but only trailing ones are stripped; the last byte is (299*7+1)%256 = 46, so the
      // saved file must equal this array exactly.
      byte[] Firmware = Enumerable.Range(0, 300).Select(i => (byte)(i * 7 + 1)).ToArray();
      File.WriteAllBytes(FileName, Firmware);
      MainForm Form = OpenConnected();
      try
      {
        Ui.Get<ToolStripItem>(Form, "Mmi_Device_FWupdate").PerformClick();
        // The log line must appear before the dialog opens, because the boot loader has to be
        // waiting for XMODEM before Send is pressed.
        Assert.True(Ui.Until(() => Ui.Terminal(Form, "LogXbView").Contains("FW update: the device waits for the firmware")));
        string Result = null;
        Ui.Modal(() => Ui.Get<ToolStripItem>(Form, "Tsb_FWupdate").PerformClick(), d =>
        {
          ((XmodemMasterForm)d).FilePathName = FileName;
          d.Controls.OfType<Button>().Single(b => b.Text == "Send").PerformClick();
          Ui.Until(() => Ui.AllText(d).Contains("Sent OK"), 30);
          Result = Ui.AllText(d);
        });
        Assert.Contains("Sent OK", Result);
        // The simulator saves what it received under its port name plus .fw, so this compares the
        // whole transfer with the source file.
        Assert.Equal(Firmware, File.ReadAllBytes(Devices.Port("COM1.sim") + ".fw"));
      }
      finally
      {
        Form.Close();
      }
    }

    /// <summary>
    /// dup and dup2 let the test point the process's standard output at a file and later put the
    /// saved descriptor back.
    /// </summary>
    [DllImport("libc")]
    private static extern int dup(int Fd);

    [DllImport("libc")]
    private static extern int dup2(int Fd, int Target);

    [DllImport("libc")]
    private static extern int open(string Path, int Flags, int Mode);

    [Fact]
    public void FwDirectory_ListsTheFolderOrSaysItIsMissing()
    {
      string FwDir = Path.Combine(Application.StartupPath, "FW");
      string Listing = Path.Combine(Devices.Dir, "listing");
      string OldPath = Environment.GetEnvironmentVariable("PATH");
      Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/bin")) + ":" + OldPath);
      // Keeps a copy of the current standard output so that finally can restore it with dup2.
      int Stdout = dup(1);
      MainForm Form = Ui.Open();
      ToolStripItem Item = Ui.Get<ToolStripItem>(Form, "Mmi_Device_FWdirectory");
      try
      {
        // Deleting the folder first forces the missing-folder branch, whose message must end with
        // the full folder path.
        if (Directory.Exists(FwDir))
          Directory.Delete(FwDir, true);
        string Message = null;
        Ui.Modal(() => Item.PerformClick(), d => Message = Ui.MessageText(d));
        Assert.Equal("Adresár neexistuje: " + FwDir, Message);

        Directory.CreateDirectory(FwDir);
        // An empty file with a known name gives the listing something to find.
        File.WriteAllText(Path.Combine(FwDir, "BX_1_03.bin"), "");
        dup2(open(Listing, 0x241, 420), 1); // the stand-in lists the folder on the standard output
        Item.PerformClick();
        Assert.True(Ui.Until(() => File.ReadAllText(Listing).Contains("BX_1_03.bin")));
      }
      finally
      {
        // Standard output is restored first, before the form closes and the folder is deleted.
        dup2(Stdout, 1);
        Form.Close();
        Environment.SetEnvironmentVariable("PATH", OldPath);
        Directory.Delete(FwDir, true);
      }
    }
  }
}
