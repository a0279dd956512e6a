using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// MRhinoGetObject.
  /// </summary>
  [Obsolete(@"See Rhino.Input.Custom.GetObject for equivalent functionality")]
  public class MRhinoGetObject: MRhinoGet, IRhinoGetObject {
    /// <summary>
    /// Hides the MRhinoGet fields of the same name; both levels must be kept in step, which
    /// SetPointers does directly.
    /// </summary>
    internal unsafe CRhinoGetObject* m_ptr;
    internal unsafe CRhinoGetObject* m_cptr;
    /// <summary>
    /// Read-only wrapper: m_cptr set, m_ptr null, so it never owns or changes the native object.
    /// </summary>
    internal unsafe MRhinoGetObject ( CRhinoGetObject *param_ptr, object owner ) : base((CRhinoGet *) param_ptr, owner) {
      m_cptr = param_ptr;
      m_ptr = null;
      bool success = false;
      try {
        m_cptr = param_ptr;
        m_ptr = null;
        success = true;
      }
      finally {
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Writable wrapper; handleDelete goes to the base, which decides whether disposal deletes the
    /// native object.
    /// </summary>
    internal unsafe MRhinoGetObject ( CRhinoGetObject *param_ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner ): base((CRhinoGet *) param_ptr, handleDelete, owner) {
      m_ptr = param_ptr;
      m_cptr = param_ptr;
      bool success = false;
      try {
        m_ptr = param_ptr;
        m_cptr = param_ptr;
        success = true;
      }
      finally {
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Sets the base fields directly instead of calling a base SetPointers, so both levels share
    /// one native object.
    /// </summary>
    internal unsafe void SetPointers ( CRhinoGetObject *cptr, CRhinoGetObject *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (CRhinoGet *) cptr;
      base.m_ptr = (CRhinoGet *) ptr;
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetObject.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetObject.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetObject - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetObject WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // Zero returns null, not a wrapper.
      if (ptr == IntPtr.Zero) return null;
      // The const path drops doDelete.
      return isConst ? new MRhinoGetObject((CRhinoGetObject *) ptr.ToPointer(), owner) : new MRhinoGetObject((CRhinoGetObject *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetObject.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetObject.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetObject - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetObject WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetObject((CRhinoGetObject *) ptr.ToPointer(), null) : new MRhinoGetObject((CRhinoGetObject *) ptr.ToPointer(), doDelete, null);
    }
    private unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Every native call below reads through m_cptr, so it works on read-only and writable wrappers
    /// alike. After disposal m_cptr is null.
    /// </summary>
    public unsafe uint GeometryFilter()
    {
      uint __result0;
      __result0 = MarshalNative.CRhinoGetObject_GeometryFilter(m_cptr);
      // Keeps this wrapper from being finalized while native code still uses its pointer mid-call.
      GC.KeepAlive(this);
      return __result0;
    }
    public unsafe uint GeometryAttributeFilter()
    {
      uint __result0;
      __result0 = MarshalNative.CRhinoGetObject_GeometryAttributeFilter(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    /// <summary>
    /// Default accepts every object; derived classes override it to narrow selection.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CustomGeometryFilter(Rhino.IRhinoObject rh_object, OpenNURBS.IOnGeometry geometry, OpenNURBS.OnCOMPONENT_INDEX component_index)
    {
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool PassesGeometryAttributeFilter(Rhino.IRhinoObject @object, OpenNURBS.IOnGeometry geometry, OpenNURBS.OnCOMPONENT_INDEX component_index)
    {
      bool __result0;
      CRhinoObject* __arg1;
      ON_Geometry* __arg2;
      ON_COMPONENT_INDEX* __arg3;
      // A null managed argument is passed to native code as a null pointer.
      if(@object != null) __arg1 = ((MRhinoObject)@object).m_cptr;
      else __arg1 = (CRhinoObject*)0;
      if(geometry != null) __arg2 = ((OpenNURBS.OnGeometry)geometry).m_cptr;
      else __arg2 = (ON_Geometry*)0;
      // component_index is dereferenced and passed by value, so its native pointer must not be
      // null.
      __arg3 = component_index.m_ptr;
      __result0 = MarshalNative.CRhinoGetObject_PassesGeometryAttributeFilter(m_cptr, __arg1, __arg2, *__arg3);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DeselectAllBeforePostSelect()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_DeselectAllBeforePostSelect(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool OneByOnePostSelect()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_OneByOnePostSelect(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SubObjectSelect()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_SubObjectSelect(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ChooseOneQuestion()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_ChooseOneQuestion(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool BottomObjectPreference()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_BottomObjectPreference(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GroupSelect()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_GroupSelect(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ReferenceObjectSelect()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_ReferenceObjectSelect(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    /// <summary>
    /// The count is supplied by the native side; this wrapper only reads it.
    /// </summary>
    public unsafe int ObjectCount()
    {
      int __result0;
      __result0 = MarshalNative.CRhinoGetObject_ObjectCount(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ObjectsWerePreSelected()
    {
      bool __result0;
      __result0 = MarshalNative.CRhinoGetObject_ObjectsWerePreSelected(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    /// <summary>
    /// Overrides the base so the serial number comes from the CRhinoGetObject entry point for this
    /// type.
    /// </summary>
    public override unsafe uint SerialNumber()
    {
      uint __result0;
      __result0 = MarshalNative.CRhinoGetObject_SerialNumber(m_cptr);
      GC.KeepAlive(this);
      return __result0;
    }
    #region Clean Up Section

    /// <summary>
    /// Corrupted-state exceptions from native cleanup still reach the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      if ( A_0 ) {
        try {
          // Clears this level's hidden pointers; the base clears its own in its Dispose.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
