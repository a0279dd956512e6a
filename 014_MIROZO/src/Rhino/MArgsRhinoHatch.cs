/*
 * Wraps a native CArgsRhinoHatch pointer in a disposable managed object that either owns the
 * native object or only borrows it. The copy constructor allocates and builds a native copy that
 * it owns, while WrapNativePointer picks a borrowing or owning constructor. Disposal destructs and
 * deletes the native object only when m_ptr is non-null, m_bDoDelete is true and
 * NativeMethods.g_InShutDown is false. Readers such as m_loops and the Pattern methods go through
 * ConstNativePointer and call GC.KeepAlive, so the finalizer cannot run during a native call.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete()]
  public partial class MArgsRhinoHatch: IArgsRhinoHatch, IDisposable
  {
  #region members
    /// <summary>
    /// Pointer that disposal frees; it stays null in borrowing wrappers, so those never free the
    /// native object.
    /// </summary>
    internal unsafe CArgsRhinoHatch* m_ptr;//not const
    /// <summary>
    /// Pointer that every read goes through; every constructor that takes a pointer sets it,
    /// borrowing ones included.
    /// </summary>
    internal unsafe CArgsRhinoHatch* ConstNativePointer;//const
    /// <summary>
    /// Kept only as a reference, so the owner of a borrowed native object stays reachable while
    /// this wrapper lives.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
  #endregion
  #region constructors
    public unsafe MArgsRhinoHatch(IArgsRhinoHatch other)
    {
     MArgsRhinoHatch source;
      source = (MArgsRhinoHatch)other;
      m_bDoDelete=true;
      CArgsRhinoHatch* rc, ptr;
      CArgsRhinoHatch* otherptr=source.ConstNativePointer;
      ptr = (CArgsRhinoHatch*)NativeMethods.@new(56);
      try {
       if (ptr != null)
        rc = NativeMethods.CArgsRhinoHatch_Construct(ptr,otherptr);
       else
        rc = null;
        } catch {
         NativeMethods.delete(ptr,56);
         throw;
        }
      m_ptr=rc;
      ConstNativePointer=rc;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// The argument is not read; this overload leaves both pointers null and m_bDoDelete false.
    /// </summary>
    protected unsafe MArgsRhinoHatch(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    internal unsafe MArgsRhinoHatch(CArgsRhinoHatch* ptr, object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MArgsRhinoHatch(CArgsRhinoHatch* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MArgsRhinoHatch(CArgsRhinoHatch* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete   = handleDelete;
      m_ptr    = ptr;
      ConstNativePointer   = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Only the flag changes, so the pointers stay usable but disposal leaves the native object
    /// alone.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Replaces both pointers without freeing the previous native object or changing m_bDoDelete.
    /// </summary>
    internal unsafe void SetPointers(CArgsRhinoHatch* cptr, CArgsRhinoHatch* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete=on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public unsafe IntPtr InternalPointer
    {
      get {
       IntPtr rc;
      rc = new IntPtr(ConstNativePointer);
        return rc;
      }
    }
    /// <summary>
    /// Explicit path, called from Dispose(true). Fields are cleared even when nothing is freed, so
    /// a second call finds m_ptr null and does nothing.
    /// </summary>
    private unsafe void DestroyInstance()
    {
      CArgsRhinoHatch* tmp1;
      tmp1 = m_ptr;
      if ((tmp1 != null) && m_bDoDelete && !NativeMethods.g_InShutDown) {
        CArgsRhinoHatch* p;
        p = tmp1;
        NativeMethods.CArgsRhinoHatch_Destruct(p);
        NativeMethods.delete(p,56);
      }
      m_bDoDelete=false;
      m_ptr=null;
      ConstNativePointer=null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Finalizer path; same check and clearing as DestroyInstance, without SuppressFinalize.
    /// </summary>
    private unsafe void FinalizeInstance()
    {
      CArgsRhinoHatch* tmp1;
      tmp1 = m_ptr;
      if ((tmp1 != null) && m_bDoDelete && !NativeMethods.g_InShutDown) {
        CArgsRhinoHatch* p;
        p = tmp1;
        NativeMethods.CArgsRhinoHatch_Destruct(p);
        NativeMethods.delete(p,56);
      }
      m_bDoDelete=false;
      m_ptr=null;
      ConstNativePointer=null;
      GC.KeepAlive(this);
    }
    public unsafe static MArgsRhinoHatch
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MArgsRhinoHatch((CArgsRhinoHatch*)ptr.ToPointer(), owner );
      return new MArgsRhinoHatch((CArgsRhinoHatch*)ptr.ToPointer(), doDelete, owner );
    }
    public unsafe static MArgsRhinoHatch WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MArgsRhinoHatch( (CArgsRhinoHatch*)ptr.ToPointer(), (object)null );

      return new MArgsRhinoHatch( (CArgsRhinoHatch*)ptr.ToPointer(), doDelete, (object)null );
    }

    public unsafe IOnCurve[] m_loops
    {
      get {
       int cnt=NativeMethods.hloops_Count0((NativeHandleRecord*)ConstNativePointer);
       int i;
       IOnCurve[] rc=new IOnCurve [cnt];
       for(i=0;i<cnt;i++){
         // hloops_At0 returns the address of a slot that holds the curve pointer, hence the extra
         // dereference; each curve wrapper receives this hatch as its owner, and a count of 0
         // yields an empty array.
         ON_Curve* p = *(ON_Curve**)NativeMethods.hloops_At0((NativeHandleRecord*)ConstNativePointer,i);
         rc[i] = new OnCurve(p, this);
       }
        GC.KeepAlive(this);
        return rc;
      }
    }
    public unsafe int PatternIndex()
    {
     int rc=0;
      rc = NativeMethods.ptn_index0(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PatternRotation()
    {
     double rc=0.0;
      rc = NativeMethods.ptn_rotation0(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PatternScale()
    {
     double rc=0.0;
      rc = NativeMethods.ptn_scale0(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 ) {
        DestroyInstance();
      } else {
        FinalizeInstance();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    ~MArgsRhinoHatch(){ Dispose(false); }

   #endregion
  } //end of class MArgsRhinoHatch
}
