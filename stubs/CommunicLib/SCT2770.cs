// Stand-in for the maker's CommunicLib SCT2770 device (not available): its frame protocol, the
// device with its polling and tester threads, and their data. Written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using CommunicLib.Connections;
using CommunicLib.Connections.SerialPortConnection;
using CommunicLib.Devices.Agilent;
using CommunicLib.Devices.Mcu.McuVersion;
using CommunicLib.Devices.SCT2770.Data;
using CommunicLib.Devices.SCT2770.Tester;
using CommunicLib.Devices.Voltcraft;
using CommunicLib.Protocols;
using CommunicLib.Protocols.Xmodem.XmodemMaster;
using MiscLib.FileLogs;

namespace CommunicLib.Devices.SCT2770.Data
{
  public enum SCT2770Data_RunMode { Normal, LowPower, Sleep }

  public delegate void Delegate_SCT2770Data_RunMode(SCT2770Data_RunMode RunMode);
}

namespace CommunicLib.Devices.SCT2770.Tester
{
  public class BXdevice_TesterStep
  {
    public string Name { get; set; }

    public double Voltage { get; set; }

    public double Current { get; set; }

    /// <summary>
    /// Wait in ms between setting the output and measuring.
    /// </summary>
    public int Delay { get; set; }

    public double Min { get; set; }

    public double Max { get; set; }
  }

  public class BXdevice_TesterConfig
  {
    public string Name { get; set; }

    public List<BXdevice_TesterStep> Steps { get; set; } = new List<BXdevice_TesterStep>();
  }

  public delegate void Delegate_BXdevice_TesterConfig(string FileName, BXdevice_TesterConfig Config);
}

namespace CommunicLib.Devices.SCT2770
{
  /// <summary>
  /// Frames 02 Addr Cmd Len Data... Sum, Sum being the low byte of the sum of Addr..Data. The
  /// answer has the same form, the same Addr and Cmd | 0x80.
  /// </summary>
  public class SCT2770_ProtMaster : FileLog_Source
  {
    public const byte STX = 0x02;

    private int BurstCount;

    private int BurstDelay;

    private byte BurstByte = 0x55;

    private int CommTimeout = 500;

    private int RetryCount = 2;

    private volatile bool Started = true;

    private readonly Protocol_Statistic ProtStat = new Protocol_Statistic();

    public LineConnection LConn { get; set; }

    public event Delegate_Protocol_Statistic Event_ProtStat;

    public void ProtSetup(int BurstCount, int BurstDelay, byte BurstByte, int CommTimeout, int RetryCount)
    {
      this.BurstCount = BurstCount;
      this.BurstDelay = BurstDelay;
      this.BurstByte = BurstByte;
      this.CommTimeout = CommTimeout;
      this.RetryCount = RetryCount;
    }

    public void ProtStart()
    {
      Started = true;
    }

    public void ProtStop()
    {
      Started = false;
    }

    public void ProtStatClear()
    {
      lock (ProtStat)
      {
        ProtStat.Snd = 0;
        ProtStat.Rcv = 0;
      }
      ProtStat_Raise();
    }

    /// <summary>
    /// Raises Event_ProtStat with a copy, which a handler may read later on another thread.
    /// </summary>
    private void ProtStat_Raise()
    {
      Protocol_Statistic Copy;
      lock (ProtStat)
        Copy = new Protocol_Statistic() { Snd = ProtStat.Snd, Rcv = ProtStat.Rcv };
      Event_ProtStat?.Invoke(Protocol_Types.SCT2770, Copy);
    }

    public static byte[] Frame_Make(byte Addr, byte Cmd, byte[] Data)
    {
      byte[] Frame = new byte[5 + Data.Length];
      Frame[0] = STX;
      Frame[1] = Addr;
      Frame[2] = Cmd;
      Frame[3] = (byte)Data.Length;
      Data.CopyTo(Frame, 4);
      Frame[Frame.Length - 1] = Frame_Sum(Frame);
      return Frame;
    }

    /// <summary>
    /// The low byte of the sum of the bytes between STX and Sum.
    /// </summary>
    public static byte Frame_Sum(IList<byte> Frame)
    {
      int Sum = 0;
      for (int i = 1; i < Frame.Count - 1; i++)
        Sum += Frame[i];
      return (byte)Sum;
    }

    /// <summary>
    /// The answer's data, or null when stopped, closed, or no valid answer came after 1 +
    /// RetryCount tries.
    /// </summary>
    public byte[] Request(byte Addr, byte Cmd, byte[] Data)
    {
      lock (this)
      {
        if (!Started || LConn == null || !LConn.IsOpen)
          return null;
        byte[] Frame = Frame_Make(Addr, Cmd, Data);
        for (int Try = 0; Try <= RetryCount && Started; Try++)
        {
          if (BurstCount > 0)
            LConn.Write(Enumerable.Repeat(BurstByte, BurstCount).ToArray());
          if (BurstDelay > 0)
            Thread.Sleep(BurstDelay);
          LConn.Write(Frame);
          Log(FileLog_Levels.Debug, Color.Black, string.Format("Request Addr={0} Cmd={1:X2}", Addr, Cmd));
          lock (ProtStat)
            ProtStat.Snd++;
          byte[] Answer = Answer_Read(Addr, (byte)(Cmd | 0x80));
          if (Answer != null)
          {
            lock (ProtStat)
              ProtStat.Rcv++;
            ProtStat_Raise();
            return Answer;
          }
          Log(FileLog_Levels.Error, Color.Red, string.Format("No valid answer Addr={0} Cmd={1:X2} try {2}", Addr, Cmd, Try + 1));
        }
        ProtStat_Raise();
        return null;
      }
    }

    /// <summary>
    /// Bytes before STX are skipped; a frame with a bad Sum, another Addr or Cmd is dropped.
    /// </summary>
    private byte[] Answer_Read(byte Addr, byte Cmd)
    {
      List<byte> Rx = new List<byte>();
      byte[] Buffer = new byte[1];
      DateTime End = DateTime.Now.AddMilliseconds(CommTimeout);
      while (LConn.IsOpen && DateTime.Now < End)
      {
        if (LConn.Read(Buffer, Math.Max(1, (int)(End - DateTime.Now).TotalMilliseconds)) == 0)
          continue;
        if (Rx.Count == 0 && Buffer[0] != STX)
          continue;
        Rx.Add(Buffer[0]);
        if (Rx.Count < 5 || Rx.Count < 5 + Rx[3])
          continue;
        if (Rx[1] == Addr && Rx[2] == Cmd && Rx[Rx.Count - 1] == Frame_Sum(Rx))
          return Rx.GetRange(4, Rx[3]).ToArray();
        Log(FileLog_Levels.Debug, Color.Red, "Frame dropped " + BitConverter.ToString(Rx.ToArray()));
        Rx.Clear();
      }
      return null;
    }
  }

  public class SCT2770_Device : FileLog_Source
  {
    public const byte Cmd_McuVersion = 0x01;

    public const byte Cmd_RunMode = 0x02;

    public const byte Cmd_FwUpdate = 0x03;

    private Thread AutoThread;

    private Thread TestThread;

    private readonly ManualResetEvent AutoStop = new ManualResetEvent(false);

    private volatile bool TestRun;

    public SCT2770_Device()
    {
      ProtMaster = new SCT2770_ProtMaster() { LConn = LConn };
      XMmaster = new Xmodem_Master() { LConn = LConn };
    }

    public Agilent_Device Agilent { get; set; }

    public Voltcraft_Device Voltcraft { get; set; }

    public LineConnection LConn { get; } = new LineConnection();

    public SCT2770_ProtMaster ProtMaster { get; }

    public Xmodem_Master XMmaster { get; }

    public SerialPortSetup ConnSetup
    {
      get { return LConn.ConnSetup; }
    }

    public byte CommAddr { get; set; } = 1;

    public BXdevice_TesterConfig TestConfig { get; private set; }

    public event Delegate_DeviceData_McuVersion Event_McuVersion;

    public event Delegate_SCT2770Data_RunMode Event_PowerMode;

    public event Delegate_BXdevice_TesterConfig Event_Tester_Config;

    public void ConnectionSetup(SerialPortSetup Setup)
    {
      LConn.ConnSetup = Setup;
    }

    /// <summary>
    /// Returns true when the port could not be opened.
    /// </summary>
    public bool ConnectionOpen()
    {
      return LConn.Open();
    }

    public void ConnectionClose()
    {
      LConn.Close();
    }

    /// <summary>
    /// Every second asks McuVersion and RunMode and raises their events with the answers.
    /// </summary>
    public void AutoThreadStart()
    {
      if (AutoThread != null)
        return;
      AutoStop.Reset();
      AutoThread = new Thread(() =>
      {
        do
        {
          byte[] Version = ProtMaster.Request(CommAddr, Cmd_McuVersion, new byte[0]);
          if (Version != null && Version.Length >= 2)
            Event_McuVersion?.Invoke(new DeviceData_McuVersion(Version[0], Version[1]));
          byte[] Mode = ProtMaster.Request(CommAddr, Cmd_RunMode, new byte[0]);
          if (Mode != null && Mode.Length >= 1)
            Event_PowerMode?.Invoke((SCT2770Data_RunMode)Mode[0]);
        }
        while (!AutoStop.WaitOne(1000));
      }) { IsBackground = true };
      AutoThread.Start();
    }

    public void AutoThreadStop()
    {
      AutoStop.Set();
      AutoThread?.Join();
      AutoThread = null;
    }

    /// <summary>
    /// Loads the tester config; an empty name clears it silently, a bad file is an Error row.
    /// Event_Tester_Config is raised on the caller's thread.
    /// </summary>
    public void Test_OpenConfig(string FileName)
    {
      TestConfig = null;
      if (!string.IsNullOrEmpty(FileName))
      {
        try
        {
          using (Stream Input = File.OpenRead(FileName))
            TestConfig = (BXdevice_TesterConfig)new XmlSerializer(typeof(BXdevice_TesterConfig)).Deserialize(Input);
          Log(FileLog_Levels.Info, Color.Blue, "Tester config " + TestConfig.Name);
        }
        catch (Exception ex)
        {
          Log(FileLog_Levels.Error, Color.Red, "Tester config " + FileName + ": " + ex.Message);
        }
      }
      Event_Tester_Config?.Invoke(FileName, TestConfig);
    }

    /// <summary>
    /// Per step: sets the supply, waits, measures the current; PASS when Min &lt;= I &lt;= Max.
    /// </summary>
    public void TestThreadStart()
    {
      BXdevice_TesterConfig Config = TestConfig;
      if (Config == null)
      {
        Log(FileLog_Levels.Error, Color.Red, "Tester: no config loaded");
        return;
      }
      if (TestThread != null && TestThread.IsAlive)
        return;
      TestRun = true;
      TestThread = new Thread(() =>
      {
        bool Pass = true;
        foreach (BXdevice_TesterStep Step in Config.Steps)
        {
          if (!TestRun)
          {
            Pass = false;
            break;
          }
          Voltcraft.OutputSet(Step.Voltage, Step.Current);
          Thread.Sleep(Step.Delay);
          double I = Agilent.Measure();
          bool StepPass = Step.Min <= I && I <= Step.Max;
          Pass &= StepPass;
          Log(FileLog_Levels.Info, StepPass ? Color.Green : Color.Red, string.Format("{0}: U={1} V I={2} A {3}", Step.Name, Step.Voltage, I, StepPass ? "PASS" : "FAIL"));
        }
        Voltcraft.OutputSet(0, 0);
        Log(FileLog_Levels.Info, Pass ? Color.Green : Color.Red, Pass ? "Test PASS" : "Test FAIL");
      }) { IsBackground = true };
      TestThread.Start();
    }

    /// <summary>
    /// Ends the test after the current step.
    /// </summary>
    public void TestThreadStop()
    {
      TestRun = false;
    }

    /// <summary>
    /// Restarts the device into its boot loader, which then waits for the firmware by XMODEM.
    /// </summary>
    public void FWupdate()
    {
      if (ProtMaster.Request(CommAddr, Cmd_FwUpdate, new byte[0]) != null)
        Log(FileLog_Levels.Info, Color.Blue, "FW update: the device waits for the firmware (XMODEM)");
      else
        Log(FileLog_Levels.Error, Color.Red, "FW update: the device did not answer");
    }
  }
}
