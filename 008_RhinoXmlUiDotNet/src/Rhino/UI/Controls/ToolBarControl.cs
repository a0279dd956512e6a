/*
 * Draws one toolbar's items as buttons, separators and an optional overflow chevron inside a
 * WinForms control. It turns mouse and keyboard input into macro runs, item edits, drag and drop
 * between toolbars, and cascaded drop-down toolbars. Layout fills a list of item rectangles
 * indexed like the toolbar's items, and hit testing, painting, tooltips and cascades all read that
 * list. Mouse down records a mode from the button and the Shift/Ctrl keys in shared fields; mouse
 * move and mouse up act on that state, and ClearMouseDownFlags resets it. Changes to the embedded
 * toolbar arrive through its events and trigger a relayout or a repaint.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Rhino;
using Rhino.Runtime;
using RhinoXmlUiDotNet;
using Rhino.UI.Controls.Drawing;
using Rhino.UI.Controls.Internal;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// ToolBarControl is a graphical representation of a file.ToolBarGroupCollection[index].EmbeddedToolBar item
  /// </summary>
  internal sealed class ToolBarControl : UserControl
  {
    /// <summary>
    /// Signature of the click notifications: mouse up passes the clicked item and the released
    /// button, and EditItem passes the edited item with the left button.
    /// </summary>
    public delegate void ToolBarItemClickedEvent(ToolBarControl sender, ToolBarItem item, MouseButtons button);
    /// <summary>
    /// Signature of the cascade and chevron notification raised by
    /// FireShowCascadeOrChevronMenuEvent; when bShowing is false the menu has closed.
    /// </summary>
    public delegate void ShowCascadeOrChevronMenuEvent(ToolBarControl sender, object menu, bool bShowing, ToolBar cascadeToolBar);
    /// <summary>
    /// Layout modes picked by CalculateItemRectanglesFlowLayout. The single row and single column
    /// modes give separators a 6 pixel thickness across the line. Flow leaves separators at zero
    /// width, so they take no room.
    /// </summary>
    private enum FillMode { SingleRowWithSeparators=0, SingleColumnWithSeparators=1, FlowNoSeparators=2 };
    /// <summary>
    /// Meaning of a mouse press, fixed at mouse down by GetMouseDownMode from the button and the
    /// Shift/Ctrl keys. Move, Copy and Link start a drag, Edit opens the button editor, the two
    /// macro modes run a macro on release, and Invalid means no press is being tracked.
    /// </summary>
    internal enum MouseDownMode
    {
      LeftMacro = 1,
      RightMacro = 2,
      Edit = 3,
      Move = 4,
      Copy = 5,
      Link = 6,
      Invalid = 100
    };

    /// <summary>
    /// Standard WinForms tooltip, used only for the chevron's "Show more" text; item tooltips go
    /// through the button tooltip helper instead.
    /// </summary>
    private ToolTip m_ToolTip = new ToolTip();
    /// <summary>
    /// Shared path that holds the drop-down triangle of whichever item was last hit tested or
    /// drawn. InitLinkedGraphicsPath resets and rebuilds it, so each hit test or drawing step
    /// rebuilds it for its own rectangle before use.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath m_GraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

    /// <summary>
    /// Returned by ItemIndexFromPoint when the point hits nothing, and the idle value of every
    /// stored index in this control.
    /// </summary>
    public const int InvalidItemIndex = -1;
    /// <summary>
    /// Returned by ItemIndexFromPoint for a point inside the overflow chevron. It is negative, so
    /// any test of the form 0 &lt;= index treats it as "not an item".
    /// </summary>
    public const int ChevronItemIndex = -2;
    /// <summary>
    /// Owns both timers, so disposing it in Dispose stops and releases them together.
    /// </summary>
    private readonly System.ComponentModel.IContainer m_Components;
    /// <summary>
    /// Backing field; code reads it through EmbeddedToolBar, which drops a toolbar that has been
    /// disposed elsewhere.
    /// </summary>
    private ToolBar m_ToolBar = null;
    /// <summary>
    /// Set when RecalcLayout skipped a layout because the control was hidden or recalculation was
    /// delayed. OnVisibleChanged redoes the layout once the control is shown.
    /// </summary>
    private bool m_bNeedsRecalc = true;
    /// <summary>
    /// Item rectangles in client coordinates, indexed like the toolbar's items. It is null before
    /// the first layout or when nothing fits, so every reader checks for null.
    /// </summary>
    private List<Rectangle> m_ItemRects = null;
    /// <summary>
    /// True between MouseEnter and MouseLeave; the chevron is drawn hot only while this is set and
    /// the pointer is inside its rectangle.
    /// </summary>
    private bool m_bMouseEnter = false;
    /// <summary>
    /// Raised for clicks outside a form, just before the clicked side's macro runs.
    /// </summary>
    private ToolBarItemClickedEvent m_ToolBarItemClicked;
    /// <summary>
    /// Raised instead of running macros when the control sits on a form, and also when an item is
    /// opened in the button editor.
    /// </summary>
    private ToolBarItemClickedEvent m_ToolBarItemClickedInForm;
    private ShowCascadeOrChevronMenuEvent m_ShowCascadeOrChevronMenu;

    private Rectangle m_rChevron = Rectangle.Empty; //GDI rect of ">>" chevron button

    private int m_HotItem = InvalidItemIndex; //0 based index into m_ToolBar for item that mouse is suspended above
    private bool m_bDropDownArrowIsHot = false; //true if the mouse is suspended above the drop down arrow

    private int m_MouseDownOnItem = InvalidItemIndex; //0 based index into m_ToolBar for item that was clicked on
    private int m_OnPopUpGroupWithMouseDown = 0; //ticks if popup on mouse down mode
    private System.Windows.Forms.MouseButtons m_OnPopUpGroupWithMouseDownButton = MouseButtons.None; //mouse button used on mouse down
    private MouseDownMode m_MouseDownMode = MouseDownMode.Invalid; //tracks modifier key(s) pressed at time of mouse down
    private ToolBarControlDragItemImage m_MouseDownDragImage = null; //image to show while dragging mouse
    private bool m_MouseDownIsDragging = false; //true if the mouse is currently in drag mode

    private string m_sLToolTip = string.Empty; //left macro tooltip suggestion
    private string m_sRToolTip = string.Empty; //right macro tooltip suggestion
    private int m_ToolTipIndex = InvalidItemIndex; //index into item rect for m_sLToolTip and m_sRToolTip
    private readonly Timer m_ToolTipTimer; //to avoide displaying any tool tips on a scroll wheel roll and for customized delay

    private readonly Timer m_CascadeTimer; //to avoide displaying any drop downs on a scroll wheel roll
    private int m_CascadeIndex = InvalidItemIndex; //index into item rect for the item to cascade
    private ToolBar m_CascadeToolBar = null; //toolbar to cascade
    internal int m_iCascadeToolBarPoppedUp = InvalidItemIndex; //index into item rect for the item that is cascaded, set by ToolBarPopup
    /// <summary>
    /// Tracks whether a chevron or cascade menu is up. MouseUp leaves the focus alone while it is
    /// set, and clearing it through MenuShown returns any pressed buttons to Normal.
    /// </summary>
    private bool m_bMenuShown = false;

    /// <summary>
    /// Cached scratch bitmap for DrawHotTriangle. It is recreated when the toolbar bitmap size
    /// setting changes and released in Dispose.
    /// </summary>
    private Bitmap m_TriBitmap = null;

    public ToolBarControl()
    {
      // Drops from other controls stay off until a caller sets AllowDrop; OnDragOver and
      // OnDragDrop handle them after that.
      AllowDrop = false;
      // These styles make the control paint everything itself into a double buffer and invalidate
      // on every resize; the input handlers are attached later, in OnLoad.
      SetStyle(
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer |
            ControlStyles.ResizeRedraw |
            ControlStyles.UserPaint,
            true);

      // The timers are created here so the readonly fields are never null. They stay disabled
      // until OnLoad sets their intervals and tick handlers.
      m_Components = new System.ComponentModel.Container();
      m_ToolTipTimer = new System.Windows.Forms.Timer(m_Components);
      m_CascadeTimer = new System.Windows.Forms.Timer(m_Components);
    }

    protected override void OnLoad(EventArgs e)
    {
      // Outside the host application, for example in a designer, no input, resize or timer
      // handlers are attached, so the control only paints.
      if (HostUtils.RunningInRhino)
      {
        // A resize recalculates the rectangles without forcing a paint, because ResizeRedraw
        // already invalidates the control.
        SizeChanged += (sender, size_e) =>
                           {
                             RecalcLayout(false);
                           };


        MouseMove += new MouseEventHandler(ToolBarControl_MouseMove);
        MouseEnter += new EventHandler(ToolBarControl_MouseEnter);
        MouseLeave += new EventHandler(ToolBarControl_MouseLeave);
        MouseDown += new MouseEventHandler(ToolBarControl_MouseDown);
        MouseUp += new MouseEventHandler(ToolBarControl_MouseUp);
        KeyDown += new KeyEventHandler(ToolBarControl_KeyUpDown);
        KeyUp += new KeyEventHandler(ToolBarControl_KeyUpDown);

        m_ToolTipTimer.Enabled = false;
        // A zero or negative tooltip delay leaves the timer's default interval; ShowToolTip only
        // starts this timer when the delay is positive.
        if (0 < RuiSettings.ToolTipDelay)
        {
          m_ToolTipTimer.Interval = RuiSettings.ToolTipDelay;
        }
        m_ToolTipTimer.Tick += new EventHandler(ToolTipTimer_Tick);

        m_CascadeTimer.Enabled = false;
        // WinForms timers reject intervals below 1, so a zero or negative cascade delay is clamped
        // to 1 millisecond.
        m_CascadeTimer.Interval = Math.Max(1, RuiSettings.CascadeDelay);
        m_CascadeTimer.Tick += new EventHandler(CascadeTimer_Tick);
      }
      base.OnLoad(e);
    }

    protected override void DestroyHandle()
    {
      // The global keyboard hook is removed before the window handle goes away, so its callback no
      // longer reaches this control.
      UnhookKeyboard();
      base.DestroyHandle();
    }

    protected override void Dispose(bool disposing)
    {
      // Drag state is cleared first, which disposes any floating drag image. Then the keyboard
      // hook and the toolbar's event handlers are removed, so the toolbar stops calling into this
      // control. The GDI objects are released even when disposing is false.
      ClearMouseDownFlags();
      UnhookKeyboard();
      if (disposing && (m_Components != null))
      {
        m_Components.Dispose();
      }
      UnhookToolBar();
      m_ToolBar = null;

      if (null != m_GraphicsPath)
        m_GraphicsPath.Dispose();
      m_GraphicsPath = null;

      if (null != m_TriBitmap)
        m_TriBitmap.Dispose();
      m_TriBitmap = null;

      if (null != m_ToolTip)
        m_ToolTip.Dispose();
      m_ToolTip = null;

      base.Dispose(disposing);
    }


    /// <summary>
    /// Overrides control keys
    /// </summary>
    /// <param name="key">Keys that were pressed at the time of mouse up or mouse down (only allowable Keys ar LButton, RButton and MButton)</param>
    public void OnPopUpGroupWithMouseDown(Keys key)
    {
      // Only the three mouse-button keys map to a button. Any other key leaves None, and no press
      // is simulated.
      m_OnPopUpGroupWithMouseDownButton = MouseButtons.None;
      if (Keys.LButton == key)
        m_OnPopUpGroupWithMouseDownButton = MouseButtons.Left;
      else if (Keys.RButton == key)
        m_OnPopUpGroupWithMouseDownButton = MouseButtons.Right;
      else if (Keys.MButton == key)
        m_OnPopUpGroupWithMouseDownButton = MouseButtons.Middle;

      if (MouseButtons.None != m_OnPopUpGroupWithMouseDownButton)
      {
        // Simulates a press at the current pointer position, so the item under the pointer reacts
        // as if it were clicked. The tick count is stored before OnMouseDown runs. MouseDown then
        // skips opening a cascade for this press, and MouseUp ignores a release of the same button
        // that arrives within the cascade delay.
        Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
        MouseEventArgs e = new MouseEventArgs(m_OnPopUpGroupWithMouseDownButton, 1, pt.X, pt.Y, 0);
        m_OnPopUpGroupWithMouseDown = Environment.TickCount;
        OnMouseDown(e);
      }
    }

    public event ToolBarItemClickedEvent ToolBarItemClicked
    {
      // The event accessors forward to the private delegate fields, so the control can test for
      // subscribers and invoke them directly.
      add { this.m_ToolBarItemClicked += value; }
      remove { this.m_ToolBarItemClicked -= value; }
    }
    public event ToolBarItemClickedEvent ToolBarItemClickedInForm
    {
      add { this.m_ToolBarItemClickedInForm += value; }
      remove { this.m_ToolBarItemClickedInForm -= value; }
    }
    public event ShowCascadeOrChevronMenuEvent ShowCascadeOrChevronMenu
    {
      add { this.m_ShowCascadeOrChevronMenu += value; }
      remove { this.m_ShowCascadeOrChevronMenu -= value; }
    }

    /// <summary>
    /// Translates a point from client coordinates to an item index
    /// </summary>
    /// <param name="clientPoint"></param>
    /// <returns></returns>
    public int ItemIndexFromPoint(Point clientPoint)
    {
      // The chevron is tested before the items, so a point inside its rectangle always reports
      // ChevronItemIndex.
      if (!m_rChevron.IsEmpty)
      {
        if (m_rChevron.Contains(clientPoint))
          return ChevronItemIndex;
      }

      if (null != m_ItemRects)
      {
        // Linear scan in item order, where the first rectangle that contains the point wins. A
        // point inside rectangle 3 returns 3, and a point in a gap returns InvalidItemIndex.
        for (int i = 0; i < m_ItemRects.Count; i++)
        {
          if (m_ItemRects[i].Contains(clientPoint))
          {
            return i;
          }
        }
      }
      return InvalidItemIndex;
    }

    /// <summary>
    /// Return the bounding rectangle of a toolbar mSize if only one row or one column of icons is displayed.
    /// </summary>
    /// <param name="fitCurrentShape"></param>
    /// <param name="fitWidth">width in pixels if fitting to current shape, -1 default is current shape</param>
    /// <returns>Boudning rectangle</returns>
    public Size CalculateSizeToContent(bool fitCurrentShape, int fitWidth = -1)
    {
      // An empty or missing toolbar reports one bitmap-sized cell, so callers never receive a zero
      // size for that case.
      ToolBar eToolBar = EmbeddedToolBar;
      if (null == eToolBar || eToolBar.Count < 1)
      {
        return RuiSettings.ToolBarBitmapSize;
      }

      //examine the first real item
      Size szItem = Size.Empty;
      // The first non-separator's ButtonSize becomes the minimum cell width used below. It stays
      // empty when every item is a separator.
      for (int i = 0; i < eToolBar.Count; i++)
      {
        ToolBarItem tbi = eToolBar.ItemFrom(i);
        if (null != tbi)
        {
          if (!tbi.IsSeparator)
          {
            if (szItem.IsEmpty)
            {
              szItem = tbi.ButtonSize;
              break;
            }
          }
        }
      }

      //count non separator items
      int nNonSeparators = 0;
      for (int i = 0; i < eToolBar.Count; i++)
      {
        if (!eToolBar[i].IsSeparator)
          nNonSeparators++;
      }

      //should we try making a square layout
      //calculate square root of number of items.
      int nColumns = Math.Max(1, (int)Math.Round(Math.Sqrt(nNonSeparators)));
      // The layout starts near a square. For 10 buttons, Round(Sqrt(10)) gives 3 columns and
      // Ceiling(10 / 3) gives 4 rows. The adjustment below then drops to 2 columns and 5 rows,
      // because 4 is under 6.
      int nRows = (int)Math.Ceiling((double)nNonSeparators / nColumns);

      //if there are less than 6 rows and there are more than one column, reset to less columns
      if (nRows < 6 && nColumns > 1)
      {
        // For 10 buttons this yields nRows 5. The extent loop below uses nRows as the number of
        // buttons per side, so ten 32 pixel bitmap-only buttons come out as two lines of five,
        // giving a size of 160 by 64.
        nColumns--;
        nRows = (int)Math.Ceiling((double)nNonSeparators / nColumns);
      }

      if (fitCurrentShape)
      {
        // Fitting the current shape packs as many buttons as fit in maxWidth on one line. With
        // maxWidth 100 and 32 pixel buttons, the running widths 32, 64 and 96 fit and 128 does
        // not, giving 3 per side. Ten buttons then need Ceiling(10 / 3) = 4 lines.
        int maxWidth = ClientSize.Width;
        if (fitWidth > 0) { maxWidth = fitWidth; }
        int nFittedNonSeparatorsPerSide = 0;
        int nFittedWidth = 0;
        for (int i = 0; i < eToolBar.Count; i++)
        {
          ToolBarItem tbi = eToolBar[i];
          if (!tbi.IsSeparator)
          {
            Size sz = ToolBarItemSize(tbi, true);
            if (sz.Width < szItem.Width)
              sz.Width = szItem.Width;
            nFittedWidth += sz.Width;
            if (nFittedWidth > maxWidth)
              break;
            nFittedNonSeparatorsPerSide++;
          }
        }
        // At least one button goes on each side, even when the first button is wider than
        // maxWidth, so the division that follows never divides by zero.
        if (nFittedNonSeparatorsPerSide < 1)
          nFittedNonSeparatorsPerSide = 1;
        nRows = nFittedNonSeparatorsPerSide;
        nColumns = (int)Math.Ceiling((double)nNonSeparators / nRows);
      }
      else
      {
        //based on minimum button size, is there room to try a single column, 
        //if there are only a few less than the number of rows, just allow a single column
        if (nNonSeparators < 4 && !fitCurrentShape)
        {
          // Fewer than four buttons go on one side: 3 buttons give a single line three buttons
          // wide and one button tall.
          nColumns = 1;
          nRows = nNonSeparators;
        }
      }

      //calculate the extent of all the item rectangles arranged in the calculated rows and columns
      Size szClient = Size.Empty;
      int nNonSeparatorsPerSide = 0;
      Size szSide = Size.Empty;
      // Builds one side at a time. Widths add along the side and the tallest item sets its height.
      // Each finished side adds its height to the total and widens the total to the widest side
      // seen so far.
      for (int i = 0; i < eToolBar.Count; i++)
      {
        ToolBarItem tbi = eToolBar[i];

        //reserve space for a separator on the end of a row or column
        if (tbi.IsSeparator)
        {
          //if there is only one row or column, re-use the size of at least the main button size for separators
          if (fitCurrentShape)
          {
            // Separators take room only when fitting the current shape. They add 6 pixels of
            // height when a side holds one button, and 6 pixels of width to the side when there is
            // a single line.
            if (nRows == 1)  //a single row
            {
              szClient.Height += 6;
            }
            else if (nColumns == 1) //a single column
            {
              szSide.Width += 6;
            }
          }
          continue;
        }

        //adjust the height of non-separator rect to always match the main button size
        Size szRect = ToolBarItemSize(tbi, true);
        // Each button is widened to at least the first button's width, so the cells line up from
        // one side to the next.
        if (szRect.Width < szItem.Width)
          szRect.Width = szItem.Width;

        //sum the width of a row or column
        szSide.Width += szRect.Width;

        //highest item in a row or longest item in a column is the height
        szSide.Height = Math.Max(szSide.Height, szRect.Height);

        //have we made complete a row or column
        nNonSeparatorsPerSide++;
        // A side closes when it holds nRows buttons or when the last item is reached, so a short
        // final side is still counted.
        if (nNonSeparatorsPerSide == nRows ||
              //make sure we catch the end as well as even widths per side              
              (i == (eToolBar.Count - 1)))
        {
          szClient.Width = Math.Max(szClient.Width, szSide.Width);
          szClient.Height += szSide.Height;
          szSide = Size.Empty;
          nNonSeparatorsPerSide = 0;
        }
      }

      return szClient;
    }

    /// <summary>
    /// Calculates the toolbar control item rectangles and the chevron rectangle.
    /// Since these get recalculated each time the window size changes or the 
    /// toolbar becomes visible, the rectangles don't actually need to be saved
    /// and can be recaluclated each time for simplicity.
    /// </summary>
    public void RecalcLayout(bool refresh)
    {
      // An open tooltip belongs to the old rectangles, so it is hidden before they change.
      HideToolTip();
      // While recalculation is delayed or the control is hidden, only the stale flag is set.
      // OnVisibleChanged computes the rectangles once the control becomes visible.
      if (DelayRecalc || !Visible)
      {
        m_bNeedsRecalc = true;
        return;
      }
      // CalculateItemRectangles also places m_rChevron and clears m_bNeedsRecalc.
      m_ItemRects = CalculateItemRectangles();
      if (refresh)
      {
        // Refresh paints synchronously. Callers pass Visible, so a hidden control skips the paint.
        Refresh();
      }
    }

    public ToolBar EmbeddedToolBar
    {
      get
      {
        // A toolbar disposed elsewhere is dropped through the setter, which unhooks its events and
        // relays out. Callers then see null rather than a disposed object.
        if (null != m_ToolBar && m_ToolBar.IsDisposed)
          EmbeddedToolBar = null;
        return m_ToolBar;
      }

      set
      {
        // Assigning the current toolbar again does nothing. A new toolbar is stored only after the
        // old one's handlers are removed, so events from the old toolbar stop reaching this
        // control.
        if (m_ToolBar != value)
        {
          UnhookToolBar();
          m_ToolBar = value;
          if (null != m_ToolBar)
          {
            // Deleting this toolbar from its collection clears EmbeddedToolBar. Item add, delete,
            // move and modify events, and changes to the file's toolbar list, trigger a relayout
            // or a repaint.
            m_ToolBar.Collection.ItemDeleted += Collection_ItemDeleted;
            m_ToolBar.ItemDeleted += ToolBar_ItemDeleted;
            m_ToolBar.ItemAdded += ToolBar_ItemAdded;
            m_ToolBar.ItemMovedToIndex += ToolBar_ItemMovedToIndex;
            m_ToolBar.ItemModified += ToolBar_ItemModified;
            m_ToolBar.File.ToolBars.ItemModified += ToolBar_ToolBarModified;
          }

          // The layout is recomputed for the new toolbar and painted only when the control is
          // visible.
          RecalcLayout(Visible);
        }

      }
    }

    void UnhookToolBar()
    {
      // Mirrors the subscriptions made in the setter and does nothing when no toolbar is attached;
      // the two lists have to change together.
      if (null == m_ToolBar)
        return;
      m_ToolBar.Collection.ItemDeleted -= Collection_ItemDeleted;
      m_ToolBar.ItemDeleted -= ToolBar_ItemDeleted;
      m_ToolBar.ItemAdded -= ToolBar_ItemAdded;
      m_ToolBar.ItemMovedToIndex -= ToolBar_ItemMovedToIndex;
      m_ToolBar.ItemModified -= ToolBar_ItemModified;
      m_ToolBar.File.ToolBars.ItemModified -= ToolBar_ToolBarModified;
    }

    public Rectangle ChevronRectangle
    {
      // The chevron rectangle from the last layout; it is Rectangle.Empty when every item fits.
      get { return m_rChevron; }
    }

    public List<Rectangle> ItemRectangles
    {
      // Hands out the list that was stored at the last layout, and each layout stores a new list.
      get { return m_ItemRects; }
    }

    public bool IsVertical { get; set; }
    /// <summary>
    /// While this is true, RecalcLayout only marks the layout as needing recalculation.
    /// </summary>
    public bool DelayRecalc { get; set; }

    /// <summary>
    /// The owning group control, or null. It is used for the MRU sidebar checks, the right-click
    /// context menu and the geometry of the background brush.
    /// </summary>
    internal ToolBarGroupControl GroupControl { get; set; }

    /// <summary>
    /// When MouseOverTabs is true and another tab is clicked on we have
    /// just made the tab visible, do not perform counts pinning or do
    /// any of the dockbar arrangements since the tab could be further 
    /// manipulated before being returned to the view port
    /// </summary>
    public bool InMouseOverTabMode { get; set; }

    public bool MenuShown
    {
      get { return m_bMenuShown; }
      set
      {
        // Setting false returns every item that is not Normal to Normal and repaints once if any
        // item changed. Setting true only records the flag.
        bool bRedraw = false;
        if (!value && null != EmbeddedToolBar)
        {
          foreach (ToolBarItem tbi in EmbeddedToolBar)
          {
            if (tbi.State != PushButtonState.Normal)
            {
              bRedraw = true;
              tbi.State = PushButtonState.Normal;
            }
          }
        }
        m_bMenuShown = value;
        if (bRedraw)
          Refresh();
      }
    }

    #region Communicating with other ToolBarControls and/or groups

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
      // The effect starts as None, so a drop of unrecognised data is refused.
      drgevent.Effect = DragDropEffects.None;

      // Data dragged from a chevron menu item carries the item and its mode, and is handled by
      // that mode. Any other data is checked for a Macro dragged in from a toolbox.
      DragAndDropToolBarChevronToolStripMenuItem drag_item = DragAndDropToolBarChevronToolStripMenuItem.FromDragEventArgs(drgevent);
      if (ValidDragAndDropData(drag_item))
      {
        if (MouseDownMode.Move == drag_item.m_MouseDownMode)
        {
          DragDropMoveItem(drgevent, drag_item);
        }
        else if (MouseDownMode.Copy == drag_item.m_MouseDownMode)
        {
          // Copy inserts the dragged item at the index under the drop point. A drop on a gap
          // passes InvalidItemIndex to AddItemAtIndex.
          EmbeddedToolBar.AddItemAtIndex(drag_item.m_ToolBarItem, ItemIndexFromPoint(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y))));
        }
        else if (MouseDownMode.Link == drag_item.m_MouseDownMode)
        {
          DragDropLinkItem(drgevent, drag_item);
        }
      }
      else if (null != EmbeddedToolBar)
      {
        // A macro dropped on empty space becomes a new item at the end of the toolbar. With Shift
        // it replaces the left macro of the item under the point, and with Ctrl its right macro.
        // Otherwise a new item is inserted at that index.
        Macro button_macro = DraggingMacro(drgevent);
        try
        {
          if (button_macro != null)
          {
            int destination_index = ItemIndexFromPoint(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y)));
            ToolBarItem current_item = EmbeddedToolBar.ItemFrom(destination_index);
            if (null == current_item)
            {
              // The new item gets a fresh ID and a unique name derived from an empty base before
              // it is added.
              using (current_item = new ToolBarItem())
              {
                current_item.CreateID();
                current_item.TextString = EmbeddedToolBar.NewItemName(string.Empty);
                current_item.LeftMacroID = button_macro.ID;
                EmbeddedToolBar.AddItem(current_item);
              }
            }
            else if (0 != (4 & drgevent.KeyState)) //shift key
            {
              // The edit is made on a clone and handed to ModifyItem with the existing item's ID,
              // so the live item does not change before that call.
              using (ToolBarItem tmp_item = current_item.Clone())
              {
                tmp_item.LeftMacroID = button_macro.ID;
                EmbeddedToolBar.ModifyItem(current_item.ID, tmp_item);
              }
            }
            else if (0 != (8 & drgevent.KeyState)) //ctrl key
            {
              using (ToolBarItem tmp_item = current_item.Clone())
              {
                tmp_item.RightMacroID = button_macro.ID;
                EmbeddedToolBar.ModifyItem(current_item.ID, tmp_item);
              }
            }
            else
            {
              using (ToolBarItem new_item = new ToolBarItem())
              {
                new_item.CreateID();
                new_item.TextString = EmbeddedToolBar.NewItemName(string.Empty);
                new_item.LeftMacroID = button_macro.ID;
                EmbeddedToolBar.AddItemAtIndex(new_item, destination_index);
              }
            }
          }
        }
        catch (Exception ex)
        {
          // Failures are reported through HostUtils.ExceptionReport and are not propagated out of
          // the drop handler.
          HostUtils.ExceptionReport(ex);
        }
      }
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
      // Mirrors OnDragDrop's tests to choose the feedback effect. The chevron item's mode maps to
      // Move, Copy or Link, a toolbox macro maps to Copy, and anything else stays None.
      drgevent.Effect = DragDropEffects.None;

      DragAndDropToolBarChevronToolStripMenuItem drag_item = DragAndDropToolBarChevronToolStripMenuItem.FromDragEventArgs(drgevent);
      if (ValidDragAndDropData(drag_item))
      {
        if (MouseDownMode.Move == drag_item.m_MouseDownMode)
        {
          drgevent.Effect = DragDropEffects.Move;
        }
        else if (MouseDownMode.Copy == drag_item.m_MouseDownMode)
        {
          drgevent.Effect = DragDropEffects.Copy;
        }
        else if (MouseDownMode.Link == drag_item.m_MouseDownMode)
        {
          drgevent.Effect = DragDropEffects.Link;
        }
      }
      else if (null != EmbeddedToolBar)
      {
        Macro button_macro = DraggingMacro(drgevent);
        if (null != button_macro)
        {
          drgevent.Effect = DragDropEffects.Copy;
        }
      }
    }
    #endregion

    #region Mouse Drag and Drop support

    private void ToolBarControl_MouseDown(object sender, MouseEventArgs e)
    {
      // Any earlier press is abandoned first. The keyboard hook, the mouse-down flags and the drag
      // image are all cleared before the new press is examined.
      UnhookKeyboard();
      ClearMouseDownFlags();
      m_bMenuShown = false;
      // Presses that reach a control inside a popup which is no longer visible are ignored.
      Control containing_popup_control = ControlPopUp;
      if (null != containing_popup_control)
      {
        if (!containing_popup_control.Visible)
          return;
      }

      //middle should click as if it were a left, but not if the middle mouse button is pressed
      //when in the pop up window for a toolbar, which is intended for panning.
      bool left_mouse = MouseButtons.Middle == e.Button && null == DockBar;
      if (!left_mouse)
      {
        if (MouseButtons.Left != e.Button && MouseButtons.Right != e.Button)
          return;
      }

      // The item that was hot before is returned to Normal when the press lands elsewhere. The
      // pressed item also becomes the hot item.
      int NewHotItem = m_HotItem;
      m_HotItem = m_MouseDownOnItem = ItemIndexFromPoint(e.Location);
      if (NewHotItem != m_HotItem)
      {
        if (null != EmbeddedToolBar)
        {
          ToolBarItem tbi = EmbeddedToolBar.ItemFrom(NewHotItem);
          if (null != tbi)
          {
            tbi.State = PushButtonState.Normal;
          }
        }
      }

      //this is the mode that determines what to do when dragging (left or right) or what to do
      //with the left or right button is clicked and held down.
      m_MouseDownMode = GetMouseDownMode(e);

      // A chevron press opens the overflow menu, passing the number of laid-out items, and clears
      // the press so the following MouseUp does nothing with it.
      if (ChevronItemIndex == m_MouseDownOnItem && null != ItemRectangles)
      {
        ClearMouseDownFlags();
        ToolBarAndGroupMenu.MainMenu.DisplayToolBarControlMenu(false, null, this, EmbeddedToolBar, null, m_rChevron, ItemRectangles.Count);
        Refresh();
      }
      else if (0 <= m_MouseDownOnItem)
      {
        // Shift+Ctrl+left or Shift+right opens the button editor at once, except in mouse-over-tab
        // mode or for a middle click.
        MouseDownMode mode = GetMouseDownMode(e);
        if (MouseDownMode.Edit == mode && false == InMouseOverTabMode && !left_mouse)
        {
          int index = m_MouseDownOnItem;
          ClearMouseDownFlags();
          EditItem(index);
          return;
        }
        ToolBarItem tbi = null == EmbeddedToolBar ? null : EmbeddedToolBar.ItemFrom(m_MouseDownOnItem);
        if (null != tbi)
        {
          // The item is drawn pressed immediately, without waiting for a full repaint.
          tbi.State = PushButtonState.Pressed;
        }
        DrawItem(m_MouseDownOnItem);

        // A macro press on an item with a drop-down starts its linked toolbar's cascade. It opens
        // at once when the press is on the arrow or the chosen macro has no script. Otherwise it
        // goes through the cascade timer, which opens only while the button is still held, so a
        // quick click still runs the macro.
        if (InMouseOverTabMode || MouseDownMode.LeftMacro == mode || MouseDownMode.RightMacro == mode)
        {
          if ((null != tbi) && tbi.WillDisplayDropDown)
          {
            ToolBar cascadeToolBar = tbi.LinkedToolBar;
            if (null != cascadeToolBar)
            {
              string sPeekScript = string.Empty;
              Rectangle r = m_ItemRects[m_MouseDownOnItem];
              Macro peekMacro = IsMouseOverDropDownArrow(tbi, r, e.Location)
                ? null : MouseDownMode.LeftMacro == mode ? tbi.LeftMacro : tbi.RightMacro;
              if (null != peekMacro)
                sPeekScript = peekMacro.Script;
              // A press synthesized by OnPopUpGroupWithMouseDown within the cascade delay does not
              // open a cascade.
              bool bOpenCascade = m_OnPopUpGroupWithMouseDownButton == e.Button &&
                m_OnPopUpGroupWithMouseDown > 0 && Environment.TickCount - m_OnPopUpGroupWithMouseDown < RuiSettings.CascadeDelay;
              if (!bOpenCascade)
              {
                if (string.IsNullOrEmpty(sPeekScript))
                  CascadeNow(m_HotItem, cascadeToolBar);
                else
                  Cascade(m_HotItem, cascadeToolBar);
              }
            }
          }
        }
        else
        {
          // Move, Copy and Link presses start a drag unless they came from the middle button.
          // Every other case, such as a middle-button edit or an Invalid mode, clears the press.
          if (MouseDownModeIsDragMode && !left_mouse)
          {
            StartDragDrop(e);
          }
          else
          {
            ClearMouseDownFlags();
          }
        }
      }
      else
      {
        // A right click on empty space inside the client area opens the group's toolbar context
        // menu at the pointer, except on the MRU bar and on sidebars. The press is consumed either
        // way.
        if (InvalidItemIndex == m_MouseDownOnItem && MouseButtons.Right == e.Button)
        {
          if (ClientRectangle.Contains(e.Location))
          {
            ToolBarGroupControl tbgc = GroupControl;
            if (null != tbgc && null != tbgc.EmbeddedToolBarGroup)
            {
              if (false == tbgc.IsMRUSideBar && false == tbgc.IsSideBar)
              {
                Guid active_group_id = tbgc.EmbeddedToolBarGroup.ActiveGroupItem;
                Toolbars.ToolbarContextMenu s = new Toolbars.ToolbarContextMenu(tbgc, active_group_id);
                tbgc.ShowContextMenu(s, new Rectangle(PointToScreen(e.Location), new Size(1, 1)), true);
              }
            }
            return;
          }
        }
        // Any other press on empty space closes an enclosing popup whose drop-down has AutoClose
        // turned off.
        if (null != ToolBarPopUp)
        {
          if (null != ToolBarPopUp.ToolStripDropDown)
          {
            if (false == ToolBarPopUp.ToolStripDropDown.AutoClose)
              ToolBarPopUp.ToolStripDropDown.Close();
          }
        }
      }
    }

    private void ToolBarControl_MouseUp(object sender, MouseEventArgs e)
    {

      // Ignores a release of the button used by a press synthesized in OnPopUpGroupWithMouseDown
      // when it arrives within the cascade delay. The press state is kept for the later real
      // interaction.
      if (m_OnPopUpGroupWithMouseDownButton == e.Button &&
        m_OnPopUpGroupWithMouseDown > 0 && Environment.TickCount - m_OnPopUpGroupWithMouseDown < RuiSettings.CascadeDelay)
      {
        return;
      }

      UnhookKeyboard();
      Cursor = Cursors.Default;
      // The press state is copied into locals before ClearMouseDownFlags wipes the fields. This
      // includes the index of any cascade that was popped from this control.
      int last_popup_index = m_iCascadeToolBarPoppedUp;
      MouseDownMode mouse_down_mode = m_MouseDownMode;
      int mouse_down_on_item = m_MouseDownOnItem;
      bool mouse_down_is_dragging = m_MouseDownIsDragging;

      ClearMouseDownFlags();
      m_HotItem = ItemIndexFromPoint(e.Location);
      int popup = m_OnPopUpGroupWithMouseDown;
      m_OnPopUpGroupWithMouseDown = 0;

      // After a synthesized press, the release acts on whatever item is under the pointer now.
      // Sliding through a popped-up toolbar and releasing therefore picks that item.
      if (0 < popup || MouseButtons.None != m_OnPopUpGroupWithMouseDownButton)
      {
        if (0 <= m_HotItem)
        {
          mouse_down_on_item = m_HotItem;
        }
      }
      m_OnPopUpGroupWithMouseDownButton = MouseButtons.None;

      //click event in a form
      bool bInForm = (null != this.ParentForm);

      // A drag ends by copying, linking or moving the pressed item to the toolbar under the
      // pointer. Nothing is dropped in mouse-over-tab mode.
      if (mouse_down_is_dragging)
      {
        if (!InMouseOverTabMode)
        {
          if (MouseDownMode.Copy == mouse_down_mode)
          {
            DropCopyItem(mouse_down_on_item, e);
          }
          else if (MouseDownMode.Link == mouse_down_mode)
          {
            DropLinkItem(mouse_down_on_item, e);
          }
          else if (MouseDownMode.Move == mouse_down_mode)
          {
            DropMoveItem(mouse_down_on_item, e);
          }
        }
      }
      else
      {
        ToolBarItem tbi = (null == EmbeddedToolBar) ? null : EmbeddedToolBar.ItemFrom(mouse_down_on_item);
        if (null != tbi)
        {
          tbi.State = PushButtonState.Normal;
        }

        // A click counts only when the release is over the same item that was pressed. Pressing
        // item 2 and releasing over item 3 only repaints.
        if (null != tbi && mouse_down_on_item == m_HotItem)
        {
          bool left_click = (MouseButtons.Left == e.Button) || ((0 < popup) && (MouseButtons.Middle == e.Button));

          // A press whose mode is Invalid takes a new mode from the release's button and keys. The
          // exception is the item whose cascade is popped up, so a release on that item runs no
          // macro.
          if (MouseDownMode.Invalid == mouse_down_mode)
          {
            if (last_popup_index != mouse_down_on_item)
            {
              mouse_down_mode = GetMouseDownMode(e);
            }
          }

          // The released button must match the mode: left for LeftMacro (or middle after a
          // synthesized press), right for RightMacro. Because && binds tighter than ||, each pair
          // is tested separately.
          if (left_click && MouseDownMode.LeftMacro == mouse_down_mode ||
              MouseButtons.Right == e.Button && MouseDownMode.RightMacro == mouse_down_mode)
          {
            m_HotItem = InvalidItemIndex;

            // Inside a form the click is only reported to subscribers, and no macro runs.
            if (bInForm)
            {
              if (null != m_ToolBarItemClickedInForm)
              {
                m_ToolBarItemClickedInForm(this, tbi, e.Button);
              }
            }
            else if (!tbi.IsSeparator)
            {
              if (null != m_ToolBarItemClicked)
              {
                m_ToolBarItemClicked(this, tbi, e.Button);
              }

              // RightMacro mode runs the right macro and every other mode runs the left.
              Macro s = (MouseDownMode.RightMacro == mouse_down_mode) ? tbi.RightMacro : tbi.LeftMacro;

              //if a valid macro was pressed, copy its macros onto the
              //float to top item of the containing pop up.
              if (null != s)
              {
                // When the containing popup shows a FloatToTop item floated to the top,
                // that item takes over the clicked button's macros. Re-opening the menu then shows
                // the last used command.
                ToolBarItem tbi_floater = (null == ToolBarPopUp) ? null : ToolBarPopUp.FloatToTop;
                if ((null != tbi_floater) && (ToolBarItem.kLinkStyle.FloatToTop == tbi_floater.LinkStyle))
                {
                  ToolBarItem tbi_macro_copy = new ToolBarItem(tbi_floater);
                  tbi_macro_copy.LeftMacroID = tbi.LeftMacroID;
                  tbi_macro_copy.RightMacroID = tbi.RightMacroID;

                  tbi_floater.ParentItem.ModifyItem(tbi_floater.ID, tbi_macro_copy);
                }
              }
              else //if target macro is missing, edit the toolbar item.
              {
                // When the chosen side has no macro and the other side has none either, the button
                // editor opens.
                Macro alternateMacro = (MouseDownMode.RightMacro == mouse_down_mode) ? tbi.LeftMacro : tbi.RightMacro;
                if (null == alternateMacro)
                {
                  EditItem(mouse_down_on_item);
                }
              }
              // Clicks on ordinary toolbars are recorded in the most-recently-used toolbar file;
              // clicks on the MRU sidebar itself are not recorded.
              if (false == IsTheMRUToolbar())
              {
                RuiEnvironment.MRUToolBarFile.AddMRUToolbarItem(tbi);
              }
              Rhino.UI.Controls.Internal.Utilities.RunScript(this, s, false);
            }
          }
        }
      }

      // Focus returns to the main window only when no menu is shown and no cascade from this
      // control was open at release time.
      Refresh();
      //Do not reset the focus if any cascade toolbar is on
      if ((!m_bMenuShown) && (0 > last_popup_index))
        Rhino.RhinoApp.SetFocusToMainWindow();
    }
    private bool IsTheMRUToolbar()
    {
      // True only when the owning group control is the most-recently-used sidebar.
      return (null != GroupControl) && (GroupControl.IsMRUSideBar);
    }
    /// <summary>
    /// Raised when a key is pressed or released while the toolbar has focus so the cursor can
    /// be updated indepeendent of a move or down event.
    /// </summary>
    private void ToolBarControl_KeyUpDown(object sender, KeyEventArgs e)
    {
      // Only Ctrl and Shift matter here, because they select Copy, Move, Link and Edit; other keys
      // are ignored.
      if (Keys.ControlKey == e.KeyCode || Keys.ShiftKey == e.KeyCode)
      {
        HideToolTip(); 
        KeyUpDownSetCursor();
      }
    }
    /// <summary>
    /// When the mouse is moved
    /// + Cursor style is updated according to the modifyer key pressed
    /// + ToolTip is shown for the hot item
    /// + MetaDown updated if mouse button was pressed
    /// </summary>
    private void ToolBarControl_MouseMove(object sender, MouseEventArgs e)
    {
      // While dragging, the cursor and the drag image show whether the toolbar under the pointer
      // would accept the item. The else branch handles plain hovering.
      if (m_MouseDownIsDragging && null != EmbeddedToolBar)
      {
        ToolBarControl tbc;
        ToolBarGroupControl chevron;
        ToolBar destination = ToolBarFromMousePoint(e, out tbc, out chevron);
        bool bDragingToAValidToolBar = (null != destination);
        if (bDragingToAValidToolBar)
        {
          ToolBarItem source_drag_item = EmbeddedToolBar.ItemFrom(m_MouseDownOnItem);
          if (null != source_drag_item)
          {
            Cursor = MouseDownCursor;
            // Link is accepted only for a button going to a different toolbar. Copy and Move are
            // refused when the target is the toolbar the item links to.
            if (MouseDownMode.Link == m_MouseDownMode)
            {
              bDragingToAValidToolBar = (source_drag_item.IsButton && EmbeddedToolBar.ID != destination.ID);
            }
            else if (MouseDownMode.Copy == m_MouseDownMode || MouseDownMode.Move == m_MouseDownMode)
            {
              bDragingToAValidToolBar = (source_drag_item.LinkedToolBarID != destination.ID);
            }
          }

        }
        else if (null != chevron)
        {
          // Hovering a group's chevron counts as a valid target for the drag feedback.
          Cursor = MouseDownCursor;
          bDragingToAValidToolBar = true;
        }
        else if (false == InMouseOverTabMode)
        {
          // Off every toolbar, a Move shows the delete cursor, matching DropMoveItem's offer to
          // delete the item when it is dropped there.
          if (MouseDownMode.Move == m_MouseDownMode &&  (Cursor)null != ToolbarCursors.Delete)
          {
            Cursor = ToolbarCursors.Delete;
          }
          else
          {
            Cursor = MouseDownCursor;
          }
        }

        if (null != m_MouseDownDragImage)
        {
          // When no target was found, the lookup is retried 5 pixels to the right. A valid target
          // gives the image the configured drag opacity. Otherwise the image is drawn fully opaque
          // with a not symbol.
          if (!bDragingToAValidToolBar)
          {
            MouseEventArgs mea = new MouseEventArgs(e.Button, e.Clicks, e.X + 5, e.Y, e.Delta);
            destination = ToolBarFromMousePoint(mea, out tbc, out chevron);
            bDragingToAValidToolBar = (null != destination);
          }

          m_MouseDownDragImage.Opacity = bDragingToAValidToolBar ? RuiSettings.DragOpacity : 1.0;
          m_MouseDownDragImage.DragWithNotSymbol = !bDragingToAValidToolBar;
          SetMouseDownDragImageLocation(e);
        }
      }
      else
      {
        // The modifier keys are read directly on each move, so the cursor follows Shift and Ctrl
        // even when no key event reached the control.
        bool shift = Toolbars.RhInteropServices.GetKeyState(Keys.ShiftKey).IsPressed;
        bool ctrl = Toolbars.RhInteropServices.GetKeyState(Keys.ControlKey).IsPressed;
        Cursor cCursor = null;
        if (!InMouseOverTabMode)
        {
          if (shift && ctrl) { cCursor = ToolbarCursors.ShiftCtrl; }
          else if (shift) { cCursor = ToolbarCursors.Shift; }
          else if (ctrl) { cCursor = ToolbarCursors.Ctrl; }
        }
        Cursor = cCursor ?? DefaultCursor;

        int iPreviousItem = m_HotItem;

        // The item that loses hover goes back to Normal. The new hot item is drawn Hot, or Pressed
        // while a press is being tracked.
        m_HotItem = ItemIndexFromPoint(e.Location);
        if (iPreviousItem != m_HotItem)
        {
          if (null != EmbeddedToolBar)
          {
            ToolBarItem tbi2 = EmbeddedToolBar.ItemFrom(iPreviousItem);
            if (null != tbi2)
            {
              tbi2.State = PushButtonState.Normal;
            }
          }
        }

        bool bPreviousMouseOverDropDownArrow = m_bDropDownArrowIsHot;
        if (0 <= m_HotItem)
        {
          if (null != m_ItemRects)
          {
            if (m_HotItem < m_ItemRects.Count)
            {
              //Set the ToolBarItem button state for the hot item
              //Get the item under the hit test
              ToolBarItem toolbar_item = null != EmbeddedToolBar ? EmbeddedToolBar.ItemFrom(m_HotItem) : null;

              //Colorize the main button to indicate which item is under the
              //mouse and has keyboard focus
              if (null != toolbar_item)
              {
                // Arrow hover is remembered, so moving on or off the arrow within one item
                // triggers the redraw and tooltip update further down.
                m_bDropDownArrowIsHot = IsMouseOverDropDownArrow(toolbar_item, m_ItemRects[m_HotItem], e.Location);
                toolbar_item.State = (MouseDownMode.Invalid == m_MouseDownMode) ? PushButtonState.Hot : PushButtonState.Pressed;


                //Cascade the menu if the left or middle mouse button is pressed over the item with an extra drop down button on it

                if (MouseButtons.None != e.Button)
                {
                  // Only one cascade can be pending at a time: while m_CascadeTimer is enabled,
                  // sliding onto another drop-down item does not schedule a second one.
                  if (toolbar_item.WillDisplayDropDown && !m_CascadeTimer.Enabled)
                  {
                    //When a submenu is cascaded because the mouse is down, beware if the
                    //mouse goes over an item with a drop down, don't start another cascaded
                    //menu since this, because then the mouse won't be able to drag back to the previous
                    //menu item's submenu because the submenu that is opening over the rect of any
                    //drop down menu item wins all mouse conflicts.
                    if (this.Parent is ToolBarPopUpUserControl)
                    {
                      if (InMouseOverTabMode ||
                          MouseDownMode.LeftMacro == m_MouseDownMode || MouseDownMode.RightMacro == m_MouseDownMode)
                      {
                        ToolBar cascadeToolBar = toolbar_item.LinkedToolBar;
                        if (null != cascadeToolBar)
                        {
                          bool bOpenCascade = m_OnPopUpGroupWithMouseDownButton == e.Button &&
                            m_OnPopUpGroupWithMouseDown > 0 && Environment.TickCount - m_OnPopUpGroupWithMouseDown < RuiSettings.CascadeDelay;
                          if (!bOpenCascade)
                            Cascade(m_HotItem, cascadeToolBar);
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // Only the two items whose state changed are redrawn. Leaving all items hides the tooltip
        // and cancels any pending cascade.
        if (iPreviousItem != m_HotItem)
        {
          DrawItem(iPreviousItem);
          DrawItem(m_HotItem);
          if (m_HotItem < 0)
          {
            HideToolTip();
            StopCascadeTimer();
          }
          else
          {
            ShowToolTip();
          }
        }
        else if (bPreviousMouseOverDropDownArrow != m_bDropDownArrowIsHot && m_HotItem >= 0)
        {
          if (m_HotItem >= 0)
          {
            // On the same item, crossing the arrow boundary refreshes the tooltip text, because
            // the arrow has a cascade tip of its own.
            ShowToolTip();
          }
          //only redraw if the button mouse over arrow has changed the visual appearance of the button,
          //there is no need to redraw the button if the mouse over the arrow hasn't changed, though it should be highlighted
          DrawItem(m_HotItem);
        }

        // The standard tooltip carries only the chevron text. It is cleared for every other
        // position, and it is set only when its text differs from the current one.
        string sTip = string.Empty;
        if (ChevronItemIndex == m_HotItem)
        {
          sTip = Localization.LocalizeString("Show more", 476);
        }
        if (!sTip.Equals(m_ToolTip.GetToolTip(this), StringComparison.InvariantCultureIgnoreCase))
        {
          m_ToolTip.SetToolTip(this, sTip);
        }
      }
    }

    #region Mouse down interop support
    private Cursor MouseDownCursor
    {
      get
      {
        // The cursor for a press in progress. Each drag or edit mode has its own cursor and falls
        // back to SizeAll when that cursor is null. The macro modes and Invalid use the default
        // cursor.
        if (InMouseOverTabMode)
          return Cursors.Default;

        Cursor result = null;
        switch (m_MouseDownMode)
        {
          case MouseDownMode.Copy:
            result = ToolbarCursors.Copy;
            break;

          case MouseDownMode.Edit:
            result = ToolbarCursors.Ctrl;
            break;

          case MouseDownMode.Move:
            result = ToolbarCursors.Move;
            break;

          case MouseDownMode.Link:
            result = ToolbarCursors.Link;
            break;

          case MouseDownMode.LeftMacro:
          case MouseDownMode.RightMacro:
          case MouseDownMode.Invalid:
            return Cursors.Default;
        }
        return result ?? Cursors.SizeAll;
      }
    }

    private Cursor KeyUpDownCursor
    {
      get
      {
        // The cursor for the modifier keys alone: Shift+Ctrl, then Shift, then Ctrl, and otherwise
        // the control's default cursor.
        if (InMouseOverTabMode)
          return DefaultCursor;

        bool shift = Toolbars.RhInteropServices.GetKeyState(Keys.ShiftKey).IsPressed;
        bool ctrl = Toolbars.RhInteropServices.GetKeyState(Keys.ControlKey).IsPressed;

        if (shift)
        {
          if (ctrl)
          {
            return ToolbarCursors.ShiftCtrl;
          }
        }

        if (shift)
          return ToolbarCursors.Shift;

        if (ctrl)
          return ToolbarCursors.Ctrl;

        return DefaultCursor;
      }
    }


    private bool MouseDownModeIsDragMode
    {
      get
      {
        // True for the three modes that start a drag at mouse down.
        return MouseDownMode.Link == m_MouseDownMode || MouseDownMode.Copy == m_MouseDownMode || MouseDownMode.Move == m_MouseDownMode;
      }
    }
    private void ClearMouseDownFlags()
    {
      // Returns the press state to idle and disposes the floating drag image together with its
      // background bitmap. It runs at each press start, at each release and on disposal.
      m_MouseDownMode = MouseDownMode.Invalid;
      m_MouseDownOnItem = InvalidItemIndex;
      m_MouseDownIsDragging = false;
      if (null != m_MouseDownDragImage)
      {
        if (true == m_MouseDownDragImage.Visible)
        {
          m_MouseDownDragImage.Hide();
        }
        if (null != m_MouseDownDragImage.BackgroundImage)
        {
          m_MouseDownDragImage.BackgroundImage.Dispose();
        }
        m_MouseDownDragImage.BackgroundImage = null;
        m_MouseDownDragImage.Dispose();
        m_MouseDownDragImage = null;
      }
    }
    private ToolBar ToolBarFromMousePoint(MouseEventArgs e, out ToolBarControl tbc, out ToolBarGroupControl chevron)
    {
      //Initialize
      chevron = null;

      // Finds the toolbar under the pointer in screen space. That is a ToolBarControl's toolbar,
      // ignoring the MRU sidebar. On a form it may instead be the ToolBar tagged on the tree node,
      // list item or list box entry under the pointer. Outside forms, the toolbar of the group tab
      // under the pointer is used, and a group's chevron is returned through chevron.
      Control c = Toolbars.RhInteropServices.WindowFromPoint(PointToScreen(e.Location));
      tbc = c as ToolBarControl;
      if (null != tbc)
      {
        if ((null != tbc.GroupControl) && (tbc.GroupControl.IsMRUSideBar))
          tbc = null;
      }
      ToolBar destination_toolbar = (null == tbc) ? null : tbc.EmbeddedToolBar;

      //Look for a destination ToolBarControl under the cursor
      if (null != ParentForm)
      {
        TreeView tree_view = c as TreeView;
        if (null != tree_view)
        {
          TreeViewHitTestInfo info = tree_view.HitTest(c.PointToClient(PointToScreen(e.Location)));
          destination_toolbar = (null == info.Node) ? null : (info.Node.Tag as ToolBar);
        }
        else
        {
          ListView list_view = c as ListView;
          if (null != list_view)
          {
            ListViewHitTestInfo info = list_view.HitTest(c.PointToClient(PointToScreen(e.Location)));
            destination_toolbar = (null == info.Item) ? null : (info.Item.Tag as ToolBar);
          }
          else
          {
            ListBox list_box = c as ListBox;
            if (null != list_box)
            {
              int index = list_box.IndexFromPoint(c.PointToClient(PointToScreen(e.Location)));
              // IndexFromPoint returns a no-match value outside every entry, so the index is range
              // checked before Items is read.
              if (0 <= index && index < list_box.Items.Count)
              {
                destination_toolbar = list_box.Items[index] as ToolBar;
              }
            }
          }
        }
      }
      else
      {
        if (null == destination_toolbar)
        {
          ToolBarGroupControl tbgc = c as ToolBarGroupControl;
          if (null != tbgc &&
              null != tbgc.EmbeddedToolBarGroup)
          {
            int item = tbgc.ItemIndexFromPoint(tbgc.PointToClient(PointToScreen(e.Location)));
            if (ChevronItemIndex == item)
            {
              chevron = tbgc;
            }
            else if (0 <= item)
            {
              ToolBarGroupItem tbgi = tbgc.EmbeddedToolBarGroup.ItemFrom(item);
              if (null != tbgi)
              {
                destination_toolbar = tbgi.ToolBar();
              }
            }
          }
        }
      }
      //End Look for a destination ToolBarControl under the cursor
      return destination_toolbar;
    }

    private void SetMouseDownDragImageLocation(MouseEventArgs e)
    {
      if (null != m_MouseDownDragImage)
      {
        // Places the image just left of the pointer. With the pointer at screen (500, 300), a
        // hotspot of (0, 0) and an image 32 pixels wide, the image's top-left corner goes to (468,
        // 300), so its right edge meets the hotspot.
        Point ptNew = PointToScreen(e.Location);
        //http://msdn.microsoft.com/en-us/library/system.windows.forms.cursor.hotspot.aspx
        Cursor c = System.Windows.Forms.Cursor.Current;
        if ((Cursor)null != c)
        {
          ptNew.X = ptNew.X - (c.HotSpot.X + m_MouseDownDragImage.Width);
          ptNew.Y = ptNew.Y - c.HotSpot.Y;
        }
        m_MouseDownDragImage.Location = ptNew;
      }
    }

    private void StartDragDrop(MouseEventArgs e)
    {
      // Renders the pressed item into a bitmap and shows it in a floating window that follows the
      // pointer; the drop itself happens in MouseUp.
      UnhookKeyboard();
      HideToolTip();

      //Disable all Drag Drop operations from the MRU sidebar
      if ((null != GroupControl) && (true == GroupControl.IsMRUSideBar))
      {
        //Set mouse down mode to invalid (no drag drop command in progress
        //and not a pushed button) but allow all button clicks to continue
        //to work.
        ClearMouseDownFlags();
      }
      else
      {
        if (false == m_MouseDownIsDragging)
        {
          if (null != EmbeddedToolBar)
          {
            ToolBarItem source_drag_item = EmbeddedToolBar.ItemFrom(m_MouseDownOnItem);
            m_MouseDownIsDragging = (null != source_drag_item);

            if (m_MouseDownIsDragging)
            {
              if (null != source_drag_item)
              {
                // Link drags show an image only for buttons. For other items m_MouseDownIsDragging
                // is still set, but no image appears.
                if (MouseDownMode.Link != m_MouseDownMode || source_drag_item.IsButton)
                {
                  Rectangle rect = m_ItemRects[m_MouseDownOnItem];
                  // The item is drawn off-screen in the Normal state over the group background,
                  // and then redrawn on screen in that Normal state.
                  Bitmap TemplateImage1 = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppPArgb);
                  using (Graphics g = Graphics.FromImage(TemplateImage1))
                  {
                    Rectangle rClient = new Rectangle(0, 0, rect.Width, rect.Height);

                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    using (Brush brush = CreateDrawItemBackgroundBrush())
                    {
                      g.FillRectangle(brush, rClient);
                      g.FillRectangle(Brushes.Transparent, rClient);
                      source_drag_item.State = PushButtonState.Normal;
                      DrawItem(g, m_MouseDownOnItem, rClient, brush);
                    }

                    DrawItem(m_MouseDownOnItem);
                  }


                  m_MouseDownDragImage = new ToolBarControlDragItemImage(TemplateImage1);

                  SetMouseDownDragImageLocation(e);

                  m_MouseDownDragImage.Show();
                }
              }
            }
          }
        }
      }
    }
    #endregion
    #region Communicating with other toolbars and groups
    private bool ValidDragAndDropData(DragAndDropToolBarChevronToolStripMenuItem item)
    {
      // Accepts chevron-menu drag data only for an item from the same file as this toolbar. Link
      // also needs a button that does not come from this toolbar itself.
      bool bValidData = false;

      if (null != item)
      {
        if (null != (item.m_ToolBarItem))
        {
          if (null != EmbeddedToolBar)
          {
            if (item.m_ToolBarItem.File == this.EmbeddedToolBar.File)
            {
              bValidData = true;

              //Refuse to drag a button to a toolbar it is linked to
              if (item.m_MouseDownMode == MouseDownMode.Link)
              {
                if (!item.m_ToolBarItem.IsButton || item.m_ToolBarItem.ParentItem.ID == EmbeddedToolBar.ID)
                {
                  bValidData = false;
                }
              }
            }
          }
        }
      }

      return bValidData;
    }
    #region Adding a macro to this toolbar by dragging it from toolbox
    private Macro DraggingMacro(DragEventArgs drgevent)
    {
      // Returns the Macro carried by the drag data, or null when the data holds none.
      return drgevent.Data.GetData(typeof(Macro)) as Macro;
    }
    #endregion
    #region Creating a copy of an item from this toolbar in another toolbar
    private void DropCopyItem(int iMouseDownOnItem, MouseEventArgs e)
    {
      // Copies the pressed item to the toolbar under the release point as a clone with a new ID.
      // Across files, its macros are imported into the target file first.
      if (null != EmbeddedToolBar)
      {
        ToolBarControl tbc;
        ToolBarGroupControl chevron;
        ToolBar tbTo = ToolBarFromMousePoint(e, out tbc, out chevron);

        if (null != tbTo)
        {
          ToolBarItem ItemFrom = EmbeddedToolBar.ItemFrom(iMouseDownOnItem);
          if (null != ItemFrom)
          {
            ItemFrom.State = PushButtonState.Normal;

            // A different file on the target toolbar or on a dropped-on group chevron means
            // importing, so the copy refers to macros stored in the target file.
            bool bCreateNewMacro = (tbTo.File != this.EmbeddedToolBar.File) ||
                                   //copying to a rui file, but also to creating a toolbar in a toolbar group of another file
                                   ((null != chevron) && (null != chevron.EmbeddedToolBarGroup) &&
                                   (chevron.EmbeddedToolBarGroup.File != this.EmbeddedToolBar.File));
            if (bCreateNewMacro)
            {
              // The lookup supplies replacement IDs by row. Row 0 holds the left macro and its
              // library, row 1 the right macro and its library, and column 0 of row 2 the linked
              // toolbar. A null or empty lookup leaves new_item null, and nothing is added.
              Guid[,] macroLookup = tbTo.File.ImportToolBarItemFromOtherFile(ItemFrom);

              ToolBarItem new_item = null;
              if (null != macroLookup && 0 < macroLookup.Length)
              {
                new_item = ItemFrom.Clone();
                if (null != new_item)
                {
                  new_item.CreateID();
                  new_item.m_ImportedFromFile = ItemFrom.File.ID;
                  new_item.m_ImportedFromItem = ItemFrom.ID;
                  new_item.TextString = tbTo.NewItemName(new_item.TextString);
                  new_item.LeftMacroID = macroLookup[0, 0];
                  new_item.LeftMacroLibraryID = macroLookup[0, 1];

                  if (1 < macroLookup.Length)
                  {
                    new_item.RightMacroID = macroLookup[1, 0];
                    new_item.RightMacroLibraryID = macroLookup[1, 1];
                  }

                  if (2 < macroLookup.Length)
                  {
                    new_item.LinkedToolBarID = macroLookup[2, 0];
                  }
                }
              }
              ItemFrom = new_item;
            }
            else
            {
              //Change ItemFrom from being a reference to the original in the original
              //toolbar to a clone with a new ID.
              ItemFrom = ItemFrom.Clone();
              ItemFrom.CreateID();
            }

            if (null != ItemFrom)
            {
              // A drop on this same toolbar inserts the copy at the point. Copying into the
              // toolbar the item cascades to is refused with a message. Any other target gets the
              // copy at the index under the pointer in the target control, or at InvalidItemIndex
              // when the target is not a ToolBarControl.
              if (tbTo.ID == EmbeddedToolBar.ID && tbTo.File.ID == EmbeddedToolBar.File.ID)
              {
                EmbeddedToolBar.AddItemAtIndex(ItemFrom, ItemIndexFromPoint(e.Location));
              }
              else if (tbTo.ID == ItemFrom.LinkedToolBarID && tbTo.File.ID == ItemFrom.File.ID)
              {
                System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not copy toolbar item into toolbar it is linked to", 196), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
              else if (null != ItemFrom)
              {
                int destination_index = InvalidItemIndex;
                if (null != tbc)
                {
                  destination_index = tbc.ItemIndexFromPoint(tbc.PointToClient(PointToScreen(e.Location)));
                }
                tbTo.AddItemAtIndex(ItemFrom, destination_index);
              }
            }
          }
        }
        else if (null != chevron) //don't supprt dragging a toolbar from one group into the chevron of another group
        {
          // A drop on a group's chevron is only acknowledged with a message.
          System.Windows.Forms.MessageBox.Show(this, @"Dropped on group chevron", @"DropCopyItem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }
    #endregion
    #region Moving an item from this toolbar to another toolbar
    private void DragDropMoveItem(DragEventArgs drgevent, DragAndDropToolBarChevronToolStripMenuItem drag_item)
    {
      // Handles a Move dropped from a chevron menu item. Within this toolbar it reorders. From
      // another toolbar it adds the item here and deletes it from the source.
      if (ValidDragAndDropData(drag_item))
      {
        if (MouseDownMode.Move == drag_item.m_MouseDownMode)
        {
          int destination = ItemIndexFromPoint(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y)));
          ToolBar source_toolbar = drag_item.m_ToolBarItem.ParentItem;

          if (source_toolbar == EmbeddedToolBar)
          {
            EmbeddedToolBar.MoveItemToIndex(source_toolbar.IndexOf(drag_item.m_ToolBarItem.ID), destination);
          }
          else
          {
            // A source toolbar has to keep at least one item. When it has only one, the user is
            // asked whether to copy instead, and a Yes adds the item here without deleting it from
            // the source.
            bool bDeleteMoveMessageBoxConfirmed = (1 < source_toolbar.Count);
            bool bCalledMessageBoxToAskForOk = false;

            if (false == bDeleteMoveMessageBoxConfirmed)
            {
              System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(RhinoApp.MainWindow(),
              Localization.LocalizeString("Can not move the last item in a toolbar, Would you like to copy instead?", 197), Localization.LocalizeString("Unable to Move Toolbar Item", 198),
              System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

              bDeleteMoveMessageBoxConfirmed = (DialogResult.Yes == result);
              bCalledMessageBoxToAskForOk = true;
            }

            if (bDeleteMoveMessageBoxConfirmed)
            {
              // An item that cascades to this toolbar cannot be moved into it.
              if (EmbeddedToolBar.ID != drag_item.m_ToolBarItem.LinkedToolBarID)
              {
                // The source item is deleted only when the add reports a non-negative index.
                if (0 <= EmbeddedToolBar.AddItemAtIndex(drag_item.m_ToolBarItem, destination))
                {
                  if (!bCalledMessageBoxToAskForOk)
                  {
                    source_toolbar.DeleteItem(drag_item.m_ToolBarItem.ID);
                  }
                }
              }
              else
              {
                System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not move button into toolbar it is linked to", 199), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
          }
        }
      }
    }
    private void DropMoveItem(int iMouseDownOnItem, MouseEventArgs e)
    {
      // Moves the pressed item on release. It reorders within this toolbar, offers deletion when
      // the item is dropped off every toolbar, refuses moves to another file, and otherwise adds
      // the item to the target and deletes it here.
      if (null != EmbeddedToolBar)
      {

        ToolBarItem tbi = EmbeddedToolBar.ItemFrom(iMouseDownOnItem);

        if (null != tbi)
        {
          tbi.State = PushButtonState.Normal;
        }


        ToolBarControl tbc;
        ToolBarGroupControl chevron;
        ToolBar tbTo = ToolBarFromMousePoint(e, out tbc, out chevron);

        if (null == tbTo)
        {
          // On a group's chevron, a different file is refused and the same file only gets an
          // acknowledgement.
          if (null != chevron)
          {
            if ((null != chevron.EmbeddedToolBarGroup) && (chevron.EmbeddedToolBarGroup.File != EmbeddedToolBar.File))
            {
              System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not move a toolbar item to a toolbar in a different RUI file", 200), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
              if (null != chevron.EmbeddedToolBarGroup)
              {
                System.Windows.Forms.MessageBox.Show(this, @"Dropped on group chevron", @"DropMoveItem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
          }
          else
          {
            // Dropping off every toolbar means deletion, which needs confirmation and is refused
            // for the last item.
            if (EmbeddedToolBar.Count < 2)
            {
              System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not delete the last item in a toolbar", 201), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
              System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("OK to delete toolbar item?", 202), MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
              if (result == System.Windows.Forms.DialogResult.Yes)
              {
                EmbeddedToolBar.DeleteItem(iMouseDownOnItem);
              }
            }
          }
        }
        else if (tbTo.File != EmbeddedToolBar.File)
        {
          System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not move a toolbar item to a toolbar in a different RUI file", 203), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          if (tbTo == EmbeddedToolBar)
          {
            // Reordering needs at least two items. The target index is the item under the release
            // point, so a gap passes InvalidItemIndex.
            if (tbTo.Count > 1)
            {
              tbTo.MoveItemToIndex(iMouseDownOnItem, ItemIndexFromPoint(e.Location));
            }
          }
          else
          {
            // The same last-item rule as in DragDropMoveItem applies: answering Yes to copying
            // keeps the original here.
            bool bDeleteMoveMessageBoxConfirmed = (1 < EmbeddedToolBar.Count);
            bool bCalledMessageBoxToAskForOk = false;

            if (false == bDeleteMoveMessageBoxConfirmed)
            {
              System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(RhinoApp.MainWindow(),
              Localization.LocalizeString("Can not move the last item in a toolbar, Would you like to copy instead?", 204), Localization.LocalizeString("Unable to Move Toolbar Item", 205),
              System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

              bDeleteMoveMessageBoxConfirmed = (DialogResult.Yes == result);
              bCalledMessageBoxToAskForOk = true;
            }


            if (bDeleteMoveMessageBoxConfirmed)
            {
              ToolBarItem menu_item = EmbeddedToolBar.ItemFrom(iMouseDownOnItem);
              if (menu_item != null)
              {
                if (tbTo.ID != menu_item.LinkedToolBarID)
                {
                  int destination = InvalidItemIndex;
                  if (null != tbc)
                  {
                    destination = tbc.ItemIndexFromPoint(tbc.PointToClient(PointToScreen(e.Location)));
                  }

                  if (0 <= tbTo.AddItemAtIndex(menu_item, destination))
                  {
                    if (!bCalledMessageBoxToAskForOk)
                    {
                      EmbeddedToolBar.DeleteItem(iMouseDownOnItem);
                    }
                  }
                }
                else
                {
                  System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not move button into toolbar it is linked to", 206), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
              }
            }
          }
        }
      }
    }
    #endregion
    #region Creating a linked item with a cascade from this toolbar in another toolbar
    private void DragDropLinkItem(DragEventArgs drgevent, DragAndDropToolBarChevronToolStripMenuItem drag_item)
    {
      // Adds a button that cascades to the dragged item's source toolbar. The clone gets
      // LinkedToolBarID set to that toolbar and the Normal link style, and it is inserted at the
      // drop point. Drags from this toolbar, from another file, or of non-buttons do nothing.
      if (ValidDragAndDropData(drag_item))
      {
        if (MouseDownMode.Link == drag_item.m_MouseDownMode)
        {
          ToolBar source_toolbar = drag_item.m_ToolBarItem.ParentItem;

          if (source_toolbar.ID != EmbeddedToolBar.ID)
          {
            if (source_toolbar.File == EmbeddedToolBar.File)
            {
              if (drag_item.m_ToolBarItem.IsButton)
              {
                ToolBarItem new_item = drag_item.m_ToolBarItem.Clone();
                if (null != new_item)
                {
                  new_item.LinkedToolBarID = source_toolbar.ID;
                  new_item.LinkStyle = ToolBarItem.kLinkStyle.Normal;

                  EmbeddedToolBar.AddItemAtIndex(new_item, ItemIndexFromPoint(PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y))));
                }
              }
            }
          }
        }
      }
    }
    private void DropLinkItem(int iMouseDownOnItem, MouseEventArgs e)
    {
      // The mouse-up counterpart: it copies the pressed button into the toolbar under the pointer
      // as a link back to this toolbar. Cross-file targets are refused, and group chevrons are
      // only acknowledged.
      if (null != EmbeddedToolBar)
      {

        ToolBarItem tbi = EmbeddedToolBar.ItemFrom(iMouseDownOnItem);
        if (null != tbi)
        {
          tbi.State = PushButtonState.Normal;
        }

        ToolBarControl tbc;
        ToolBarGroupControl chevron;
        ToolBar tbTo = ToolBarFromMousePoint(e, out tbc, out chevron);

        //If dragging to a group of toolbars in a different file
        if ((null != tbTo && tbTo.File != EmbeddedToolBar.File) ||
            (null != chevron) && (null != chevron.EmbeddedToolBarGroup) && (chevron.EmbeddedToolBarGroup.File != EmbeddedToolBar.File))
        {
          System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not link to a toolbar item to a toolbar in a different RUI file", 366), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          if (null != tbTo && tbTo.ID != EmbeddedToolBar.ID)
          {
            ToolBarItem menuitem = EmbeddedToolBar.ItemFrom(iMouseDownOnItem);
            if (null != menuitem)
            {
              if (menuitem.IsButton)
              {
                ToolBarItem new_item = menuitem.Clone();
                if (null != new_item)
                {
                  new_item.LinkedToolBarID = EmbeddedToolBar.ID;

                  new_item.LinkStyle = ToolBarItem.kLinkStyle.Normal;

                  int destination_index = InvalidItemIndex;
                  if (null != tbc)
                  {
                    destination_index = tbc.ItemIndexFromPoint(tbc.PointToClient(PointToScreen(e.Location)));
                  }


                  tbTo.AddItemAtIndex(new_item, destination_index);
                }

              }
            }
          }
          else if (null != chevron)
          {
            if (null != (chevron.EmbeddedToolBarGroup))
            {
              System.Windows.Forms.MessageBox.Show(this, @"Dropped on group chevron", @"DropLinkItem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
          }
        }
      }
    }
    #endregion
    #endregion
    #endregion
    #region Common messages

    private string MessageBoxCaption
    {
      // Localized caption shared by this control's message boxes.
      get { return Localization.LocalizeString("Rhinoceros Toolbars", 208); }
    }
    #endregion

    #region Menu and macro script interop
    /// <summary>
    /// Get the keyboard state so you know if modifier keys were pressed while the mouse
    /// button was down.
    /// </summary>
    internal static MouseDownMode GetMouseDownMode(MouseEventArgs e)
    {
      // Maps the button and modifiers to a mode, with middle counted as left. Shift+Ctrl+left and
      // Shift+right give Edit, Shift+left gives Move, Ctrl+left gives Copy and Ctrl+right gives
      // Link. Plain left gives LeftMacro and plain right gives RightMacro. Any other mix, such as
      // Shift+Ctrl+right, gives Invalid.
      Toolbars.RhInteropServices.KeyStateInfo kssShift = Toolbars.RhInteropServices.GetKeyState(Keys.ShiftKey);
      Toolbars.RhInteropServices.KeyStateInfo kssControl = Toolbars.RhInteropServices.GetKeyState(Keys.ControlKey);

      bool shift = kssShift.IsPressed;
      bool ctrl = kssControl.IsPressed;

      bool left_mouse = (MouseButtons.Left == e.Button) || (MouseButtons.Middle == e.Button);
      bool right_mouse = (MouseButtons.Right == e.Button);

      if ((shift && ctrl && left_mouse && !right_mouse) || (right_mouse && shift && !left_mouse && !ctrl))
      {
        return MouseDownMode.Edit;
      }
      else if (shift)
      {
        if (left_mouse && !ctrl && !right_mouse)
        {
          return MouseDownMode.Move;
        }
      }
      if (ctrl)
      {
        if (left_mouse && !shift && !right_mouse)
        {
          return MouseDownMode.Copy;
        }
      }
      if (ctrl)
      {
        if (right_mouse && !shift && !left_mouse)
        {
          return MouseDownMode.Link;
        }
      }
      if (left_mouse && !right_mouse && !shift && !ctrl)
      {
        return MouseDownMode.LeftMacro;
      }
      if (right_mouse && !left_mouse && !shift && !ctrl)
      {
        return MouseDownMode.RightMacro;
      }
      return MouseDownMode.Invalid;
    }
    #endregion

    private void EditItem(int index)
    {
      // Opens the button editor for an item that is not a separator, except on the MRU sidebar.
      UnhookKeyboard();

      bool mru = (null != GroupControl) && (true == GroupControl.IsMRUSideBar);

      if (null != EmbeddedToolBar)
      {
        if (!mru)
        {
          ToolBarItem tbi = EmbeddedToolBar.ItemFrom(index);
          if (null != tbi)
          {
            if (!tbi.IsSeparator)
            {
              // The item is marked as popped up and pressed while the editor runs, so MouseLeave
              // keeps its look and MouseUp leaves the focus alone. Both are reset when Edit
              // returns.
              m_iCascadeToolBarPoppedUp = index;

              tbi.State = PushButtonState.Pressed;
              DrawItem(index);

              // Form hosts are told about the edited item as a left click.
              if (null != m_ToolBarItemClickedInForm)
              {
                m_ToolBarItemClickedInForm(this, tbi, MouseButtons.Left);
              }
              Toolbars.ButtonEditor.Edit(null, tbi);

              m_iCascadeToolBarPoppedUp = -1;
              tbi.State = PushButtonState.Normal;
              DrawItem(index);
            }
          }
        }
      }
      Refresh();
    }

    #region Standared form fly out toolbar
    private void Cascade(int item, ToolBar cascadeToolBar)
    {
      // Schedules a cascade for the item. A cascade delay below 1 opens it immediately. Otherwise
      // the timer opens it after the delay, but only if a mouse button is still held.
      StopCascadeTimer();

      if (0 <= item)
      {
        if (null != cascadeToolBar)
        {
          if (RuiSettings.CascadeDelay < 1)
          {
            CascadeNow(item, cascadeToolBar);
          }
          else
          {
            //Using a system timer to avoid the issue of trying to start cascade but not being
            //able to because they can't be opened with the mouse up and they won't show open with
            //a mouse down.  These mixed messages result if the mouse moves over the item and the 
            //cascade is opended with the mouse down and then the cascade item is clicked without
            //the mouse button being released.
            try
            {
              // The index and toolbar are stored for CascadeTimer_Tick; StopCascadeTimer clears
              // them.
              m_CascadeIndex = item;
              m_CascadeToolBar = cascadeToolBar;
              m_CascadeTimer.Interval = Math.Max(1, RuiSettings.CascadeDelay);
              m_CascadeTimer.Start();
            }
            catch
            {
              // If starting the timer throws, the cascade opens immediately instead.
              CascadeNow(item, cascadeToolBar);
            }
          }
        }
      }
    }

    private void CascadeTimer_Tick(object sender, EventArgs e)
    {
      //if the mouse button is down we are waiting for the ToolBarPopup
      //to open and this is for detecting a quick drag across a menu
      if (MouseButtons.None != Control.MouseButtons)
      {
        // CascadeNow stops the timer. When no button is held, the tick does nothing and the timer
        // keeps running until StopCascadeTimer or a later cascade stops it.
        CascadeNow(m_CascadeIndex, m_CascadeToolBar);
      }
    }

    internal void FireShowCascadeOrChevronMenuEvent(object sender, bool bShowing, ToolBar cascadeToolBar)
    {
      // Forwards the opening or closing of a cascade or chevron menu to subscribers. On closing it
      // also returns focus to the main window.
      if (null != m_ShowCascadeOrChevronMenu)
      {
        m_ShowCascadeOrChevronMenu(this, sender, bShowing, cascadeToolBar);
      }
      if (false == bShowing)
      {
        RhinoApp.SetFocusToMainWindow();
      }
    }

    private void CascadeNow(int item, ToolBar cascadeToolBar)
    {
      // Opens an item's linked toolbar either as a menu or as a popup toolbar. It acts only
      // outside forms and only while the item is still hot, so a delayed cascade for an item the
      // pointer has left is dropped.
      try
      {
        StopCascadeTimer();
        if (null == ParentForm && item == m_HotItem)
        {
          if (null != cascadeToolBar)
          {
            // A toolbar cannot cascade into itself; the user gets a message and nothing opens.
            if (null != EmbeddedToolBar && EmbeddedToolBar.ID == cascadeToolBar.ID)
            {
              System.Windows.Forms.MessageBox.Show(this, Localization.LocalizeString("Can not link toolbar item to the toolbar it is located in", 209), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              return;
            }

            if (null != EmbeddedToolBar && null != ItemRectangles)
            {
              // The press is forgotten before the cascade opens, so the later mouse up neither
              // runs the item's macro nor starts a drag.
              m_MouseDownOnItem = InvalidItemIndex;
              m_MouseDownMode = MouseDownMode.Invalid;
              HideToolTip();
              ToolBarItem tbi = EmbeddedToolBar.ItemFrom(item);

              // With the menu setting, a FloatToTop item is passed along as the menu's
              // float-to-top item, and the menu is anchored to the item's rectangle.
              if (RuiSettings.CascadeToolBarAsMenu)
              {
                ToolBarAndGroupMenu.MainMenu.DisplayToolBarControlMenu(true, null, this, cascadeToolBar,
                                                                       (null != tbi && (ToolBarItem.kLinkStyle.FloatToTop == tbi.LinkStyle)) ? tbi : null,
                                                                       ItemRectangles[item], 0);
              }
              else
              {
                if (null != tbi)
                {
                  ToolBar tb = tbi.LinkedToolBar;
                  if (null != tb)
                  {
                    System.Drawing.Rectangle rPopUpFrom = RectangleToScreen(ItemRectangles[item]);

                    // The popup is anchored beside the button. Docked left, it opens from the
                    // button's right edge. Docked right, it uses the left edge with TopRight
                    // justification. Docked bottom, it uses the top edge with BottomLeft
                    // justification. Docked top or undocked, it opens below the button.
                    ToolBar.PopUpToolBarJustification popUpToolBarPosition = ToolBar.PopUpToolBarJustification.TopLeft;
                    ToolBarGroupDockBar dockBar = DockBar;
                    System.Drawing.Point ptTopLeft = new System.Drawing.Point(rPopUpFrom.Left, rPopUpFrom.Bottom);
                    if (null != dockBar)
                    {
                      if (dockBar.IsDockedLeft())
                      {
                        ptTopLeft.X = rPopUpFrom.Right;
                        ptTopLeft.Y = rPopUpFrom.Top;
                        popUpToolBarPosition = ToolBar.PopUpToolBarJustification.TopLeft;
                      }
                      else if (dockBar.IsDockedRight())
                      {
                        ptTopLeft.X = rPopUpFrom.Left;
                        ptTopLeft.Y = rPopUpFrom.Top;
                        popUpToolBarPosition = ToolBar.PopUpToolBarJustification.TopRight;
                      }
                      else if (dockBar.IsDockedTop())
                      {
                        popUpToolBarPosition = ToolBar.PopUpToolBarJustification.TopLeft;
                      }
                      else if (dockBar.IsDockedBottom())
                      {
                        ptTopLeft.Y = rPopUpFrom.Top;
                        popUpToolBarPosition = ToolBar.PopUpToolBarJustification.BottomLeft;
                      }
                    }

                    // On success this item is recorded as the popped-up one and drawn pressed; on
                    // failure InvalidItemIndex is stored.
                    m_iCascadeToolBarPoppedUp = tb.PopUpToolBar(
                      false,
                      popUpToolBarPosition,
                      ptTopLeft,
                      this, (ToolBarItem.kLinkStyle.FloatToTop == tbi.LinkStyle) ? tbi : null) ? item : InvalidItemIndex;
                    if (0 <= m_iCascadeToolBarPoppedUp)
                    {
                      tbi = EmbeddedToolBar.ItemFrom(m_iCascadeToolBarPoppedUp);
                      if (null != tbi)
                      {
                        tbi.State = PushButtonState.Pressed;
                      }
                    }
                  }
                }
              }
              Refresh();
            }
          }
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    private ToolBarGroupDockBar DockBar
    {
      get
      {
        ToolBarGroupDockBarControl c = null;
        // The loop's increment tests the current parent before moving up, so the search starts at
        // Parent and stops at the nearest ToolBarGroupDockBarControl. The result is null when
        // there is no such ancestor.
        for (Control parent = Parent; (null == c && null != parent); c = parent as ToolBarGroupDockBarControl, parent = parent.Parent) ;
        return (null == c) ? null : c.DockBar;
      }
    }

    private Control ControlPopUp
    {
      get
      {
        // The enclosing popup of either kind, preferring a toolbar popup; it is null when the
        // control is not inside a popup.
        return ToolBarPopUp ?? (Control)ToolBarGroupPopUp;
      }
    }
    private ToolBarPopUpUserControl ToolBarPopUp
    {
      get
      {
        ToolBarPopUpUserControl found_control = null;
        // Same ancestor walk as DockBar, returning the nearest ToolBarPopUpUserControl or null.
        for (Control parent = Parent; (null == found_control && null != parent); found_control = parent as ToolBarPopUpUserControl, parent = parent.Parent) ;
        return found_control;
      }
    }
    private ToolBarGroupPopUpUserControl ToolBarGroupPopUp
    {
      get
      {
        ToolBarGroupPopUpUserControl found_control = null;
        for (Control parent = Parent; (null == found_control && null != parent); found_control = parent as ToolBarGroupPopUpUserControl, parent = parent.Parent) ;
        return found_control;
      }
    }

    private void StopCascadeTimer()
    {
      // Stops the timer and forgets the pending cascade, so nothing stale is left for
      // CascadeTimer_Tick.
      m_CascadeTimer.Stop();
      m_CascadeIndex = InvalidItemIndex;
      m_CascadeToolBar = null;
    }
    #endregion

    #region Tool Tip Timers and Setup
    private void ShowToolTip()
    {
      // Gathers tooltip texts for the hot item. It shows them at once when a button tooltip is
      // already visible, and otherwise starts the delay timer.
      try
      {
        ToolBarItem tbi = (null != EmbeddedToolBar) ? EmbeddedToolBar.ItemFrom(m_HotItem) : null;
        if (null != tbi)
        {
          if (!tbi.IsSeparator)
          {
            StopToolTipTimer();
            m_sLToolTip = string.Empty;
            m_sRToolTip = string.Empty;
            m_ToolTipIndex = InvalidItemIndex;

            bool bHideToolTip = true;
            // For a linked bitmap button with the pointer over its arrow, the left text names the
            // toolbar that will cascade, and the macro tips are skipped.
            if (ToolBarItem.kButtonType.Bitmap == tbi.ButtonType)
            {
              if (ToolBarItem.kLinkStyle.Unlinked != tbi.LinkStyle && null != tbi.LinkedToolBar)
              {
                if (m_HotItem < m_ItemRects.Count)
                {
                  if (IsMouseOverDropDownArrow(tbi, m_ItemRects[m_HotItem], PointToClient(System.Windows.Forms.Cursor.Position)))
                  {
                    m_sLToolTip = Localization.LocalizeString("Cascade \"", 210) + tbi.LinkedToolBar.TextString + "\"";
                  }
                }
              }
            }
            // Otherwise the tooltip texts of the left and right macros are used, and either one
            // may stay empty.
            if (string.IsNullOrEmpty(m_sLToolTip))
            {
              Macro m = tbi.LeftMacro;
              if (null != m)
              {
                if (null != m.ToolTip)
                {
                  m_sLToolTip = m.ToolTip.Text;
                }
              }
              m = tbi.RightMacro;
              if (null != m)
              {
                if (null != m.ToolTip)
                {
                  m_sRToolTip = m.ToolTip.Text;
                }
              }
            }

            //Possibilities
            //1) custom free floating button tool tip in progress
            //2) custom delay not enabled
            //3) custom delay enabled
            if (!string.IsNullOrEmpty(m_sLToolTip)
                || !string.IsNullOrEmpty(m_sRToolTip))
            {
              // The captured index lets ToolTipTimer_Tick show the tip only while the pointer is
              // still over the same item.
              m_ToolTipIndex = m_HotItem;
              bHideToolTip = false;

              // Moving between items while a tip is up switches the tip immediately instead of
              // waiting for the delay again.
              if (Toolbars.ButtonToolTip.IsToolTipVisible)
              {
                ToolTipTimer_Tick(this, EventArgs.Empty);
              }
              else if (0 < RuiSettings.ToolTipDelay)
              {
                m_ToolTipTimer.Interval = RuiSettings.ToolTipDelay;
                m_ToolTipTimer.Start();
                m_ToolTipTimer.Enabled = true;
              }
            }
            if (bHideToolTip)
            {
              HideToolTip();
            }
          }
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
        m_sLToolTip = string.Empty;
        m_sRToolTip = string.Empty;
        m_ToolTipIndex = InvalidItemIndex;
      }
    }
    private void HideToolTip()
    {
      // Cancels any pending tooltip and hides the one that is visible.
      StopToolTipTimer();
      Toolbars.ButtonToolTip.HideToolTip();
    }
    private void ToolTipTimer_Tick(object sender, EventArgs e)
    {
      // The timer is stopped first, so it fires once per ShowToolTip. The stored texts are shown
      // under the item's rectangle only if the hot item has not changed, and are then discarded.
      m_ToolTipTimer.Enabled = false;
      m_ToolTipTimer.Stop();

      if (m_HotItem == m_ToolTipIndex)
      {
        Toolbars.ButtonToolTip.ShowToolTip(m_sLToolTip, m_sRToolTip, this, ItemRectangles[m_ToolTipIndex]);
      }
      m_sLToolTip = string.Empty;
      m_sRToolTip = string.Empty;
      m_ToolTipIndex = InvalidItemIndex;
    }
    private void StopToolTipTimer()
    {
      // Stops the delay and discards the gathered texts, so a tick arriving afterwards shows
      // nothing.
      m_ToolTipTimer.Stop();
      m_sLToolTip = string.Empty;
      m_sRToolTip = string.Empty;
      m_ToolTipIndex = InvalidItemIndex;
    }
    #endregion

    #region Mouse changed events
    private void ToolBarControl_MouseEnter(object sender, EventArgs e)
    {
      // Hooks the keyboard while the pointer is over the control, so Shift and Ctrl changes update
      // the cursor without a mouse move. The hook is removed on leave, press, release, handle
      // destruction and disposal.
      m_bMouseEnter = true;
      Toolbars.RhInteropServices.SetKeyboardHook(new Action(KeyUpDownSetCursor));
    }

    private void UnhookKeyboard()
    {
      Toolbars.RhInteropServices.SetKeyboardHook(null);
    }

    private void ToolBarControl_MouseLeave(object sender, EventArgs e)
    {
      // An item whose cascade or menu is open keeps its pressed look; otherwise the hot item goes
      // back to Normal. In every case the hover index, the tooltip and any pending cascade are
      // cleared.
      m_bMouseEnter = false;
      UnhookKeyboard();
      DrawItem(m_HotItem);
      ToolBarItem ItemPushed =
        m_bMenuShown || 0 <= m_iCascadeToolBarPoppedUp || null == EmbeddedToolBar ? null : EmbeddedToolBar.ItemFrom(m_HotItem);
      if (null != ItemPushed)
      {
        ItemPushed.State = PushButtonState.Normal;
        DrawItem(m_HotItem);
      }
      m_HotItem = InvalidItemIndex;
      HideToolTip();
      StopCascadeTimer();
    }
    #endregion

    #region image drawing stuff
    #region No Bitmap Image Resource Stuff
    private void DrawNoBitmap(Graphics g, Rectangle r)
    {
      // Draws the empty-button placeholder in the size matching the bitmap size setting, with the
      // normal size as the fallback.
      System.Drawing.Image image = global::RhinoXmlUiDotNet.Properties.Resources.empty_normal;
      if (RuiSettings.ToolBarBitmap == Rhino.UI.BitmapCollections.BitmapCollectionID.Small)
        image = global::RhinoXmlUiDotNet.Properties.Resources.empty_small;
      else if (RuiSettings.ToolBarBitmap == Rhino.UI.BitmapCollections.BitmapCollectionID.Large)
        image = global::RhinoXmlUiDotNet.Properties.Resources.empty_large;
      g.DrawImage(image, r.Location);
    }
    private void DrawErrorBitmap(Graphics g, Rectangle r)
    {
      // Same size choice for the error placeholder, which is drawn when a button's bitmap is
      // missing or fails to draw.
      System.Drawing.Image image = global::RhinoXmlUiDotNet.Properties.Resources.error_normal;
      if (RuiSettings.ToolBarBitmap == Rhino.UI.BitmapCollections.BitmapCollectionID.Small)
        image = global::RhinoXmlUiDotNet.Properties.Resources.error_small;
      else if (RuiSettings.ToolBarBitmap == Rhino.UI.BitmapCollections.BitmapCollectionID.Large)
        image = global::RhinoXmlUiDotNet.Properties.Resources.error_large;
      g.DrawImage(image, r.Location);
    }
    #endregion
    private void DrawItem(int index)
    {
      // Repaints one item or the chevron directly on screen, without invalidating. An index out of
      // range leaves an empty rectangle, which the overload below ignores.
      using (Graphics g = CreateGraphics())
      {
        Rectangle r = Rectangle.Empty;
        if (index == ChevronItemIndex)
        {
          r = m_rChevron;
        }
        else if (null != m_ItemRects)
        {
          if (index >= 0 && index < m_ItemRects.Count)
          {
            r = m_ItemRects[index];
          }
        }
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

        using (System.Drawing.Brush brush = CreateDrawItemBackgroundBrush())
        {
          DrawItem(g, index, r, brush);
        }
      }
    }
    private void DrawItem(System.Drawing.Graphics g, int index, System.Drawing.Rectangle r, System.Drawing.Brush backgroundBrush)
    {
      // Draws one item into r. When backgroundBrush is given, it first fills a rectangle 1 pixel
      // larger on each side to erase the previous look. OnPaint passes null because it has already
      // filled the background.
      if (null == g || 1 > r.Width || 1 > r.Height)
        return;
      if (ChevronItemIndex == index)
      {
        DrawChevron(g,
          r,
          m_bMouseEnter && r.Contains(this.PointToClient(System.Windows.Forms.Cursor.Position)),
          backgroundBrush);
        return;
      }

      Rectangle r_outline = r;
      r_outline.Inflate(1, 1);
      Rectangle r_raised_rectangle = r_outline;
      Rectangle r_inner_border = r;
      r_inner_border.Inflate(-1, -1);

      if (null != backgroundBrush)
      {
        g.FillRectangle(backgroundBrush, r_outline);
      }

      ToolBarItem tbi = null;
      if (null != EmbeddedToolBar)
        if (0 <= index && index < EmbeddedToolBar.Count)
          tbi = EmbeddedToolBar[index];

      if (null == tbi)
        return;

      // Any state other than Normal counts as hot, and the arrow hit test is done only then.
      bool isHot = (tbi.State != PushButtonState.Normal);
      bool mouse_over_drop_down = false;
      if (isHot)
      {
        if (tbi.WillDisplayDropDown)
        {
          mouse_over_drop_down = IsMouseOverDropDownArrow(tbi, r, PointToClient(System.Windows.Forms.Cursor.Position));
        }
      }

      bool showing_drop_down_triangle = false; //drawn in DrawButton normally, reused on mouse over bitmap
      bool showing_details = false; //drawn in DrawButton normally, drawn below, triangle, etc.

      #region button controls
      // Buttons in a state other than Normal get a raised frame. Drop-down buttons also build the
      // triangle over the inner border. Over the arrow, the triangle is drawn as a pressed button
      // of its own and flagged so the bitmap overlay follows. Otherwise only its edge is drawn,
      // and that is flagged to be repeated after the bitmap.
      if (tbi.IsButton)
      {
        if (tbi.State != PushButtonState.Normal)
        {
          if (!tbi.WillDisplayDropDown)
          {
            Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButton(g, r_raised_rectangle, tbi.State, false);
          }
          else
          {
            // draw a mouse mouseOverDropDown state (inverted borders) raised rectangle
            if (mouse_over_drop_down)
            {
              Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButton(g, r_raised_rectangle, PushButtonState.Normal, true);
              if (InitLinkedGraphicsPath(r_inner_border, isHot, true))
              {
                showing_drop_down_triangle = true;
                Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButton(g, r_raised_rectangle, m_GraphicsPath, tbi.State);
              }
            }
            else
            {
              Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButton(g, r_raised_rectangle, tbi.State, true);
              if (InitLinkedGraphicsPath(r_inner_border, isHot, true))
              {
                showing_details = true;
                Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButtonEdge(g, m_GraphicsPath, PushButtonState.Hot);
              }
            }
          }
        }
      }
      #endregion

      #region separator control
      if (tbi.IsSeparator)
      {
        Point ptBase = new Point(r.Left, r.Top);
        Point ptMid = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
        // The gradient runs from transparent at the top-left corner to the text color at the
        // centre, and TileFlipXY mirrors it beyond the centre, so the line fades out at both ends.
        using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ptBase, ptMid, Color.Transparent, Color.FromArgb(200, RhUiColors.TabText)))
        {
          brush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
          // A separator wider than tall draws a thin horizontal line through its middle, and any
          // other separator a vertical one. The line is 0.8 pixels thick and inset 2 pixels at its
          // start.
          bool horizontal_line = r.Height < r.Width;
          if (horizontal_line)
          {
            float midline = r.Y + r.Height / 2.0f;
            RectangleF r_fill = new RectangleF(r.Left + 2, midline - 0.5f, r.Width - 2, 0.8f);
            g.FillRectangle(brush, r_fill);
          }
          else
          {
            float midline = r.X + r.Width / 2.0f;
            RectangleF r_fill = new RectangleF(midline - 0.5f, r.Top + 2, 0.8f, r.Height - 2);
            g.FillRectangle(brush, r_fill);
          }
        }
      }
      #endregion

      #region toolbar buttons
      else if (tbi.IsButton)
      {
        Guid idFile;
        Guid idBitmap;
        // idFile names the file that holds the bitmap. Guid.Empty and this toolbar's file ID both
        // select this toolbar's file.
        tbi.GetBitmapMacroID(out idFile, out idBitmap);

        Rectangle r_image = r;
        Size adjustment_for_four_borders = ToolBar.ButtonBorders;
        // The image area is the button rectangle shrunk by the button borders on every side.
        r_image.Inflate(-adjustment_for_four_borders.Width, -ToolBar.ButtonBorders.Height);

        if (ToolBarItemDisplayStyle(tbi) != RuiSettings.ItemDisplayStyle.Text)
        {
          // A button without a bitmap shows the error image when it has any macro, and the neutral
          // empty image otherwise.
          if (Guid.Empty == idBitmap)
          {
            //Bitmap ids issue error only if some commands are also present
            if (Guid.Empty != tbi.LeftMacroID || Guid.Empty != tbi.RightMacroID)
              DrawErrorBitmap(g, r_image);
            else
              DrawNoBitmap(g, r_image);
          }
          else
          {
            RuiFile f = (idFile == Guid.Empty || idFile == EmbeddedToolBar.File.ID) ?
                         EmbeddedToolBar.File : RuiEnvironment.GetRuiFile(idFile);

            // A missing file or a failed draw also shows the error image.
            if (null == f || false == f.Bitmaps.DrawItem(RuiSettings.ToolBarBitmap, g, r_image.Location, idBitmap))
            {
              DrawErrorBitmap(g, r_image);
            }
            else
            {
              // With the pointer over the arrow, the pressed triangle and a faded copy of the
              // bitmap clipped to it are drawn on top of the bitmap.
              if (showing_drop_down_triangle)
              {
                Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButton(g, r_raised_rectangle, m_GraphicsPath, tbi.State);

                DrawHotTriangle(tbi, g, r_image.Location, idBitmap);
              }
            }
          }
        }

        // The hot triangle's edge is drawn again after the bitmap, because the bitmap may have
        // painted over it.
        if (showing_details)
        {
          Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButtonEdge(g, m_GraphicsPath, PushButtonState.Hot);
        }

        if (ItemWillDisplayText(tbi))
        {
          string sButtonText = tbi.ButtonTextString;
          if (!string.IsNullOrEmpty(sButtonText))
          {
            Rectangle r_string = r_image;
            // For bitmap-and-text, the text starts right of the bitmap plus a 2 pixel gap. For
            // text only, the text area is widened back out over the side borders.
            if (ToolBarItemDisplayStyle(tbi) == RuiSettings.ItemDisplayStyle.BitmapAndText)
            {
              r_string.X += RuiSettings.ToolBarBitmapSize.Width + 2;
              r_string.Width -= (RuiSettings.ToolBarBitmapSize.Width + 2);
            }
            else
            {
              r_string.X -= Rhino.UI.ToolBar.ButtonBorders.Width;
              r_string.Width += 2 * Rhino.UI.ToolBar.ButtonBorders.Width;
            }
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.DrawString(sButtonText, Font, RhUiBrushes.TabText, r_string, DrawTextStringFormat);
          }
        }

        // Idle drop-down buttons get a small filled triangle; DrawLinkedStyleDecoration returns
        // early for hot ones.
        DrawLinkedStyleDecoration(g, tbi, r_image, isHot, mouse_over_drop_down);

        // A disabled control covers each image with a half-transparent wash of the background
        // gradient's start color.
        if (!Enabled)
        {
          using (Brush brush = new SolidBrush(Color.FromArgb(128, RhUiColors.ControlCollectionStartGradient)))
          {
            g.FillRectangle(brush, r_image);
          }
        }
      }
      #endregion
    }

    /// <summary>
    /// Draw a hot triangle if there is a drop down cascaded menu attached to the button
    /// </summary>
    /// <param name="item"></param>
    /// <param name="g"></param>
    /// <param name="pt"></param>
    /// <param name="idBitmap"></param>
    private void DrawHotTriangle(ToolBarItem item, Graphics g, Point pt, Guid idBitmap)
    {
      try
      {
        // Draws a faded copy of the item's bitmap clipped to the triangle, so the arrow region
        // looks pressed over the image. m_GraphicsPath must already hold the triangle for this
        // item.
        Size szImage = RuiSettings.ToolBarBitmapSize;

        // The cached scratch bitmap is rebuilt only when the bitmap size setting changes.
        if (null != m_TriBitmap && m_TriBitmap.Size != szImage) { m_TriBitmap.Dispose(); m_TriBitmap = null; }

        // create a color matrix transform
        //http://msdn.microsoft.com/en-us/library/system.drawing.imaging.colormatrix.matrix11.aspx
        if (null == m_TriBitmap)
        {
          m_TriBitmap = new Bitmap(szImage.Width, szImage.Height, PixelFormat.Format32bppPArgb);
        }

        if (null != m_TriBitmap)
        {
          Bitmap bitmap = EmbeddedToolBar.File.Bitmaps.CachedExtractedBitmap(RuiSettings.ToolBarBitmap, idBitmap, false);

          if (null != bitmap)
          {
            using (Graphics triG = Graphics.FromImage(m_TriBitmap))
            {
              //Transparent gray
              triG.Clear(Color.FromArgb(0, System.Drawing.SystemColors.Control));

              using (ImageAttributes imageAttributes = new ImageAttributes())
              {
                ColorMatrix colorMatrix = new ColorMatrix();
                // Matrix33 scales alpha, so the bitmap is drawn at 60 percent opacity; the other
                // diagonal entries keep the identity value of 1.
                colorMatrix.Matrix33 = 0.6f;

                triG.InterpolationMode = InterpolationMode.HighQualityBicubic;
                imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                triG.DrawImage(bitmap,
                  new Rectangle(0, 0, szImage.Width, szImage.Height),
                  0, 0, bitmap.Width, bitmap.Height,
                  GraphicsUnit.Pixel, imageAttributes);

                // The previous clip is restored after the clipped draw, so later drawing on g is
                // not clipped to the triangle.
                var clip = g.Clip;
                using (var regionClip = new Region(m_GraphicsPath))
                {
                  g.Clip = regionClip;
                  g.DrawImageUnscaled(m_TriBitmap, pt);
                  g.Clip = clip;
                }

                Rhino.UI.Controls.Drawing.ButtonRenderer.DrawButtonEdge(g, m_GraphicsPath, ((null == item) ? PushButtonState.Hot : item.State));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    /// <summary>
    /// Draw the chevron 
    /// </summary>
    private void DrawChevron(System.Drawing.Graphics g, System.Drawing.Rectangle r, bool bHot, System.Drawing.Brush brush)
    {
      // Hot draws a system button behind the chevron image; otherwise the optional brush repaints
      // the background. The image is centred in the stored chevron rectangle.
      if (null != g && !r.IsEmpty)
      {
        if (bHot)
        {
          System.Windows.Forms.ButtonRenderer.DrawButton(g, r, PushButtonState.Hot);
        }
        else if (null != brush)
        {
          g.FillRectangle(brush, r);
        }
        RhUiUtils.DrawImageCentered(g, RhUiBitmaps.ChevronBitmap, m_rChevron);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // In the designer only placeholder buttons are drawn, over the fixed grid layout.
      if (Rhino.UI.Controls.Internal.Utilities.InDesignMode)
      {
        if (null != m_ItemRects)
        {
          foreach (Rectangle r in m_ItemRects)
          {
            System.Windows.Forms.ButtonRenderer.DrawButton(e.Graphics, r, PushButtonState.Normal);
          }
        }
      }
      else
      {
        Graphics g = e.Graphics;
        // The whole client area is filled first, so items are then drawn with a null brush and do
        // not refill their own backgrounds.
        using (System.Drawing.Brush brush = CreateDrawItemBackgroundBrush())
        {
          g.FillRectangle(brush, ClientRectangle);
        }

        if (null != EmbeddedToolBar)
        {
          if (null != EmbeddedToolBar.File)
          {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            if (null != m_ItemRects && 0 < m_ItemRects.Count)
            {
              for (int i = 0; i < m_ItemRects.Count; i++)
              {
                DrawItem(g, i, m_ItemRects[i], null);
              }
            }

            // DrawChevron does nothing while m_rChevron is empty.
            DrawChevron(g, m_rChevron, false, null);

            //If there are no toolbars in the mru sidebar, tell the user
            if (0 == EmbeddedToolBar.Count && null != GroupControl && GroupControl.IsMRUSideBar)
            {
              // Shown only for an empty MRU sidebar, centred inside a 4 pixel margin and trimmed
              // with an ellipsis.
              Rectangle rect = ClientRectangle;
              rect.Inflate(-4, -4);
              using (System.Drawing.StringFormat sf = new StringFormat())
              {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(
                  Localization.LocalizeString("The most recently used toolbar buttons will be added to this sidebar automatically.", 367),
                  Font, RhUiBrushes.TabText, rect, sf);
              }
            }
          }
        }
      }
    }
    #endregion

    #region Mouse Over Arrow & Cascade Menu
    private bool InitLinkedGraphicsPath(Rectangle r, bool bHot, bool bHitTest)
    {
      // Rebuilds the shared path as a right triangle in the bottom-right corner of r, with both
      // legs margin pixels long. For r 30 pixels tall: hot with hit testing gives 30 / 2 + 1 = 16,
      // hot without it gives 14, and not hot gives 30 / 4 - 1 = 6 by integer division. It returns
      // false only when the path is null.
      if (null == m_GraphicsPath)
        return false;

      int margin = r.Height / (bHot ? 2 : 4) + ((bHot && bHitTest) ? 1 : -1);

      m_GraphicsPath.Reset();
      m_GraphicsPath.AddLine(r.Right - margin, r.Bottom, r.Right, r.Bottom - margin);
      m_GraphicsPath.AddLine(r.Right, r.Bottom - margin, r.Right, r.Bottom);
      m_GraphicsPath.AddLine(r.Right, r.Bottom, r.Right - margin, r.Bottom);

      return true;
    }

    private bool IsMouseOverDropDownArrow(ToolBarItem item, Rectangle r, Point pt)
    {
      // A cheap test comes first: points left of r.Right - r.Height / 2 are rejected before the
      // path is rebuilt at hit-test size and tested. The call leaves m_GraphicsPath set to this
      // item's triangle.
      return null != item && item.WillDisplayDropDown && ((pt.X >= r.Right - r.Height / 2 && null != m_GraphicsPath)
        && InitLinkedGraphicsPath(r, true, true) && m_GraphicsPath.IsVisible(pt));
    }

    //Arrow that reflects when you hover the mouse over it
    private void DrawLinkedStyleDecoration(Graphics g, ToolBarItem tbi, Rectangle r, bool bHot, bool bMouseOverDropDownArrow)
    {
      // Drawn only for idle drop-down items; hot items get their triangle from DrawItem's button
      // rendering instead.
      if (bHot || bMouseOverDropDownArrow ||
          null == tbi || !tbi.WillDisplayDropDown ||
          null == EmbeddedToolBar || null == g)
      {
        return;
      }

      //Rect is slightly larger than button bounds
      Rectangle r_outline_button = new Rectangle(r.Location, r.Size);
      r_outline_button.Inflate(ToolBar.ButtonBorders);

      // The small triangle, not at hit-test size, is outlined and filled in the text color at
      // alpha 200.
      if (InitLinkedGraphicsPath(r, false, false))
      {
        Color clr = Color.FromArgb(200, RhUiColors.TabText);

        using (Pen pen = new Pen(clr))
        {
          g.DrawPath(pen, m_GraphicsPath);
        }
        using (SolidBrush brush = new SolidBrush(clr))
        {
          g.FillPath(brush, m_GraphicsPath);
        }

        //black will not stand out on a black background, use tab background color
        Color c = RhUiColors.TabText;
        if (c == Color.Black)
        {
          c = RhUiColors.TabBackground;
        }
        // A line along the hypotenuse, from path point 0 to point 1, gives the triangle an edge.
        // MutateColor is applied to the text color, or to the tab background when the text is
        // black.
        using (Pen pen = new Pen(RhUiUtils.MutateColor(c, 0.5)))
        {
          g.DrawLine(pen, m_GraphicsPath.PathPoints[0].X, m_GraphicsPath.PathPoints[0].Y, m_GraphicsPath.PathPoints[1].X, m_GraphicsPath.PathPoints[1].Y);
        }
      }
    }
    #endregion

    #region Colors and rect calculations

    /// <summary>
    /// Gets a brush based on the groups location.
    /// </summary>
    private System.Drawing.Brush CreateDrawItemBackgroundBrush()
    {
      // Builds the brush from the group's geometry expressed in this control's coordinates, so the
      // gradient follows the surrounding group rather than this control alone. The caller disposes
      // the brush.
      if (null != GroupControl)
      {
        System.Drawing.Rectangle absolute_toolbar_control_client;

        if (null != GroupControl.Parent)
        {
          //If the group is inside a dockbar, the background rect
          //must cover the entire group control even if it is has no buttons
          absolute_toolbar_control_client = GroupControl.Parent.RectangleToScreen(GroupControl.Parent.ClientRectangle);
          absolute_toolbar_control_client = this.RectangleToClient(absolute_toolbar_control_client);
        }
        else
        {
          absolute_toolbar_control_client = GroupControl.ClientRectangle;
        }
        return PaintHelper.ActiveBrush(absolute_toolbar_control_client, GroupControl);
      }

      // Without a group, a vertical gradient over this control's own client area is used.
      var gradient = new LinearGradientBrush(ClientRectangle, RhUiColors.ControlCollectionStartGradient,
                    RhUiColors.ControlCollectionEndGradient, LinearGradientMode.Vertical);
      return gradient;
    }

    /// <summary>
    /// Get the size required to show an item on the toolbar, including its button text
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private Size ToolBarItemSize(ToolBarItem item, bool gridFitText)
    {
      // Starts from ButtonSize and widens it for text. Bitmap-and-text adds the measured text
      // width plus 4, and a 2 pixel gap; text 50 pixels wide on a 32 pixel button gives 32 + 54 +
      // 2 = 88. Text only uses the wider of the text and the button.
      if (null == item) { return Size.Empty; }
      Size sz = item.ButtonSize;

      if (ItemWillDisplayText(item))
      {
        string s = item.ButtonTextString;
        if (!string.IsNullOrEmpty(s))
        {
          Size qsz = TextRenderer.MeasureText(s,
            null != Font ? Font : System.Drawing.SystemFonts.DefaultFont,
            Size.Empty, ToolBarGroupControl.MeasureTextFormatFlags);
          //Allows more room for wide fonts
          qsz.Width += 4;

          if (ToolBarItemDisplayStyle(item) == RuiSettings.ItemDisplayStyle.BitmapAndText)
          {
            sz.Width += (qsz.Width + 2);
          }
          else
          {
            if (qsz.Width > sz.Width)
            {
              sz.Width = qsz.Width;
            }
          }

          // Grid fitting snaps the width to a multiple of the button width and rounds down when
          // within 2 pixels. With 32 pixel buttons, 88 becomes 96 (remainder 24), while 66 becomes
          // 64 (remainder 2).
          if (gridFitText)
          {
            int remainder = sz.Width % item.ButtonSize.Width;
            if (remainder < 3)
            {
              sz.Width -= remainder;
            }
            else
            {
              sz.Width = sz.Width + (item.ButtonSize.Width - remainder);
            }
          }
          // Text wider than the control is cut to the client width, but never to less than one
          // button width.
          if (sz.Width > ClientRectangle.Width)
          {
            sz.Width = Math.Max(item.ButtonSize.Width, ClientRectangle.Width);
          }
        }
      }
      return sz;
    }

    #region Item Recalc
    /// <summary>
    /// Return the bounding rectangles for each item in the toolbar, the total vertical or
    /// horizontal space required and a boolean that the client rectangle is less than the space required.
    /// </summary>
    private List<Rectangle> CalculateItemRectangles()
    {
      // Clears the stale flag and the chevron, then lays out. In the designer a fixed 28 pixel
      // grid fills the client area: 100 by 60 gives 3 columns by 2 rows, which is 6 rectangles.
      m_bNeedsRecalc = false;
      m_rChevron = Rectangle.Empty;
      if (Rhino.UI.Controls.Internal.Utilities.InDesignMode)
      {
        //for design time the layout will be simple like everything else
        List<System.Drawing.Rectangle> itemRectangles = new List<System.Drawing.Rectangle>();
        m_rChevron = Rectangle.Empty;
        System.Drawing.Size sz = new System.Drawing.Size(28, 28);
        int nCols = ClientRectangle.Width / sz.Width;
        int nRows = ClientRectangle.Height / sz.Height;
        if (nRows > 0 && nCols > 0)
        {
          for (int iRow = 0; iRow < nRows; iRow++)
          {
            for (int iCol = 0; iCol < nCols; iCol++)
            {
              itemRectangles.Add(
                new System.Drawing.Rectangle(iCol * sz.Width, iRow * sz.Height, sz.Width, sz.Height));
            }
          }
        }
        return (itemRectangles.Count < 1) ? null : itemRectangles;
      }
      else
      {
        //Calculate all the item rectangles (flow)
        List<Rectangle> rItemRects = CalculateItemRectanglesFlowLayout(ClientRectangle);

        // Fewer rectangles than items means some items did not fit, so a chevron is added.
        if (null != rItemRects)
        {
          if (null != EmbeddedToolBar)
          {
            if (rItemRects.Count < EmbeddedToolBar.Count)
            {
              Rectangle rClient = ClientRectangle;
              //chevron height is the same as for buttons, chevron width can be cut off a little bit (4 pixels)
              //for a wine glass design that is taller than wide.
              int nChevronWidth = Math.Min(rClient.Width, Rhino.UI.Controls.Drawing.RhUiBitmaps.ChevronButtonWidth);
              // The chevron is never wider or taller than the client area.
              Size szBitmap = RuiSettings.ToolBarButtonSize;
              int nChevronHeight = Math.Min(rClient.Height, szBitmap.Height);

              //Add chevron button as an entry in the same list.
              if (rItemRects.Count < 1)
              {
                // When no item fits at all, the chevron sits at the top right.
                m_rChevron = new Rectangle(rClient.Right - nChevronWidth, rClient.Y, nChevronWidth, nChevronHeight);
              }
              else
              {
                //Find the rightmost and lowest item
                int nMaximumWidth = 0;
                int nMaximumHeight = 0;
                foreach (Rectangle r in rItemRects)
                {
                  nMaximumWidth = Math.Max(r.Right, nMaximumWidth);
                  nMaximumHeight = Math.Max(r.Bottom, nMaximumHeight);
                }
                //Test if there is room to draw the chevron next to the last item rect 
                //and bleed onto the next row if needed.
                if (rClient.Right - nMaximumWidth >= nChevronWidth)
                {
                  // The chevron goes after the last column and below the last row when there is
                  // room, and otherwise overlaps the bottom-right of the laid-out items. With
                  // items ending at right 96 in a client 100 wide and a chevron width w of at most
                  // 4, the chevron starts at x 96; a wider chevron starts at 96 - w.
                  nMaximumWidth += nChevronWidth;
                }

                if (rClient.Bottom - nMaximumHeight >= nChevronHeight)
                {
                  nMaximumHeight += nChevronHeight;
                }

                m_rChevron = new Rectangle(nMaximumWidth - nChevronWidth, nMaximumHeight - nChevronHeight, nChevronWidth, nChevronHeight);

                //Make sure the item does not intersect the chevron button rect and discard all the items
                //that do.
                for (int i = rItemRects.Count - 1; i >= 0; i--)
                {
                  // Items are removed from the end while they overlap the chevron, stopping at the
                  // first one that does not, so the hidden items are always the trailing ones.
                  if (!rItemRects[i].IntersectsWith(m_rChevron)) break;

                  rItemRects.RemoveAt(i);
                }
              }
            }
          }
        }
        return rItemRects;
      }
    }

    internal List<Rectangle> CalculateItemRectanglesFlowLayout(Rectangle rect_client)
    {
      //Sanity check and early out
      if ((null == EmbeddedToolBar) || (0 >= EmbeddedToolBar.Count))
        return null;

      // Per-item sizes are held in arrays of this length; an empty or missing toolbar has already
      // returned null.
      int nItems = EmbeddedToolBar.Count;
      // Text widths are grid-fitted only when the client is at least two button heights tall.
      bool bRatherUseSeparatorSizesMatchingTheme = (rect_client.Height >= (RuiSettings.ToolBarButtonSize.Height * 2));
      //True to wrap 2 rows high instead of a single line

      //Calculate the size of all the items, first on its own
      Size[] szItem = new Size[nItems];
      Size sz = new Size();
      int nSeparators = 0;
      // Separators keep an empty size here, while sz collects the largest width and height of the
      // other items.
      for (int i = 0; i < nItems; i++)
      {
        ToolBarItem tbi = EmbeddedToolBar[i];
        if (null == tbi)
          continue;

        if (tbi.IsSeparator)
          nSeparators++;
        else
          szItem[i] = ToolBarItemSize(tbi, bRatherUseSeparatorSizesMatchingTheme);

        sz.Width = Math.Max(sz.Width, szItem[i].Width);
        sz.Height = Math.Max(sz.Height, szItem[i].Height);
      }

      //Default fill is one item per row and no separators
      ToolBarControl.FillMode mode = FillMode.FlowNoSeparators;

      // With separators present, the sizes are walked as if placed in one line to choose single
      // row, single column or flow. In a client 100 wide, 32 pixel items at 32, 64 and 96 set the
      // row flag, and the fourth at 128 wraps and sets the column flag. With both flags set, flow
      // remains.
      if (nSeparators > 0)
      {
        //Scan through calculating flow layout until you find one with a separator

        bool bFitsSingleColumn = false;
        bool bFitsSingleRow = false;
        int nSingleRow = 0;
        int nSingleColumn = -1;
        foreach (Size szItemRect in szItem)
        {
          if (false == szItemRect.IsEmpty)
          {
            //If finding two or more of any type of flow layout, try the 
            //next one
            if (bFitsSingleRow)
            {
              // Once both flags are set the result is flow, so the scan stops early.
              if (bFitsSingleColumn) break;
            }
            if (-1 == nSingleColumn)
            {
              nSingleColumn = szItemRect.Height;
            }
            if ((szItemRect.Width + nSingleRow) <= rect_client.Width)
            {
              if (nSingleRow > 0) bFitsSingleRow = true;
              nSingleRow += szItemRect.Width;
            }
            else
            {
              // nSingleColumn accumulates the wrapped heights, and passing the client height ends
              // the scan.
              nSingleColumn += szItemRect.Height;
              //If we are past already the max height allowed, stop
              if (nSingleColumn > rect_client.Height) break;

              nSingleRow = 0;
              bFitsSingleColumn = true;
            }
          }
        }
        // Single row needs every item to fit side by side; single column needs every item after
        // the first to wrap, as 32 pixel items do in a client 40 pixels wide. With only one
        // non-separator item neither flag is set, and flow remains.
        if (bFitsSingleRow && !bFitsSingleColumn)
          mode = FillMode.SingleRowWithSeparators;
        if (bFitsSingleColumn && !bFitsSingleRow)
          mode = FillMode.SingleColumnWithSeparators;
      }

      //Give the separators a size that matches the single row or single column layout
      if (mode != ToolBarControl.FillMode.FlowNoSeparators)
      {
        Size szItemMax = new Size();
        // In single-row mode separators are 6 wide and as tall as the tallest item. In
        // single-column mode they are 6 tall and span the client width less 6, or the widest item
        // when that is wider.
        int nWidth = (mode == FillMode.SingleRowWithSeparators) ? 6 : sz.Width;
        if (mode == FillMode.SingleColumnWithSeparators)
        {
          //you have booth separators and items in a column.  The column needs to be at least as wide as the client area 
          //so there aren't arbitray empty spaces between the rows.
          int nAdjustedWidth = rect_client.Width - 6;
          if (nAdjustedWidth > nWidth)
            nWidth = nAdjustedWidth;
        }
        szItemMax.Width = nWidth;
        szItemMax.Height = (mode == FillMode.SingleColumnWithSeparators) ? 6 : sz.Height;
        for (int i = 0; i < szItem.Length; i++)
        {
          if (szItem[i].IsEmpty)
          {
            ToolBarItem tbi = EmbeddedToolBar[i];
            if (null != tbi)
            {
              if (tbi.IsSeparator)
              {
                szItem[i] = szItemMax;
              }
            }
          }
        }
      }

      // Items are placed left to right at (nTestWidth, nTestHeight). When a rectangle would cross
      // the right edge, it wraps to a new line that starts at the previous rectangle's bottom.
      int nTestWidth = 0;
      int nTestHeight = 0;

      List<System.Drawing.Rectangle> rItemRects = new List<System.Drawing.Rectangle>();
      for (int i = 0; i < nItems; i++)
      {
        ToolBarItem tbi = EmbeddedToolBar[i];
        if (null != tbi)
        {
          if (szItem[i].IsEmpty)
          {
            // Separators still empty in flow mode become zero-width rectangles at full item
            // height, so they take no room and rectangle i still belongs to item i.
            szItem[i].Height = sz.Height;
          }

          //Create the item rect
          Rectangle r = new Rectangle(nTestWidth, nTestHeight, szItem[i].Width, szItem[i].Height);

          //Test Flow
          if ((rItemRects.Count > 0) && (r.Right > rect_client.Width))
          {
            Rectangle rLast = rItemRects[rItemRects.Count - 1];
            nTestWidth = 0;
            nTestHeight = rLast.Bottom;
            r.Location = new Point(nTestWidth, nTestHeight);
          }
          else if (tbi.IsSeparator && (mode == FillMode.SingleColumnWithSeparators))
          {
            //This is a decent way for adding separators to force a vertical split in the toolbar
            //reset to the left column and skip the left column
            nTestWidth = 0;
            // In single-column mode a separator starts a new line under the last rectangle, and
            // its near-full width then pushes the next item onto the following line.
            nTestHeight = rItemRects.Count > 0 ? rItemRects[rItemRects.Count - 1].Bottom : 0;
            r.Location = new Point(nTestWidth, nTestHeight);
            nTestHeight += szItem[i].Height;
          }

          nTestWidth = r.Right;
          // The first rectangle that extends below the client area ends the layout. It and every
          // later item are left out, and CalculateItemRectangles adds the chevron for them.
          if (r.Bottom > rect_client.Height)
          {
            break; //didn't fit
          }

          rItemRects.Add(r);
        }
      }

      //Remove trailing empty rectangles from the rect list
      int cnt = rItemRects.Count;
      // Trailing zero-width rectangles, such as a separator at the end, are dropped from the list.
      for (int i = cnt - 1; i >= 0; i--)
      {
        Rectangle r = rItemRects[i];
        if ((r.Width == 0) || (rItemRects[0].Height == 0))
        {
          rItemRects.RemoveAt(i);
        }
        else
        {
          break;
        }
      }

      // Returns null when nothing fit, which matches the null checks in every reader of
      // m_ItemRects.
      return (rItemRects.Count < 1) ? null : rItemRects;
    }
    #endregion
    #endregion

    #region Toolbar control events and helper functions

    protected override void OnVisibleChanged(EventArgs e)
    {
      // Performs a layout that RecalcLayout deferred while the control was hidden, before the base
      // class raises VisibleChanged.
      if (Visible)
      {
        if (m_bNeedsRecalc)
        {
          m_ItemRects = CalculateItemRectangles();
        }
      }
      base.OnVisibleChanged(e);
    }

    private void Collection_ItemDeleted(Rhino.UI.Generic.Collection<ToolBar> sender, int index, ToolBar item)
    {
      if (null != m_ToolBar)
      {
        // The embedded toolbar is matched by ID; deleting it from its collection detaches it from
        // this control.
        if (m_ToolBar.ID == item.ID)
        {
          EmbeddedToolBar = null;
        }
      }
    }

    private void ToolBar_ItemMovedToIndex(ToolBar sender, int from, int to)
    {
      // Structural changes relay out, painting only when the control is visible.
      RecalcLayout(Visible);
    }
    private void ToolBar_ItemAdded(ToolBar sender, int index, ToolBarItem item)
    {
      RecalcLayout(Visible);
    }
    private void ToolBar_ItemDeleted(ToolBar sender, int index, ToolBarItem item)
    {
      RecalcLayout(Visible);
    }
    private void ToolBar_ToolBarModified(Rhino.UI.Generic.Collection<ToolBar> sender, ToolBar old_item, ToolBar new_item)
    {
      // A change of the toolbar's own display style can resize every item that inherits it, so the
      // layout is recalculated.
      if (old_item.ToolBarItemItemDisplayStyle != new_item.ToolBarItemItemDisplayStyle)
      {
        RecalcLayout(Visible);
      }
    }
    private void ToolBar_ItemModified(ToolBar sender, ToolBarItem before_edit, ToolBarItem after_edit)
    {
      // Changes that affect size trigger a relayout, and changes that only affect appearance
      // trigger a repaint. Link-style switches and macro or bitmap changes only repaint. Any other
      // edit to an item that shows text relays out, because its caption width may have changed.
      bool refresh = false;

      if (ToolBarItemDisplayStyle(before_edit) != ToolBarItemDisplayStyle(after_edit) ||
          before_edit.ButtonType != after_edit.ButtonType)
      {
        RecalcLayout(Visible);
      }
      else if (ToolBarItem.kLinkStyle.Unlinked == before_edit.LinkStyle && ToolBarItem.kLinkStyle.Unlinked != after_edit.LinkStyle)
      {
        refresh = true;
      }
      else if (ToolBarItem.kLinkStyle.Unlinked == after_edit.LinkStyle && ToolBarItem.kLinkStyle.Unlinked != before_edit.LinkStyle)
      {
        refresh = true;
      }
      else if (after_edit.LeftMacroID != before_edit.LeftMacroID || after_edit.RightMacroID != before_edit.RightMacroID)
      {
        refresh = true;
      }
      else if (after_edit.BitmapID != before_edit.BitmapID)
      {
        refresh = true;
      }
      else
      {
        if (RuiSettings.ItemDisplayStyle.Bitmap != ToolBarItemDisplayStyle(after_edit))
        {
          RecalcLayout(Visible);
        }
      }

      if (refresh)
        Refresh(); //can be LOTS of disk access and other expense.
    }

    /// <summary>
    /// Updates the cursor when keyboard modifier keys change.
    /// </summary>
    private void KeyUpDownSetCursor()
    {
      // Acts only when no press is tracked, the pointer is over an item and inside the client
      // area, and only sets the cursor when it differs from the current one.
      if (!InMouseOverTabMode && MouseDownMode.Invalid == m_MouseDownMode && m_HotItem >= 0)
      {
        // keyboard event hooking stops when the application loses focus so check the
        // keyboard modifiers on the mouse move...
        Cursor cur = KeyUpDownCursor;
        if (cur != (Cursor)null && Cursor != cur)
        {
          if (ClientRectangle.Contains(this.PointToClient(System.Windows.Forms.Cursor.Position)))
          {
            Cursor = cur;
          }
        }
      }
    }
    #endregion

    #region Button and toolbar item display styles.
    /// <summary>
    /// Retrives the ItemDisplayStyle for the item, obtaining the value from the
    /// toolbar ItemDisplayStyle if tbi.DisplayStyleFromParent or obtaining the 
    /// value from button if false.
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private RuiSettings.ItemDisplayStyle ToolBarItemDisplayStyle(ToolBarItem item)
    {
      // A null item counts as bitmap only, and an item flagged DisplayStyleFromParent uses the
      // toolbar's style.
      RuiSettings.ItemDisplayStyle ids = RuiSettings.ItemDisplayStyle.Bitmap;
      if (null != item)
      {
        if (item.DisplayStyleFromParent && null != EmbeddedToolBar)
        {
          ids = EmbeddedToolBar.ToolBarItemItemDisplayStyle;
        }
        else
        {
          ids = item.DisplayStyle;
        }
      }
      return ids;
    }
    /// <summary>
    /// Does the display mode allow button text
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private bool ItemWillDisplayText(ToolBarItem item)
    {
      // Text is shown for bitmap-and-text and text-only items, and never for separators.
      bool result = false;
      if (null != item)
      {
        if (!item.IsSeparator)
        {
          RuiSettings.ItemDisplayStyle ids = ToolBarItemDisplayStyle(item);
          result = (ids == RuiSettings.ItemDisplayStyle.BitmapAndText || ids == RuiSettings.ItemDisplayStyle.Text);
        }
      }
      return result;
    }
    #endregion

    /// <summary>
    /// Shared by every instance, created on first use and never disposed.
    /// </summary>
    private static System.Drawing.StringFormat m_string_format = null;
    private static System.Drawing.StringFormat DrawTextStringFormat
    {
      get
      {
        if (null == m_string_format)
        {
          // Left aligned and vertically centred on one line, cut at a character, and with
          // ampersands drawn literally rather than as hotkey prefixes.
          m_string_format = new StringFormat();
          m_string_format.Alignment = StringAlignment.Near;
          m_string_format.LineAlignment = StringAlignment.Center;
          m_string_format.FormatFlags |= StringFormatFlags.NoWrap;
          m_string_format.Trimming = StringTrimming.Character;
          m_string_format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
        }
        return m_string_format;
      }
    }
  }
}
