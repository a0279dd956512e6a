using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnTextEntity : OnAnnotation,IOnTextEntity
  {
    /// <summary>
    /// Null for const wrappers; set only by the writable constructor or SetPointers.
    /// </summary>
    internal unsafe ON_TextEntity* m_ptr;
    internal unsafe ON_TextEntity* m_cptr;
    /// <summary>
    /// Const wrapper: a null m_ptr marks it read-only, and the base gets no delete flag.
    /// </summary>
    internal unsafe OnTextEntity(ON_TextEntity* ptr, object owner)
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
        if (!success)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Writable wrapper; whether the native text is deleted on dispose is left to the base through
    /// handleDelete.
    /// </summary>
    internal unsafe OnTextEntity(ON_TextEntity* ptr, bool handleDelete, object owner)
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
    internal unsafe void SetPointers(ON_TextEntity* cptr, ON_TextEntity* ptr)
    {
      // The typed pointers here and the base annotation and geometry pointers must always name the
      // same object.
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
    public static unsafe OnTextEntity WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      // With isConst true, doDelete is discarded.
      if (isConst) return new OnTextEntity((ON_TextEntity*) ptr.ToPointer(), owner);
      return new OnTextEntity((ON_TextEntity*) ptr.ToPointer(), doDelete, owner);
    }
    /// <overloads>
    /// <summary>WrapNativeShared() and WrapNativePointer() return a new instance of In<class>,
    /// or null if raw ON_DEV_API pointer is null..</summary>
    /// </overloads>
    public static unsafe OnTextEntity WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnTextEntity((ON_TextEntity*) ptr.ToPointer(), (object) null);
      return new OnTextEntity((ON_TextEntity*) ptr.ToPointer(), doDelete, null);
    }
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// FontWeight and Height read through m_cptr and need the wrapper not yet disposed.
    /// </summary>
    public unsafe int FontWeight()
    {
      return Module1.vcu(m_cptr);
    }
    public unsafe double Height()
    {
      return Module1.vcs(m_cptr);
    }

    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // Explicit dispose clears the typed pointers, then the base in finally releases the native
      // text if it owns it.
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
