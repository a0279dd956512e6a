/*
 * Builds a collapsible section for Eto on WPF: a custom-painted header strip stacked above a
 * content panel, where the panel's visibility is the expanded state. Clicking the header flips
 * Expanded when the widget reports itself collapsible. That shows or hides the panel, raises the
 * expanded-changed callback and repaints the header so its plus or minus sign matches. Painting
 * draws a light grey tab with stepped top corners, the sign near the right edge and the caption at
 * the left. Sizes in dialog-style units go through a fixed 1.6 scale to pixels.
 */
using System;
using System.Collections.Generic;
using Rhino.Render;
using Rhino.UI.Controls;
using SectionContainer = Rhino.UI.Controls.EtoCollapsibleSectionHolder.SectionContainer;
using Eto.Wpf.Forms;
using wf = Eto.Forms;
using wd = Eto.Drawing;
using swf = System.Windows.Forms; 

namespace RhinoWindows.Controls
{
  public class CollapsibleSectionContainerHandler : wf.ThemedContainerHandler<wf.StackLayout, SectionContainer, wf.Expander.ICallback>, 
    SectionContainer.IHandler
  {
    #region Fields
    /// <summary>
    /// Fixed-height strip (D2PX(13) = 20 px) that receives the clicks and draws the tab, sign and
    /// caption itself.
    /// </summary>
    wf.Drawable m_header;
    /// <summary>
    /// Holds the section body, and its Visible flag is the only store of the expanded state.
    /// </summary>
    wf.Panel m_content;
    #endregion

    #region Constructor
    public CollapsibleSectionContainerHandler()
    {
      m_header = new wf.Drawable { Size = new wd.Size(100, D2PX(13)) };
      m_header.MouseDown += (sender, e) =>
      {
        // Clicks on a section that isn't collapsible still end here, and Handled is set either
        // way, so the click goes no further.
        if (Collapsible)
        {
          Expanded = !Expanded;
          // Invalidate is needed because the sign drawn in OnHeaderPaint depends on Expanded.
          m_header.Invalidate();
        }
        e.Handled = true;
      };
      m_header.Paint += OnHeaderPaint;
      // Starts hidden, so a new section is collapsed; the grey background shows through the
      // 1-pixel padding on the left, right and bottom as a border around the body.
      m_content = new wf.Panel { Visible = false, Padding = new wd.Padding(1, 0, 1, 1), BackgroundColor = HeaderColor };
      // The content item is added with expand on, so it takes the space left below the header.
      Control = new wf.StackLayout
                { 
                  HorizontalContentAlignment=wf.HorizontalAlignment.Stretch, 
                  Items = {m_header,  new wf.StackLayoutItem(m_content, true) }
                };
    }
    #endregion


    #region Implementation


    /// <summary>
    /// Scales by 1.6 and truncates toward zero, e.g. 13 → 20.8 → 20, 7 → 11, 14 → 22, 1 → 1.
    /// </summary>
    static int D2PX(int du)
    {
      return (int)(du * 1.6);
    }

    public bool Collapsible
    {
      get { return Widget.Interface.Collapsible; }
    }
    public string Caption
    {
      // Casts the widget's interface to IWindow, so that interface must implement IWindow or the
      // cast throws.
      get { return ((IWindow)this.Widget.Interface).LocalCaption; }
    }

    void OnHeaderPaint(object sender, wf.PaintEventArgs e)
    {
      var graphics = e.Graphics;
      var rect = new wd.RectangleF(m_header.ClientSize);
      graphics.AntiAlias = true;
      var headerbrush = new wd.SolidBrush(HeaderColor);
      var textcolor = TextColor;
      var headerpoints = new List<wd.PointF>();
      // The outline runs from bottom-left up the left side, round a top-left corner stepped over
      // about 5 pixels, across the top, down a mirrored top-right corner and back to bottom-right,
      // so only the top corners are rounded.
      headerpoints.Add(new wd.PointF(rect.Left, rect.Bottom));
      headerpoints.Add(new wd.PointF(rect.Left, rect.Top + 5));
      headerpoints.Add(new wd.PointF(rect.Left + 1, rect.Top + 5 - 1));
      headerpoints.Add(new wd.PointF(rect.Left + 1, rect.Top + 5 - 2));
      headerpoints.Add(new wd.PointF(rect.Left + 5 - 2, rect.Top + 1));
      headerpoints.Add(new wd.PointF(rect.Left + 5 - 1, rect.Top + 1));
      headerpoints.Add(new wd.PointF(rect.Left + 5, rect.Top));
      headerpoints.Add(new wd.PointF(rect.Right - 5, rect.Top));
      headerpoints.Add(new wd.PointF(rect.Right - 5 + 1, rect.Top + 1));
      headerpoints.Add(new wd.PointF(rect.Right - 5 + 2, rect.Top + 1));
      headerpoints.Add(new wd.PointF(rect.Right - 1, rect.Top + 5 - 2));
      headerpoints.Add(new wd.PointF(rect.Right - 1, rect.Top + 5 - 1));
      headerpoints.Add(new wd.PointF(rect.Right, rect.Top + 5));
      headerpoints.Add(new wd.PointF(rect.Right, rect.Bottom));
      graphics.FillPolygon(headerbrush, headerpoints.ToArray());
      if (Collapsible)
      {
        // The horizontal bar starts 19 px in from the right edge and sits at the vertical middle
        // of the header.
        var rectoffset = -19f;
        var rectright = rect.Right + rectoffset;
        var rectmiddle = rect.Top + (rect.Bottom - rect.Top) / 2f;
        var rectw = 10f;
        var recth = 2f;
        var rectoffsetcross = 4;
        // D2PX(10) is 16, which passes the first test but not the second, so the bar is 13 by 3
        // with a cross offset of 5, shifted up and left by 1 px.
        var staticwidth = D2PX(10);
        if (staticwidth > 15)
        {
          rectright -= 1; rectmiddle -= 1; rectw = 13f; recth = 3f; rectoffsetcross = 5;
        }
        if (staticwidth > 20)
        {
          rectright -= 1; rectmiddle -= 1; rectw = 16f; recth = 4f; rectoffsetcross = 6;
        }
        graphics.FillRectangle(textcolor, new wd.RectangleF(rectright, rectmiddle, rectw, recth));
        if (!Expanded)
        {
          // Collapsed adds a vertical bar of the same size, turning the minus into a plus; with
          // offset 5 and width 3 its centre, rectright + 6.5, matches the centre of the horizontal
          // bar's 13 px length.
          graphics.FillRectangle(textcolor, new wd.RectangleF(rectright + rectoffsetcross, rectmiddle - rectoffsetcross, recth, rectw));
        }
      }
      var textbounds = new wd.RectangleF(rect.Size);
      // The caption is placed at the top-left of these bounds: 11 px in from the left and 1 px
      // down.
      textbounds.Left += D2PX(7);
      textbounds.Right -= D2PX(14);
      textbounds.Offset(0, D2PX(1));
      var font = new wd.Font("MS Shell Dlg", 10);
      graphics.DrawText(font, textcolor, textbounds.TopLeft, Caption);
    }

    public bool Expanded
    {
      get
      {
        return m_content.Visible;
      }
      set
      {
        // Only a real change raises ExpandedChanged, so setting the current value raises nothing.
        if (m_content.Visible != value)
        {
          m_content.Visible = value;
          Callback.OnExpandedChanged(Widget, EventArgs.Empty);
        }
      }
    }

    public wf.Control Header
    {
      get
      {
        // This is the Drawable's own child control, not the painted caption, which OnHeaderPaint
        // draws from Caption regardless.
        return m_header.Content;
      }
      set
      {
        m_header.Content = value;
      }
    }

    public wf.Control Content
    {
      get { return m_content.Content; }
      set { m_content.Content = value; }
    }

    public wd.Padding Padding
    {
      // Padding belongs to the content panel, not the whole control, and setting it replaces the
      // 1,0,1,1 border set in the constructor.
      get { return m_content.Padding; }
      set { m_content.Padding = value; }
    }
    #endregion

    #region Control implementation: common ours
    public wd.Size MinimumSize
    {
      get
      {
        // Goes to the outer StackLayout, so it covers header and content together.
        return Control.MinimumSize;
      }
      set
      {
        Control.MinimumSize = value;
      }
    }
    public wf.ContextMenu ContextMenu
    {
      get
      {
        return Control.ContextMenu;
      }
      set
      {
        Control.ContextMenu = value;
      }
    }
    public override void AttachEvent(string id)
    {
      switch (id)
      {
        // No wiring is needed here, because the Expanded setter calls Callback.OnExpandedChanged
        // directly; other events go to the base handler.
        case wf.Expander.ExpandedChangedEvent:
          break;
        default:
          base.AttachEvent(id);
          break;
      }
    }
    #endregion

    #region Colors
    /// <summary>
    /// Fixed colours; the header colour also serves as the content panel's background.
    /// </summary>
    wd.Color HeaderColor
    {
      get { return wd.Colors.LightGrey; }
    }
    wd.Color TextColor
    {
      get { return wd.Colors.Black; }
    }
    #endregion
  }

}
