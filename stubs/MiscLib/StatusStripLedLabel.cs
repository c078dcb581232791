// Stand-in for the maker's MiscLib status strip LED label (not available): a counter whose image
// blinks when its value changes. Written from its callers.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiscLib.Components.StatusStripItems
{
  public class StatusStripLedLabel : ToolStripStatusLabel
  {
    private readonly Timer BlinkTimer = new Timer();

    private ulong LedValue;

    public StatusStripLedLabel(IContainer Container)
    {
      Container.Add(this);
      BlinkTimer.Tick += (s, e) =>
      {
        BlinkTimer.Stop();
        Image = OffImage;
      };
    }

    /// <summary>
    /// How long, in ms, the on image stays after a change.
    /// </summary>
    public long BlinkInterval { get; set; }

    public Image OnImage { get; set; }

    public Image OffImage { get; set; }

    public string Prefix { get; set; }

    public ulong Value
    {
      get { return LedValue; }
      set
      {
        Text = Prefix + value;
        if (value == LedValue)
          return;
        LedValue = value;
        Image = OnImage;
        BlinkTimer.Stop();
        BlinkTimer.Interval = (int)System.Math.Max(1, BlinkInterval);
        BlinkTimer.Start();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        BlinkTimer.Dispose();
      base.Dispose(disposing);
    }
  }
}
