// Stand-in for the maker's CommunicLib Agilent multimeter device and view (not available). Written
// from its callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommunicLib.Protocols;
using MiscLib.FileLogs;

namespace CommunicLib.Devices.Agilent
{
  public class Agilent_Data
  {
    /// <summary>
    /// The reading is multiplied by Factor.
    /// </summary>
    public double Factor { get; set; } = 1d;

    public double Value { get; set; } = double.NaN;
  }

  public class Agilent_Device : LineProtocol_Device
  {
    public Agilent_Data Data { get; } = new Agilent_Data();

    /// <summary>
    /// Measures the DC current, opening the port if needed; NaN on failure.
    /// </summary>
    public double Measure()
    {
      lock (this)
      {
        double Reading = double.NaN;
        if (PortReady())
        {
          string Answer = ProtMaster.Query("MEAS:CURR:DC?");
          if (!double.TryParse(Answer, NumberStyles.Float, CultureInfo.InvariantCulture, out Reading))
            Reading = double.NaN;
        }
        Data.Value = Reading * Data.Factor;
        if (double.IsNaN(Data.Value))
          Log(FileLog_Levels.Error, Color.Red, "Measure failed");
        else
          Log(FileLog_Levels.Info, Color.Blue, string.Format(CultureInfo.InvariantCulture, "I = {0} A", Data.Value));
        return Data.Value;
      }
    }
  }

  public class Agilent_UsingControl : UserControl
  {
    private readonly Label Lbl_State = new Label() { Left = 10, Top = 10, Width = 400 };

    private readonly Button Btn_Measure = new Button() { Text = "Measure", Left = 10, Top = 40, Enabled = false };

    public Agilent_UsingControl()
    {
      Controls.Add(Lbl_State);
      Controls.Add(Btn_Measure);
      Btn_Measure.Click += (s, e) =>
      {
        Agilent.Measure();
        ControlsUpdate();
      };
    }

    public Agilent_Device Agilent { get; set; }

    public bool BeginComm { get; set; }

    public bool Buttons
    {
      set { Btn_Measure.Enabled = value; }
    }

    /// <summary>
    /// Shows the port and the last value; the buttons are on once a device is set.
    /// </summary>
    public void ControlsUpdate()
    {
      Buttons = Agilent != null;
      if (Agilent != null)
        Lbl_State.Text = string.Format(CultureInfo.InvariantCulture, "{0}  I = {1} A", Agilent.ConnSetup, Agilent.Data.Value);
    }
  }
}
