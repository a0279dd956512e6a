/*
 * Wraps a native ON_ObjRef_IRefID record in a disposable managed object that can only adopt an
 * existing pointer, through its internal constructors or WrapNativePointer; no public constructor
 * allocates one. A const wrapper sets only ConstPointer and never frees anything. A writable
 * wrapper with m_bDoDelete true destroys the record and passes it to @delete with 400 when pof or
 * pog runs outside shutdown. m_iref_uuid and Write read through ConstPointer, so they work for
 * either kind, and GC.KeepAlive holds the wrapper alive across each native call.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnObjRef_IRefID : IOnObjRef_IRefID, IDisposable
  {
    internal unsafe ON_ObjRef_IRefID*	m_ptr;
    internal unsafe ON_ObjRef_IRefID*	ConstPointer;
    internal object		m_pOwnerObject;
    internal bool		m_bDoDelete;
    
    #region constructors.destructor
    /// <summary>
    /// Leaves both pointers null for a derived type to fill in later through SetPointers.
    /// </summary>
    unsafe protected OnObjRef_IRefID(System.ValueType s)
    {
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Read-only view: m_ptr stays null and m_bDoDelete false, so neither pof nor pog frees the
    /// record.
    /// </summary>
    unsafe internal OnObjRef_IRefID(ON_ObjRef_IRefID* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    unsafe internal OnObjRef_IRefID(ON_ObjRef_IRefID* ptr, 
	  bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    unsafe internal OnObjRef_IRefID(ON_ObjRef_IRefID* ptr, 
	  bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    #endregion
    
    #region implementation methods
    virtual internal void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// The two pointers may differ. With only cptr set, the wrapper reads but never frees.
    /// </summary>
    unsafe internal void SetPointers(ON_ObjRef_IRefID* cptr, 
	  ON_ObjRef_IRefID* ptr)
    {
      ConstPointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    unsafe public IntPtr InternalPointer
    {
      get { return new IntPtr(ConstPointer); }
    }
    
    /// <summary>
    /// Frees only when m_ptr is set, m_bDoDelete is true and g_InShutDown is false, then clears all
    /// pointers so repeat calls free nothing.
    /// </summary>
    unsafe void pof()
    {
      ON_ObjRef_IRefID* ptr;
      ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete && !MIROZO.OpenNURBS.Module1.g_InShutDown)
        {
          // Recreate the original pointer that was passed to new.
          ON_ObjRef_IRefID* pp = ptr;
          MIROZO.OpenNURBS.Module1.DestroyObjRefIRefID(pp);
          MIROZO.OpenNURBS.Module1.@delete(pp, 400);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Releases the record the same way pof does, but without calling GC.SuppressFinalize.
    /// </summary>
    unsafe void pog()
    {
      ON_ObjRef_IRefID* ptr;
      ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete && !MIROZO.OpenNURBS.Module1.g_InShutDown)
        {
          // Recreate the original pointer that was passed to new.
          ON_ObjRef_IRefID* pp = ptr;
          MIROZO.OpenNURBS.Module1.DestroyObjRefIRefID(pp);
          MIROZO.OpenNURBS.Module1.@delete(pp, 400);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }
    #endregion

    #region static methods
    unsafe public static OnObjRef_IRefID WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    { 
      if( ptr == IntPtr.Zero )
        return null;
      
      // A const wrapper ignores doDelete and never frees the record.
      if( isConst )
        return new OnObjRef_IRefID((ON_ObjRef_IRefID*)ptr.ToPointer(), owner);
      
      return new OnObjRef_IRefID((ON_ObjRef_IRefID*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// In this overload the (object) cast picks the read-only constructor that takes an owner.
    /// </summary>
    unsafe public static OnObjRef_IRefID WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    { 
      if( ptr == IntPtr.Zero )
        return null;
      
      if( isConst )
        return new OnObjRef_IRefID((ON_ObjRef_IRefID*)ptr.ToPointer(), (object) null);
      
      return new OnObjRef_IRefID((ON_ObjRef_IRefID*)ptr.ToPointer(), doDelete, null);
    }

    #endregion

    #region Properties
    unsafe public Guid	m_iref_uuid
    {
      get
      {
        // Reads a GUID from the start of the record; the returned Guid is a value, so it stays
        // usable after the wrapper is disposed.
        Guid rc = MIROZO.OpenNURBS.Module1.CopyFromON_UUID((_GUID*)ConstPointer);
        GC.KeepAlive(this);
        return rc;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// arg1 must be non-null, because its m_ptr is read directly.
    /// </summary>
    unsafe public bool Write(ref OnBinaryArchive arg1)
    {
      bool rc;
      {
        ON_BinaryArchive* ptrOn_BinaryArchive = arg1.m_ptr;
        
        rc = MIROZO.OpenNURBS.Module1.WriteObjRefIRefID(ConstPointer, ptrOn_BinaryArchive);
      }
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region IDisposable
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose(bool A_0)
    {
      // Dispose() passes true, which picks pof, the variant that also suppresses finalization;
      // false picks pog, which leaves finalization as it is.
      if (A_0)
        pof();
      else
        pog();
    }
    
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion

  } //OnObjRef_IRefID class
} //MIROZO.OpenNURBS namespace
