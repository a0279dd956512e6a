/*
 * A menu entry that stands for one toolbar item and lets the user edit it, or drag it to move,
 * copy or link it. Mouse down records the start point and, in move, copy or link mode, arms a
 * drag. Moving past the drag tolerance, or leaving the entry while armed, calls DragThisItem. That
 * method builds a floating image of the button, closes the owning context menu and runs
 * DoDragDrop. While the drag runs, OnGiveFeedback picks the mode cursor and keeps the image beside
 * the pointer; afterwards the image is disposed and mode resets to Invalid.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls.Drawing;

using Toolbars;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// ToolBarChevronToolStripMenuItem.
  /// </summary>
  internal sealed class ToolBarChevronToolStripMenuItem : ToolStripMenuItem
  {
    ToolBarItem m_ToolBarItem;
    ToolBarItem m_FloatToTop;
    private readonly ToolBarControl m_ToolBarControl;

    /// <summary>
    /// True only from an armed mouse down until the drag starts, the button is released or the
    /// pointer leaves.
    /// </summary>
    private bool m_bMouseDown;
    private Point m_MouseDownPoint = Point.Empty;
    private MouseButtons m_Button;
    /// <summary>
    /// Mode of the drag in progress; Invalid whenever no drag runs, which makes OnGiveFeedback
    /// choose no custom cursor.
    /// </summary>
    public ToolBarControl.MouseDownMode m_MouseDownMode = ToolBarControl.MouseDownMode.Invalid;
    /// <summary>
    /// Created in DragThisItem and released only through CleanUpMouseDownDragImage, which also runs
    /// on Dispose.
    /// </summary>
    private ToolBarControlDragItemImage m_MouseDownDragImage;

    public ToolBarChevronToolStripMenuItem(ToolBarControl control, ToolBarItem item, ToolBarItem float_to_top)
    {
      this.m_ToolBarItem = item;
      this.m_ToolBarControl = control;
      m_FloatToTop = float_to_top;
    }

    public ToolBarItem MenuItemToolBarItem { get { return m_ToolBarItem; } }

    public ToolBarControl ToolBarControl { get { return m_ToolBarControl; } }

    protected override void Dispose(bool disposing)
    {
      m_ToolBarItem = null;
      m_FloatToTop = null;
      base.Dispose(disposing);
      CleanUpMouseDownDragImage();
    }

    protected override bool IsInputKey(Keys keyData)
    {
      // Key presses pass through here, so this refreshes the cursor when Shift or Ctrl changes;
      // the base result is returned unchanged.
      SetItemCursor();
      return base.IsInputKey(keyData);
    }

    private void SetItemCursor()
    {
      bool shift = RhInteropServices.GetKeyState(Keys.ShiftKey).IsPressed;
      bool ctrl = RhInteropServices.GetKeyState(Keys.ControlKey).IsPressed;
      Cursor cursor = Cursors.Default;
      // Both modifiers are tested first, so Shift plus Ctrl gives the combined cursor rather than
      // the Shift one.
      if (shift && ctrl)
        cursor = ToolbarCursors.ShiftCtrl;
      else if (shift)
        cursor = ToolbarCursors.Shift;
      else if (ctrl)
        cursor = ToolbarCursors.Ctrl;
      if (null != cursor && Cursor.Current != cursor)
        Cursor.Current = cursor;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      m_MouseDownPoint = e.Location;
      // Reset on every press, so a click in another mode cannot leave a drag armed from an earlier
      // press.
      m_Button = MouseButtons.None;
      m_bMouseDown = false;
      ToolBarControl.MouseDownMode mode = ToolBarControl.GetMouseDownMode(e);

      switch( mode )
      {
        case ToolBarControl.MouseDownMode.Edit:
          // Edit mode opens the button editor and returns without the base mouse-down handling.
          CloseTopMenu();
          ButtonEditor.Edit( null, m_ToolBarItem);
          return;
        case ToolBarControl.MouseDownMode.Move:
        case ToolBarControl.MouseDownMode.Copy:
        case ToolBarControl.MouseDownMode.Link:
          m_Button = e.Button;
          m_bMouseDown = true;
          break;
      }
      base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs mea)
    {
      bool bMouseDownMoveCopyLink = false;
      if (m_bMouseDown)
      {
        int mouse_down_distance = RhUiUtils.Distance(mea.Location, m_MouseDownPoint);
        // The distance must exceed the tolerance; with a tolerance of 4, a distance of 5 starts
        // the drag and 4 does not.
        if (mouse_down_distance > RuiSettings.ToolBarGroupDragTol)
        {
          // Cleared before the drag, so mouse events arriving during it cannot start a second one.
          // It is set again if no drag ran, so a later move can retry.
          m_bMouseDown = false;
          bMouseDownMoveCopyLink = DragThisItem();
          if (!bMouseDownMoveCopyLink)
            m_bMouseDown = true;
        }
      }
      if (!bMouseDownMoveCopyLink)
      {
        base.OnMouseMove(mea);
        SetItemCursor();
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      m_bMouseDown=false;
      base.OnMouseUp(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      // Leaving while armed starts the drag at once, even short of the tolerance; base leave
      // handling runs only when no drag took place.
      bool was_down = m_bMouseDown;
      m_bMouseDown = false;
      if (!was_down || !DragThisItem() )
      {
        base.OnMouseLeave(e);
      }
    }

    protected override void OnGiveFeedback(GiveFeedbackEventArgs giveFeedbackEvent)
    {
      base.OnGiveFeedback(giveFeedbackEvent);
      Cursor cursor = null;
      if (ToolBarControl.MouseDownMode.Move == m_MouseDownMode)
        cursor = ToolbarCursors.Move;
      else if (ToolBarControl.MouseDownMode.Copy == m_MouseDownMode)
        cursor = ToolbarCursors.Copy;
      else if (ToolBarControl.MouseDownMode.Link == m_MouseDownMode)
        cursor = ToolbarCursors.Link;
      if (null != cursor && Cursor.Current != cursor)
        Cursor.Current = cursor;
      if (null != cursor)
      {
        // With UseDefaultCursors off, the mode cursor set here is not replaced by the system drag
        // cursor.
        giveFeedbackEvent.UseDefaultCursors = false;
        Cursor.Current = cursor;
      }
      SetMouseDownDragImageLocation();
      if (m_MouseDownDragImage != null)
      {
        // Over a target that accepts the drop, the image turns semi-transparent; otherwise it
        // stays opaque and shows the not-allowed symbol.
        bool moving_or_copying_or_linked = (giveFeedbackEvent.Effect == DragDropEffects.Move) ||
          (giveFeedbackEvent.Effect == DragDropEffects.Copy) ||
          (giveFeedbackEvent.Effect == DragDropEffects.Link);
        m_MouseDownDragImage.Opacity = moving_or_copying_or_linked ? RuiSettings.DragOpacity : 1.0;
        m_MouseDownDragImage.DragWithNotSymbol = !moving_or_copying_or_linked;
      }
    }

    private void SetMouseDownDragImageLocation()
    {
      if (m_MouseDownDragImage != null)
      {
        Point p = Cursor.Position;
        if( Cursor.Current != null )
        {
          // The image's right edge sits at the hotspot: pointer (500,300), hotspot (0,0) and width
          // 32 place it at (468,300).
          p.X -= Cursor.Current.HotSpot.X + m_MouseDownDragImage.Width;
          p.Y -= Cursor.Current.HotSpot.Y;
        }
        m_MouseDownDragImage.Location = p;
      }
    }

    private void CleanUpMouseDownDragImage()
    {
      m_MouseDownMode = ToolBarControl.MouseDownMode.Invalid;
      if (m_MouseDownDragImage != null)
      {
        if (m_MouseDownDragImage.Visible)
        {
          m_MouseDownDragImage.Hide();
        }
        m_MouseDownDragImage.Dispose();
        m_MouseDownDragImage = null;
      }
    }

    private bool DragThisItem()
    {
      bool rc = false;
      try
      {
        CleanUpMouseDownDragImage();
        // The drag mode comes from the recorded button; any mode other than move, copy or link
        // returns false with no drag.
        DragAndDropToolBarChevronToolStripMenuItem drag_drop_item = new DragAndDropToolBarChevronToolStripMenuItem(m_Button, m_ToolBarItem);

        switch (drag_drop_item.m_MouseDownMode)
        {
          case ToolBarControl.MouseDownMode.Move:
          case ToolBarControl.MouseDownMode.Copy:
          case ToolBarControl.MouseDownMode.Link:
          {
            try
            {
              DataObject data = new DataObject();
              CloseTopMenu();

              data.SetData(drag_drop_item);
              // A premultiplied 32-bit bitmap the size of a toolbar button. SourceCopy makes the
              // fill replace pixels outright, then SourceOver blends the button image over that
              // background.
              Bitmap image = new Bitmap(RuiSettings.ToolBarBitmapSize.Width, RuiSettings.ToolBarBitmapSize.Height, PixelFormat.Format32bppPArgb);
              using (Graphics g = Graphics.FromImage(image))
              {
                g.CompositingMode = CompositingMode.SourceCopy;
                using (Brush b = new SolidBrush(RhUiColors.ControlCollectionStartGradient))
                  g.FillRectangle(b, 0, 0, image.Width, image.Height);
                g.CompositingMode = CompositingMode.SourceOver;
                Guid ruifile_id;
                Guid bitmap_button_guid;
                m_ToolBarItem.GetBitmapMacroID(out ruifile_id, out bitmap_button_guid);
                // The button image may live in another RUI file. An empty or matching id uses the
                // item's own file, and a failed lookup falls back to it too.
                RuiFile file = (ruifile_id == Guid.Empty || ruifile_id == m_ToolBarItem.File.ID) ? m_ToolBarItem.File : RuiEnvironment.GetRuiFile(ruifile_id);
                if (file == null )
                {
                  file = m_ToolBarItem.File;
                }
                if (file != null)
                {
                  file.Bitmaps.DrawToolBarItem(g, new Point(0, 0), bitmap_button_guid);
                }
                m_MouseDownDragImage = new ToolBarControlDragItemImage(image);
                SetMouseDownDragImageLocation();
              }

              if (m_MouseDownDragImage == null)
                image.Dispose();
              else
                m_MouseDownDragImage.Show();

              m_MouseDownMode = drag_drop_item.m_MouseDownMode;

              // DoDragDrop blocks until the drop completes or is cancelled, so everything after it
              // runs once the drag is over.
              DragDropEffects dde = DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
            
              // A move that no target accepted is taken as a request to delete the item. A parent
              // holding fewer than two items only gets a warning, since its last item cannot be
              // deleted.
              if ( (DragDropEffects.None == dde) && (ToolBarControl.MouseDownMode.Move == m_MouseDownMode) )
              {
                string caption = Localization.LocalizeString("Rhinoceros Toolbars", 190);
                if (m_ToolBarItem.ParentItem.Count < 2)
                {
                  MessageBox.Show(RhinoApp.MainWindow(), Localization.LocalizeString("Can not delete the last item in a toolbar", 191), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                  DialogResult result = MessageBox.Show(RhinoApp.MainWindow(), Localization.LocalizeString("OK to delete toolbar item?", 192), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                  if (DialogResult.Yes == result)
                    m_ToolBarItem.ParentItem.DeleteItem(m_ToolBarItem.ID);
                }
              }
              CleanUpMouseDownDragImage();
              // True even when the drop was refused, because a drag did happen. An exception
              // leaves it false, so OnMouseMove re-arms and may try again.
              rc = true;
            }
            catch (Exception ex)
            {
              HostUtils.ExceptionReport(ex);
            }
          }
            break;
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
      return rc;
    }

    private void CloseTopMenu()
    {
      // If the direct parent is not a context menu, this walks up through the owner items of
      // drop-down menus. It keeps the last context menu met, the outermost, and closing that
      // closes the whole nested menu.
      ToolStrip ts = GetCurrentParent();
      ContextMenuStrip cms = ts as ContextMenuStrip;

      if( cms == null )
      {
        // The walk stops at a parent that is not a drop-down menu or has no owner item.
        while ((ts) != null)
        {
          ToolStripDropDownMenu dd = ts as ToolStripDropDownMenu;
          ts = null;
          if (dd != null)
          {
            ToolStripItem toolStripItem = dd.OwnerItem;
            if (toolStripItem != null)
              ts = toolStripItem.GetCurrentParent();
          }
          ContextMenuStrip nested_cms = ts as ContextMenuStrip;
          if (nested_cms != null)
            cms = nested_cms;
        }
      }

      if (cms != null)
      {
        cms.Close();
      }
    }

    public ToolBarItem FloatToTop 
    {
      get
      {
        return m_FloatToTop;
      }
    }
  }
}
