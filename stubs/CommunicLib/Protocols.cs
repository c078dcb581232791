// Stand-in for the maker's CommunicLib protocols (not available): protocol statistics and the
// line-based master of the meter and the supply. Written from its callers.
using System;
using System.Drawing;
using System.Text;
using CommunicLib.Connections;
using CommunicLib.Connections.SerialPortConnection;
using MiscLib.FileLogs;

namespace CommunicLib.Protocols
{
  public enum Protocol_Types { SCT2770, Xmodem }

  public class Protocol_Statistic
  {
    /// <summary>
    /// Frames sent.
    /// </summary>
    public ulong Snd { get; set; }

    /// <summary>
    /// Valid answers received.
    /// </summary>
    public ulong Rcv { get; set; }

    public double Perc
    {
      get { return Snd == 0 ? 0 : 100d * Rcv / Snd; }
    }
  }

  public delegate void Delegate_Protocol_Statistic(Protocol_Types ProtType, Protocol_Statistic ProtStat);

  /// <summary>
  /// Sends a command line and reads one answer line.
  /// </summary>
  public class LineProtocol_Master : FileLog_Source
  {
    private const int AnswerTimeout = 1000;

    public LineConnection LConn { get; set; }

    /// <summary>
    /// Writes Command + "\n" and returns the answer line, or null after AnswerTimeout ms.
    /// </summary>
    public string Query(string Command)
    {
      lock (this)
      {
        Log(FileLog_Levels.Debug, Color.Black, "Query " + Command);
        LConn.Write(Encoding.ASCII.GetBytes(Command + "\n"));
        StringBuilder Answer = new StringBuilder();
        byte[] Buffer = new byte[1];
        DateTime End = DateTime.Now.AddMilliseconds(AnswerTimeout);
        while (LConn.IsOpen && DateTime.Now < End)
        {
          int Wait = (int)(End - DateTime.Now).TotalMilliseconds;
          if (LConn.Read(Buffer, Math.Max(1, Wait)) == 0)
            continue;
          if (Buffer[0] == '\n')
          {
            Log(FileLog_Levels.Debug, Color.Black, "Answer " + Answer);
            return Answer.ToString().TrimEnd('\r');
          }
          Answer.Append((char)Buffer[0]);
        }
        Log(FileLog_Levels.Error, Color.Red, "No answer to " + Command);
        return null;
      }
    }
  }

  /// <summary>
  /// A device on its own serial line, talked to with LineProtocol_Master: the meter and the supply.
  /// </summary>
  public class LineProtocol_Device : FileLog_Source
  {
    public LineProtocol_Device()
    {
      ProtMaster = new LineProtocol_Master() { LConn = LConn };
    }

    public LineConnection LConn { get; } = new LineConnection();

    public LineProtocol_Master ProtMaster { get; }

    public SerialPortSetup ConnSetup
    {
      get { return LConn.ConnSetup; }
      set { LConn.ConnSetup = value; }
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
    /// Opens the port if needed; true when it is open.
    /// </summary>
    protected bool PortReady()
    {
      return LConn.IsOpen || !ConnectionOpen();
    }
  }
}
