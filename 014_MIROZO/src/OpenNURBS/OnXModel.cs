#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
#if USING_V5_SDK
  /// <summary>
  /// Use Rhino.FileIO.File3dm for all ONX_Model class functionality
  /// </summary>
  [System.Obsolete("Use Rhino.FileIO.File3dm for all ONX_Model class functionality")]
#endif
  public partial class OnXModel : IOnXModel, System.IDisposable
  {
    internal unsafe ONX_Model* m_ptr;
    internal unsafe ONX_Model* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    protected unsafe OnXModel(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnXModel(ONX_Model* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnXModel(ONX_Model* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnXModel(ONX_Model* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ONX_Model* cptr, ONX_Model* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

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

    public static unsafe OnXModel WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnXModel((ONX_Model*)ptr.ToPointer(), owner);
      }
      return new OnXModel((ONX_Model*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnXModel WrapNativePointer(System.IntPtr ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isConst, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool doDelete)
    {
      if( ptr == System.IntPtr.Zero ) return null;
      if( isConst ) {
        return new OnXModel((ONX_Model*)ptr.ToPointer(), null);
      }
      return new OnXModel((ONX_Model*)ptr.ToPointer(), doDelete, null);
	}

    /// <summary>
    /// Check ONX_Model for damage.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool IsValid() {
      unsafe{
        bool __rc_value = (bool)Module1.tic(m_cptr, null);
        return __rc_value;
      }
    }

    /// <summary>
    /// Check ONX_Model for damage.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool IsValid(OnTextLog text_log) {
      ON_TextLog* __arg_text_log = text_log!=null ? text_log.m_ptr : null;
      unsafe{
        bool __rc_value = (bool)Module1.tic(m_cptr, __arg_text_log);
        return __rc_value;
      }
    }

    /// <summary>
    /// Return the rendering material for the indexed object in the
    /// model.  Changing this material does not alter the model.
    /// 
    /// You must set *material.m_material_index = <i>material_index</i>
    /// when attributes.m_material_source == <b>on::material_from_object</b>.
    /// You must set *material.m_position_index = <i>position_index</i>
    /// when attributes.m_material_source == <b>on::material_from_position</b>.
    /// </summary>
    /// <param name="object_index">- [in] index of the model object</param>
    /// <param name="material">- [out] rendering material is copied here</param>
    public unsafe void GetRenderMaterial(int object_index, ref MIROZO.OpenNURBS.OnMaterial material) {
      unsafe {
        Module1.tia(m_cptr, object_index, material.m_ptr);
      }
    }

    /// <summary>
    /// Return the rendering material for the indexed object in the
    /// model.  Changing this material does not alter the model.
    /// 
    /// If attributes.m_material_source == <b>on::material_from_layer</b> 
    /// or <b>on::material_from_object</b>, the value of attributes.material_index
    /// is used to set the material's material_index. If
    /// attributes.m_material_source == <b>on::material_from_position</b>, 
    /// the value of attributes.position_index is used to set the material's 
    /// material_index.
    /// </summary>
    /// <param name="attributes"> attributes The attributes to used to get the material</param>
    /// <param name="material">[out] rendering material is copied here</param>
    public unsafe void GetRenderMaterial(MIROZO.OpenNURBS.IOn3dmObjectAttributes attributes, ref MIROZO.OpenNURBS.OnMaterial material) {
      On3dmObjectAttributes __arg_attributes = (On3dmObjectAttributes)attributes;
      unsafe {
        Module1.tia(m_cptr, __arg_attributes.m_cptr, material.m_ptr);
      }
    }

    /// <summary>
    /// Get the linetype information for the specified model object
    /// </summary>
    /// <param name="object_index"> index of the model object as in object_index[0]</param>
    /// <param name="linetype">on_info_linetype pointer</param>
    public unsafe void GetLinetype(int object_index, ref MIROZO.OpenNURBS.OnLinetype linetype) {
      unsafe {
        Module1.thz(m_cptr, object_index, linetype.m_ptr);
      }
    }

    /// <summary>
    /// Get the linetype information for on_3dm_attributes
    /// </summary>
    /// <param name="attributes">on_3dm_attributes</param>
    /// <param name="linetype">on_info_linetype pointer</param>
    public unsafe void GetLinetype(MIROZO.OpenNURBS.IOn3dmObjectAttributes attributes, ref MIROZO.OpenNURBS.OnLinetype linetype) {
      On3dmObjectAttributes __arg_attributes = (On3dmObjectAttributes)attributes;
      unsafe {
        Module1.thz(m_cptr, __arg_attributes.m_cptr, linetype.m_ptr);
      }
    }

    /// <summary>
    /// Dump this model's management information to the TL.
    /// </summary>
    public unsafe void Dump(OnTextLog arg1) {
      unsafe {
        Module1.thx(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about this model to the TL.
    /// </summary>
    public unsafe void DumpSummary(OnTextLog arg1) {
      unsafe {
        Module1.thw(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the bitmap table to the TL.
    /// </summary>
    public unsafe void DumpBitmapTable(OnTextLog arg1) {
      unsafe {
        Module1.thv(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the texture mapping table to the TL.
    /// </summary>
    public unsafe void DumpTextureMappingTable(OnTextLog arg1) {
      unsafe {
        Module1.thu(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostics information about the material table to the TL.
    /// </summary>
    public unsafe void DumpMaterialTable(OnTextLog arg1) {
      unsafe {
        Module1.tht(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the linetype table to the TL.
    /// </summary>
    public unsafe void DumpLinetypeTable(OnTextLog arg1) {
      unsafe {
        Module1.ths(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the layer table to the TL.
    /// </summary>
    public unsafe void DumpLayerTable(OnTextLog arg1) {
      unsafe {
        Module1.thr(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the light table to the TL.
    /// </summary>
    public unsafe void DumpLightTable(OnTextLog arg1) {
      unsafe {
        Module1.thq(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the group table to the TL.
    /// </summary>
    public unsafe void DumpGroupTable(OnTextLog arg1) {
      unsafe {
        Module1.thp(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the dimension style table to the TL.
    /// </summary>
    public unsafe void DumpDimStyleTable(OnTextLog arg1) {
      unsafe {
        Module1.tho(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the hatch pattern table to the TL.
    /// </summary>
    public unsafe void DumpHatchPatternTable(OnTextLog arg1) {
      unsafe {
        Module1.thn(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostic information about the instance definition table to the TL.
    /// </summary>
    public unsafe void DumpIDefTable(OnTextLog arg1) {
      unsafe {
        Module1.thm(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Dump diagnostic information about object table to the TL.
    /// </summary>
    public unsafe void DumpObjectTable(OnTextLog arg1) {
      unsafe {
        Module1.thl(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostics information about the history record table to the TL.
    /// </summary>
    public unsafe void DumpHistoryRecordTable(OnTextLog arg1) {
      unsafe {
        Module1.thk(m_cptr, arg1.m_ptr);
      }
    }

    /// <summary>
    /// Write diagnostics about user data to the text log.
    /// </summary>
    public unsafe void DumpUserDataTable(OnTextLog arg1) {
      unsafe {
        Module1.thj(m_cptr, arg1.m_ptr);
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
