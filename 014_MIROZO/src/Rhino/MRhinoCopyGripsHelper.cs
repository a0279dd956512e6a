/*
 * Wraps a native CRhinoCopyGripsHelper object behind a managed IDisposable class. The public
 * constructors allocate a 128-byte native block, build the object in it and take ownership of it.
 * The internal constructors and WrapNativePointer instead adopt an existing pointer, and own it
 * only when told to. m_ptr is the writable pointer the destructors act on, and ConstNativePointer
 * is the one reads use, so a wrapper whose m_ptr is null never frees anything. Dispose routes to
 * Destructor1 or Destructor2, which destroy and free the block only while m_ptr is set,
 * m_bDoDelete is true and the native library is not shutting down.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
/// MRhinoCopyGripsHelper is obsolete. Please do not use this class.
[System.Obsolete]
public partial class MRhinoCopyGripsHelper : IRhinoCopyGripsHelper, System.IDisposable
{
    /// <summary>
    /// Writable pointer that Destructor1 and Destructor2 act on; it stays null in const wrappers.
    /// </summary>
    internal unsafe CRhinoCopyGripsHelper* m_ptr;
      internal unsafe CRhinoCopyGripsHelper* ConstNativePointer;
    /// <summary>
    /// Holds a reference to the owning object so that object stays reachable for as long as this
    /// wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Decides whether the destructors may destroy and free m_ptr. It is cleared after the first
    /// destruction, so a second Dispose does nothing.
    /// </summary>
    internal bool m_bDoDelete;

        public unsafe MRhinoCopyGripsHelper()
    {
        m_bDoDelete = true;
        CRhinoCopyGripsHelper* result;
        ulong size = 128ul;
        // Onnew returns raw native memory, and the destructors later free it with the same
        // 128-byte size.
        CRhinoCopyGripsHelper* memory = (CRhinoCopyGripsHelper*)MIROZO.OpenNURBS.CSDK_opennurbs.Onnew(size);
        bool constructed = false;
        try
        {
          if(memory != null)
          {
            result = CSDK_opennurbs.ConstructCopyGripsHelper(memory); 
            constructed = true;
          }
          else
          {
            // A failed allocation does not throw here. The wrapper keeps null pointers, and the
            // destructors then skip freeing.
            result = null;
            constructed = true;
          }
        }
        finally
        {
          // constructed stays false only if ConstructCopyGripsHelper threw, and in that case the
          // raw block is freed here so it does not leak.
          if(!constructed)  
            CSDK_opennurbs.delete(memory, size);
        }
        m_ptr = result; 
        ConstNativePointer = result;
        GC.KeepAlive(this);
      }
      /// <param name="other"> Can not be null </param>
      public unsafe MRhinoCopyGripsHelper(MIROZO.Rhino.IRhinoCopyGripsHelper other)
      {
        // This cast throws InvalidCastException when other is a different IRhinoCopyGripsHelper
        // implementation. A null other passes the cast and fails when its ConstNativePointer is
        // read.
        MRhinoCopyGripsHelper other_mr = (MRhinoCopyGripsHelper)other;
        m_bDoDelete = true;
        CRhinoCopyGripsHelper* result, memory;
        CRhinoCopyGripsHelper* source = other_mr.ConstNativePointer;
        memory = (CRhinoCopyGripsHelper*)MIROZO.OpenNURBS.CSDK_opennurbs.Onnew(128ul);
        bool constructed = false;
        try
        {
          if(memory != null)
          {
            // The two-argument native constructor builds the new object from source, which is read
            // through the other wrapper's const pointer.
            result = CSDK_opennurbs.ConstructCopyGripsHelper(memory, source); 
            constructed = true;
          }
          else
          {
            result = null;
            constructed = true;
          }
        }
        finally
        {
          if(!constructed)  
            CSDK_opennurbs.delete(memory, 128ul);
        }
        m_ptr = result; 
        ConstNativePointer = result;
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Leaves both pointers null and m_bDoDelete false, so nothing is freed unless a subclass
      /// calls SetPointers and SetDoDeleteFlag.
      /// </summary>
      protected unsafe MRhinoCopyGripsHelper(System.ValueType s)
      {
        m_ptr = null;
        ConstNativePointer = null;
      }
      /// <summary>
      /// Const wrapper: only ConstNativePointer is set and m_ptr stays null, so the object can be
      /// read but is never freed by this wrapper.
      /// </summary>
      internal unsafe MRhinoCopyGripsHelper(CRhinoCopyGripsHelper* ptr, object owner)
      {
        ConstNativePointer = ptr;
        m_ptr = null;
        m_bDoDelete = false;
        m_pOwnerObject = owner;
      }
      internal unsafe MRhinoCopyGripsHelper(CRhinoCopyGripsHelper* ptr, bool handleDelete)
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        ConstNativePointer = ptr;
        m_pOwnerObject = null;
      }
      internal unsafe MRhinoCopyGripsHelper(CRhinoCopyGripsHelper* ptr, bool handleDelete, object owner)
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        ConstNativePointer = ptr;
        m_pOwnerObject = owner;
      }
      internal virtual void ReleaseOwnership()
      {
        m_bDoDelete = false;
      }
      /// <summary>
      /// Changes the pointers without touching m_bDoDelete. A non-null ptr combined with a true
      /// flag makes that object the one Dispose frees.
      /// </summary>
      internal unsafe void SetPointers(CRhinoCopyGripsHelper* cptr, CRhinoCopyGripsHelper* ptr)
      {
        ConstNativePointer = cptr;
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
      public unsafe IntPtr InternalPointer
      {
        get
        {
          // Returns the const pointer, so a const wrapper reports a non-zero address even though
          // its m_ptr is null.
          IntPtr rc = new IntPtr(ConstNativePointer);
          return rc;
        }
      }
      private unsafe void Destructor1()
      {
        CRhinoCopyGripsHelper* ptr = m_ptr;
        // Example: WrapNativePointer(p, false, false, o) leaves m_ptr set but m_bDoDelete false,
        // so this step only clears the fields. During native shutdown nothing is freed either.
        if (( null != ptr ) && m_bDoDelete && !CSDK_opennurbs.g_InShutDown)
        {
          CRhinoCopyGripsHelper* p = ptr;
          CSDK_opennurbs.DestructCopyGripsHelper(p); 
          CSDK_opennurbs.delete(p, 128ul);
        }
        // Clearing the fields makes any repeated Dispose a no-op.
        m_bDoDelete = false;
        m_ptr = null; 
        ConstNativePointer = null;
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
      private unsafe void Destructor2()
      {
        // Releases the object the same way as Destructor1, without calling SuppressFinalize.
        CRhinoCopyGripsHelper* ptr = m_ptr;
        if (( null != ptr ) && m_bDoDelete && !CSDK_opennurbs.g_InShutDown)
        {
          CRhinoCopyGripsHelper* p = ptr;
          CSDK_opennurbs.DestructCopyGripsHelper(p); 
          CSDK_opennurbs.delete(p, 128ul);
        }
        m_bDoDelete = false;
        m_ptr = null; 
        ConstNativePointer = null;
        GC.KeepAlive(this);
      }
      public static unsafe MRhinoCopyGripsHelper WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        // A zero pointer yields null rather than an empty wrapper.
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          // Const wrappers ignore doDelete, so they never free the object.
          return new MRhinoCopyGripsHelper((CRhinoCopyGripsHelper *)ptr, owner);
        } else {
          return new MRhinoCopyGripsHelper((CRhinoCopyGripsHelper *)ptr, doDelete, owner);
        }
      }
      public static unsafe MRhinoCopyGripsHelper WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoCopyGripsHelper((CRhinoCopyGripsHelper *)ptr, null);
        } else {
          return new MRhinoCopyGripsHelper((CRhinoCopyGripsHelper *)ptr, doDelete);
        }
      }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
        // Both branches release the object the same way; only Destructor1 suppresses finalization.
        if ( disposing )
        {
            Destructor1();
        }
        else
        {
            Destructor2();
        }
      }

      /// <summary>
      /// Calls Dispose(true)
      /// </summary>
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
}
}
