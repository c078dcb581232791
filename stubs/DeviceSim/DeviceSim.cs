// Stand-in for the hardware (not rebuilt): the SCT2770 device at address 1 with its XMODEM boot
// loader, the Voltcraft supply and the Agilent meter, each on the far end of a pty pair.
// mono DeviceSim.exe <XbPort> <AgilentPort> <VoltcraftPort> [Version]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DeviceSim
{
  public class SimPort
  {
    private readonly FileStream Input;

    private readonly FileStream Output;

    private readonly BlockingCollection<byte> Received = new BlockingCollection<byte>();

    public SimPort(string PortName)
    {
      Name = PortName;
      // Two streams: a FileStream shared by the reading thread and a writer can send a byte twice.
      Input = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
      Output = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
      new Thread(() =>
      {
        byte[] Buffer = new byte[256];
        int Count;
        try
        {
          while ((Count = Input.Read(Buffer, 0, Buffer.Length)) > 0)
            for (int i = 0; i < Count; i++)
              Received.Add(Buffer[i]);
        }
        catch (IOException)
        {
        }
      }) { IsBackground = true }.Start();
    }

    public string Name { get; }

    /// <summary>
    /// The next byte, or -1 when none came within Timeout ms.
    /// </summary>
    public int Read(int Timeout = Timeout.Infinite)
    {
      byte Data;
      return Received.TryTake(out Data, Timeout) ? Data : -1;
    }

    public string ReadLine()
    {
      StringBuilder Line = new StringBuilder();
      for (int Data = Read(); Data != '\n'; Data = Read())
        Line.Append((char)Data);
      return Line.ToString().TrimEnd('\r');
    }

    public void Write(params byte[] Data)
    {
      Output.Write(Data, 0, Data.Length);
      Output.Flush();
    }
  }

  public static class Program
  {
    public const byte Addr = 1;

    private static double Voltage;

    private static double CurrentLimit;

    public static void Main(string[] Args)
    {
      string[] Version = (Args.Length > 3 ? Args[3] : "1.02").Split('.');
      SimPort Xb = new SimPort(Args[0]);
      SimPort Agilent = new SimPort(Args[1]);
      SimPort Voltcraft = new SimPort(Args[2]);
      new Thread(() => Sct2770(Xb, byte.Parse(Version[0]), byte.Parse(Version[1]))) { IsBackground = true }.Start();
      new Thread(() => Lines(Voltcraft, VoltcraftAnswer)) { IsBackground = true }.Start();
      Lines(Agilent, AgilentAnswer);
    }

    private static void Lines(SimPort Port, Func<string, string> Answer)
    {
      while (true)
      {
        string Line = Port.ReadLine();
        string Reply = Answer(Line);
        Console.WriteLine("{0}: {1} -> {2}", Port.Name, Line, Reply);
        if (Reply != null)
          Port.Write(Encoding.ASCII.GetBytes(Reply + "\n"));
      }
    }

    public static string VoltcraftAnswer(string Line)
    {
      string[] Parts = Line.Split(' ');
      double Value;
      if (Parts.Length != 2 || !double.TryParse(Parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Value))
        return null;
      if (Parts[0] == "VOLT")
        Voltage = Value;
      else if (Parts[0] == "CURR")
        CurrentLimit = Value;
      else
        return null;
      return "OK";
    }

    /// <summary>
    /// The current through a 100 ohm load, at most the supply's current limit.
    /// </summary>
    public static string AgilentAnswer(string Line)
    {
      if (Line != "MEAS:CURR:DC?")
        return null;
      return Math.Min(Voltage / 100, CurrentLimit).ToString("+0.000000E+00;-0.000000E+00", CultureInfo.InvariantCulture);
    }

    public static byte[] Frame(byte Cmd, params byte[] Data)
    {
      byte[] Frame = new byte[] { 0x02, Addr, Cmd, (byte)Data.Length }.Concat(Data).Concat(new byte[1]).ToArray();
      Frame[Frame.Length - 1] = (byte)Frame.Skip(1).Take(Frame.Length - 2).Sum(b => b);
      return Frame;
    }

    public static void Sct2770(SimPort Port, byte Major, byte Minor)
    {
      while (true)
      {
        if (Port.Read() != 0x02)
          continue;
        List<byte> Rx = new List<byte>();
        for (int Data = 0; Data >= 0 && (Rx.Count < 3 || Rx.Count < 4 + Rx[2]); )
          if ((Data = Port.Read(200)) >= 0)
            Rx.Add((byte)Data);
        if (Rx.Count < 4 || Rx[0] != Addr || Rx[Rx.Count - 1] != (byte)Rx.Take(Rx.Count - 1).Sum(b => b))
          continue;
        Console.WriteLine("{0}: command {1:X2}", Port.Name, Rx[1]);
        if (Rx[1] == 0x01)
          Port.Write(Frame(0x81, Major, Minor));
        else if (Rx[1] == 0x02)
          Port.Write(Frame(0x82, 0));
        else if (Rx[1] == 0x03)
        {
          Port.Write(Frame(0x83));
          BootLoader(Port);
        }
      }
    }

    /// <summary>
    /// Receives the firmware by XMODEM: NAK each second until blocks come, ACK for a good block (a
    /// repeated one too), the file saved as &lt;port&gt;.fw without the last block's padding.
    /// </summary>
    private static void BootLoader(SimPort Port)
    {
      List<byte> File = new List<byte>();
      byte Expected = 1;
      int Naks = 0;
      while (true)
      {
        int Head = Port.Read(1000);
        if (Head < 0)
        {
          if (++Naks > 60)
            return;
          Port.Write(0x15);
          continue;
        }
        if (Head == 0x18)
          return;
        if (Head == 0x04)
        {
          Port.Write(0x06);
          int End = File.Count;
          while (End > 0 && File[End - 1] == 0x1A)
            End--;
          System.IO.File.WriteAllBytes(Port.Name + ".fw", File.Take(End).ToArray());
          Console.WriteLine("{0}: firmware saved, {1} bytes", Port.Name, End);
          return;
        }
        if (Head != 0x01)
          continue;
        byte[] Block = new byte[131];
        int Count = 0;
        for (int Data = 0; Count < Block.Length && (Data = Port.Read(1000)) >= 0; Count++)
          Block[Count] = (byte)Data;
        bool Good = Count == Block.Length && Block[1] == 255 - Block[0] && Block[130] == (byte)Block.Skip(2).Take(128).Sum(b => b);
        if (Good && Block[0] == Expected)
        {
          File.AddRange(Block.Skip(2).Take(128));
          Expected++;
        }
        Port.Write(Good && Block[0] == (byte)(Expected - 1) ? (byte)0x06 : (byte)0x15);
      }
    }
  }
}
