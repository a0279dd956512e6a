// Stand-in for the user in front of the windows that hosted code opens (WinForms, shown under Xvfb): each line of
// standard input answers the window on top. "=text" types into its first empty text box (else its first text box),
// "<n>=text" into its n-th one ("\n" is a line break); any other line clicks the button with that text; "!" or the
// end of input closes the window. Modal windows are answered while they wait; others until they close.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rhino;

namespace Host
{
  static class Screens
  {
    static bool s_hooked;
    static readonly HashSet<Form> s_seen = new HashSet<Form>();

    /// <summary>While set, this class answers modal windows (not ModalWindows).</summary>
    internal static bool Answering { get; private set; }

    /// <summary>Runs an action that may open windows, and answers them until every window is closed.</summary>
    internal static void Run(Action action)
    {
      if (!s_hooked) { Application.Idle += (s, e) => { var f = Top(); if (Answering && f != null && f.Modal) Answer(f); }; s_hooked = true; }
      Answering = true;
      try
      {
        action();
        for (var f = Top(); f != null; f = Top())
        {
          Answer(f);
          Application.DoEvents();
        }
      }
      finally { Answering = false; }
    }

    static Form Top() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);

    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    static void Answer(Form form)
    {
      if (s_seen.Add(form)) RhinoApp.WriteLine("Window: " + form.Text);
      var line = RhinoApp.ReadLine();
      if (line == null || line.Trim() == "!") { form.DialogResult = DialogResult.Cancel; form.Close(); return; }
      var m = Regex.Match(line, @"^(\d*)=(.*)$", RegexOptions.Singleline);
      if (m.Success)
      {
        var boxes = All(form).Where(c => c.Enabled && (c is TextBox t && !t.ReadOnly || c is ComboBox b && b.DropDownStyle != ComboBoxStyle.DropDownList)).ToList();
        var box = m.Groups[1].Length > 0 ? boxes.ElementAtOrDefault(int.Parse(m.Groups[1].Value) - 1) : boxes.FirstOrDefault(b => b.Text.Length == 0) ?? boxes.FirstOrDefault();
        if (box == null) RhinoApp.WriteLine("No text box to type into");
        else box.Text = m.Groups[2].Value.Replace("\\n", Environment.NewLine);
        return;
      }
      var button = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == line.Trim());
      if (button == null) RhinoApp.WriteLine("No button " + line.Trim());
      else if (!button.Enabled) RhinoApp.WriteLine("Button not enabled: " + line.Trim());
      else button.PerformClick();
    }
  }
}
