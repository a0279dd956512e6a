using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// ON_AngularDimension stores and draws an annotation object that represents an angular dimension.
  /// </summary>
  [Obsolete]
  public class OnAngularDimension : OnAnnotation,IOnAngularDimension
  {
    /// <summary>
    /// Writable view. It is null when the wrapper was created const.
    /// </summary>
    internal unsafe ON_AngularDimension* m_ptr;
    internal unsafe ON_AngularDimension* m_cptr;
    /// <summary>
    /// Const construction: only m_cptr is set, so Angle and Radius still work but nothing may
    /// write.
    /// </summary>
    internal unsafe OnAngularDimension(ON_AngularDimension* ptr, object owner)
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
        // Releases the base's hold if assigning the pointers threw, so a half-built wrapper does
        // not keep the native object.
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Owned or writable construction; handleDelete is passed to the base, which owns deletion.
    /// </summary>
    internal unsafe OnAngularDimension(ON_AngularDimension* ptr, bool handleDelete, object owner)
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
    internal unsafe void SetPointers(ON_AngularDimension* cptr, ON_AngularDimension* ptr)
    {
      // The pointers are kept in step with the base classes so that every layer sees the same
      // native object.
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
    public static unsafe OnAngularDimension WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // Const wrappers drop doDelete; only the non-const branch can take ownership.
      if (isConst) return new OnAngularDimension((ON_AngularDimension*) ptr.ToPointer(), owner);
      return new OnAngularDimension((ON_AngularDimension*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnAngularDimension WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnAngularDimension((ON_AngularDimension*) ptr.ToPointer(), (object) null);
      return new OnAngularDimension((ON_AngularDimension*) ptr.ToPointer(), doDelete, null);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Reads through m_cptr, so it works on const wrappers but needs a wrapper that has not been
    /// disposed, since m_cptr is null afterwards.
    /// </summary>
    public unsafe double Angle()
    {
      return Module1.vdf(m_cptr);
    }
    public unsafe double Radius()
    {
      return Module1.vdd(m_cptr);
    }

    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // Local pointers are cleared before the base frees anything, and the finally block
      // guarantees the base cleanup runs.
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
