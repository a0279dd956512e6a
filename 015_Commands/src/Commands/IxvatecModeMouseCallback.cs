using System;
using Rhino.UI;

namespace Commands.Commands
{
  /// <summary>
  /// Watches the views for right-button drags (the way a perspective view is rotated) and tells OneView
  /// about each mouse move of the drag, after the view has moved.
  /// </summary>
  public class IxvatecModeMouseCallback : MouseCallback
  {
    bool m_right_down;

    public static event EventHandler<MouseCallbackEventArgs> RightMouseDrag;

    protected override void OnMouseDown(MouseCallbackEventArgs e)
    {
      if (e.MouseButton == MouseButton.Right)
        m_right_down = true;
    }

    protected override void OnEndMouseMove(MouseCallbackEventArgs e)
    {
      if (m_right_down)
        RightMouseDrag?.Invoke(this, e);
    }

    protected override void OnMouseUp(MouseCallbackEventArgs e)
    {
      if (e.MouseButton == MouseButton.Right)
        m_right_down = false;
    }
  }
}
