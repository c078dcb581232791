// Stand-in for the maker's CommunicLib connections (not available): the serial line every device
// talks over. Written from its callers.
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using CommunicLib.Connections.SerialPortConnection;
using MiscLib.FileLogs;

namespace CommunicLib.Connections
{
  public enum LineConnection_Types { Serial }

  public delegate void Delegate_LConn_ConnState(LineConnection_Types ConnType, string ConnStr, ConnectionState ConnState);

  public delegate void Delegate_LConn_TxRxCount(ulong TxBytes, ulong RxBytes);

  /// <summary>
  /// A serial line. Mono raises no DataReceived, so Read waits with the port's ReadTimeout.
  /// </summary>
  public class LineConnection : FileLog_Source
  {
    private SerialPort Port;

    private ulong TxBytes;

    private ulong RxBytes;

    public SerialPortSetup ConnSetup { get; set; } = new SerialPortSetup();

    public event Delegate_LConn_ConnState Event_ConnState;

    public event Delegate_LConn_TxRxCount Event_TxRxCount;

    public bool IsOpen
    {
      get { return Port != null && Port.IsOpen; }
    }

    /// <summary>
    /// Returns true when the port could not be opened.
    /// </summary>
    public bool Open()
    {
      if (IsOpen)
        return false;
      Event_ConnState?.Invoke(LineConnection_Types.Serial, ConnSetup.ToString(), ConnectionState.Connecting);
      try
      {
        Port = new SerialPort(ConnSetup.PortName, ConnSetup.PortBaudRate, ConnSetup.PortParity, ConnSetup.PortDataBits, ConnSetup.PortStopBits);
        Port.Open();
      }
      catch (Exception ex)
      {
        Port = null;
        Log(FileLog_Levels.Error, Color.Red, "Open " + ConnSetup + " failed: " + ex.Message);
        Event_ConnState?.Invoke(LineConnection_Types.Serial, ConnSetup.ToString(), ConnectionState.Closed);
        return true;
      }
      Log(FileLog_Levels.Info, Color.Green, "Open " + ConnSetup);
      Event_ConnState?.Invoke(LineConnection_Types.Serial, ConnSetup.ToString(), ConnectionState.Open);
      return false;
    }

    public void Close()
    {
      if (Port == null)
        return;
      Port.Close();
      Port = null;
      Log(FileLog_Levels.Info, Color.Green, "Close " + ConnSetup);
      Event_ConnState?.Invoke(LineConnection_Types.Serial, ConnSetup.ToString(), ConnectionState.Closed);
    }

    public void Write(byte[] Data)
    {
      if (!IsOpen)
        return;
      Port.Write(Data, 0, Data.Length);
      TxBytes += (ulong)Data.Length;
      Log(FileLog_Levels.Debug, Color.Black, "TX " + BitConverter.ToString(Data));
      Event_TxRxCount?.Invoke(TxBytes, RxBytes);
    }

    /// <summary>
    /// Reads what has come, up to the buffer's length, waiting at most Timeout ms for the first
    /// byte. Returns the count read, 0 after the timeout.
    /// </summary>
    public int Read(byte[] Buffer, int Timeout)
    {
      if (!IsOpen)
        return 0;
      int Count;
      try
      {
        Port.ReadTimeout = Timeout;
        Count = Port.Read(Buffer, 0, Buffer.Length);
      }
      catch (TimeoutException)
      {
        return 0;
      }
      RxBytes += (ulong)Count;
      Log(FileLog_Levels.Debug, Color.Gray, "RX " + BitConverter.ToString(Buffer, 0, Count));
      Event_TxRxCount?.Invoke(TxBytes, RxBytes);
      return Count;
    }
  }
}
