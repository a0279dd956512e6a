using System;
using System.Drawing;
using Rhino.Display;

namespace MeshUtilities
{
  /// <summary>
  /// Draws the lines of a getter's current selection while it is enabled.
  /// </summary>
  class PreviewConduit : DisplayConduit, IDisposable
  {
    readonly IPreviewable _previewable;

    public PreviewConduit(IPreviewable previewable)
    {
      _previewable = previewable;
    }

    protected override void DrawOverlay(DrawEventArgs e)
    {
      foreach (var line in _previewable.Lines)
        e.Display.DrawLine(line, Color.Red);
    }

    public void Dispose()
    {
      Enabled = false;
    }
  }
}
