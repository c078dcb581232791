using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BXconfig.Tests
{
  /// <summary>
  /// Drives a real MainForm: its private members reached by reflection, its dialogs answered from
  /// a timer while they run modally.
  /// </summary>
  public static class Ui
  {
    public static MainForm Open()
    {
      MainForm Form = new MainForm();
      Form.Show();
      Pump(200);
      return Form;
    }

    public static T Get<T>(object Owner, string Name)
    {
      for (Type Type = Owner.GetType(); Type != null; Type = Type.BaseType)
      {
        FieldInfo Field = Type.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (Field != null)
          return (T)Field.GetValue(Owner);
        PropertyInfo Property = Type.GetProperty(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        if (Property != null)
          return (T)Property.GetValue(Owner);
      }
      throw new MissingMemberException(Owner.GetType().Name, Name);
    }

    public static void Pump(int Milliseconds)
    {
      DateTime End = DateTime.Now.AddMilliseconds(Milliseconds);
      do
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      while (DateTime.Now < End);
    }

    /// <summary>
    /// Pumps until Done holds, at most Seconds.
    /// </summary>
    public static bool Until(Func<bool> Done, int Seconds = 10)
    {
      DateTime End = DateTime.Now.AddSeconds(Seconds);
      while (!Done() && DateTime.Now < End)
        Pump(20);
      return Done();
    }

    /// <summary>
    /// Runs Action, which opens a modal dialog, and hands the dialog to Answer (on the dialog's
    /// own loop) before it is closed. Returns the dialog seen.
    /// </summary>
    public static Form Modal(Action Action, Action<Form> Answer = null)
    {
      Form Seen = null;
      System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer() { Interval = 100 };
      Timer.Tick += (s, e) =>
      {
        Form Dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
        if (Dialog == null)
          return;
        Timer.Stop();
        Seen = Dialog;
        Answer?.Invoke(Dialog);
        if (!Dialog.IsDisposed && Dialog.Visible)
          Dialog.Close();
      };
      Timer.Start();
      Action();
      Timer.Stop();
      Timer.Dispose();
      return Seen;
    }

    /// <summary>
    /// The message of a message box: Mono keeps it in a private field of its form.
    /// </summary>
    public static string MessageText(Form Box)
    {
      return (string)Box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Box);
    }

    /// <summary>
    /// Answers Mono's file dialog with FileName.
    /// </summary>
    public static void OpenFile(Form Dialog, string FileName)
    {
      Dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
      Dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
    }

    /// <summary>
    /// The rows shown by one of the form's log terminals.
    /// </summary>
    public static string Terminal(Form Form, string Name)
    {
      return Get<Control>(Form, Name).Controls.OfType<RichTextBox>().Single().Text;
    }

    /// <summary>
    /// The text of all the labels, text boxes and other controls of a form, for a reader.
    /// </summary>
    public static string AllText(Control Parent)
    {
      return Parent.Text + "\n" + string.Join("\n", Parent.Controls.Cast<Control>().Select(AllText));
    }
  }
}
