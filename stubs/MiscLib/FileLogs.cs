// Stand-in for the maker's MiscLib.FileLogs (not available): the log file, its levels and the base
// of every part that logs. Written from its callers.
using System;
using System.Drawing;
using System.IO;

namespace MiscLib.FileLogs
{
  /// <summary>
  /// The values run 0, 1, 2, 3 in this order; MainForm saves and restores them as indexes.
  /// </summary>
  public enum FileLog_Levels { Off, Error, Info, Debug }

  public delegate void Delegate_FLog_ColorLog(Color CC, string TT);

  /// <summary>
  /// Writes the file Path/PrefixLog.txt and raises Event_RowInsert for the terminal that shows it.
  /// </summary>
  public class FileLog : IDisposable
  {
    private readonly string FileName;

    private StreamWriter Writer;

    private bool Disposed;

    public event Delegate_FLog_ColorLog Event_RowInsert;

    public FileLog(string Path) : this(Path, "")
    {
    }

    public FileLog(string Path, string Prefix)
    {
      FileName = System.IO.Path.Combine(Path, Prefix + "Log.txt");
    }

    public void Open(bool Append)
    {
      Writer = new StreamWriter(FileName, Append) { AutoFlush = true };
    }

    public void RowInsert(Color CC, string TT)
    {
      RowInsert("", CC, TT);
    }

    public void RowInsert(string Prefix, Color CC, string TT)
    {
      string Row = DateTime.Now.ToString("HH:mm:ss.fff ") + (Prefix == "" ? "" : Prefix + " ") + TT;
      lock (this)
      {
        if (Disposed)
          return;
        Writer?.Write(Row);
      }
      Event_RowInsert?.Invoke(CC, Row);
    }

    public void Dispose()
    {
      lock (this)
      {
        Disposed = true;
        Writer?.Dispose();
      }
    }
  }

  /// <summary>
  /// Base of every part that logs: rows up to LogLevel reach Event_ColorLog.
  /// </summary>
  public class FileLog_Source
  {
    public FileLog_Levels LogLevel { get; set; }

    public event Delegate_FLog_ColorLog Event_ColorLog;

    protected void Log(FileLog_Levels Level, Color CC, string TT)
    {
      if (Level <= LogLevel)
        Event_ColorLog?.Invoke(CC, TT + "\n");
    }
  }
}
