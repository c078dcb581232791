// Stand-in for the maker's CommunicLib SCT2770 views (not available). Their inner screens belong to
// the library and are not rebuilt: each view here is a placeholder that gets the device and is
// enabled while connected.
using System.Windows.Forms;
using CommunicLib.Devices.Mcu.McuVersion;

namespace CommunicLib.Devices.SCT2770.Controls
{
  public class SCT2770_Control : UserControl
  {
    public SCT2770_Control()
    {
      Controls.Add(new Label() { Dock = DockStyle.Top, Text = GetType().Name + " (stand-in view)" });
    }

    public SCT2770_Device Xb { get; set; }

    public bool BeginComm { get; set; }

    /// <summary>
    /// Enables the view's content.
    /// </summary>
    public bool Buttons
    {
      get { return Controls.Count > 0 && Controls[0].Enabled; }
      set
      {
        foreach (Control Item in Controls)
          Item.Enabled = value;
      }
    }
  }

  public class SCT2770_MonitorControl : SCT2770_Control
  {
  }

  public class SCT2770_BinAllChartControl : SCT2770_Control
  {
  }

  public class SCT2770_SetupControl : SCT2770_Control
  {
  }

  public class SCT2770_CounterAllControl : SCT2770_Control
  {
  }

  public class SCT2770_LedAllControl : SCT2770_Control
  {
  }

  public class SCT2770_BeepControl : SCT2770_Control
  {
  }

  public class SCT2770_NfcControl : SCT2770_Control
  {
  }

  public class SCT2770_TesterControl : SCT2770_Control
  {
  }

  public class SCT2770_McuControl : SCT2770_Control
  {
    public SCT2770_McuControl()
    {
      McuVersionView = new McuVersionControl() { Dock = DockStyle.Fill };
      Controls.Add(McuVersionView);
      McuVersionView.BringToFront();
    }

    public McuVersionControl McuVersionView { get; }
  }
}
