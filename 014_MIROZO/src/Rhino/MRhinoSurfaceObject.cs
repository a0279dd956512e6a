/*
 * Adds CRhinoSurfaceObject-typed pointers on top of MRhinoBrepObject, so three levels hold the
 * same native address. Constructors pass the cast pointer up the chain, and SetPointers updates
 * all three levels. Dispose(true) nulls this level and then runs the brep-level disposal, which
 * clears its own pointers and passes on to MRhinoObject.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.SurfaceObject for equivalent functionality")]
  public partial class MRhinoSurfaceObject:MRhinoBrepObject, IRhinoSurfaceObject
  {
  #region members
    internal unsafe CRhinoSurfaceObject* m_ptr;//not const
    internal unsafe CRhinoSurfaceObject* m_cptr;//const
  #endregion
  #region constructors
    /// <summary>
    /// Borrowing form: only m_cptr is set. If the body fails, the base is disposed so nothing is
    /// left half built.
    /// </summary>
    internal unsafe MRhinoSurfaceObject(CRhinoSurfaceObject* ptr, object owner):base((CRhinoBrepObject*)ptr, owner)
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
    /// <summary>
    /// handleDelete and owner go to the base constructor; this level only stores the typed pointer
    /// in both fields.
    /// </summary>
    internal unsafe MRhinoSurfaceObject(CRhinoSurfaceObject* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner):base((CRhinoBrepObject*)ptr, handleDelete, owner)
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
    internal unsafe void SetPointers(CRhinoSurfaceObject* cptr, CRhinoSurfaceObject* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // The brep fields are set directly because the call below, with CRhinoObject pointer
      // arguments, selects the overload taking those types rather than
      // MRhinoBrepObject.SetPointers.
      base.m_cptr = (CRhinoBrepObject*)cptr;
      base.m_ptr = (CRhinoBrepObject*)ptr;
      base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr);
    }
    public unsafe static MRhinoSurfaceObject
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoSurfaceObject((CRhinoSurfaceObject*)ptr.ToPointer(), owner );
      return new MRhinoSurfaceObject((CRhinoSurfaceObject*)ptr.ToPointer(), doDelete, owner );
    }
    /// <summary>
    /// Null-owner shorthand of the four-argument form.
    /// </summary>
    public unsafe static MRhinoSurfaceObject WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoSurfaceObject( (CRhinoSurfaceObject*)ptr.ToPointer(), (object)null );

      return new MRhinoSurfaceObject( (CRhinoSurfaceObject*)ptr.ToPointer(), doDelete, (object)null );
    }

    private unsafe void ClearPointers()
    {
      m_ptr=null;
      m_cptr=null;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Only the explicit path clears this level; the finalizer path goes straight to the base.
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
  } //end of class MRhinoSurfaceObject
}
