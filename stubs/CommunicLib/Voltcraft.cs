// Stand-in for the maker's CommunicLib Voltcraft power supply device, presets and view (not
// available). Written from its callers.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommunicLib.Devices.Voltcraft.Data;
using CommunicLib.Protocols;
using MiscLib.FileLogs;

namespace CommunicLib.Devices.Voltcraft.Data
{
  public class VoltcraftData_Preset
  {
    /// <summary>
    /// Reads "U;I" in the invariant culture; text that does not parse gives 0;0.
    /// </summary>
    public VoltcraftData_Preset(string Text)
    {
      string[] Parts = (Text ?? "").Split(';');
      double U, I;
      if (Parts.Length == 2
        && double.TryParse(Parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out U)
        && double.TryParse(Parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out I))
      {
        Voltage = U;
        Current = I;
      }
    }

    public double Voltage { get; }

    public double Current { get; }

    public override string ToString()
    {
      return Voltage.ToString("0.00", CultureInfo.InvariantCulture) + ";" + Current.ToString("0.000", CultureInfo.InvariantCulture);
    }
  }
}

namespace CommunicLib.Devices.Voltcraft
{
  public class Voltcraft_Device : LineProtocol_Device
  {
    /// <summary>
    /// Sets the output voltage and current limit, opening the port if needed; true when the
    /// supply answered OK to both.
    /// </summary>
    public bool OutputSet(double Voltage, double Current)
    {
      lock (this)
      {
        string U = Voltage.ToString("0.00", CultureInfo.InvariantCulture);
        string I = Current.ToString("0.000", CultureInfo.InvariantCulture);
        bool Done = PortReady()
          && ProtMaster.Query("VOLT " + U) == "OK"
          && ProtMaster.Query("CURR " + I) == "OK";
        if (Done)
          Log(FileLog_Levels.Info, Color.Blue, "Output " + U + " V " + I + " A");
        else
          Log(FileLog_Levels.Error, Color.Red, "Output set failed");
        return Done;
      }
    }
  }
}

namespace CommunicLib.Devices.Voltcraft.Controls
{
  /// <summary>
  /// Five editable preset rows "U;I", each with a Set button that sets it on the supply.
  /// </summary>
  public class Voltcraft_UsingControl : UserControl
  {
    private const int PresetCount = 5;

    private readonly TextBox[] Tb_Presets = new TextBox[PresetCount];

    private readonly Button[] Btn_Sets = new Button[PresetCount];

    private readonly Label Lbl_State = new Label() { Left = 10, Top = 10, Width = 400 };

    private int PresetNext;

    public Voltcraft_UsingControl()
    {
      Controls.Add(Lbl_State);
      for (int i = 0; i < PresetCount; i++)
      {
        int Index = i;
        Tb_Presets[i] = new TextBox() { Left = 10, Top = 40 + i * 30, Width = 120 };
        Btn_Sets[i] = new Button() { Text = "Set", Left = 140, Top = 39 + i * 30, Enabled = false };
        Btn_Sets[i].Click += (s, e) =>
        {
          VoltcraftData_Preset Preset = new VoltcraftData_Preset(Tb_Presets[Index].Text);
          Voltcraft.OutputSet(Preset.Voltage, Preset.Current);
        };
        Controls.Add(Tb_Presets[i]);
        Controls.Add(Btn_Sets[i]);
      }
    }

    public Voltcraft_Device Voltcraft { get; set; }

    public bool BeginComm { get; set; }

    public bool Buttons
    {
      set
      {
        foreach (Button Btn in Btn_Sets)
          Btn.Enabled = value;
      }
    }

    /// <summary>
    /// Fills the next of the five rows.
    /// </summary>
    public void PresetSet(VoltcraftData_Preset Preset)
    {
      if (PresetNext < PresetCount)
        Tb_Presets[PresetNext++].Text = Preset.ToString();
    }

    public string PresetGet(int Index)
    {
      return new VoltcraftData_Preset(Tb_Presets[Index].Text).ToString();
    }

    public void ControlsUpdate()
    {
      Buttons = Voltcraft != null;
      if (Voltcraft != null)
        Lbl_State.Text = Voltcraft.ConnSetup.ToString();
    }
  }
}
