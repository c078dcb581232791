/*
 * Tests the SCT2770 master and the XMODEM sender directly on a line connection to the COM6 port,
 * while a background thread answers through Peer with bytes each test prepares. Device records
 * every chunk the master wrote, so the exact bytes are compared after the thread is joined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CommunicLib.Connections;
using CommunicLib.Connections.SerialPortConnection;
using CommunicLib.Devices.SCT2770;
using CommunicLib.Protocols;
using CommunicLib.Protocols.Xmodem.XmodemMaster;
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
      // Drops bytes left by an earlier test until a read returns a negative value, so the first
      // recorded chunk belongs to this test.
      while (Peer.Read(50) >= 0)
      {
      }
      LConn = new LineConnection() { ConnSetup = new SerialPortSetup() { PortName = Devices.Port("COM6") } };
      Assert.False(LConn.Open());
      Master = new SCT2770_ProtMaster() { LConn = LConn };
      Master.Event_ProtStat += (t, s) => LastStat = s;
    }

    /// <summary>
    /// Plays the device: reads Counts[i] bytes (the last count for the rest) and answers them with
    /// Answers[i].
    /// </summary>
    private Thread Device(List<byte[]> Received, int[] Counts, params byte[][] Answers)
    {
      Thread Thread = new Thread(() =>
      {
        foreach (byte[] Answer in Answers)
        {
          // Counts is indexed by how many chunks are already recorded, clamped to its last entry:
          // { 5 } gives 5 bytes every time, and with 3 chunks already in Received, { 5, 5, 5, 5 }
          // picks index 3.
          int Count = Counts[Math.Min(Received.Count, Counts.Length - 1)];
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
      Thread Responder = Device(Received, new[] { 9 }, new byte[] { 0xFF, 0x55 }.Concat(DeviceSim.Program.Frame(0x81, 1, 2)).ToArray());
      byte[] Answer = Master.Request(1, 0x01, new byte[] { 0x10, 0x20 });
      Responder.Join();
      LConn.Close();
      // The two leading 0x55 match the 2 and 0x55 passed to ProtSetup; after 0x02 come address 1,
      // command 0x01, length 2 and data, and the last byte is 0x01+0x01+0x02+0x10+0x20 = 0x34,
      // while the 0xFF 0x55 before the answer's 0x02 are skipped.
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
      // WrongAddr changes the address to 2 and adds one to the last byte, BadSum flips only the
      // last byte, and the empty third answer lets the final try time out.
      WrongAddr[WrongAddr.Length - 1] += 1;
      byte[] BadSum = DeviceSim.Program.Frame(0x82, 0);
      BadSum[BadSum.Length - 1] ^= 0xFF;
      List<byte[]> Received = new List<byte[]>();
      Thread Responder = Device(Received, new[] { 5 }, WrongAddr, BadSum, new byte[0]);
      Assert.Null(Master.Request(1, 0x02, new byte[0]));
      Responder.Join();
      // With 2 as the last ProtSetup argument three frames go out, none answered, so Perc is 0.
      Assert.Equal(3, Received.Count);
      Assert.Equal(3ul, LastStat.Snd);
      Assert.Equal(0d, LastStat.Perc);

      Responder = Device(Received, new[] { 5, 5, 5, 5 }, DeviceSim.Program.Frame(0x82, 2));
      Assert.Equal(new byte[] { 2 }, Master.Request(1, 0x02, new byte[0]));
      Responder.Join();
      // Counters add up across requests: one answer out of four frames sent gives 25 percent.
      Assert.Equal(25d, LastStat.Perc);

      Master.ProtStop();
      Assert.Null(Master.Request(1, 0x02, new byte[0]));
      // After ProtStop a request returns null without writing anything to the line.
      Assert.Equal(-1, Peer.Read(300));
      LConn.Close();
    }
  
    [Fact]
    public void XmodemSend_SendsANakedBlockAgain_PadsTheLastBlock_EndsWithEot()
    {
      string FileName = Path.GetTempFileName();
      File.WriteAllBytes(FileName, Enumerable.Range(0, 130).Select(i => (byte)i).ToArray());
      List<byte[]> Received = new List<byte[]>();
      Peer.Write(Xmodem_Master.NAK);
      Thread Receiver = Device(Received, new[] { 132, 132, 132, 1 }, new[] { Xmodem_Master.NAK }, new[] { Xmodem_Master.ACK }, new[] { Xmodem_Master.ACK }, new[] { Xmodem_Master.ACK });
      Assert.True(new Xmodem_Master() { LConn = LConn }.Send(FileName));
      Receiver.Join();
      LConn.Close();
      // 130 bytes make two 132-byte blocks: 0x01, block number, 255 minus it, 128 data bytes and a
      // sum. The NAKed first block is sent again unchanged; the second holds 128, 129 and 126
      // padding bytes of 0x1A, so its sum is (257 + 3276) % 256 = 205, and one EOT ends the
      // transfer.
      Assert.Equal(new byte[] { 0x01, 1, 254, 0 }, Received[0].Take(4));
      Assert.Equal(Received[0], Received[1]);
      Assert.Equal(new byte[] { 0x01, 2, 253, 128, 129 }, Received[2].Take(5));
      Assert.All(Received[2].Skip(5).Take(126), b => Assert.Equal(0x1A, b));
      Assert.Equal((128 + 129 + 126 * 0x1A) % 256, Received[2][131]);
      Assert.Equal(new byte[] { 0x04 }, Received[3]);
    }

    [Fact]
    public void XmodemSend_FailsOnCanOrWithoutReceiver()
    {
      string FileName = Path.GetTempFileName();
      File.WriteAllBytes(FileName, new byte[10]);
      Xmodem_Master Sender = new Xmodem_Master() { LConn = LConn, StartTimeout = 300 };
      Peer.Write(Xmodem_Master.NAK);
      // CAN on the first block makes Send fail; the second Send gets no NAK from the peer and
      // fails after StartTimeout.
      Thread Receiver = Device(new List<byte[]>(), new[] { 132 }, new[] { Xmodem_Master.CAN });
      Assert.False(Sender.Send(FileName));
      Receiver.Join();
      Assert.False(Sender.Send(FileName));
      LConn.Close();
    }
  }
}
