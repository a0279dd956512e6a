// Stand-in for a platform's UI loop: ShowModal runs it on the caller's thread until the window closes,
// Application.Invoke / AsyncInvoke hand work to it, and the user's part is read from Platform.Input, one
// line at a time: a line naming a shown control's text waits for it (and clicks it if it is a button or
// link); "=text" types into the first shown empty text box; "[close]" closes the window as its title bar's
// close box would; the end of the input closes the window (and stops waiting when the window refuses).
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

    static bool Act(Window window, string line)
    {
      if (line == "[close]")
      {
        Console.WriteLine("[close] " + window.Title);
        window.Close();
        return true;
      }
      if (line.StartsWith("="))
      {
        var box = Shown(window).OfType<TextBox>().FirstOrDefault(b => string.IsNullOrEmpty(b.Text));
        if (box == null)
          return false;
        Console.WriteLine("[type] " + line.Substring(1));
        box.Text = line.Substring(1);
        return true;
      }
      var matches = Shown(window).Where(c => c is TextControl && ((TextControl)c).Text == line).ToList();
      var control = matches.FirstOrDefault(c => c is Button || c is LinkButton) ?? matches.FirstOrDefault();
      if (control == null)
        return false;
      if (control is Button || control is LinkButton)
      {
        Console.WriteLine("[click] " + line);
        control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(control, new object[] { EventArgs.Empty });
      }
      else
        Console.WriteLine("[seen] " + line);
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
