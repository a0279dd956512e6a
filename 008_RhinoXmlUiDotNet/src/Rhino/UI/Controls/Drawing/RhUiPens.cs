/*
 * Holds the pens for tab text, tab edges and tab highlights. The static constructor creates all
 * three from RhUiColors on first use of the class. After that, TabEdge and TabHighlight compare
 * the stored pen's color with the current color and replace a stale pen, disposing it. TabText
 * returns the stored pen without such a check. Dispose releases and clears all three fields.
 */
using Rhino.ApplicationSettings;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiPens
  {
    static System.Drawing.Pen m_TabTextPen;
    static System.Drawing.Pen m_TabEdgePen;
    static System.Drawing.Pen m_TabHighlightPen;

    public static void Dispose()
    {
      if (m_TabTextPen != null)
        m_TabTextPen.Dispose();
      m_TabTextPen = null;

      if (m_TabEdgePen != null)
        m_TabEdgePen.Dispose();
      m_TabEdgePen = null;

      if (m_TabHighlightPen != null)
        m_TabHighlightPen.Dispose();
      m_TabHighlightPen = null;

    }

    static RhUiPens()
    {
      m_TabTextPen = new System.Drawing.Pen(RhUiColors.TabText);
      m_TabEdgePen = new System.Drawing.Pen(RhUiColors.TabEdge);
      m_TabHighlightPen = new System.Drawing.Pen(RhUiColors.TabHighlight);
    }

    public static System.Drawing.Pen TabText
    {
      get { return m_TabTextPen; }
    }

    public static System.Drawing.Pen TabEdge
    {
      get
      {
        if (null != m_TabEdgePen && RhUiColors.TabEdge != m_TabEdgePen.Color)
        {
          m_TabEdgePen.Dispose();
          m_TabEdgePen = null;
        }
        return m_TabEdgePen ?? (m_TabEdgePen = new System.Drawing.Pen(RhUiColors.TabEdge));
      }
    }

    public static System.Drawing.Pen TabHighlight
    {
      get
      {
        // The highlight color carries alpha 90, and this comparison includes alpha.
        if (null != m_TabHighlightPen && RhUiColors.TabHighlight != m_TabHighlightPen.Color)
        {
          m_TabHighlightPen.Dispose();
          m_TabHighlightPen = null;
        }
        return m_TabHighlightPen ?? (m_TabHighlightPen = new System.Drawing.Pen(RhUiColors.TabHighlight));
      }
    }
  }
}
