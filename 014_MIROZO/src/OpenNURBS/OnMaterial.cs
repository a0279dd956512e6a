/*
 * Wraps a native ON_Material pointer in a managed object and passes each query on to a native
 * entry point in UnsafeNativeMethods. Wrappers are made through WrapNativePointer. A const wrapper
 * keeps only m_cptr, while a non-const one keeps the same address in both m_ptr and m_cptr. Every
 * read goes through m_cptr and is followed by GC.KeepAlive(this). Dispose clears both typed
 * pointers before passing on to the base OnObject.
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
  [System.Obsolete("See Rhino.DocObjects.Material for equivalent functionality")]
  public partial class OnMaterial : OnObject, IOnMaterial
  {

    #region members
    /// <summary>
    /// Mutable view of the native material. It is null for wrappers built by the const constructor.
    /// </summary>
    internal unsafe ON_Material* m_ptr;
    /// <summary>
    /// Const view that every query in this class passes to native code.
    /// </summary>
    internal unsafe ON_Material* m_cptr;

    internal unsafe OnMaterial(ON_Material* ptr, object owner) : base((ON_Object*) ptr, owner)
    {
      // The success flag tells the finally block whether the field assignments finished. If they
      // did not, base.Dispose(true) runs before the exception leaves the constructor.
      bool success = false;
      try
      {
        m_cptr = ptr;
        // A null m_ptr marks this wrapper as read-only.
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
    /// handleDelete goes only to the base constructor; this class does not store it.
    /// </summary>
    internal unsafe OnMaterial(ON_Material* ptr, bool handleDelete, object owner) : base((ON_Object*) ptr, handleDelete, owner)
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
    /// Swaps the wrapped native object. The base pointers are set in the same step, so OnObject and
    /// this class always refer to the same material.
    /// </summary>
    internal unsafe void SetPointers(ON_Material* cptr, ON_Material* ptr)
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
      // On explicit disposal the typed pointers are cleared first, and the finally makes sure
      // base.Dispose(true) still runs. With disposing false the fields are left as they are.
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
    /// Zero pointer gives null. When isConst is true, doDelete is ignored.
    /// </summary>
    public static OnMaterial WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer gives null instead of a wrapper around address 0.
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        // For example, isConst true with doDelete true still builds a const wrapper, so doDelete
        // has no effect.
        if (isConst)
          return new OnMaterial((ON_Material*)ptr.ToPointer(), owner);
        else
          return new OnMaterial((ON_Material*)ptr.ToPointer(), doDelete, owner);
      }
    }

    public static OnMaterial WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        if (isConst)
          return new OnMaterial((ON_Material*)ptr.ToPointer(), (object)null);
        else
          return new OnMaterial((ON_Material*)ptr.ToPointer(), doDelete, (object)null);
      }
    }
    #endregion

    #region properties public
    /// <summary>
    /// GC.KeepAlive keeps the wrapper reachable until the native call returns, so it cannot be
    /// collected while m_cptr is still in use.
    /// </summary>
    public unsafe Guid m_material_id { get { Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_Id_Get((ON_ModelComponent*)m_cptr)); GC.KeepAlive(this); return rc;} }
    public unsafe int m_material_index { get { int rc = UnsafeNativeMethods.ON_ModelComponent_Index_Get((ON_ModelComponent*)m_cptr); GC.KeepAlive(this); return rc;} }
    /// <summary>
    /// new string(char*) copies the null-terminated UTF-16 text into a managed string.
    /// </summary>
    public unsafe string m_material_name { get { string rc = new string(UnsafeNativeMethods.ON_ModelComponent_Name_Get((ON_ModelComponent*)m_cptr)); GC.KeepAlive(this); return rc;} }

    /// <summary>
    /// Write-only; the assigned value is discarded.
    /// </summary>
    public string m_flamingo_library { set {} }

    public unsafe bool m_bShared { [return: MarshalAs(UnmanagedType.U1)] get { bool rc = UnsafeNativeMethods.ON_Material_IsShared( m_cptr ); GC.KeepAlive(this); return rc;} }

    #endregion

    #region methods public
    #endregion

   #region operator==
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator ==(OnMaterial arg1, IOnMaterial arg2)
    {
      // Casting to object forces reference comparisons, so this operator does not call itself. Two
      // nulls are equal, and exactly one null is unequal.
      if( (object)arg1 == null )
      {
        if( (object)arg2 == null )
          return true;
        return false;
      }
      if( (object)arg2 == null )
        return false;
      // arg2 must be an OnMaterial; any other IOnMaterial implementation makes this cast throw
      // InvalidCastException.
      ON_Material* arg2_ = ((OnMaterial)arg2).m_cptr;
      return UnsafeNativeMethods.ON_Material_EqualsMethod( arg1.m_cptr, arg2_ );
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(OnMaterial arg1, IOnMaterial arg2)
    {
      return !(arg1 == arg2);
    }
    #endregion

    public unsafe int Compare(IOnMaterial other)
    {
      // other must be a non-null OnMaterial, or this line throws.
      ON_Material* other_ = ((OnMaterial)other).m_cptr;
      int rc = UnsafeNativeMethods.ON_Material_CompareProperties( m_cptr, other_ );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double Shine()
    {
      double rc = UnsafeNativeMethods.ON_Material_Shine( m_cptr );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double Transparency()
    {
      double rc = UnsafeNativeMethods.ON_Material_Transparency( m_cptr );
      GC.KeepAlive(this);
      return rc;
    }

  }//class
}//namespace
