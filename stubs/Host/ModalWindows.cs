// Stand-in for the user at the host's windows while one that hosted code opened is modal (WinForms): each input line
// acts on the open windows as a "> …" line does (the ">" may be left out; see ScreenUser); end of input closes the modal
// window. Also the host's hidden main window, which owns the dialogs, the flag that code runs in the host, and the
// pop-ups and windows closed when the host quits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rhino;

namespace Host
{
  static class ModalWindows
  {
    static readonly HashSet<Form> s_answering = new HashSet<Form>();
    static Timer s_wake;

    internal static void Start()
    {
      Rhino.Runtime.HostUtils.RunningInRhino = true;
      if (null != s_wake)
        return;
      // As large as the screen (a maximized main window), so dialogs centred on it are centred on the screen.
      RhinoApp.HostMainWindow = new Form { Text = "Host", ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Bounds = Screen.PrimaryScreen.WorkingArea };
      // Idle comes after the messages a line caused; the timer's ticks make sure there are some.
      s_wake = new Timer { Interval = 50, Enabled = true };
      Application.Idle += OnIdle;
    }

    /// <summary>When the host quits: open drop-downs (pop-ups) close, then the windows left open (the main window stays for
    /// a next start in the same process).</summary>
    internal static void CloseWindows()
    {
      foreach (var drop in ScreenUser.DropDowns()) drop.Close();
      foreach (var form in Application.OpenForms.Cast<Form>().Reverse().Where(f => f != RhinoApp.HostMainWindow).ToList()) form.Close();
      Application.DoEvents();
    }

    static void OnIdle(object sender, EventArgs e)
    {
      if (Screens.Answering)
        return;
      Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
      if (null == top || s_answering.Contains(top))
        return;
      string line = RhinoApp.ReadLine();
      if (null == line)
      {
        top.DialogResult = DialogResult.Cancel;
        top.Close();
        return;
      }
      line = line.Trim();
      if (line.StartsWith(">"))
        line = line.Substring(1).Trim();
      if (line.Length == 0 || line.StartsWith("#"))
        return;
      s_answering.Add(top);
      try { UserActions.Act(RhinoDoc.ActiveDoc, line); }
      catch (Exception ex) { RhinoApp.WriteLine(ex.GetType().Name + ": " + ex.Message); }
      finally { s_answering.Remove(top); }
    }
  }
}
