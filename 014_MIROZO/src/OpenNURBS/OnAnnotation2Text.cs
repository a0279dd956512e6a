/*
 * Wraps a native ON_Annotation2Text object for managed code, holding a writable pointer m_ptr, a
 * readable pointer m_cptr, a delete flag and an optional owner reference. The public constructors
 * create a new native object through Module1 and own it. The internal constructors and
 * WrapNativePointer adopt an existing pointer, and const wrappers get only m_cptr. Both Dispose
 * paths delete the native object only when m_ptr is set, m_bDoDelete is true and
 * Module1.g_InShutDown is false, then null both pointers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnAnnotation2Text : IOnAnnotation2Text, IDisposable
  {
    /// <summary>
    /// Writable pointer, null for const wrappers; teardown deletes only through this one.
    /// </summary>
    internal unsafe ON_Annotation2Text* m_ptr;
    /// <summary>
    /// Readable pointer, set for every wrapped object; InternalPointer and the copy constructor
    /// read this one.
    /// </summary>
    internal unsafe ON_Annotation2Text* m_cptr;

    /// <summary>
    /// Holding this reference keeps the owner reachable as long as this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// When false, teardown only nulls the pointers and leaves the native object alone.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnAnnotation2Text()
    {
      m_bDoDelete = true;
      ON_Annotation2Text* pNewObject = null;

      // If this yields null, the wrapper ends with both pointers null instead of throwing.
      ON_Annotation2Text* pNativeObject = (ON_Annotation2Text*) Module1.@new(24UL);
      bool success = false;
      try
      {
        if (pNativeObject != null)
        {
          pNewObject = Module1.lee(pNativeObject);
          success = true;
        }
        else
        {
          pNewObject = null;
          success = true;
        }
      }
      finally
      {
        // If Module1.lee throws, success stays false and the raw block is freed here; the
        // exception still propagates.
        if (!success)
        {
          Module1.delete((void*) pNativeObject);
        }
      }
      m_ptr = pNewObject;
      m_cptr = pNewObject;
    }
    public unsafe OnAnnotation2Text(IOnAnnotation2Text other)
    {
      // The cast throws InvalidCastException for any other IOnAnnotation2Text implementation, and
      // a null other throws when m_cptr is read below.
      OnAnnotation2Text pOther = (OnAnnotation2Text) other;
      m_bDoDelete = true;
      ON_Annotation2Text* pCreated = null;
      // Reads m_cptr, so a const wrapper can serve as the source.
      ON_Annotation2Text* pOtherObject = pOther.m_cptr;

      ON_Annotation2Text* pNativeObject = (ON_Annotation2Text*) Module1.@new(24UL);
      bool success = false;
      try
      {
        if (pNativeObject != null)
        {
          pCreated = Module1.lee(pNativeObject, pOtherObject);
          success = true;
        }
        else
        {
          pCreated = null;
          success = true;
        }
      }
      finally
      {
        if (!success)
        {
          Module1.delete((void*) pNativeObject);
        }
      }
      m_ptr = pCreated;
      m_cptr = pCreated;
    }
    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so teardown deletes nothing for this
    /// instance unless those are set later.
    /// </summary>
    protected unsafe OnAnnotation2Text(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Const wrapper: m_ptr stays null, so teardown cannot delete the native object even though it
    /// is readable.
    /// </summary>
    internal unsafe OnAnnotation2Text(ON_Annotation2Text* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe OnAnnotation2Text(ON_Annotation2Text* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe OnAnnotation2Text(ON_Annotation2Text* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this, disposal still nulls the pointers but no longer deletes the native object.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_Annotation2Text* cptr, ON_Annotation2Text* ptr)
    {
      m_cptr = cptr; m_ptr = ptr;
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
        // Built from m_cptr, so it is IntPtr.Zero after disposal.
        IntPtr p = new IntPtr(m_cptr);
        return p;
      }
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void DisposeNative()
    {
      ON_Annotation2Text* pNativeObject = m_ptr;
      // Skipped while Module1.g_InShutDown is set; a second call finds m_ptr null and does
      // nothing.
      if (pNativeObject != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Annotation2Text* rubs_ptr = pNativeObject;
        Module1.lln(rubs_ptr);
        Module1.delete((void*) rubs_ptr);
      }
      // Cleared even when nothing was deleted, so later calls have nothing left to free.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void FinalizeNative()
    {
      ON_Annotation2Text* pNativeObject = m_ptr;
      if (pNativeObject != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Annotation2Text* rubs_ptr = pNativeObject;
        Module1.lln(rubs_ptr);
        Module1.delete((void*) rubs_ptr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// WrapNativeShared() and WrapNativePointer() enables C# code to wrap a pointer to
    /// a shared ON_DEV_API object in a reference counted instance of type In<class>.
    /// </summary>
    /// <param name="ptr">Class retains a reference to non-null ON_DEV_API</param>
    /// <param name="isConst">if true, pointer will be wrapped in a const instance</param>
    /// <param name="doDelete">if true, the native instance will be deleted when reference count reaches zero</param>
    /// <param name="owner">optional owner</param>
    /// <returns>Returns a reference counted const or non-const instance, or null only if ptr is null.</returns>
    public static unsafe OnAnnotation2Text WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer maps to null, never to an empty wrapper.
      if (ptr == System.IntPtr.Zero) return null;
      // Const wrappers ignore doDelete and never take ownership.
      if (isConst) return new OnAnnotation2Text((ON_Annotation2Text*) ptr.ToPointer(), owner);
      return new OnAnnotation2Text((ON_Annotation2Text*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnAnnotation2Text WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnAnnotation2Text((ON_Annotation2Text*) ptr.ToPointer(), (object) null);
      return new OnAnnotation2Text((ON_Annotation2Text*) ptr.ToPointer(), doDelete, (object) null);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0)
    {
      // true comes from Dispose(); false runs FinalizeNative, which does the same teardown without
      // calling GC.SuppressFinalize.
      if (A_0)
      {
        DisposeNative();
      }
      else
      {
        FinalizeNative();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
