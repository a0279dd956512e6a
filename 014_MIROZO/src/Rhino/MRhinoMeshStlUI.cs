/*
 * Extends MRhinoMeshObjectsUI with CRhinoMeshStlUI-typed pointers that alias the base pointers. It
 * adds static helpers that set or read quality and tolerance on an OnMeshParameters through native
 * calls. The constructors pass the cast pointer to the matching base constructor, so the ownership
 * flag and owner live in the base. Dispose(true) nulls this level's pointers and then runs the
 * base disposal.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete()]
  public partial class MRhinoMeshStlUI:MRhinoMeshObjectsUI, IRhinoMeshStlUI
  {
  #region members
    internal unsafe CRhinoMeshStlUI* m_ptr;//not const
    internal unsafe CRhinoMeshStlUI* m_cptr;//const
  #endregion
  #region constructors
    /// <summary>
    /// Borrowing form: m_ptr stays null here as in the base, so neither level holds a writable
    /// pointer.
    /// </summary>
    internal unsafe MRhinoMeshStlUI(CRhinoMeshStlUI* ptr, object owner):base((CRhinoMeshObjectsUI*)ptr, owner)
    {
      bool success=false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success=true;
      }
      finally
      {
        if(!success)
          base.Dispose(true);
      }
    }
    internal unsafe MRhinoMeshStlUI(CRhinoMeshStlUI* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner):base((CRhinoMeshObjectsUI*)ptr, handleDelete, owner)
    {
      bool success=false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success=true;
      }
      finally
      {
        if(!success)
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Writes the base fields directly so both levels alias the same object; the ownership flag is
    /// left unchanged.
    /// </summary>
    internal unsafe void SetPointers(CRhinoMeshStlUI* cptr, CRhinoMeshStlUI* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.ConstNativePointer = (CRhinoMeshObjectsUI*)cptr;
      base.m_ptr = (CRhinoMeshObjectsUI*)ptr;
    }
    public unsafe static MRhinoMeshStlUI
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoMeshStlUI((CRhinoMeshStlUI*)ptr.ToPointer(), owner );
      return new MRhinoMeshStlUI((CRhinoMeshStlUI*)ptr.ToPointer(), doDelete, owner );
    }
    public unsafe static MRhinoMeshStlUI WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoMeshStlUI( (CRhinoMeshStlUI*)ptr.ToPointer(), (object)null );

      return new MRhinoMeshStlUI( (CRhinoMeshStlUI*)ptr.ToPointer(), doDelete, (object)null );
    }

    private unsafe void ClearPointers()
    {
      m_ptr=null;
      m_cptr=null;
    }

    /// <summary>
    /// mp is passed by ref but never reassigned; the native call receives its writable pointer
    /// mp.m_ptr, and a null mp throws NullReferenceException.
    /// </summary>
    public unsafe static void SetMeshParameters( int quality, double tolerance, ref OnMeshParameters mp )
    {
      NativeMethods.SetMeshQuality(quality,tolerance,mp.m_ptr);
    }
    /// <summary>
    /// Any IOnMeshParameters that is not an OnMeshParameters throws InvalidCastException; the read
    /// uses its const pointer.
    /// </summary>
    public unsafe static int MeshQuality(IOnMeshParameters mp)
    {
     int rc=0;
      rc = NativeMethods.MeshQuality0(((OnMeshParameters)mp).m_cptr);
      return rc;
    }
    public unsafe static double MeshTolerance(IOnMeshParameters mp)
    {
     double rc=0.0;
      rc = NativeMethods.MeshTolerance0(((OnMeshParameters)mp).m_cptr);
      return rc;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // base.Dispose(true) sits in a finally, so it runs even if clearing throws.
      if( A_0 ) {
        try {
          ClearPointers();
        } finally {
          base.Dispose(true);
        }
      } else {
        try {
        } finally {
          base.Dispose(false);
        }
      }
    }

  #endregion
  } //end of class MRhinoMeshStlUI
}
