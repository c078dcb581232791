using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommunicLib.Connections;
using CommunicLib.Connections.SerialPortConnection;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Protocols;
using DeviceSim;
using Xunit;

namespace BXconfig.Tests
{
  /// <summary>
  /// The SCT2770 frame rules, with a test playing the device on the far end of COM6.
  /// </summary>
  [Collection("Devices")]
  public class ProtocolTests
  {
    private readonly SimPort Peer;

    private readonly LineConnection LConn;

    private readonly SCT2770_ProtMaster Master;

    private Protocol_Statistic LastStat;

    public ProtocolTests(Devices Devices)
    {
      Peer = Devices.Peer;
      while (Peer.Read(50) >= 0)
      {
      }
      LConn = new LineConnection() { ConnSetup = new SerialPortSetup() { PortName = Devices.Port("COM6") } };
      Assert.False(LConn.Open());
      Master = new SCT2770_ProtMaster() { LConn = LConn };
      Master.Event_ProtStat += (t, s) => LastStat = s;
    }

    /// <summary>
    /// Plays the device: reads Count bytes per try and answers each with the next of Answers.
    /// </summary>
    private Thread Device(int Count, List<byte[]> Received, params byte[][] Answers)
    {
      Thread Thread = new Thread(() =>
      {
        foreach (byte[] Answer in Answers)
        {
          Received.Add(Enumerable.Range(0, Count).Select(i => (byte)Peer.Read(2000)).ToArray());
          Peer.Write(Answer);
        }
      });
      Thread.Start();
      return Thread;
    }

    [Fact]
    public void Request_SendsBurstAndChecksummedFrame_SkipsBytesBefore02()
    {
      Master.ProtSetup(2, 10, 0x55, 500, 0);
      List<byte[]> Received = new List<byte[]>();
      Thread Peer = Device(9, Received, new byte[] { 0xFF, 0x55 }.Concat(DeviceSim.Program.Frame(0x81, 1, 2)).ToArray());
      byte[] Answer = Master.Request(1, 0x01, new byte[] { 0x10, 0x20 });
      Peer.Join();
      LConn.Close();
      Assert.Equal(new byte[] { 0x55, 0x55, 0x02, 0x01, 0x01, 0x02, 0x10, 0x20, 0x34 }, Received[0]);
      Assert.Equal(new byte[] { 1, 2 }, Answer);
      Assert.Equal(100d, LastStat.Perc);
    }

    [Fact]
    public void Request_IgnoresWrongAddressAndBadSum_RetriesUntilTimeout_CountsStatistics()
    {
      Master.ProtSetup(0, 0, 0x55, 300, 2);
      byte[] WrongAddr = DeviceSim.Program.Frame(0x82, 0);
      WrongAddr[1] = 2;
      WrongAddr[WrongAddr.Length - 1] += 1;
      byte[] BadSum = DeviceSim.Program.Frame(0x82, 0);
      BadSum[BadSum.Length - 1] ^= 0xFF;
      List<byte[]> Received = new List<byte[]>();
      Thread Peer = Device(5, Received, WrongAddr, BadSum, new byte[0]);
      Assert.Null(Master.Request(1, 0x02, new byte[0]));
      Peer.Join();
      Assert.Equal(3, Received.Count);
      Assert.Equal(3ul, LastStat.Snd);
      Assert.Equal(0d, LastStat.Perc);

      Peer = Device(5, Received, DeviceSim.Program.Frame(0x82, 2));
      Assert.Equal(new byte[] { 2 }, Master.Request(1, 0x02, new byte[0]));
      Peer.Join();
      Assert.Equal(25d, LastStat.Perc);

      Master.ProtStop();
      Assert.Null(Master.Request(1, 0x02, new byte[0]));
      Assert.Equal(-1, this.Peer.Read(300));
      LConn.Close();
    }
  }
}
