using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.LinearDimension for equivalent functionality")]
  public partial class OnLinearDimension2 : OnAnnotation2,IOnLinearDimension2
  {
    /// <summary>
    /// Writable pointer; it is null when the wrapper was created const.
    /// </summary>
    internal unsafe ON_LinearDimension2* m_ptr;
    internal unsafe ON_LinearDimension2* m_cptr;
    /// <summary>
    /// Const wrapper: read view only, and the base is not asked to delete.
    /// </summary>
    internal unsafe OnLinearDimension2(ON_LinearDimension2* ptr, object owner)
      : base((ON_Annotation2*) ptr, owner)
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
        // If the assignments failed, the base releases what it set up before the exception
        // propagates.
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Writable wrapper; handleDelete is forwarded so that the base alone decides on deletion.
    /// </summary>
    internal unsafe OnLinearDimension2(ON_LinearDimension2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*) ptr, handleDelete, owner)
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
    internal unsafe void SetPointers(ON_LinearDimension2* cptr, ON_LinearDimension2* ptr)
    {
      // Keeps this class and the annotation and geometry bases aimed at one native object.
      m_cptr = cptr; m_ptr = ptr;
      base.m_cptr = (ON_Annotation2*) cptr;
      base.m_ptr = (ON_Annotation2*) ptr;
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
    public static unsafe OnLinearDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // Choosing const discards doDelete.
      if (isConst) return new OnLinearDimension2((ON_LinearDimension2*) ptr.ToPointer(), owner);
      return new OnLinearDimension2((ON_LinearDimension2*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnLinearDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnLinearDimension2((ON_LinearDimension2*) ptr.ToPointer(), (object) null);
      return new OnLinearDimension2((ON_LinearDimension2*) ptr.ToPointer(), doDelete, null);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Reads through m_cptr, so it is valid on const wrappers until they are disposed.
    /// </summary>
    public unsafe int StyleIndex()
    {
      return Module1.vay(m_cptr);
    }
    /// <summary>
    /// Static: it needs no wrapper instance and builds a new managed string from the native text
    /// each call.
    /// </summary>
    public static unsafe string DefaultText()
    {
      return new string(Module1.vaw());
    }

    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // Local pointers are cleared first; the base cleanup in finally runs even if that throws.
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
