// Stand-in for the maker's UpdateLib updater (not available). Written from its callers. The update
// server publishes an UPD file, a line "<relative file name>;<md5 hex>" per file, with the files
// beside it; a file is new when the local copy is missing or its MD5 differs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using MiscLib.FileLogs;

namespace UpdateLib
{
  public class UpdateFilesEventArgs : EventArgs
  {
    public string[] Files { get; set; }
  }

  public class Updater : FileLog_Source
  {
    private readonly string Url;

    private readonly string LocalPath;

    private readonly Dictionary<string, string> Sums = new Dictionary<string, string>();

    private ManualResetEvent Stop;

    public Updater(string Url, string LocalPath)
    {
      this.Url = Url;
      this.LocalPath = LocalPath;
      LogLevel = FileLog_Levels.Info;
    }

    public bool AutomaticDownload { get; set; }

    public TimeSpan StartInterval { get; set; }

    public TimeSpan WaitInterval { get; set; }

    /// <summary>
    /// Raised from the updater's thread after each check, with the new files.
    /// </summary>
    public event EventHandler<UpdateFilesEventArgs> AfterFilesCheck;

    /// <summary>
    /// Waits StartInterval, then checks every WaitInterval on a background thread.
    /// </summary>
    public void StartUpdate()
    {
      if (Stop != null)
        return;
      ManualResetEvent Stopped = Stop = new ManualResetEvent(false);
      new Thread(() =>
      {
        TimeSpan Wait = StartInterval;
        while (!Stopped.WaitOne(Wait))
        {
          Wait = WaitInterval;
          try
          {
            string[] Files = FilesCheck();
            if (AutomaticDownload)
              FilesDownload(Files, Path.Combine(LocalPath, "Update"));
            AfterFilesCheck?.Invoke(this, new UpdateFilesEventArgs() { Files = Files });
          }
          catch (Exception ex)
          {
            Log(FileLog_Levels.Error, Color.Red, "Update check " + Url + ": " + ex.Message);
          }
        }
      }) { IsBackground = true }.Start();
    }

    public void Close()
    {
      Stop?.Set();
      Stop = null;
    }

    /// <summary>
    /// The files of the UPD file that are missing under LocalPath or differ from it.
    /// </summary>
    public string[] FilesCheck()
    {
      List<string> Files = new List<string>();
      string Upd;
      using (WebClient Client = new WebClient())
        Upd = Client.DownloadString(FileUri(null));
      lock (Sums)
      {
        Sums.Clear();
        foreach (string Line in Upd.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
          string[] Parts = Line.Split(';');
          if (Parts.Length != 2)
            continue;
          string Name = Parts[0].Trim();
          Sums[Name] = Parts[1].Trim().ToLowerInvariant();
          if (Md5(Path.Combine(LocalPath, Name)) != Sums[Name])
            Files.Add(Name);
        }
      }
      Log(FileLog_Levels.Info, Color.Blue, string.Format("Update check: {0} new files", Files.Count));
      return Files.ToArray();
    }

    /// <summary>
    /// Downloads the files into TargetPath, skipping a file already there with the right MD5.
    /// </summary>
    public void FilesDownload(string[] Files, string TargetPath)
    {
      foreach (string Name in Files)
      {
        string Target = Path.Combine(TargetPath, Name);
        string Sum;
        lock (Sums)
          Sums.TryGetValue(Name, out Sum);
        if (Sum != null && Md5(Target) == Sum)
          continue;
        Directory.CreateDirectory(Path.GetDirectoryName(Target));
        using (WebClient Client = new WebClient())
          Client.DownloadFile(FileUri(Name), Target);
        Log(FileLog_Levels.Info, Color.Blue, "Update downloaded " + Name);
      }
    }

    /// <summary>
    /// The address of the UPD file (Name null) or of a file beside it; Url is an http URL or a
    /// file path.
    /// </summary>
    private Uri FileUri(string Name)
    {
      Uri Upd = Url.Contains("://") ? new Uri(Url) : new Uri("file://" + Path.GetFullPath(Url));
      return Name == null ? Upd : new Uri(Upd, Name.Replace('\\', '/'));
    }

    private static string Md5(string FileName)
    {
      if (!File.Exists(FileName))
        return null;
      using (MD5 Hash = MD5.Create())
      using (Stream Input = File.OpenRead(FileName))
        return BitConverter.ToString(Hash.ComputeHash(Input)).Replace("-", "").ToLowerInvariant();
    }
  }
}
