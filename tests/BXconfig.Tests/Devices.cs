using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DeviceSim;
using Xunit;

namespace BXconfig.Tests
{
  /// <summary>
  /// Socat pty pairs in a temporary folder: COM1 (SCT2770 1.02), COM3 (Agilent) and COM4 (Voltcraft)
  /// served by DeviceSim, COM5 an SCT2770 with firmware 0.99, and COM6 whose far end a test plays.
  /// </summary>
  public sealed class Devices : IDisposable
  {
    private readonly List<Process> Socats = new List<Process>();

    /// <summary>
    /// The far end of COM6, played by a test.
    /// </summary>
    public readonly SimPort Peer;

    public readonly string Dir = Path.Combine(Path.GetTempPath(), "bxtest-" + Process.GetCurrentProcess().Id);

    public Devices()
    {
      Directory.CreateDirectory(Dir);
      foreach (string Name in new[] { "COM1", "COM3", "COM4", "COM5", "COM6" })
        Pair(Name);
      new Thread(() => DeviceSim.Program.Main(new[] { Port("COM1.sim"), Port("COM3.sim"), Port("COM4.sim") })) { IsBackground = true }.Start();
      new Thread(() => DeviceSim.Program.Sct2770(new SimPort(Port("COM5.sim")), 0, 99)) { IsBackground = true }.Start();
      Peer = new SimPort(Port("COM6.sim"));
    }

    public string Port(string Name)
    {
      return Path.Combine(Dir, Name);
    }

    private void Pair(string Name)
    {
      Socats.Add(Process.Start(new ProcessStartInfo("socat", string.Format("pty,rawer,link={0} pty,rawer,link={0}.sim", Port(Name))) { UseShellExecute = false }));
      while (!File.Exists(Port(Name + ".sim")))
        Thread.Sleep(20);
    }

    public void Dispose()
    {
      foreach (Process Socat in Socats)
        Socat.Kill();
      Directory.Delete(Dir, true);
    }
  }

  [CollectionDefinition("Devices")]
  public class DevicesCollection : ICollectionFixture<Devices>
  {
  }
}
