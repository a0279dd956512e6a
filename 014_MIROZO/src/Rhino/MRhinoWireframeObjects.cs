using System;
using System.Runtime.InteropServices;
namespace MIROZO.Rhino
{
  #region class MRhinoWireframeObject
  [Obsolete, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public partial class MRhinoWireframeObject : MRhinoObject, IRhinoWireframeObject
  {
    /// <summary>
    /// Each derived class declares its own typed m_ptr and constPtr that hide these. All levels
    /// must be kept pointing at the same native object.
    /// </summary>
    internal unsafe CRhinoWireframeObject* m_ptr;
    internal unsafe CRhinoWireframeObject* constPtr;
    protected unsafe MRhinoWireframeObject( System.ValueType s ):base(s)
    {
      // If a field assignment throws, the flag stays false and the base is disposed, so a
      // half-built wrapper never keeps native ownership alive.
      bool returning = false;
      try
      {
        m_ptr = null;
        constPtr = null;
        returning = true;
      }
      finally
      {
        if( !returning ) base.Dispose(true);
      }
    }
    internal unsafe void SetPointers( CRhinoWireframeObject* cptr, CRhinoWireframeObject* ptr )
    {
      constPtr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoWireframeObject object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoWireframeObject WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
    {
      // A zero pointer yields null rather than an empty wrapper, so callers must check the result.
      if( IntPtr.Zero==ptr ) return null;
      // On the const path, doDelete is ignored, so a const wrapper never frees the
      // native object.
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoWireframeObject((CRhinoWireframeObject*)ptr,owner);
      return new MRhinoWireframeObject((CRhinoWireframeObject*)ptr,doDelete,owner);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoWireframeObject object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoWireframeObject WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoWireframeObject((CRhinoWireframeObject*)ptr,null);
      return new MRhinoWireframeObject((CRhinoWireframeObject*)ptr,doDelete,null);
    }
    private unsafe void pwf()
    {
      m_ptr = null;
      constPtr = null;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
    {
      if( A_0 )
      {
        // This level only clears its own typed copies. Release of the native object is left to the
        // base, which runs in finally even if clearing fails.
        try
        {
          m_ptr = null;
          constPtr = null;
        }
        finally { base.Dispose(true); }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  #endregion

  #region class MRhinoCageObject
  [Obsolete]
  public partial class MRhinoCageObject : MRhinoWireframeObject, IRhinoCageObject
  {
    internal unsafe CRhinoCageObject* m_ptr;
    internal unsafe CRhinoCageObject* constPtr;
    internal unsafe MRhinoCageObject(CRhinoCageObject* ptr,object owner ):base((CRhinoWireframeObject*)ptr,owner)
    {
      // Same guard as the other constructors: any exception before the end disposes the base state
      // that the base constructor already set up.
      bool returning = false;
      try
      {
        // This is a const wrapper. Only constPtr is set, so the object can be read but m_ptr stays
        // null for writes, and no delete flag is passed down.
        constPtr = ptr;
        m_ptr = null;
        returning = true;
      }
      finally
      {
        if( !returning ) base.Dispose(true);
      }
    }
    internal unsafe MRhinoCageObject(CRhinoCageObject* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CRhinoWireframeObject*)ptr, handleDelete, owner)
    {
      bool returning = false;
      try
      {
        // This is a writable wrapper. Both pointers refer to the same native object, and
        // handleDelete decides whether disposal frees it.
        m_ptr = ptr;
        constPtr = ptr;
        returning = true;
      }
      finally
      {
        if( !returning ) base.Dispose(true);
      }
    }
    internal unsafe void SetPointers( CRhinoCageObject* cptr, CRhinoCageObject* ptr )
    {
      constPtr = cptr;
      m_ptr = ptr;
      // The base class hides its own m_ptr and constPtr under the same names. The call below
      // resolves to the CRhinoObject-level SetPointers rather than the wireframe overload, so the
      // wireframe-level fields must be set by hand to keep every level pointing at one object.
      base.constPtr = ( CRhinoWireframeObject*)cptr;
      base.m_ptr = ( CRhinoWireframeObject*)ptr;
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoCageObject object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoCageObject WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
    {
      // A zero pointer gives null. With isConst set, doDelete is dropped.
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoCageObject((CRhinoCageObject*)ptr,owner);
      return new MRhinoCageObject((CRhinoCageObject*)ptr,doDelete,owner);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoCageObject object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoCageObject WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoCageObject((CRhinoCageObject*)ptr,null);
      return new MRhinoCageObject((CRhinoCageObject*)ptr,doDelete,null);
    }
    private unsafe void pwg()
    {
      m_ptr = null;
      constPtr = null;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
    {
      if( A_0 )
      {
        // Clear this level's hidden fields, then let the wireframe and object levels release
        // theirs.
        try
        {
          m_ptr = null;
          constPtr = null;
        }
        finally { base.Dispose(true); }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  #endregion

  #region class MRhinoMorphControl
  [Obsolete("See Rhino.DocObjects.MorphControlObject for equivalent functionality")]
  public partial class MRhinoMorphControl : MRhinoWireframeObject, IRhinoMorphControl
  {
    internal unsafe CRhinoMorphControl* m_ptr;
    internal unsafe CRhinoMorphControl* constPtr;
    internal unsafe MRhinoMorphControl(CRhinoMorphControl* ptr,object owner ):base((CRhinoWireframeObject*)ptr,owner)
    {
      bool returning = false;
      try
      {
        // This is a const wrapper. Reads go through constPtr while m_ptr stays null.
        constPtr = ptr;
        m_ptr = null;
        returning = true;
      }
      finally
      {
        if( !returning ) base.Dispose(true);
      }
    }
    internal unsafe MRhinoMorphControl(CRhinoMorphControl* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CRhinoWireframeObject*)ptr, handleDelete, owner)
    {
      bool returning = false;
      try
      {
        // Writable wrapper: both pointers share the object, and deletion follows handleDelete.
        m_ptr = ptr;
        constPtr = ptr;
        returning = true;
      }
      finally
      {
        if( !returning ) base.Dispose(true);
      }
    }
    internal unsafe void SetPointers( CRhinoMorphControl* cptr, CRhinoMorphControl* ptr )
    {
      constPtr = cptr;
      m_ptr = ptr;
      // The wireframe-level fields are set directly for the same reason as in the cage class. The
      // CRhinoObject-typed call below does not reach the wireframe overload.
      base.constPtr = ( CRhinoWireframeObject*)cptr;
      base.m_ptr = ( CRhinoWireframeObject*)ptr;
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoMorphControl object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoMorphControl WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
    {
      // A zero pointer gives null. With isConst set, doDelete is dropped.
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoMorphControl((CRhinoMorphControl*)ptr,owner);
      return new MRhinoMorphControl((CRhinoMorphControl*)ptr,doDelete,owner);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhinoMorphControl object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static new unsafe MRhinoMorphControl WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhinoMorphControl((CRhinoMorphControl*)ptr,null);
      return new MRhinoMorphControl((CRhinoMorphControl*)ptr,doDelete,null);
    }
    private unsafe void pwh()
    {
      m_ptr = null;
      constPtr = null;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
    {
      if( A_0 )
      {
        // Clear this level's hidden fields, then let the base chain release theirs.
        try
        {
          m_ptr = null;
          constPtr = null;
        }
        finally { base.Dispose(true); }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  #endregion

  #region class MRhCurveAttributes
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public partial class MRhCurveAttributes : IRhCurveAttributes, IDisposable
  {
    /// <summary>
    /// For a const wrapper, m_ptr is null and only constPtr is set. m_bDoDelete decides whether
    /// disposal frees the native object.
    /// </summary>
    internal unsafe CRhCurveAttributes* m_ptr;
    internal unsafe CRhCurveAttributes* constPtr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
    protected unsafe MRhCurveAttributes( System.ValueType s )
    {
      m_ptr = null;
      constPtr = null;
    }
    /// <summary>CTOR</summary>
    /// <param name="ptr"></param>
    /// <param name="owner"></param>
    internal unsafe MRhCurveAttributes(CRhCurveAttributes* ptr, object owner)
    {
      // A const wrapper never owns its pointer. The owner reference keeps the owning .NET object
      // alive as long as this wrapper is.
      constPtr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MRhCurveAttributes(CRhCurveAttributes* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      // A writable wrapper without an owner. Whether disposal deletes the pointer depends only on
      // handleDelete.
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      constPtr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MRhCurveAttributes(CRhCurveAttributes* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      constPtr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call, disposal clears the pointers but never deletes the native object. Use it
    /// when another party takes over the pointer.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
    internal unsafe void SetPointers( CRhCurveAttributes* cptr, CRhCurveAttributes* ptr )
    {
      // Only the pointers are replaced. Ownership and owner are kept, so an owned wrapper will
      // delete whatever m_ptr holds at disposal.
      constPtr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Returns the internal pointer to the underlying RhCurveAttributes object.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        // constPtr is set by every constructor, so const wrappers also return their pointer. After
        // disposal this returns IntPtr.Zero.
        IntPtr rc = new IntPtr(constPtr);
        return rc;
      }
    }
    private unsafe void pwi()
    {
      CRhCurveAttributes* p = m_ptr;// must temp because m_ptr gets nulled
      // Native memory is freed only when this wrapper owns it and the host is not shutting down.
      // During shutdown the object is left alone, and const or released wrappers never free
      // anything.
      if( null!=p && m_bDoDelete && !Module1.g_InShutDown ) Module1.delete((void*)p,24ul);
      // Ownership is cleared right after the delete so a second dispose, or the finalizer running
      // after an explicit dispose, cannot free the same pointer twice.
      m_bDoDelete = false;
      m_ptr = null;
      constPtr = null;
      // This is the explicit-dispose path. Suppressing finalization here keeps the finalizer path
      // from running the cleanup again.
      GC.SuppressFinalize(this);
      // This keeps the wrapper reachable until its pointers are cleared, so the finalizer cannot
      // run on it while the delete above is still in progress.
      GC.KeepAlive(this);
    }
    private unsafe void pwj()
    {
      CRhCurveAttributes* p = m_ptr;// must temp because m_ptr gets nulled
      if( null!=p && m_bDoDelete && !Module1.g_InShutDown ) Module1.delete((void*)p,24ul);
      m_bDoDelete = false;
      m_ptr = null;
      constPtr = null;
      // This is the finalizer path. Finalization is not suppressed here because the object is
      // already being finalized.
      GC.KeepAlive(this);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhCurveAttributes object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static unsafe MRhCurveAttributes WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
    {
      // A zero pointer gives null. With isConst set, the wrapper is built without ownership, so
      // disposal never deletes it.
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhCurveAttributes((CRhCurveAttributes*)ptr,owner);
      return new MRhCurveAttributes((CRhCurveAttributes*)ptr,doDelete,owner);
    }
    /// <summary>
    /// <para>Allows a C++ object pointer to be wrapped and accessed within this C# class.</para>
    /// </summary>
    /// <param name="ptr">A pointer to a native C++ CRhCurveAttributes object.</param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns>A .NET wrapper for the C++ object.</returns>
    public static unsafe MRhCurveAttributes WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( IntPtr.Zero==ptr ) return null;
      if( isConst ) // if this is for a const object then the owner had better be null or a const object 
        return new MRhCurveAttributes((CRhCurveAttributes*)ptr,null);
      return new MRhCurveAttributes((CRhCurveAttributes*)ptr,doDelete,null);
    }
    
    /// <include file='Library.xml' path='doc/members/member[@name="P:MIROZO.Rhino.MRhCurveAttributes.m_Color"]/*' />
    public unsafe uint m_Color
    {
      get
      {
        // The read goes through constPtr, so it also works on const wrappers where m_ptr is null.
        return Module1.hya((ON_Color*)constPtr);
      }
    }
    
    /// <include file='Library.xml' path='doc/members/member[@name="P:MIROZO.Rhino.MRhCurveAttributes.m_eEndCapStyle"]/*' />
    public eLineEndCapStyle m_eEndCapStyle
    {
      set
      {
      }
    }
    
    /// <include file='Library.xml' path='doc/members/member[@name="P:MIROZO.Rhino.MRhCurveAttributes.m_eJoinStyle"]/*' />
    public eLineJoinStyle m_eJoinStyle
    {
      set
      {
      }
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
    {
      // True means an explicit Dispose call and false means the finalizer. Both paths delete an
      // owned pointer, but only the explicit path touches GC finalization state.
      if( A_0 )
      {
        pwi();
      }
      else
      {
        pwj();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      // Dispose(true) already suppresses finalization through pwi. Calling it again here is
      // harmless and keeps the pattern intact if pwi changes.
      GC.SuppressFinalize(this);
    }
  }
  #endregion
}
