using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  // If you don't want to use IDisposable... just call Dispose() yourself.
  /// <summary>Wrapper for CArgsRhinoGetPolyline</summary>
  [System.Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
  public class MArgsRhinoGetPolyline : MArgsRhinoGetLine, IArgsRhinoGetPolyline
    {
    /// <summary>
    /// Hides the base m_ptr; the base field is still the one the base dispose path frees, so the
    /// two must point at the same object, which SetPointers keeps true.
    /// </summary>
    internal unsafe CArgsRhinoGetPolyline* m_ptr; // Must make sure that Dispose() sets m_ptr=0 when m_bDoDelete==true;
    internal unsafe CArgsRhinoGetPolyline* ConstPolylinePointer;
    /// <summary>
    /// Borrowing form: the base constructor already zeroes its own m_ptr, and this class zeroes its
    /// field too, so nothing is freed.
    /// </summary>
    internal unsafe MArgsRhinoGetPolyline(CArgsRhinoGetPolyline* ptr, object owner) : base((CArgsRhinoGetLine*) ptr, owner)
    {
      bool succeeded = false;
      try
      {
        ConstPolylinePointer = ptr;
        m_ptr = (CArgsRhinoGetPolyline*)IntPtr.Zero;
        succeeded = true;
      }
      finally
      {
        // Only reachable if assigning the fields throws; the base is then disposed so a partly
        // built wrapper does not keep native memory.
        if (!succeeded) base.Dispose(true);
      }
    }
    internal unsafe MArgsRhinoGetPolyline(CArgsRhinoGetPolyline* ptr, bool handleDelete,
                                          object owner) : base((CArgsRhinoGetLine*) ptr, handleDelete, owner)
    {
      bool succeeded = false;
      try
      {
        m_ptr = ptr;
        ConstPolylinePointer = ptr;
        succeeded = true;
      }
      finally
      {
        if (!succeeded) base.Dispose(true);
      }
    }
    /// <summary>
    /// Sets the base pointers as well, because the base getters and base disposal read the base
    /// fields, not the polyline ones.
    /// </summary>
    internal unsafe void SetPointers(CArgsRhinoGetPolyline* cptr, CArgsRhinoGetPolyline* ptr)
    {
      ConstPolylinePointer = cptr;
      m_ptr = ptr;
      base.ConstPointer = (CArgsRhinoGetLine*) cptr;
      base.m_ptr = (CArgsRhinoGetLine*) ptr;
    }
    /// <summary>Create managed or unmanaged wrapper class</summary>
    /// <param name="ptr">Native pointer to source object</param>
    /// <param name="isConst">
    ///   If pointer is const then the returned wrapper neither owns nor deletes it.
    /// </param>
    /// <param name="doDelete">
    ///   Should the unmanaged memory be deleted when the C# instance is
    ///   garbage collected? Typically false unless the constructor takes no arguments
    /// </param>
    /// <param name="owner">
    /// Another C# object that is referenced by this instance. The reference will be held
    /// in m_pOwnerObject which will keep an existing reference to the object from being
    /// garbaged collected.
    /// </param>
    public static unsafe MArgsRhinoGetPolyline WrapNativePointer(IntPtr ptr, bool isConst,
                                                                 bool doDelete, object owner)
    {
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new MArgsRhinoGetPolyline((CArgsRhinoGetPolyline*) ptr.ToPointer(), owner);
      }
      return new MArgsRhinoGetPolyline((CArgsRhinoGetPolyline*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>Create managed or unmanaged wrapper class</summary>
    /// <param name="ptr">Native pointer to source object</param>
    /// <param name="isConst">
    ///   If pointer is const then the returned wrapper neither owns nor deletes it.
    /// </param>
    /// <param name="doDelete">
    ///   Should the unmanaged memory be deleted when the C# instance is
    ///   garbage collected? Typically false unless the constructor takes no arguments
    /// </param>
    public static unsafe MArgsRhinoGetPolyline WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new MArgsRhinoGetPolyline((CArgsRhinoGetPolyline*) ptr.ToPointer(), null);
      }
      // With no owner overload, null is passed explicitly so the owner-taking constructor can be
      // reused.
      return new MArgsRhinoGetPolyline((CArgsRhinoGetPolyline*) ptr.ToPointer(), doDelete, null);
    }
    /// <summary>
    /// Not called in this class; the pointer-clearing is done in Dispose.
    /// </summary>
    unsafe void DisposeFinalizeMember()
    {
      m_ptr = (CArgsRhinoGetPolyline*) IntPtr.Zero;
      ConstPolylinePointer = (CArgsRhinoGetPolyline*) IntPtr.Zero;
    }
    public unsafe String ThirdPointPrompt()
    {
      String ret = new String(UnsafeNativeMethods.CArgsRhinoGetPolyline_ThirdPointPrompt(ConstPolylinePointer));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String NextPointPrompt()
    {
      String ret = new String(UnsafeNativeMethods.CArgsRhinoGetPolyline_NextPointPrompt(ConstPolylinePointer));
      GC.KeepAlive(this);
      return ret;
    }
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          m_ptr = (CArgsRhinoGetPolyline*) IntPtr.Zero;
          ConstPolylinePointer = (CArgsRhinoGetPolyline*) IntPtr.Zero;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
