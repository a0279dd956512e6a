/*
 * Builds the platform's panel and dialog services through reflection, registers and opens a panel,
 * and prints whether it is visible. It then shows a single-pick and a multi-pick list dialog and
 * closes the panel. A timer started before the dialogs sets DialogResult on the open modal forms,
 * since each dialog call blocks Main until it returns.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoWindowsExample
{
  class ExamplePlugIn : Rhino.PlugIns.PlugIn { }

  /// <summary>
  /// The fixed Guid becomes typeof(ExamplePanel).GUID, which is used below as the panel's id.
  /// </summary>
  [Guid("6C3C1F0E-3D5B-4B7B-9E61-2E2B5A0C9D11")]
  class ExamplePanel : UserControl
  {
    public ExamplePanel() { Controls.Add(new Label { Text = "Example panel", Dock = DockStyle.Fill }); }
  }

  /// <summary>
  /// Creates the platform services as the host does, opens a panel and a list dialog, and closes
  /// them after the number of seconds given (default 2).
  /// </summary>
  static class Program
  {
    /// <summary>
    /// The service types are looked up by name in the assembly that holds FormUtilities; passing
    /// true lets Activator call a non-public constructor.
    /// </summary>
    static object Service(string name) { return Activator.CreateInstance(typeof(RhinoWindows.Forms.FormUtilities).Assembly.GetType(name), true); }

    static void Main(string[] args)
    {
      var seconds = args.Length > 0 ? double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 2;
      var panels = (IPanelsService)Service("RhinoWindows.Forms.PanelsServices");
      var dialogs = (IDialogService)Service("RhinoWindows.Forms.DialogServices");

      var id = typeof(ExamplePanel).GUID;
      panels.RegisterPanel(new ExamplePlugIn(), typeof(ExamplePanel), "Example", null);
      panels.OpenPanel(id);
      Console.WriteLine("panel open: " + panels.IsPanelVisible(id));

      var timer = new Timer { Interval = (int)Math.Max(1, seconds * 1000) };
      timer.Tick += (s, e) =>
      {
        timer.Stop();
        // OpenForms is copied first, because forms that close leave that collection during the
        // loop.
        foreach (var form in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
          if (form.Modal)
            form.DialogResult = DialogResult.OK;
      };
      // Started before ShowListBox, because that call does not return until its dialog closes.
      timer.Start();
      var picked = dialogs.ShowListBox("Example", "Pick a colour", new[] { "Red", "Green", "Blue" }, "Green");
      Console.WriteLine("picked: " + picked);
      var several = dialogs.ShowMultiListBox("Example", "Pick colours", new[] { "Red", "Green", "Blue" }, new[] { "Green" });
      // A null result is printed as "nothing".
      Console.WriteLine("picked: " + (several == null ? "nothing" : string.Join(", ", several)));

      panels.ClosePanel(id);
      Console.WriteLine("panel open: " + panels.IsPanelVisible(id));
    }
  }
}
