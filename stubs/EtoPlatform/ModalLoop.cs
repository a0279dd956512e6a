// Stand-in for a platform's UI loop: ShowModal runs it on the caller's thread until the window closes,
// Application.Invoke / AsyncInvoke hand work to it, and the user's part is read from Platform.Input, one
// line at a time: a line naming a shown control's text waits for it (and clicks it if it is a button or
// link; a disabled control answers "[disabled]"); "=text" types into the first shown empty text box; an empty line is
// a click outside the window (it loses the focus); "[close]" closes the window as its title bar's close box would; the
// end of the input closes the window (and stops waiting when the window refuses). "N:#=value" sets the N-th shown
// number box, "N:[]" ticks or clears the N-th shown check box, "N:@x,y" clicks the N-th shown drawable at that point
// (a disabled one takes none of these); "?" prints what the shown controls show. A message box takes the next line as
// the name of the button clicked (see Handler).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eto.Forms;

namespace EtoPlatform
{
  static class ModalLoop
  {
    static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
    static readonly Stack<Window> windows = new Stack<Window>();
    static int thread = -1;

    public static Window Current { get { lock (windows) return windows.Count > 0 ? windows.Peek() : null; } }

    public static void Run(Window window, Func<bool> open)
    {
      var previous = thread;
      thread = Thread.CurrentThread.ManagedThreadId;
      lock (windows) windows.Push(window);
      string line = null;
      var waiting = Stopwatch.StartNew();
      try
      {
        while (open())
        {
          Action action;
          if (queue.TryTake(out action, 20))
          {
            action();
            continue;
          }
          if (Platform.Input == null)
            continue;
          if (line == null)
          {
            line = Platform.Input.ReadLine();
            waiting.Restart();
            if (line == null)
            {
              window.Close();
              if (open())
              {
                Console.WriteLine("[still open] " + window.Title);
                return;
              }
              continue;
            }
          }
          if (Act(window, line))
            line = null;
          else if (waiting.Elapsed.TotalSeconds > 20)
          {
            Console.WriteLine("[not found] " + line);
            Platform.Input = System.IO.TextReader.Null;
            line = null;
          }
        }
      }
      finally
      {
        lock (windows) windows.Pop();
        thread = previous;
      }
    }

    static IEnumerable<Control> Shown(Control control)
    {
      if (control == null || !control.Visible)
        yield break;
      yield return control;
      var container = control as Container;
      if (container != null)
        foreach (var child in container.Controls.SelectMany(Shown))
          yield return child;
    }

    /// <summary>
    /// One line of the user's part on the shown controls under a root. "N:" before the line picks the N-th (from 0)
    /// of the controls it names: "N:=text" types into the N-th shown text box or area, full or not; "N:Label" the N-th
    /// control with that text. A check box named is ticked or cleared, a radio button or list item named is picked.
    /// </summary>
    internal static bool Act(Control root, string line)
    {
      if (line == "[close]" && root is Window window)
      {
        Console.WriteLine("[close] " + window.Title);
        window.Close();
        return true;
      }
      if (line.Length == 0 && root is Window)
      {
        Console.WriteLine("[click outside]");
        root.GetType().GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(EventArgs) }, null).Invoke(root, new object[] { EventArgs.Empty });
        return true;
      }
      int index = -1;
      var prefix = System.Text.RegularExpressions.Regex.Match(line, @"^(\d+):(.*)$");
      if (prefix.Success)
      {
        index = int.Parse(prefix.Groups[1].Value);
        line = prefix.Groups[2].Value;
      }
      if (line == "?")
      {
        foreach (var shown in Shown(root))
          if (Describe(shown) is string text) Console.WriteLine("[shows] " + text);
        return true;
      }
      if (line == "[]" || line.StartsWith("#=") || line.StartsWith("@"))
      {
        var kind = line == "[]" ? typeof(CheckBox) : line.StartsWith("#") ? typeof(NumericStepper) : typeof(Drawable);
        var target = Shown(root).Where(kind.IsInstanceOfType).ElementAtOrDefault(Math.Max(index, 0));
        if (target == null)
          return false;
        if (!target.Enabled)
        {
          Console.WriteLine("[disabled] " + line);
          return true;
        }
      }
      if (line == "[]")
      {
        var check = Shown(root).OfType<CheckBox>().ElementAt(Math.Max(index, 0));
        check.Checked = check.Checked != true;
        Console.WriteLine("[check] " + check.Checked);
        return true;
      }
      if (line.StartsWith("#="))
      {
        var number = Shown(root).OfType<NumericStepper>().ElementAt(Math.Max(index, 0));
        Console.WriteLine("[number] " + line.Substring(2));
        number.Value = double.Parse(line.Substring(2), System.Globalization.CultureInfo.InvariantCulture);
        return true;
      }
      if (line.StartsWith("@"))
      {
        var drawable = Shown(root).OfType<Drawable>().ElementAt(Math.Max(index, 0));
        var xy = line.Substring(1).Split(',');
        if (xy.Length != 2)
          return false;
        Console.WriteLine("[mouse] " + drawable.GetType().Name + " " + line.Substring(1));
        var e = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(float.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture)));
        foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
          typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(drawable, new object[] { e });
        return true;
      }
      if (line.StartsWith("="))
      {
        var box = index >= 0 ? Shown(root).Where(c => c is TextBox || c is TextArea).Cast<TextControl>().ElementAtOrDefault(index)
          : Shown(root).OfType<TextBox>().FirstOrDefault(b => string.IsNullOrEmpty(b.Text));
        if (box == null)
          return false;
        Console.WriteLine("[type] " + line.Substring(1));
        box.Text = line.Substring(1);
        return true;
      }
      // (a button that shows only an image is named by its tool tip)
      var matches = Shown(root).Where(c => c is TextControl && ((TextControl)c).Text == line || c is Button && string.IsNullOrEmpty(((Button)c).Text) && c.ToolTip == line).ToList();
      var control = index >= 0 ? matches.ElementAtOrDefault(index) : matches.FirstOrDefault(c => c is Button || c is LinkButton) ?? matches.FirstOrDefault();
      if (control == null)
        return PickListItem(root, line, index);
      if (!control.Enabled && (control is Button || control is LinkButton || control is CheckBox || control is RadioButton))
        Console.WriteLine("[disabled] " + line);
      else if (control is Button || control is LinkButton)
      {
        Console.WriteLine("[click] " + line);
        control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(control, new object[] { EventArgs.Empty });
      }
      else if (control is CheckBox check)
      {
        check.Checked = check.Checked != true;
        Console.WriteLine("[check] " + line + ": " + check.Checked);
      }
      else if (control is RadioButton radio)
      {
        radio.Checked = true;
        Console.WriteLine("[pick] " + line);
      }
      else
        Console.WriteLine("[seen] " + line);
      return true;
    }

    /// <summary>A shown control's text or value as the user sees it; null for containers and controls that show none.</summary>
    static string Describe(Control control)
    {
      switch (control)
      {
        case CheckBox check: return check.Text + " [" + (check.Checked == true ? "x" : check.Checked == false ? " " : "-") + "]";
        case NumericStepper number: return "#" + number.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        case DateTimePicker picker: return picker.Value?.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        case ListControl list: return "<" + (list.SelectedIndex >= 0 && list.DataStore != null ? list.ItemTextBinding.GetValue(list.DataStore.ElementAt(list.SelectedIndex)) : "") + ">";
        case TextControl text: return string.IsNullOrEmpty(text.Text) ? null : text.Text;
      }
      return null;
    }

    static bool PickListItem(Control root, string line, int index)
    {
      var lists = Shown(root).OfType<ListControl>().Where(l => l.DataStore != null && l.DataStore.Any(i => l.ItemTextBinding.GetValue(i) == line)).ToList();
      var list = index >= 0 ? lists.ElementAtOrDefault(index) : lists.FirstOrDefault();
      if (list == null)
        return false;
      list.SelectedIndex = list.DataStore.ToList().FindIndex(i => list.ItemTextBinding.GetValue(i) == line);
      // A combo box shows the picked item in its box.
      if (list is ComboBox combo)
        combo.Text = line;
      Console.WriteLine("[pick] " + line);
      return true;
    }

    public static void Invoke(Action action)
    {
      if (thread == -1 || thread == Thread.CurrentThread.ManagedThreadId)
      {
        action();
        return;
      }
      Exception error = null;
      using (var done = new ManualResetEventSlim())
      {
        queue.Add(() =>
        {
          try { action(); }
          catch (Exception e) { error = e; }
          finally { done.Set(); }
        });
        done.Wait();
      }
      if (error != null)
        throw new TargetInvocationException(error);
    }

    public static void AsyncInvoke(Action action)
    {
      if (thread == -1)
        action();
      else
        queue.Add(action);
    }
  }
}
