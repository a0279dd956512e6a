using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// ON_Leader stores and draws an annotation object that represents
  /// a leader.
  /// </summary>
  [Obsolete]
  public class OnLeader : OnAnnotation,IOnLeader
  {
    /// <summary>
    /// Writable pointer; it stays null on const wrappers.
    /// </summary>
    internal unsafe ON_Leader* m_ptr;
    internal unsafe ON_Leader* m_cptr;
    /// <summary>
    /// Const constructor: read view only, and no delete flag goes to the base.
    /// </summary>
    internal unsafe OnLeader(ON_Leader* ptr, object owner)
      : base((ON_Annotation*) ptr, owner)
    {
      bool success = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success = true;
      }
      finally
      {
        // Undoes the base's setup if the field assignments threw.
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Non-const constructor; handleDelete governs whether disposal frees the native leader.
    /// </summary>
    internal unsafe OnLeader(ON_Leader* ptr, bool handleDelete, object owner)
      : base((ON_Annotation*) ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      }
      finally
      {
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    internal unsafe void SetPointers(ON_Leader* cptr, ON_Leader* ptr)
    {
      // All class levels are updated together so that the views never disagree.
      m_cptr = cptr; m_ptr = ptr;
      base.m_cptr = (ON_Annotation*) cptr;
      base.m_ptr = (ON_Annotation*) ptr;
      base.SetPointers((ON_Geometry*) cptr, (ON_Geometry*) ptr);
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
    public static unsafe OnLeader WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // A const request never takes ownership, whatever doDelete says.
      if (isConst) return new OnLeader((ON_Leader*) ptr.ToPointer(), owner);
      return new OnLeader((ON_Leader*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnLeader WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnLeader((ON_Leader*) ptr.ToPointer(), (object) null);
      return new OnLeader((ON_Leader*) ptr.ToPointer(), doDelete, null);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // Clears the local views, then always runs the base cleanup through finally.
      if (A_0)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
