// Stand-in for the maker's CommunicLib serial port setup and its dialog (not available). Written
// from its callers; the dialog is code-only.
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace CommunicLib.Connections.SerialPortConnection
{
  public class SerialPortSetup
  {
    public string PortName { get; set; } = "COM1";

    public int PortBaudRate { get; set; } = 115200;

    public int PortDataBits { get; set; } = 8;

    public Parity PortParity { get; set; } = Parity.None;

    public StopBits PortStopBits { get; set; } = StopBits.One;

    /// <summary>
    /// Like "COM1 115200 8N1".
    /// </summary>
    public override string ToString()
    {
      string Stop = PortStopBits == StopBits.OnePointFive ? "1.5" : ((int)PortStopBits).ToString();
      return string.Format("{0} {1} {2}{3}{4}", PortName, PortBaudRate, PortDataBits, PortParity.ToString()[0], Stop);
    }
  }

  public class SerialConnFormOptions : Form
  {
    private readonly ComboBox Cb_PortName = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDown };

    private readonly ComboBox Cb_BaudRate = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

    private readonly NumericUpDown Nud_DataBits = new NumericUpDown() { Minimum = 5, Maximum = 8 };

    private readonly ComboBox Cb_Parity = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

    private readonly ComboBox Cb_StopBits = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

    private readonly NumericUpDown Nud_BurstDelay = new NumericUpDown() { Maximum = 10000 };

    private readonly NumericUpDown Nud_BurstCount = new NumericUpDown() { Maximum = 1000 };

    private readonly NumericUpDown Nud_BurstByte = new NumericUpDown() { Maximum = 255 };

    public SerialConnFormOptions()
    {
      Text = "Port Setup";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new System.Drawing.Size(260, 290);
      Cb_PortName.Items.AddRange(SerialPort.GetPortNames());
      Cb_BaudRate.Items.AddRange(new object[] { 9600, 19200, 38400, 57600, 115200 });
      foreach (Parity P in Enum.GetValues(typeof(Parity)))
        Cb_Parity.Items.Add(P);
      Cb_StopBits.Items.AddRange(new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
      Control[] Rows = { Cb_PortName, Cb_BaudRate, Nud_DataBits, Cb_Parity, Cb_StopBits, Nud_BurstDelay, Nud_BurstCount, Nud_BurstByte };
      string[] Names = { "Port", "Baud rate", "Data bits", "Parity", "Stop bits", "Burst delay", "Burst count", "Burst byte" };
      for (int i = 0; i < Rows.Length; i++)
      {
        Controls.Add(new Label() { Text = Names[i], Left = 10, Top = 13 + i * 30, Width = 90 });
        Rows[i].SetBounds(110, 10 + i * 30, 140, 21);
        Controls.Add(Rows[i]);
      }
      Button Btn_OK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Left = 90, Top = 255 };
      Button Btn_Cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 175, Top = 255 };
      Controls.Add(Btn_OK);
      Controls.Add(Btn_Cancel);
      AcceptButton = Btn_OK;
      CancelButton = Btn_Cancel;
    }

    public string PortName
    {
      get { return Cb_PortName.Text; }
      set { Cb_PortName.Text = value; }
    }

    public int BaudRate
    {
      get { return (int)Cb_BaudRate.SelectedItem; }
      set
      {
        if (!Cb_BaudRate.Items.Contains(value))
          Cb_BaudRate.Items.Add(value);
        Cb_BaudRate.SelectedItem = value;
      }
    }

    public int DataBits
    {
      get { return (int)Nud_DataBits.Value; }
      set { Nud_DataBits.Value = value; }
    }

    public Parity PortParity
    {
      get { return (Parity)Cb_Parity.SelectedItem; }
      set { Cb_Parity.SelectedItem = value; }
    }

    public StopBits StopBits
    {
      get { return (StopBits)Cb_StopBits.SelectedItem; }
      set { Cb_StopBits.SelectedItem = value; }
    }

    public int BurstDelay
    {
      get { return (int)Nud_BurstDelay.Value; }
      set { Nud_BurstDelay.Value = value; }
    }

    public int BurstCount
    {
      get { return (int)Nud_BurstCount.Value; }
      set { Nud_BurstCount.Value = value; }
    }

    public byte BurstByte
    {
      get { return (byte)Nud_BurstByte.Value; }
      set { Nud_BurstByte.Value = value; }
    }
  }
}
