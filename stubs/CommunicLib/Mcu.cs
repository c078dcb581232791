// Stand-in for the maker's CommunicLib MCU version data and view (not available). Written from its
// callers.
using System.Windows.Forms;

namespace CommunicLib.Devices.Mcu.McuVersion
{
  public class DeviceData_McuVersion
  {
    public DeviceData_McuVersion(byte Major, byte Minor)
    {
      this.Major = Major;
      this.Minor = Minor;
    }

    public byte Major { get; }

    public byte Minor { get; }

    /// <summary>
    /// Firmware older than 1.00 must be replaced.
    /// </summary>
    public bool NeedReplace()
    {
      return Major < 1;
    }

    public override string ToString()
    {
      return string.Format("{0}.{1:00}", Major, Minor);
    }
  }

  public delegate void Delegate_DeviceData_McuVersion(DeviceData_McuVersion McuVersion);

  /// <summary>
  /// Shows the firmware file of the XMODEM update, read-only.
  /// </summary>
  public class McuVersionControl : UserControl
  {
    private readonly TextBox Tb_FilePathName = new TextBox() { Dock = DockStyle.Top, ReadOnly = true };

    public McuVersionControl()
    {
      Controls.Add(Tb_FilePathName);
      Controls.Add(new Label() { Dock = DockStyle.Top, Text = "XMODEM file" });
    }

    public string FilePathName
    {
      get { return Tb_FilePathName.Text; }
      set { Tb_FilePathName.Text = value; }
    }
  }
}
