#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
#if USING_V5_SDK
  /// <summary>
  /// Use Rhino.FileIO.File3dm for all ONX_Model class functionality
  /// </summary>
  [System.Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
#endif
  public partial class OnXModel_RenderLight : IOnXModel_RenderLight, System.IDisposable
  {
    internal unsafe ONX_Model_RenderLight* m_ptr;
    internal unsafe ONX_Model_RenderLight* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// SDK use - debugging - do not use!
    /// </summary>
    public System.IntPtr InternalPointer {
      get {
        unsafe  {
          return new System.IntPtr((void *)m_cptr);
        }
      }
    }

    public unsafe OnXModel_RenderLight() {
      m_bDoDelete = true;
      {
        ONX_Model_RenderLight* __temp_rc;
        ONX_Model_RenderLight* __temp_this = (ONX_Model_RenderLight*)Module1.lkr(472UL);
        bool __temp_throw = false;
        try{
          // C# non-const method to an new ONX_Model_RenderLight
          if ((__temp_this != null)) {
            __temp_rc = Module1.lkp(__temp_this);
            __temp_throw = true;
          }
          else {
            __temp_rc = null;
            __temp_throw = true;
          }
        }
        finally {
          if(!__temp_throw) Module1.___CxxCallUnwindDelDtor((delegate*<void *, void>)&Module1.lkq, (void*)__temp_this);
        }
        m_ptr = m_cptr = __temp_rc;
      }
    }

    public unsafe OnXModel_RenderLight(IOnXModel_RenderLight other) {
      OnXModel_RenderLight __temp__cs_class = (OnXModel_RenderLight)other;
      m_bDoDelete = true;
      {
        ONX_Model_RenderLight* __tmp1;
        ONX_Model_RenderLight* __tmp2 = __temp__cs_class.m_cptr;
        ONX_Model_RenderLight* __temp_this = (ONX_Model_RenderLight*)Module1.lkr(472UL);
        bool __temp_throw = false;
        try{
          // C# copy constructor
          if ((__temp_this != null)) {
            __tmp1 = Module1.lkp(__temp_this, __tmp2);
            __temp_throw = true;
          }
          else {
            __tmp1 = null;
            __temp_throw = true;
          }
        }
        finally {
          if(!__temp_throw) Module1.___CxxCallUnwindDelDtor((delegate*<void *, void>)&Module1.lkq, (void*)__temp_this);
        }
        m_ptr = m_cptr = __tmp1;
      }
    }

    protected unsafe OnXModel_RenderLight(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnXModel_RenderLight(ONX_Model_RenderLight* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnXModel_RenderLight(ONX_Model_RenderLight* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnXModel_RenderLight(ONX_Model_RenderLight* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ONX_Model_RenderLight* cptr, ONX_Model_RenderLight* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    private unsafe void _InternalDispose_np() {
      ONX_Model_RenderLight* __t1;
      {
        ONX_Model_RenderLight* __tmp2 = m_ptr;
        // C# non-const InternalDispose_np
        if ((__tmp2 != null)) {
          if ((m_bDoDelete&&(!Module1.g_InShutDown))) {
            {
              __t1 = __tmp2;
              Module1.lko(__t1);
              Module1.lkq((void*)__t1);
            }
          }
        }
        m_bDoDelete = false;
        m_ptr = (ONX_Model_RenderLight*)0;
        m_cptr = (ONX_Model_RenderLight*)0;
        System.GC.SuppressFinalize(this);
      }
}

    private unsafe void _InternalDispose() {
      ONX_Model_RenderLight* __t1;
      {
        ONX_Model_RenderLight* __tmp2 = m_ptr;
        // C# InternalDispose
        if ((__tmp2 != null)) {
          if ((m_bDoDelete&&(!Module1.g_InShutDown))) {
            {
              __t1 = __tmp2;
              Module1.lko(__t1);
              Module1.lkq((void*)__t1);
            }
          }
        }
        m_bDoDelete = false;
        m_ptr = (ONX_Model_RenderLight*)0;
        m_cptr = (ONX_Model_RenderLight*)0;
      }
}

    public static unsafe OnXModel_RenderLight WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnXModel_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), owner);
      }
      return new OnXModel_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnXModel_RenderLight WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnXModel_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), null);
      }
      return new OnXModel_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), doDelete, null);
	}

    IOnLight IOnXModel_RenderLight.m_light {
      get {
        unsafe  {
          return new OnLight((ON_Light*)m_cptr, (object)this);
        }
      }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose(
   [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool A_0)
    {
  if(A_0) {
    _InternalDispose_np();
  }
  else {
    _InternalDispose();
  }
}

    /// <summary>
    /// Public implementation of Dispose pattern callable by consumers. 
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);      
    }

  }

#if USING_V5_SDK
  /// <summary>
  /// Use Rhino.FileIO.File3dm for all ONX_Model class functionality
  /// </summary>
  [System.Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
#endif
  public partial class OnX_Model_RenderLight : IOnX_Model_RenderLight, System.IDisposable
  {
    internal unsafe ONX_Model_RenderLight* m_ptr;
    internal unsafe ONX_Model_RenderLight* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// SDK use - debugging - do not use!
    /// </summary>
    public System.IntPtr InternalPointer {
      get {
        unsafe  {
          return new System.IntPtr((void *)m_cptr);
        }
      }
    }

    public unsafe OnX_Model_RenderLight() {
      m_bDoDelete = true;
      {
        ONX_Model_RenderLight* __temp_rc;
        ONX_Model_RenderLight* __temp_this = (ONX_Model_RenderLight*)Module1.lkr(472UL);
        bool __temp_throw = false;
        try{
          // C# non-const method to an new ONX_Model_RenderLight
          if ((__temp_this != null)) {
            __temp_rc = Module1.lkp(__temp_this);
            __temp_throw = true;
          }
          else {
            __temp_rc = null;
            __temp_throw = true;
          }
        }
        finally {
          if(!__temp_throw) Module1.___CxxCallUnwindDelDtor((delegate*<void *, void>)&Module1.lkq, (void*)__temp_this);
        }
        m_ptr = m_cptr = __temp_rc;
      }
    }

    public unsafe OnX_Model_RenderLight(IOnX_Model_RenderLight other) {
      OnX_Model_RenderLight __temp__cs_class = (OnX_Model_RenderLight)other;
      m_bDoDelete = true;
      {
        ONX_Model_RenderLight* __tmp1;
        ONX_Model_RenderLight* __tmp2 = __temp__cs_class.m_cptr;
        ONX_Model_RenderLight* __temp_this = (ONX_Model_RenderLight*)Module1.lkr(472UL);
        bool __temp_throw = false;
        try{
          // C# copy constructor
          if ((__temp_this != null)) {
            __tmp1 = Module1.lkp(__temp_this, __tmp2);
            __temp_throw = true;
          }
          else {
            __tmp1 = null;
            __temp_throw = true;
          }
        }
        finally {
          if(!__temp_throw) Module1.___CxxCallUnwindDelDtor((delegate*<void *, void>)&Module1.lkq, (void*)__temp_this);
        }
        m_ptr = m_cptr = __tmp1;
      }
    }

    protected unsafe OnX_Model_RenderLight(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnX_Model_RenderLight(ONX_Model_RenderLight* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnX_Model_RenderLight(ONX_Model_RenderLight* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnX_Model_RenderLight(ONX_Model_RenderLight* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ONX_Model_RenderLight* cptr, ONX_Model_RenderLight* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    private unsafe void _InternalDispose_np() {
      ONX_Model_RenderLight* __t1;
      {
        ONX_Model_RenderLight* __tmp2 = m_ptr;
        // C# non-const InternalDispose_np
        if ((__tmp2 != null)) {
          if ((m_bDoDelete&&(!Module1.g_InShutDown))) {
            {
              __t1 = __tmp2;
              Module1.lko(__t1);
              Module1.lkq((void*)__t1);
            }
          }
        }
        m_bDoDelete = false;
        m_ptr = (ONX_Model_RenderLight*)0;
        m_cptr = (ONX_Model_RenderLight*)0;
        System.GC.SuppressFinalize(this);
      }
}

    private unsafe void _InternalDispose() {
      ONX_Model_RenderLight* __t1;
      {
        ONX_Model_RenderLight* __tmp2 = m_ptr;
        // C# InternalDispose
        if ((__tmp2 != null)) {
          if ((m_bDoDelete&&(!Module1.g_InShutDown))) {
            {
              __t1 = __tmp2;
              Module1.lko(__t1);
              Module1.lkq((void*)__t1);
            }
          }
        }
        m_bDoDelete = false;
        m_ptr = (ONX_Model_RenderLight*)0;
        m_cptr = (ONX_Model_RenderLight*)0;
      }
}

    public static unsafe OnX_Model_RenderLight WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnX_Model_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), owner);
      }
      return new OnX_Model_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnX_Model_RenderLight WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnX_Model_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), null);
      }
      return new OnX_Model_RenderLight((ONX_Model_RenderLight*)ptr.ToPointer(), doDelete, null);
	}

    IOnLight IOnX_Model_RenderLight.m_light {
      get {
        unsafe  {
          return new OnLight((ON_Light*)m_cptr, (object)this);
        }
      }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose(
   [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool A_0)
    {
  if(A_0) {
    _InternalDispose_np();
  }
  else {
    _InternalDispose();
  }
}

    /// <summary>
    /// Public implementation of Dispose pattern callable by consumers. 
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);      
    }

  }

}
#pragma warning restore 1591
