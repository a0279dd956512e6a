using System;
using System.Drawing;

using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.UI;

namespace Commands.Commands.Developer
{
  /// <summary>
  /// Draws a fixed rectangle in world space plus arrow markers that stay aligned with the world X
  /// and Y axes under any view.
  /// </summary>
  class ArrowConduit : DisplayConduit
  {
    protected override void PostDrawObjects(DrawEventArgs e)
    {
      var p = new Point3d[]
      {
        new Point3d(2, 2, 0),
        new Point3d(2, -6, 0),
        new Point3d(5, -6, 0),
        new Point3d(5, 2, 0)
      };
      int alpha = 250;

      e.Display.DrawPolygon(p, Color.Black, false);

      Color temp = Color.FromArgb(alpha, Color.White);
      Point3d p0 = new Point3d(2, 2, 0);
      Point3d p1 = new Point3d(3, 2, 0);
      Point3d p2 = new Point3d(2, 3, 0);
      float offset = 3;
      e.Display.DrawPoint(p0, PointStyle.Square, Color.Black, temp, offset, 1, 0, 0.0f, true, true);
      // World-to-screen transform, so world directions can be measured in pixels.
      var xform = e.Viewport.GetTransform(CoordinateSystem.World, CoordinateSystem.Screen);
      var p3 = p0;
      p3.Transform(xform);
      var p4 = p1;
      p4.Transform(xform);
      // Screen-space direction of world +X; for example, a plan view gives v = (k, 0), which
      // yields angle 0.
      var v = new Vector3d(p4.X - p3.X, p4.Y - p3.Y, 0);
      var angle = Vector3d.VectorAngle(Vector3d.XAxis, v);
      // VectorAngle is unsigned and screen Y increases downward, so the sign is set from v.Y to
      // get a signed rotation.
      if (v.Y > 0) angle = -angle;
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)angle, true, true);
      // The second arrow, turned 180 degrees, points the opposite way along the same axis.
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)(angle + RhinoMath.ToRadians(180)), true, true);

      p4 = p2;
      p4.Transform(xform);
      var v2 = new Vector3d(p4.X - p3.X, p4.Y - p3.Y, 0);
      // Measured from the Y axis, so 90 and 270 degrees are added below to orient the arrows along
      // world Y.
      angle = Vector3d.VectorAngle(Vector3d.YAxis, v2);
      if (v2.X < 0)
        angle = -angle;
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)(angle + RhinoMath.ToRadians(90)), true, true);
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)(angle + RhinoMath.ToRadians(270)), true, true);

      p0 = new Point3d(5, -2, 0);
      e.Display.DrawPoint(p0, PointStyle.Square, Color.Black, temp, offset, 1, 0, 0.0f, true, true);
      p3 = p0;
      p3.Transform(xform);
      p4 = p0;
      // Step one unit along world X from the second marker to measure the X direction there.
      p4.X = p4.X + 1;
      p4.Transform(xform);
      v = new Vector3d(p4.X - p3.X, p4.Y - p3.Y, 0);
      angle = Vector3d.VectorAngle(Vector3d.XAxis, v);
      if (v.Y > 0) angle = -angle;
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)angle, true, true);
      e.Display.DrawPoint(p0, PointStyle.ActivePoint, Color.Black, temp, 6, 1, 3, (float)(angle + RhinoMath.ToRadians(180)), true, true);

      e.Display.DrawPoint(p[1], PointStyle.Pin, Color.Black, Color.PeachPuff, 10, 1, 3, 0, true, true);

      base.PostDrawObjects(e);
    }
  }

  [CommandStyle(Style.Hidden)]
  public class TestDotDoubleClickCommand : Command
  {
    /// <summary>
    /// Returns the name of the command.
    /// IMPORTANT: All commands must have a unique name.
    /// This name is used when users want to call a command using the command line.
    /// </summary>
    public override string EnglishName
    {
      get { return "TestDotDoubleClick"; }
    }

    /// <summary>
    /// Runs when the command is executed.
    /// This method usually provides the main body of a script in script enabled
    /// applications, such as Rhino.
    /// </summary>
    /// <param name="doc">The RhinoDoc associated with the script. In Rhino
    /// this is never null.</param>
    /// <param name="mode">The mode that the command is being run in. 
    /// In Rhino, RunMode.Interactive corresponds with when a user types 
    /// a command at the command-line. RunMode.Scripted corresponds 
    /// with when commands are run inside an application or the RunCommand 
    /// method. RunMode.Scripted is not normally used, but is passed by 
    /// the RunCommand method.</param>
    /// <returns>
    /// The command result code. If the command successfully completes, 
    /// it should return Result.Success. The return value of RunCommand(mode) 
    /// is the return value of this method.
    /// Returning Result.Cancel informs the application that the user exited the 
    /// command via the keyboard (e.g. pressing escape), or that some part of the 
    /// command was interrupted.
    /// </returns>
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      int serial_number = 0;
      var rc = RhinoGet.GetInteger("serial number", false, ref serial_number);
      if (rc != Result.Success)
        return rc;

      // Any serial number that is not a text dot fails the command; the integer is cast straight
      // to uint.
      var dot_obj = RhinoObject.FromRuntimeSerialNumber((uint)serial_number) as Rhino.DocObjects.TextDotObject;
      var dot = dot_obj?.Geometry as Rhino.Geometry.TextDot;
      if (dot==null)
        return Result.Failure;

      var dialog = new DotEditForm()
      {
        DataContext = new DotEditViewModel(dot.Text)
      };
      dialog.ShowSemiModal(doc, Rhino.UI.RhinoEtoApp.MainWindow);
      return Result.Success;
    }
  }

  class DotEditForm : Eto.Forms.Dialog<Rhino.Commands.Result>
  {
    public DotEditForm()
    {
      WindowStyle = Eto.Forms.WindowStyle.None;
      Resizable = true;

      // Stays Cancel because nothing in the dialog sets another result.
      Result = Rhino.Commands.Result.Cancel;

      var input = new Eto.Forms.TextArea();
      // A two-way binding writes edits straight into the view model's Text.
      input.TextBinding.BindDataContext((DotEditViewModel m) => m.Text, Eto.Forms.DualBindingMode.TwoWay);

      Content = new Eto.Forms.StackLayout
      {
        Padding = new Eto.Drawing.Padding(2),
        Spacing = 5,
        HorizontalContentAlignment = Eto.Forms.HorizontalAlignment.Stretch,
        Items = { input }
      };
    }

    protected override void OnLoad(EventArgs e)
    {
      // Set dialog location under mouse
      var point = Eto.Forms.Mouse.Position;
      Location = new Eto.Drawing.Point((int)point.X, (int)point.Y);

      base.OnLoad(e);
    }

    /// <summary>
    /// Losing focus closes the borderless dialog, which acts as its only dismiss action.
    /// </summary>
    protected override void OnLostFocus(EventArgs e)
    {
      Close();
    }
  }

  class DotEditViewModel : Rhino.UI.ViewModel
  {
    string m_text;

    public DotEditViewModel(string initialText)
    {
      m_text = initialText;
    }

    // Provides a public accessor for the text property so that the
    // dialog can read it when the dialog closes and get the changed
    // user input.
    public string Text
    {
      get { return m_text; }
      // SetProperty updates the stored text and raises the change notification the binding relies
      // on.
      set { SetProperty(value, ref m_text); }
    }
  }
}
