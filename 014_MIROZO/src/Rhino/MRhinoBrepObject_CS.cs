/*
 * Layers brep-typed pointers over the MRhinoObject base and keeps both levels aimed at the same
 * native object. SetPointers writes both levels. Dispose(true) nulls this level's pointers and
 * then hands the rest of disposal to the base class; the finalizer path calls only the base.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.BrepObject for equivalent functionality")]
  public partial class MRhinoBrepObject: MRhinoObject, IRhinoBrepObject
  {
  #region members
    internal unsafe CRhinoBrepObject* m_ptr;//not const
    internal unsafe CRhinoBrepObject* m_cptr;//const
  #endregion
  #region constructors
    /// <summary>
    /// Leaves the typed pointers null; if the body fails, base.Dispose(true) undoes what the base
    /// constructor set up.
    /// </summary>
    protected unsafe MRhinoBrepObject(System.ValueType s):base(s)
    {
      bool success=false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        success=true;
      }
      finally
      {
        if(!success)
          base.Dispose(true);
      }
    }
    internal unsafe void SetPointers(CRhinoBrepObject* cptr, CRhinoBrepObject* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // The casts pass the same addresses to the base, so reads through either level see one
      // object.
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }
    public unsafe static MRhinoBrepObject
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoBrepObject((CRhinoBrepObject*)ptr.ToPointer(), owner );
      return new MRhinoBrepObject((CRhinoBrepObject*)ptr.ToPointer(), doDelete, owner );
    }
    public unsafe static MRhinoBrepObject WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoBrepObject( (CRhinoBrepObject*)ptr.ToPointer(), (object)null );

      return new MRhinoBrepObject( (CRhinoBrepObject*)ptr.ToPointer(), doDelete, (object)null );
    }

    private unsafe void ClearPointers()
    {
      m_ptr=null;
      m_cptr=null;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // The finally makes base.Dispose(true) run even if clearing throws; the finalizer path
      // leaves this level's fields as they are.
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
  } //end of class MRhinoBrepObject
}
