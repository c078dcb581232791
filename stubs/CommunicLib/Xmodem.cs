// Stand-in for the maker's CommunicLib XMODEM sender and its dialog (not available): classic
// XMODEM with checksum. Written from its callers; the dialog is code-only.
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommunicLib.Connections;
using MiscLib.FileLogs;

namespace CommunicLib.Protocols.Xmodem.XmodemMaster
{
  public class Xmodem_Master : FileLog_Source
  {
    public const byte SOH = 0x01;

    public const byte EOT = 0x04;

    public const byte ACK = 0x06;

    public const byte NAK = 0x15;

    public const byte CAN = 0x18;

    public const byte PAD = 0x1A;

    public const int BlockSize = 128;

    private const int MaxTries = 10;

    private const int AnswerTimeout = 10000;

    private volatile bool Aborted;

    public LineConnection LConn { get; set; }

    /// <summary>
    /// How long, in ms, the sender waits for the receiver's first NAK.
    /// </summary>
    public int StartTimeout { get; set; } = 60000;

    public event Delegate_Protocol_Statistic Event_ProtStat;

    public static byte[] Block_Make(byte[] Data, int Index)
    {
      byte[] Block = new byte[BlockSize + 4];
      byte Number = (byte)(Index + 1);
      Block[0] = SOH;
      Block[1] = Number;
      Block[2] = (byte)(255 - Number);
      int Sum = 0;
      for (int i = 0; i < BlockSize; i++)
      {
        int Pos = Index * BlockSize + i;
        Block[3 + i] = Pos < Data.Length ? Data[Pos] : PAD;
        Sum += Block[3 + i];
      }
      Block[BlockSize + 3] = (byte)Sum;
      return Block;
    }

    /// <summary>
    /// Returns true when the receiver took the whole file.
    /// </summary>
    public bool Send(string FileName)
    {
      Aborted = false;
      byte[] Data = File.ReadAllBytes(FileName);
      Protocol_Statistic ProtStat = new Protocol_Statistic();
      Log(FileLog_Levels.Info, Color.Blue, "XMODEM waits for the receiver");
      if (Answer_Read(StartTimeout) != NAK)
      {
        Log(FileLog_Levels.Error, Color.Red, "XMODEM: no receiver");
        return false;
      }
      int Blocks = (Data.Length + BlockSize - 1) / BlockSize;
      for (int Index = 0; Index <= Blocks; Index++)
      {
        byte[] Block = Index < Blocks ? Block_Make(Data, Index) : new[] { EOT };
        for (int Try = 1; ; Try++)
        {
          if (Aborted)
          {
            LConn.Write(new[] { CAN, CAN });
            Log(FileLog_Levels.Error, Color.Red, "XMODEM aborted");
            return false;
          }
          LConn.Write(Block);
          ProtStat.Snd++;
          byte Answer = Answer_Read(AnswerTimeout);
          if (Answer == ACK)
          {
            ProtStat.Rcv++;
            Event_ProtStat?.Invoke(Protocol_Types.Xmodem, ProtStat);
            break;
          }
          if (Answer == CAN)
          {
            Log(FileLog_Levels.Error, Color.Red, "XMODEM cancelled by the receiver");
            return false;
          }
          Log(FileLog_Levels.Debug, Color.Red, string.Format("XMODEM block {0} not acknowledged, try {1}", Index + 1, Try));
          if (Try >= MaxTries)
          {
            Log(FileLog_Levels.Error, Color.Red, "XMODEM: too many retries");
            return false;
          }
        }
      }
      Log(FileLog_Levels.Info, Color.Green, string.Format("XMODEM sent {0} blocks", Blocks));
      return true;
    }

    public void Abort()
    {
      Aborted = true;
    }

    /// <summary>
    /// The first ACK, NAK or CAN within Timeout ms; 0 when none came or the transfer was aborted.
    /// </summary>
    private byte Answer_Read(int Timeout)
    {
      byte[] Buffer = new byte[1];
      DateTime End = DateTime.Now.AddMilliseconds(Timeout);
      while (!Aborted && LConn.IsOpen && DateTime.Now < End)
      {
        if (LConn.Read(Buffer, Math.Min(200, Math.Max(1, (int)(End - DateTime.Now).TotalMilliseconds))) == 1 && (Buffer[0] == ACK || Buffer[0] == NAK || Buffer[0] == CAN))
          return Buffer[0];
      }
      return 0;
    }
  }

  /// <summary>
  /// Sends the chosen file with XMmaster on a worker thread; closing aborts a transfer.
  /// </summary>
  public class XmodemMasterForm : Form
  {
    private readonly TextBox Tb_File = new TextBox() { Left = 10, Top = 10, Width = 330 };

    private readonly Button Btn_Browse = new Button() { Text = "...", Left = 345, Top = 9, Width = 35 };

    private readonly Button Btn_Send = new Button() { Text = "Send", Left = 10, Top = 40 };

    private readonly ProgressBar Pb_Blocks = new ProgressBar() { Left = 95, Top = 41, Width = 285 };

    private readonly Label Lbl_Result = new Label() { Left = 10, Top = 75, Width = 370 };

    private Thread Worker;

    public XmodemMasterForm()
    {
      Text = "FW update (XMODEM)";
      ClientSize = new Size(390, 100);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      Controls.AddRange(new Control[] { Tb_File, Btn_Browse, Btn_Send, Pb_Blocks, Lbl_Result });
      Btn_Browse.Click += Btn_Browse_Click;
      Btn_Send.Click += Btn_Send_Click;
    }

    public Xmodem_Master XMmaster { get; set; }

    public string FilePathName
    {
      get { return Tb_File.Text; }
      set { Tb_File.Text = value; }
    }

    private void Btn_Browse_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog Dlg = new OpenFileDialog() { FileName = FilePathName })
      {
        if (Dlg.ShowDialog(this) == DialogResult.OK)
          FilePathName = Dlg.FileName;
      }
    }

    private void Btn_Send_Click(object sender, EventArgs e)
    {
      if (!File.Exists(FilePathName))
      {
        Lbl_Result.Text = "File not found: " + FilePathName;
        return;
      }
      string FileName = FilePathName;
      Pb_Blocks.Maximum = (int)((new FileInfo(FileName).Length + Xmodem_Master.BlockSize - 1) / Xmodem_Master.BlockSize) + 1;
      Pb_Blocks.Value = 0;
      Btn_Send.Enabled = false;
      Lbl_Result.Text = "Sending...";
      XMmaster.Event_ProtStat += Handler_ProtStat;
      Worker = new Thread(() =>
      {
        bool Sent = XMmaster.Send(FileName);
        XMmaster.Event_ProtStat -= Handler_ProtStat;
        BeginInvoke(new Action(() =>
        {
          Lbl_Result.Text = Sent ? "Sent OK" : "Send failed";
          Btn_Send.Enabled = true;
        }));
      }) { IsBackground = true };
      Worker.Start();
    }

    private void Handler_ProtStat(Protocol_Types ProtType, Protocol_Statistic ProtStat)
    {
      BeginInvoke(new Action(() => Pb_Blocks.Value = Math.Min(Pb_Blocks.Maximum, (int)ProtStat.Rcv)));
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (Worker != null && Worker.IsAlive)
      {
        XMmaster.Abort();
        Worker.Join();
      }
      base.OnFormClosing(e);
    }
  }
}
