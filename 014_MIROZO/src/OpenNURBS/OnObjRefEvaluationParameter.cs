/*
 * Wraps a native ON_ObjRefEvaluationParameter record in a managed, disposable object. The public
 * constructor allocates and constructs a record that this wrapper owns. The internal constructors
 * and WrapNativePointer adopt an existing pointer, either as a read-only view with only
 * ConstPointer set, or as a writable one that frees the record on dispose when m_bDoDelete is
 * true. Reads and Write go through ConstPointer, while freeing goes through m_ptr, so a const
 * wrapper can never release memory. Dispose routes to pod, which destroys and frees the record
 * unless the module is shutting down, then clears both pointers so later calls do nothing.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnObjRefEvaluationParameter: IOnObjRefEvaluationParameter, IDisposable
  {
    /// <summary>
    /// Writable pointer; only a non-null value here lets pod or poe destroy and free the record.
    /// </summary>
    internal unsafe ON_ObjRefEvaluationParameter*	m_ptr;
    internal unsafe ON_ObjRefEvaluationParameter*	ConstPointer;
    /// <summary>
    /// Holding this reference keeps the owning object reachable for as long as this wrapper is.
    /// </summary>
    internal object		m_pOwnerObject;
    internal bool		m_bDoDelete;
    
    #region constructors.destructor
    unsafe public OnObjRefEvaluationParameter()
    {
      ON_ObjRefEvaluationParameter*	ptr;

      m_bDoDelete = true;
      // If ConstructObjRefEvaluationParameter throws, constructed stays false and the finally
      // block hands the raw block back to @delete with the same 96 given to Allocate. A null
      // allocation skips construction and leaves both pointers null.
      ON_ObjRefEvaluationParameter* mem = (ON_ObjRefEvaluationParameter*)MIROZO.OpenNURBS.Module1.Allocate(96);
      bool constructed = false;
      try
      {
        ptr = (mem != null) ? MIROZO.OpenNURBS.Module1.ConstructObjRefEvaluationParameter(mem) : null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          MIROZO.OpenNURBS.Module1.@delete(mem, 96);
      }
      m_ptr = ptr;
      ConstPointer = ptr;
      GC.KeepAlive(this);
    }
    
    unsafe protected OnObjRefEvaluationParameter(System.ValueType s)
    {
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Read-only view: m_ptr stays null, so disposing never frees the record whatever the owner
    /// does.
    /// </summary>
    unsafe internal OnObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    unsafe internal OnObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* ptr, 
	  bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    unsafe internal OnObjRefEvaluationParameter(ON_ObjRefEvaluationParameter* ptr, 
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

    unsafe internal void SetPointers(ON_ObjRefEvaluationParameter* cptr, 
	  ON_ObjRefEvaluationParameter* ptr)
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
    /// Frees only when m_ptr is set, m_bDoDelete is true and g_InShutDown is false. It then nulls
    /// every pointer, so a second call frees nothing.
    /// </summary>
    unsafe void pod()
    {
      ON_ObjRefEvaluationParameter* ptr;
      ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete && !MIROZO.OpenNURBS.Module1.g_InShutDown)
        {
          // Recreate the original pointer that was passed to new.
          ON_ObjRefEvaluationParameter* pp = ptr;
          MIROZO.OpenNURBS.Module1.DestroyObjRefEvaluationParameter(pp);
          MIROZO.OpenNURBS.Module1.@delete(pp, 96);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Releases the record the same way pod does, but leaves finalization as it is.
    /// </summary>
    unsafe void poe()
    {
      ON_ObjRefEvaluationParameter* ptr;
      ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete && !MIROZO.OpenNURBS.Module1.g_InShutDown)
        {
          // Recreate the original pointer that was passed to new.
          ON_ObjRefEvaluationParameter* pp = ptr;
          MIROZO.OpenNURBS.Module1.DestroyObjRefEvaluationParameter(pp);
          MIROZO.OpenNURBS.Module1.@delete(pp, 96);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }
    #endregion

    #region static methods
    /// <summary>
    /// A zero pointer yields null rather than a wrapper around nothing.
    /// </summary>
    unsafe public static OnObjRefEvaluationParameter WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    { 
      if( ptr == IntPtr.Zero )
        return null;
      
      // A const wrapper ignores doDelete and never frees the record.
      if( isConst )
        return new OnObjRefEvaluationParameter((ON_ObjRefEvaluationParameter*)ptr.ToPointer(), owner);
      
      return new OnObjRefEvaluationParameter((ON_ObjRefEvaluationParameter*)ptr.ToPointer(), doDelete, owner);
    }

    unsafe public static OnObjRefEvaluationParameter WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    { 
      if( ptr == IntPtr.Zero )
        return null;
      
      if( isConst )
        return new OnObjRefEvaluationParameter((ON_ObjRefEvaluationParameter*)ptr.ToPointer(), (object) null);
      
      return new OnObjRefEvaluationParameter((ON_ObjRefEvaluationParameter*)ptr.ToPointer(), doDelete, null);
    }

    #endregion

    #region Properties
    unsafe public int m_t_type
    {
      // Reads the first int at the start of the record, so the wrapper must not already be
      // disposed, because disposing leaves ConstPointer null.
      get { return *(int*)ConstPointer; }
    }
    
    #endregion

    #region Methods
    /// <summary>
    /// arg1 must be non-null, because its m_ptr is read directly. GC.KeepAlive stops this wrapper
    /// from being collected while the native write runs.
    /// </summary>
    unsafe public bool Write(ref OnBinaryArchive arg1)
    {
      bool rc;
      {
        ON_BinaryArchive* ptrOn_BinaryArchive = arg1.m_ptr;
        
        rc = MIROZO.OpenNURBS.Module1.WriteObjRefEvaluationParameter(ConstPointer, ptrOn_BinaryArchive);
      }
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region IDisposable
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose(bool A_0)
    {
      // Dispose() passes true, which picks pod, the variant that also suppresses finalization.
      if (A_0)
        pod();
      else
        poe();
    }
    
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion

  } //OnObjRefEvaluationParameter class
} //MIROZO.OpenNURBS namespace
