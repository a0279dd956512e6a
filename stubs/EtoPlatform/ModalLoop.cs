// Stand-in for a platform's UI loop: ShowModal runs it on the caller's thread until the window closes,
// Application.Invoke / AsyncInvoke hand work to it, and the user's part is read from Platform.Input, one
// line at a time: a line naming a shown control's text waits for it (and clicks it if it is a button or
// link); "=text" types into the first shown empty text box; an empty line is a click outside the window (it loses the
// focus); "[close]" closes the window as its title bar's close box would; the end of the input closes the window (and
// stops waiting when the window refuses).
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
      var matches = Shown(root).Where(c => c is TextControl && ((TextControl)c).Text == line).ToList();
      var control = index >= 0 ? matches.ElementAtOrDefault(index) : matches.FirstOrDefault(c => c is Button || c is LinkButton) ?? matches.FirstOrDefault();
      if (control == null)
        return PickListItem(root, line, index);
      if (control is Button || control is LinkButton)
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

    static bool PickListItem(Control root, string line, int index)
    {
      var lists = Shown(root).OfType<ListControl>().Where(l => l.DataStore != null && l.DataStore.Any(i => l.ItemTextBinding.GetValue(i) == line)).ToList();
      var list = index >= 0 ? lists.ElementAtOrDefault(index) : lists.FirstOrDefault();
      if (list == null)
        return false;
      list.SelectedIndex = list.DataStore.ToList().FindIndex(i => list.ItemTextBinding.GetValue(i) == line);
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
