using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// ON_RadialDimension, include radial, diameter, and center dimension.
  /// </summary>
  [Obsolete]
  public class OnRadialDimension : OnAnnotation, IOnRadialDimension
  {
    /// <summary>
    /// Writable view of the native radial dimension. It stays null for a read-only wrapper, so only
    /// owned or writable wrappers may change the object through it.
    /// </summary>
    internal unsafe ON_RadialDimension* m_ptr;
    /// <summary>
    /// Read view. It is set for both read-only and writable wrappers, and it is the pointer getters
    /// should read through.
    /// </summary>
    internal unsafe ON_RadialDimension* m_cptr;
    /// <summary>
    /// Read-only wrapper: only the read view is set, and the base is built without the delete flag.
    /// </summary>
    internal unsafe OnRadialDimension(ON_RadialDimension* ptr, object owner)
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
        // Assigning the pointers cannot normally fail, but if it did, the base's hold on the
        // native object is released before the exception leaves the constructor.
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Writable wrapper: both views point at the same native object, and handleDelete decides
    /// whether the base deletes it on dispose.
    /// </summary>
    internal unsafe OnRadialDimension(ON_RadialDimension* ptr, bool handleDelete, object owner)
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
    internal unsafe void SetPointers(ON_RadialDimension* cptr, ON_RadialDimension* ptr)
    {
      // Both views must match at every level of the class chain, so the base annotation and
      // geometry pointers are rewritten in the same step.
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
    public static unsafe OnRadialDimension WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // A const wrapper ignores doDelete, so wrapping a pointer as const never deletes
      // the native object.
      if (isConst) return new OnRadialDimension((ON_RadialDimension*) ptr.ToPointer(), owner);
      return new OnRadialDimension((ON_RadialDimension*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnRadialDimension WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnRadialDimension((ON_RadialDimension*) ptr.ToPointer(), (object) null);
      return new OnRadialDimension((ON_RadialDimension*) ptr.ToPointer(), doDelete, null);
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
      // On explicit dispose, the local views are cleared first; the finally block still runs the
      // base cleanup if clearing throws.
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
        // The finalizer path leaves the local fields alone and lets the base decide whether the
        // native object is freed.
        base.Dispose(false);
      }
    }
  }
}
