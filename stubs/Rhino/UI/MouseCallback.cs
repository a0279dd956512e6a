// Stand-in for the CAD host's view mouse hook: enabled callbacks hear the mouse events the host raises in a view.
using System.Collections.Generic;
using Rhino.Display;
namespace Rhino.UI
{
  public abstract class MouseCallback
  {
    static readonly List<MouseCallback> g_enabled = new List<MouseCallback>();
    public bool Enabled
    {
      get { return g_enabled.Contains(this); }
      set { g_enabled.Remove(this); if (value) g_enabled.Add(this); }
    }
    protected virtual void OnMouseDown(MouseCallbackEventArgs e) { }
    protected virtual void OnMouseMove(MouseCallbackEventArgs e) { }
    protected virtual void OnEndMouseMove(MouseCallbackEventArgs e) { }
    protected virtual void OnMouseUp(MouseCallbackEventArgs e) { }

    /// <summary>A drag with a button in a view: down, the view's own move (done by the caller), then up.</summary>
    internal static void RaiseDown(RhinoView view, MouseButton button) { foreach (var c in g_enabled.ToArray()) c.OnMouseDown(new MouseCallbackEventArgs(view, button, default(System.Drawing.Point))); }
    internal static void RaiseMove(RhinoView view, MouseButton button)
    {
      foreach (var c in g_enabled.ToArray()) c.OnMouseMove(new MouseCallbackEventArgs(view, button, default(System.Drawing.Point)));
    }
    internal static void RaiseEndMove(RhinoView view, MouseButton button)
    {
      foreach (var c in g_enabled.ToArray()) c.OnEndMouseMove(new MouseCallbackEventArgs(view, button, default(System.Drawing.Point)));
    }
    internal static void RaiseUp(RhinoView view, MouseButton button) { foreach (var c in g_enabled.ToArray()) c.OnMouseUp(new MouseCallbackEventArgs(view, button, default(System.Drawing.Point))); }
  }
}
