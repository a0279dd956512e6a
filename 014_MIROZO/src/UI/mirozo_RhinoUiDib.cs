/*
 * Wraps a native DIB pointer behind the UI interface and forwards clipboard and size queries to
 * native calls. Wrappers come from WrapNativePointer or the constructors, which choose between a
 * read-only view and a wrapper that may own and free the native object. Dispose() and the
 * finalizer route into separate release steps. An abstract iterator base holds a DIB and records
 * whether its pixels carry alpha, leaving the per-pixel work to subclasses.
 */
using System;
using System.Windows.Forms;

namespace MIROZO.UI
{
#region MRhinoUiDib
  public unsafe partial class MRhinoUiDib : IRhinoUiDib, IDisposable
  {
    /// <summary>
    /// This is left null for const wrappers; NativeConstPointer is the pointer that every query
    /// here reads through.
    /// </summary>
    internal CRhinoDib* m_ptr;
    internal CRhinoDib* NativeConstPointer;
    internal object m_pOwnerObject;
    /// <summary>
    /// This is true only when the wrapper was built to own the native DIB or SetDoDeleteFlag turned
    /// it on, and ReleaseOwnership clears it.
    /// </summary>
    internal bool m_bDoDelete;

    protected MRhinoUiDib(ValueType s)
    {
      m_ptr = null;
      NativeConstPointer = null;
    }

    internal MRhinoUiDib(CRhinoDib* ptr, object owner)
    {
      NativeConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal MRhinoUiDib(CRhinoDib* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal MRhinoUiDib(CRhinoDib* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = owner;
    }

    ~MRhinoUiDib()
    {
      // The finalizer passes false so that only the finalizer-side release step runs.
      Dispose(false);
    }

    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers(CRhinoDib* cptr, CRhinoDib* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr((void*)NativeConstPointer);
        return rc;
      }
    }

    public static MRhinoUiDib WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      // A const wrapper ignores doDelete, so it never frees the native object; it keeps the
      // owner alive.
      if (isConst)
        return new MRhinoUiDib((CRhinoDib*)ptr.ToPointer(), owner);
      return new MRhinoUiDib((CRhinoDib*)ptr.ToPointer(), doDelete, owner);
    }

    public static MRhinoUiDib WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoUiDib((CRhinoDib*)ptr.ToPointer(), (object)null);
      return new MRhinoUiDib((CRhinoDib*)ptr.ToPointer(), doDelete, (object)null);
    }

    public bool CopyToClipboard()
    {
      // A null window handle is passed to the native copy.
      bool rc = UnsafeNativeMethods.CRhinoDib_CopyToClipboard(NativeConstPointer, null);
      GC.KeepAlive(this);
      return rc;
    }

    public bool CopyToClipboard(IWin32Window hwnd)
    {
      // hwnd must not be null, because its Handle is read before the native call and a null
      // argument throws NullReferenceException.
      HWND__* handle = (HWND__*)hwnd.Handle.ToPointer();
      bool rc = UnsafeNativeMethods.CRhinoDib_CopyToClipboard(NativeConstPointer, handle);
      GC.KeepAlive(this);
      return rc;
    }

    public bool PasteFromClipboard(IWin32Window hwnd)
    {
      HWND__* handle = (HWND__*)hwnd.Handle.ToPointer();
      // Both trailing arguments default to true; these are the positions the longer overloads fill
      // with bMustBeSameSize and bMustHaveSameColorDepth.
      bool rc = UnsafeNativeMethods.CRhinoDib_PasteFromClipboard(NativeConstPointer, handle, true, true);
      GC.KeepAlive(this);
      return rc;
    }

    public bool PasteFromClipboard(IWin32Window hwnd, bool bMustBeSameSize)
    {
      HWND__* handle = (HWND__*)hwnd.Handle.ToPointer();
      bool rc = UnsafeNativeMethods.CRhinoDib_PasteFromClipboard(NativeConstPointer, handle, bMustBeSameSize, true);
      GC.KeepAlive(this);
      return rc;
    }

    public bool PasteFromClipboard(IWin32Window hwnd, bool bMustBeSameSize, bool bMustHaveSameColorDepth)
    {
      HWND__* handle = (HWND__*)hwnd.Handle.ToPointer();
      bool rc = UnsafeNativeMethods.CRhinoDib_PasteFromClipboard(NativeConstPointer, handle, bMustBeSameSize, bMustHaveSameColorDepth);
      GC.KeepAlive(this);
      return rc;
    }

    public int Size()
    {
      // The native size is unsigned and is cast to int, so in the default unchecked context a
      // value above int.MaxValue comes back negative; SizeBits, WidthInBytes and ScanWidth do the
      // same cast.
      uint rc = UnsafeNativeMethods.CRhinoDib_Size(NativeConstPointer);
      GC.KeepAlive(this);
      return (int)rc;
    }

    public int SizeHeader()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_SizeHeader(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int SizeBits()
    {
      uint rc = UnsafeNativeMethods.CRhinoDib_SizeBits(NativeConstPointer);
      GC.KeepAlive(this);
      return (int)rc;
    }

    public int ColorDepth()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_ColorDepth(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int NumColors()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_NumColors(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int PaletteSize()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_PaletteSize(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int Width()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_Width(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int WidthInBytes()
    {
      uint rc = UnsafeNativeMethods.CRhinoDib_WidthInBytes(NativeConstPointer);
      GC.KeepAlive(this);
      return (int)rc;
    }

    public int Height()
    {
      int rc = UnsafeNativeMethods.CRhinoDib_Height(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int ScanWidth()
    {
      uint rc = UnsafeNativeMethods.CRhinoDib_ScanWidth(NativeConstPointer);
      GC.KeepAlive(this);
      return (int)rc;
    }

    public int WindowYtoDibY(int y)
    {
      int rc = UnsafeNativeMethods.CRhinoDib_WindowYtoDibY(NativeConstPointer, y);
      GC.KeepAlive(this);
      return rc;
    }

    public bool BitmapSelectedIntoDC()
    {
      bool rc = UnsafeNativeMethods.CRhinoDib_BitmapSelectedIntoDC(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public uint GetDepth()
    {
      // Unlike Size and the other casting getters, the depth and storage getters return the native
      // uint unchanged.
      uint rc = UnsafeNativeMethods.CRhinoDib_GetDepth(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public uint GetStorageWidth()
    {
      uint rc = UnsafeNativeMethods.CRhinoDib_GetStorageWidth(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public uint GetStorageSize()
    {
      uint rc = UnsafeNativeMethods.CRhinoDib_GetStorageSize(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        DisposeNative();
      else
        FinalizeNative();
    }

    public void Dispose()
    {
      // Dispose(true) takes the disposing release step, and SuppressFinalize then stops the
      // finalizer from releasing a second time.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
#endregion

#region MRhinoUiDibTrueColorIterator
  /// <summary>
  /// Subclasses implement ProcessPixel, and because the channels arrive by ref, a subclass can
  /// change a pixel's values in place as well as read them.
  /// </summary>
  public abstract class MRhinoUiDibTrueColorIterator
  {
    protected MRhinoUiDib Dib;
    /// <summary>
    /// This is true only for a 32-bit DIB; a 24-bit or any other depth, or a null DIB, leaves it
    /// false.
    /// </summary>
    protected bool m_bIncludesAlpha;

    protected abstract void ProcessPixel(int x, int y, ref byte r, ref byte g, ref byte b, ref byte a);

    public MRhinoUiDibTrueColorIterator(MRhinoUiDib dib)
    {
      Dib = dib;
      m_bIncludesAlpha = false;
      // A null DIB is accepted and skips the depth query, leaving Dib null.
      if (null != Dib)
        m_bIncludesAlpha = Dib.ColorDepth() == 32;
    }
  }
#endregion
}
