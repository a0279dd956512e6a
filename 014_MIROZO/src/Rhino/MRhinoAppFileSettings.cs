/*
 * Wraps a native CRhinoAppFileSettings object behind the IRhinoAppFileSettings interface and
 * tracks who must free it. Constructors either allocate a new native object, copy another
 * wrapper's object, or adopt an existing pointer with a delete flag and an owner, and
 * WrapNativePointer chooses among the adopting constructors. Reads go through m_cptr, while
 * deletion uses m_ptr and only happens when m_bDoDelete is set. Both Dispose paths end in the same
 * cleanup, which deletes the native object at most once and then nulls both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Geometry;
using Rhino.ApplicationSettings;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects.Custom;
using Rhino.Render;

#pragma warning disable 1591

namespace MIROZO.Rhino
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  [System.Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
  public class MRhinoAppFileSettings : IRhinoAppFileSettings, IDisposable
  {
    /// <summary>
    /// Pointer the wrapper may delete; it is null for const-wrapped objects, so cleanup skips them.
    /// </summary>
    internal unsafe CRhinoAppFileSettings* m_ptr;

    /// <summary>
    /// Pointer used for every read and returned by InternalPointer; it can be set while m_ptr stays
    /// null.
    /// </summary>
    internal unsafe CRhinoAppFileSettings* m_cptr;

    internal Object m_pOwnerObject;

    /// <summary>
    /// When true, cleanup deletes the native object through m_ptr; cleanup then resets it to false,
    /// so deletion happens only once.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe MRhinoAppFileSettings()
    {
      m_bDoDelete = true;
      CRhinoAppFileSettings* native;

      // The same byte size is passed to op_Delete on every path that frees this memory.
      CRhinoAppFileSettings* memory = CRhinoAppFileSettings.op_New(80uL);
      bool constructed = false;
      // If construction throws, constructed stays false and the finally block frees the raw memory
      // before the exception propagates; a null allocation leaves native null and frees nothing.
      try
      {
        if (null != memory)
        {
          native = CRhinoAppFileSettings.ConstructNoParameters(memory);
          constructed = true;
        }
        else
        {
          native = null;
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          CRhinoAppFileSettings.op_Delete(memory, 80uL);
        }
      }
      m_ptr = native;
      m_cptr = native;
      GC.KeepAlive(this);
    }

    public unsafe MRhinoAppFileSettings(IRhinoAppFileSettings other)
    {
      // The cast throws InvalidCastException when other is a different implementation, and a null
      // other fails at the m_cptr read.
      MRhinoAppFileSettings mRhinoAppFileSettings = (MRhinoAppFileSettings)other;
      m_bDoDelete = true;
      CRhinoAppFileSettings* native, memory;

      CRhinoAppFileSettings* ptr = mRhinoAppFileSettings.m_cptr;
      memory = CRhinoAppFileSettings.op_New(80uL);
      bool constructed = false;
      try
      {
        if (null != memory)
        {
          // Copies from the source's read pointer, so a const-wrapped source can be copied too.
          native = CRhinoAppFileSettings.ConstructCopy(memory, ptr);
          constructed = true;
        }
        else
        {
          native = null;
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          CRhinoAppFileSettings.op_Delete(memory, 80uL);
        }
      }
      m_ptr = native;
      m_cptr = native;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so cleanup does nothing until a derived
    /// class calls SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe MRhinoAppFileSettings(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const adoption: m_ptr stays null, so this wrapper never deletes the object.
    /// </summary>
    internal unsafe MRhinoAppFileSettings(CRhinoAppFileSettings* ptr, Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoAppFileSettings(CRhinoAppFileSettings* ptr, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MRhinoAppFileSettings(CRhinoAppFileSettings* ptr, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Hands deletion back to native code; both pointers stay usable for reads.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the read and deletable pointers independently; passing null for ptr makes the wrapper
    /// non-deleting.
    /// </summary>
    internal unsafe void SetPointers(CRhinoAppFileSettings* cptr, CRhinoAppFileSettings* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer
    {
      get
      {
        return (IntPtr)m_cptr;
      }
    }

    private unsafe void DisposeNative()
    {
      CRhinoAppFileSettings* native;

      CRhinoAppFileSettings* ptr = m_ptr;
      // Deletion is skipped during application shutdown and when the wrapper doesn't own the
      // object; the pointers are cleared either way, so a second call does nothing.
      if (null != ptr && m_bDoDelete && !RhinoApp.InShutdown)
      {
        native = ptr;
        // Runs the native destructor, then frees the memory with the size used at allocation.
        CRhinoAppFileSettings.op_Delete(CRhinoAppFileSettings.Dtor(native), 80uL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same cleanup as DisposeNative, except that it leaves finalization unsuppressed.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      CRhinoAppFileSettings* native;

      CRhinoAppFileSettings* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !RhinoApp.InShutdown)
      {
        native = ptr;
        CRhinoAppFileSettings.op_Delete(CRhinoAppFileSettings.Dtor(native), 80uL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe MRhinoAppFileSettings WrapNativePointer(IntPtr ptr, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete, Object owner)
    {
      // A zero pointer yields null instead of a wrapper.
      if (IntPtr.Zero == ptr)
      {
        return null;
      }
      // A const pointer ignores doDelete, so the wrapper never frees it.
      if (isConst)
      {
        return new MRhinoAppFileSettings((CRhinoAppFileSettings*)ptr.ToPointer(), owner);
      }
      return new MRhinoAppFileSettings((CRhinoAppFileSettings*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe MRhinoAppFileSettings WrapNativePointer(IntPtr ptr, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete)
    {
      if (IntPtr.Zero == ptr)
      {
        return null;
      }
      // Owner-less form of the overload above; for example, isConst true gives a wrapper whose
      // m_ptr is null and that never frees ptr.
      if (isConst)
      {
        return new MRhinoAppFileSettings((CRhinoAppFileSettings*)ptr.ToPointer(), null);
      }
      return new MRhinoAppFileSettings((CRhinoAppFileSettings*)ptr.ToPointer(), doDelete, null);
    }

    public unsafe string m_template_files
    {
      get
      {
        // Copies the native wide string into a managed string, and KeepAlive holds the wrapper
        // until the copy finishes.
        string text = new string(ON_wString.Array(&m_cptr->m_template_files));
        GC.KeepAlive(this);
        return text;
      }
    }

    public unsafe void SaveProfile(ref MRhinoProfileContext arg1)
    {
      // Passes the context's native pointer; arg1 is taken by ref but is not reassigned here.
      CRhinoAppFileSettings.SaveProfile(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Both branches null the pointers; only the disposing path also suppresses finalization.
      if (disposing)
      {
        DisposeNative();
        return;
      }
      FinalizeNative();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
