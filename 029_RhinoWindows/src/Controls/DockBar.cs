#pragma warning disable 1591

using System;
using System.Drawing;
using Rhino;

namespace RhinoWindows.Controls
{
  public class DockBarCreateOptions
  {
    private DockBarDockStyle m_dock_style = DockBarDockStyle.Any;        // Desired initial dock style.
    private DockBarDockLocation m_dock_location = DockBarDockLocation.Floating;   // Desired initial dock location.
    private Point m_float_point = Point.Empty;        // The desired TopLeft corner if floating

    /// <summary>
    /// Not initialised, so it defaults to false: a bar made with default options starts hidden
    /// unless Visible is set.
    /// </summary>
    public bool Visible { get; set; }
    public Point FloatPoint
    {
      get { return m_float_point; }
      set { m_float_point = value; }
    }
    public DockBarDockLocation DockLocation
    {
      get { return m_dock_location; }
      set { m_dock_location = value; }
    }
    public DockBarDockStyle DockStyle
    {
      get { return m_dock_style; }
      set { m_dock_style = value; }
    }
  }

  /// <summary>
  /// Binds three size-mode constants to one dock bar and reads or writes the native size for the
  /// chosen mode on every access; nothing is cached.
  /// </summary>
  public class DockBarSizes
  {
    private readonly DockBar m_owner;
    private readonly UnsafeNativeMethods.DockBarSizeConsts m_floating;
    private readonly UnsafeNativeMethods.DockBarSizeConsts m_horizontal;
    private readonly UnsafeNativeMethods.DockBarSizeConsts m_vertical;

    internal DockBarSizes(DockBar dockBar, UnsafeNativeMethods.DockBarSizeConsts floating, UnsafeNativeMethods.DockBarSizeConsts horizontal, UnsafeNativeMethods.DockBarSizeConsts vertical)
    {
      m_owner = dockBar;
      m_floating = floating;
      m_horizontal = horizontal;
      m_vertical = vertical;
    }

    /// <summary>
    /// While the owner's native pointer is zero, the native call is skipped and the size reads as 0
    /// by 0.
    /// </summary>
    private Size GetSize(UnsafeNativeMethods.DockBarSizeConsts mode)
    {
      IntPtr ptr = m_owner.NativePointer;
      if (IntPtr.Zero == ptr)
        return new Size(0, 0);
      int w = 0, h = 0;
      UnsafeNativeMethods.CRhinoUiDockBar_GetSize(ptr, (int)mode, ref w, ref h);
      return new Size(w, h);
    }
    /// <summary>
    /// Writes are dropped while the pointer is zero; negative parts are clamped, so (-5, 30) is
    /// sent as (0, 30).
    /// </summary>
    private void SetSize(UnsafeNativeMethods.DockBarSizeConsts mode, Size value)
    {
      IntPtr ptr = m_owner.NativePointer;
      if (IntPtr.Zero == ptr)
        return;
      value.Width = Math.Max(0, value.Width);
      value.Height = Math.Max(0, value.Height);
      UnsafeNativeMethods.CRhinoUiDockBar_SetSize(ptr, (int)mode, value.Width, value.Height);
    }

    public Size Floating
    {
      get { return GetSize(m_floating); }
      set { SetSize(m_floating, value); }
    }
    public Size DockedRightOrLeft
    {
      get { return GetSize(m_vertical); }
      set { SetSize(m_vertical, value); }
    }
    /// <summary>
    /// Maps to the horizontal mode constant given to the constructor, while DockedRightOrLeft maps
    /// to the vertical one.
    /// </summary>
    public Size DockedTopOrButtom
    {
      get { return GetSize(m_horizontal); }
      set { SetSize(m_horizontal, value); }
    }
  }

  public class DockBarInfo
  {
    /// <summary>
    /// Seeds the properties by running GetBarInfo with a zero pointer: the defaults (0, false,
    /// empty point and rectangle) go in, and whatever the native call writes back is kept.
    /// </summary>
    public DockBarInfo()
    {
      GetBarInfo(IntPtr.Zero);
    }
    /// <summary>
    /// A null source leaves this instance unchanged; otherwise all twelve properties are copied.
    /// </summary>
    public void CopyFrom(DockBarInfo src)
    {
      if (src == null)
        return;

      BarId = src.BarId;
      Visible = src.Visible;
      Floating = src.Floating;
      Horz = src.Horz;
      DockBar = src.DockBar;

      Position = src.Position;
      MruWidth = src.MruWidth;
      Docking = src.Docking;

      MruDockId = src.MruDockId;
      MruDockPos = src.MruDockPos;

      MruFloatStyle = src.MruFloatStyle;
      MruFloatPos = src.MruFloatPos;
    }

    /// <summary>
    /// Every field goes in by ref holding its current value, so a field the native side leaves
    /// alone keeps that value. On return, bools become true for any nonzero int, and the rectangle
    /// is rebuilt from left, top, width and height.
    /// </summary>
    public void GetBarInfo(IntPtr pointer)
    {
      uint barId = BarId;
      int visible = Visible ? 1 : 0;
      int floating = Floating ? 1 : 0;
      int horz = Horz ? 1 : 0;
      int dockBar = DockBar ? 1 : 0;
      int posX = Position.X;
      int posY = Position.Y;
      uint mruWidth = MruWidth;
      int docking = Docking ? 1 : 0;
      uint mruDockId = MruDockId;
      int mruDockPosL = MruDockPos.Left;
      int mruDockPosT = MruDockPos.Top;
      int mruDockPosW = MruDockPos.Width;
      int mruDockPosH = MruDockPos.Height;
      uint mruFloatStyle = MruFloatStyle;
      int mruFloatPosX = MruFloatPos.X;
      int mruFloatPosY = MruFloatPos.Y;

      UnsafeNativeMethods.CRhinoUiDockBar_GetBarInfo(pointer, ref barId, ref visible, ref floating, ref horz, ref dockBar, 
        ref posX, ref posY, ref mruWidth, ref docking, ref mruDockId, ref mruDockPosL, ref mruDockPosT, ref mruDockPosW, ref mruDockPosH, 
        ref mruFloatStyle, ref mruFloatPosX, ref mruFloatPosY);

      BarId = barId;
      Visible = (visible != 0);
      Floating = (floating != 0);
      Horz = (horz != 0);
      DockBar = (dockBar != 0);
      Position = new Point(posX, posY);
      MruWidth = mruWidth;
      Docking = (docking != 0);
      MruDockId = mruDockId;
      MruDockPos = new Rectangle(mruDockPosL, mruDockPosT, mruDockPosW, mruDockPosH);
      MruFloatStyle = mruFloatStyle;
      MruFloatPos = new Point(mruFloatPosX, mruFloatPosY);
    }
    /// <summary>
    /// Same exchange as GetBarInfo, but when the native call returns false nothing is written back
    /// and the method returns false.
    /// </summary>
    internal bool GetDelayFloatInfo(IntPtr pointer)
    {
      uint barId = BarId;
      int visible = Visible ? 1 : 0;
      int floating = Floating ? 1 : 0;
      int horz = Horz ? 1 : 0;
      int dockBar = DockBar ? 1 : 0;
      int posX = Position.X;
      int posY = Position.Y;
      uint mruWidth = MruWidth;
      int docking = Docking ? 1 : 0;
      uint mruDockId = MruDockId;
      int mruDockPosL = MruDockPos.Left;
      int mruDockPosT = MruDockPos.Top;
      int mruDockPosW = MruDockPos.Width;
      int mruDockPosH = MruDockPos.Height;
      uint mruFloatStyle = MruFloatStyle;
      int mruFloatPosX = MruFloatPos.X;
      int mruFloatPosY = MruFloatPos.Y;
      bool rc = UnsafeNativeMethods.CRhinoUiDockBar_GetDelayFloatInfo(pointer, ref barId, ref visible, ref floating, ref horz, ref dockBar,
        ref posX, ref posY, ref mruWidth, ref docking, ref mruDockId, ref mruDockPosL, ref mruDockPosT, ref mruDockPosW, ref mruDockPosH,
        ref mruFloatStyle, ref mruFloatPosX, ref mruFloatPosY);
      if (!rc)
        return false;

      BarId = barId;
      Visible = (visible != 0);
      Floating = (floating != 0);
      Horz = (horz != 0);
      DockBar = (dockBar != 0);
      Position = new Point(posX, posY);
      MruWidth = mruWidth;
      Docking = (docking != 0);
      MruDockId = mruDockId;
      MruDockPos = new Rectangle(mruDockPosL, mruDockPosT, mruDockPosW, mruDockPosH);
      MruFloatStyle = mruFloatStyle;
      MruFloatPos = new Point(mruFloatPosX, mruFloatPosY);
      return true;
    }
    /// <summary>
    /// Pushes the current state in the same order GetBarInfo reads it, except BarId, which is not
    /// passed.
    /// </summary>
    internal void SetBarInfo(IntPtr pointer)
    {
      UnsafeNativeMethods.CRhinoUiDockBar_SetBarInfo(pointer,
        Visible ? 1 : 0,
        Floating ? 1 : 0,
        Horz ? 1 : 0,
        DockBar ? 1 : 0,
        Position.X, Position.Y,
        MruWidth,
        Docking ? 1 : 0,
        MruDockId,
        MruDockPos.Left,
        MruDockPos.Top,
        MruDockPos.Width,
        MruDockPos.Height,
        MruFloatStyle,
        MruFloatPos.X,
        MruFloatPos.Y);
    }

    public uint BarId { get; set; }
    public bool Visible { get; set; }
    public bool Floating { get; set; }
    public bool Horz { get; set; }
    public bool DockBar { get; set; }

    public Point Position { get; set; }
    public uint MruWidth { get; set; }
    public bool Docking { get; set; }
    public uint MruDockId { get; set; }
    public Rectangle MruDockPos { get; set; }
    public uint MruFloatStyle { get; set; }
    public Point MruFloatPos { get; set; }
  }

  /// <summary>
  /// DockLocation has a private setter, so it is fixed at construction.
  /// </summary>
  public class DockBarDockLocationEventArgs : EventArgs
  {
    public DockBarDockLocationEventArgs(DockBarDockLocation location)
    {
      DockLocation = location;
    }

    public DockBarDockLocation DockLocation { get; private set; }
  }
}
