/*
 * Caches the solid brushes used to paint tab text and tab backgrounds, rebuilding each one when
 * its source color no longer matches. A getter compares the cached brush's color with the current
 * color, disposes a stale brush and creates a new one. A brush obtained earlier can therefore be
 * disposed by a later call, so callers should fetch it each time rather than hold it. Dispose
 * releases all three cached brushes; the next read recreates them.
 */
using Rhino.ApplicationSettings;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiBrushes
  {
    static System.Drawing.SolidBrush m_TabBackgroundBrush;
    static System.Drawing.SolidBrush m_TabBackgroundBrushFloating;
    static System.Drawing.SolidBrush m_TabTextBrush;
    
    public static void Dispose()
    {
      if (m_TabTextBrush != null)
        m_TabTextBrush.Dispose();
      m_TabTextBrush = null;

      if (m_TabBackgroundBrush != null)
        m_TabBackgroundBrush.Dispose();
      m_TabBackgroundBrush = null;

      if (m_TabBackgroundBrushFloating != null)
        m_TabBackgroundBrushFloating.Dispose();
      m_TabBackgroundBrushFloating = null;
    }

    public static System.Drawing.Brush TabText
    {
      get
      {
        if (null != m_TabTextBrush && RhUiColors.TabText != m_TabTextBrush.Color)
        {
          m_TabTextBrush.Dispose();
          m_TabTextBrush = null;
        }
        return m_TabTextBrush ?? (m_TabTextBrush = new System.Drawing.SolidBrush(RhUiColors.TabText));
      }
    }

    /// <summary>
    /// Get cached color. The app must dispose of cached brushes when appearance setting are changed.
    /// </summary>
    /// <param name="floating">Determines which cached brush to use.</param>
    /// <returns>Cached brush based on appearance settings, selected by 'floating'.</returns>
    public static System.Drawing.Brush TabBackground(bool floating)
    {

      // Floating tabs use the viewport background color from the appearance settings and keep
      // their own cache, so docked and floating brushes never replace each other.
      if (floating)
      {
        var viewportBackgroundColor = AppearanceSettings.ViewportBackgroundColor;
        if (null != m_TabBackgroundBrushFloating && m_TabBackgroundBrushFloating.Color != viewportBackgroundColor)
        {
          m_TabBackgroundBrushFloating.Dispose();
          m_TabBackgroundBrushFloating = null;
        }
        return m_TabBackgroundBrushFloating ?? (m_TabBackgroundBrushFloating = new System.Drawing.SolidBrush(viewportBackgroundColor));
      }

      if (null != m_TabBackgroundBrush && RhUiColors.TabBackground != m_TabBackgroundBrush.Color)
      {
        m_TabBackgroundBrush.Dispose();
        m_TabBackgroundBrush = null;
      }
      return m_TabBackgroundBrush ?? (m_TabBackgroundBrush = new System.Drawing.SolidBrush(RhUiColors.TabBackground));
    }

    /// <summary>
    /// A system brush, not cached here and not released by Dispose.
    /// </summary>
    public static System.Drawing.Brush ActiveCaption
    {
      get { return System.Drawing.SystemBrushes.ActiveCaption; }
    }
  }
}
