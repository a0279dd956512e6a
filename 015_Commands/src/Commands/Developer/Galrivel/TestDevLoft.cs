using System;
using System.Drawing;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;

namespace Commands.Commands.Developer.Galrivel
{
  /// <summary>
  /// Opens the developable loft test panel, registered in the constructor. The panel's buttons pick the two rails and
  /// add fixed rulings between them; the conduit draws the rails and rulings while the panel is shown, and the rulings
  /// are written to the command line after each pick.
  /// </summary>
  [CommandStyle(Style.Hidden)]
  public class TestDevLoft : Command
  {
    public TestDevLoft()
    {
      Panels.RegisterPanel(PlugIn, typeof(TestDevLoftPanel), "DevLoft", null);
    }

    public override string EnglishName => "TestDevLoft";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      Panels.OpenPanel(TestDevLoftPanel.PanelId);
      return Result.Success;
    }

    /// <summary>Picks the two rail curves, in order.</summary>
    public static void PickRails(TestDevLoftVM vm)
    {
      var go = new GetObject();
      go.SetCommandPrompt("Select two rails");
      go.GeometryFilter = ObjectType.Curve;
      if (go.GetMultiple(2, 2) != GetResult.Object)
        return;
      vm.RailRef0 = go.Object(0);
      vm.RailRef1 = go.Object(1);
      WriteRulings(vm);
    }

    /// <summary>
    /// Adds a fixed ruling from a point picked near the first rail to one picked near the second; with untwist, the
    /// rulings are then untwisted.
    /// </summary>
    public static void AddRuling(TestDevLoftVM vm, bool untwist)
    {
      if (vm.Rail0 == null || vm.Rail1 == null)
        return;
      double t0, t1;
      if (!PickRailParameter(vm.Rail0, "Point on the first rail", out t0) || !PickRailParameter(vm.Rail1, "Point on the second rail", out t1))
        return;
      vm.AddFixedRuling(t0, t1);
      if (untwist)
        vm.UntwistRulings();
      WriteRulings(vm);
    }

    static bool PickRailParameter(Curve rail, string prompt, out double t)
    {
      t = 0;
      var gp = new GetPoint();
      gp.SetCommandPrompt(prompt);
      return gp.Get() == GetResult.Point && rail.ClosestPoint(gp.Point(), out t);
    }

    static void WriteRulings(TestDevLoftVM vm)
    {
      var rulings = vm.Rulings;
      if (rulings != null)
        RhinoApp.WriteLine("Rulings: " + string.Join(" ", rulings.Select(r => r.ToString())));
    }

    /// <summary>Draws the rails and the rulings of the view model it is given.</summary>
    public class DevRulingsConduit : DisplayConduit
    {
      public static DevRulingsConduit Instance { get; } = new DevRulingsConduit();
      public TestDevLoftVM vm;

      protected override void DrawForeground(DrawEventArgs e)
      {
        var rail0 = vm?.Rail0;
        var rail1 = vm?.Rail1;
        if (rail0 == null || rail1 == null)
          return;
        e.Display.DrawCurve(rail0, Color.Black);
        e.Display.DrawCurve(rail1, Color.Black);
        foreach (var ruling in vm.Rulings)
          e.Display.DrawLine(rail0.PointAt(ruling.X), rail1.PointAt(ruling.Y), Color.Blue);
      }
    }
  }
}
