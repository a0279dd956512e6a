/*
 * Wraps a native ON_Texture pointer using the same const/mutable pattern. A const wrapper holds
 * only m_cptr, while a non-const one holds the same address in m_ptr and m_cptr. The base OnObject
 * receives the address and owner. Compare reads both textures through m_cptr. The static
 * converters pass an integer through native code to get one of the IOnTexture enumerations, and
 * several properties are fixed values that ignore assignment.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  ///<summary>
  ///<para>See RhinoCommon SDK Documentation for more complete descriptions of methods and properties.</para>
  ///</summary>
  [System.Obsolete("See Rhino.DocObjects.Texture for equivalent functionality")]
  public partial class OnTexture : OnObject, IOnTexture
  {

    #region members
    /// <summary>
    /// Null when the texture was wrapped as const.
    /// </summary>
    internal unsafe ON_Texture* m_ptr;
    /// <summary>
    /// Const pointer passed to every native call made by this class.
    /// </summary>
    internal unsafe ON_Texture* m_cptr;

    internal unsafe OnTexture(ON_Texture* ptr, object owner) : base((ON_Object*) ptr, owner)
    {
      // If the assignments fail, the finally block disposes the base before the exception leaves
      // the constructor.
      bool success = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success = true;
      }
      finally
      {
        if ( !success )
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// handleDelete is forwarded to the base constructor only.
    /// </summary>
    internal unsafe OnTexture(ON_Texture* ptr, bool handleDelete, object owner) : base((ON_Object*) ptr, handleDelete, owner)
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
        if ( !success )
        {
          base.Dispose(true);
        }
      }
    }
    #endregion

    /// <summary>
    /// Updates the typed pointers and the base pointers together, so both levels always name the
    /// same native texture.
    /// </summary>
    internal unsafe void SetPointers(ON_Texture* cptr, ON_Texture* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*) cptr;
      base.m_ptr = (ON_Object*) ptr;
    }

    #region IDisposable overrides
    /// <exclude />
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions ]
    protected override void Dispose(bool disposing)
    {
      // Explicit disposal clears the typed pointers, and the finally still reaches
      // base.Dispose(true). The disposing false path calls the base only.
      if( disposing )
      {
        try
        {
          unsafe
          {
            m_ptr = null;
            m_cptr = null;
          }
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
    #endregion

    #region statics
    /// <summary>
    /// Zero gives null. When isConst is true, doDelete is dropped.
    /// </summary>
    public static OnTexture WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // Zero gives null, not a wrapper.
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        // isConst decides which constructor runs. With isConst true, both m_ptr and handleDelete
        // are left unset whatever doDelete is.
        if (isConst)
          return new OnTexture((ON_Texture*)ptr.ToPointer(), owner);
        else
          return new OnTexture((ON_Texture*)ptr.ToPointer(), doDelete, owner);
      }
    }

    public static OnTexture WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        if (isConst)
          return new OnTexture((ON_Texture*)ptr.ToPointer(), (object)null);
        else
          return new OnTexture((ON_Texture*)ptr.ToPointer(), doDelete, (object)null);
      }
    }
    #endregion

    #region properties public
    /// <summary>
    /// Always reads false, and assignments are discarded.
    /// </summary>
    public bool m_filename_bRelativePath { [return: MarshalAs(UnmanagedType.U1)] get { return false; } [param: MarshalAs(UnmanagedType.U1)] set {} }

    /// <summary>
    /// Always reads true, and assignments are discarded.
    /// </summary>
    public bool m_bApply_uvw { [return: MarshalAs(UnmanagedType.U1)] get { return true; } [param: MarshalAs(UnmanagedType.U1)] set {} }

    /// <summary>
    /// Always reads Guid.Empty, and assignments are discarded.
    /// </summary>
    public Guid m_runtime_ptr_id { get { return Guid.Empty; } set {} }

    #endregion

    #region methods public
    public unsafe int Compare(IOnTexture other)
    {
      // other must be a non-null OnTexture; a different IOnTexture implementation throws
      // InvalidCastException.
      ON_Texture* other_ = ((OnTexture)other).m_cptr;
      int rc = UnsafeNativeMethods.ON_Texture_Compare( m_cptr, other_ );
      // Holds the wrapper alive until the native comparison has used m_cptr.
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Converts an integer to a TYPE
    /// </summary>
    public static IOnTexture.TYPE TypeFromInt(int i)
    { unsafe { return (IOnTexture.TYPE)UnsafeNativeMethods.IOnTexture_TYPE_TypeFromInt((uint)i); } }

    /// <summary>
    /// Converts an integer to a MODE
    /// </summary>
    public static IOnTexture.MODE ModeFromInt(int i)
    { unsafe { return (IOnTexture.MODE)UnsafeNativeMethods.IOnTexture_MODE_ModeFromInt((uint)i); } }

    /// <summary>
    /// Converts an integer to a FILTER
    /// </summary>
    public static IOnTexture.FILTER FilterFromInt(int i)
    { unsafe { return (IOnTexture.FILTER)UnsafeNativeMethods.IOnTexture_FILTER_FilterFromInt((uint)i); } }

    /// <summary>
    /// Converts an integer to a WRAP
    /// </summary>
    public static IOnTexture.WRAP WrapFromInt(int i)
    { unsafe { return (IOnTexture.WRAP)UnsafeNativeMethods.IOnTexture_WRAP_WrapFromInt((uint)i); } }

    #endregion

   #region operator==
    #endregion

  }//class
}//namespace
