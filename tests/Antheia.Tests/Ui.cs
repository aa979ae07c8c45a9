using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Keyboard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Antheia.Tests
{
  /// <summary>
  /// Starts the editor as Program does and drives it as a person would. A test class that starts
  /// it derives from this class, which closes every window after each test.
  /// </summary>
  public abstract class Ui : IDisposable
  {
    static readonly MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);

    protected Antheia form;
    protected UTextBox editor;

    /// <summary>
    /// Opens the main window, from the default settings unless the test has set its own.
    /// </summary>
    protected void Start(bool defaults = true)
    {
      if (defaults)
        Properties.Settings.Default.Reset();
      form = Program.mainForm = new Antheia();
      form.Show();
      editor = form.uTxtEditor;
    }

    public void Dispose()
    {
      foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        f.Dispose();
      // libgdiplus is not thread-safe, and it once freed a font twice on the finalizer thread
      // while a test built windows: the closed windows' fonts are finalized here, between tests.
      // The tests run with a nursery (--gc-params=nursery-size=1g) that no test fills, so no
      // other collection, and no finalizer, runs while a test builds windows.
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Types the keys one by one. The box sees each through OnKeyPress, and a key that it neither
    /// handles nor clears goes in at the caret, as the native text box does (Backspace removes the
    /// character before the caret).
    /// </summary>
    public static void Type(TextBoxBase box, string keys)
    {
      foreach (char c in keys)
      {
        var e = new KeyPressEventArgs(c);
        onKeyPress.Invoke(box, new object[] { e });
        if (e.Handled || e.KeyChar == '\0')
          continue;
        if (e.KeyChar == '\b')
        {
          if (box.SelectionLength == 0 && box.SelectionStart > 0)
            box.Select(box.SelectionStart - 1, 1);
          box.SelectedText = "";
        }
        else
          box.SelectedText = e.KeyChar.ToString();
      }
    }

    protected T Item<T>(string name) where T : ToolStripItem
    {
      return (T)Items(form.MainMenuStrip.Items).Single(i => i.Name == name);
    }

    static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
    {
      return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Items(m.DropDownItems) : new ToolStripItem[0]));
    }

    protected ToolStripMenuItem Menu(string name)
    {
      return Item<ToolStripMenuItem>(name);
    }

    /// <summary>
    /// Opens a menu, which enables its items, and closes it again.
    /// </summary>
    protected void Drop(string name)
    {
      Menu(name).ShowDropDown();
      Menu(name).HideDropDown();
    }

    protected void Click(string name)
    {
      Menu(name).PerformClick();
    }

    /// <summary>
    /// The items an Insert submenu offers now, by their text.
    /// </summary>
    protected IEnumerable<ToolStripMenuItem> Items(string menu)
    {
      return Menu(menu).DropDownItems.OfType<ToolStripMenuItem>();
    }

    protected static T Find<T>(Control parent, string name) where T : Control
    {
      return (T)parent.Controls.Find(name, true).Single();
    }

    protected static IEnumerable<Control> All(Control parent)
    {
      return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    protected static Button Button(Control parent, string text)
    {
      return All(parent).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
    }

    protected static T Open<T>() where T : Form
    {
      return Application.OpenForms.OfType<T>().Single();
    }

    /// <summary>
    /// Answers the next modal windows (a question or a file dialog), each once it shows, in turn,
    /// as a person would.
    /// </summary>
    protected static void Answer(params Action<Form>[] answers)
    {
      var next = new Queue<Action<Form>>(answers);
      Form answered = null;
      var timer = new Timer { Interval = 20 };
      timer.Tick += (s, e) =>
      {
        Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
        if (modal == null || modal == answered)
          return;
        answered = modal;
        Action<Form> answer = next.Dequeue();
        if (next.Count == 0)
          timer.Dispose();
        answer(modal);
      };
      timer.Start();
    }

    protected static void Reply(DialogResult result)
    {
      Answer(f => f.DialogResult = result);
    }

    /// <summary>
    /// Writes the path into a file dialog's name box and presses Save or Open.
    /// </summary>
    protected static void ChooseFile(string path)
    {
      Answer(FileChoice(path));
    }

    protected static Action<Form> FileChoice(string path)
    {
      return f =>
      {
        All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
      };
    }
  }
}
