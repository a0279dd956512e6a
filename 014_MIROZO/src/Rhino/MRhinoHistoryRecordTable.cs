using System;
using System.Runtime.InteropServices;
using System.Security;
using Rhino.Runtime.InteropWrappers;
using Rhino.Collections;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Render;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Commands;
using Rhino.Geometry.Collections;
using ModelComponentType = Rhino.DocObjects.ModelComponentType;
using Transform = Rhino.Geometry.Transform;

#if RHINO_SDK
namespace MIROZO.Rhino
{
  /// <summary>
  /// Table of history records.
  /// </summary>
  [System.Obsolete]
  public class MRhinoHistoryRecordTable : IRhinoHistoryRecordTable
  {
    #region duplication_section
    internal unsafe CRhinoHistoryRecordTable* m_ptr = (CRhinoHistoryRecordTable*)0;
    internal unsafe CRhinoHistoryRecordTable* constNativePointer = (CRhinoHistoryRecordTable*)0;
    internal object m_pOwnerObject;
    protected unsafe MRhinoHistoryRecordTable(System.ValueType s) {
      m_ptr=(CRhinoHistoryRecordTable*)0;
      constNativePointer=(CRhinoHistoryRecordTable*)0;
    }

    internal unsafe MRhinoHistoryRecordTable(CRhinoHistoryRecordTable* ptr, object owner)
    {
      constNativePointer = ptr;
      m_ptr = (CRhinoHistoryRecordTable*)0;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoHistoryRecordTable(CRhinoHistoryRecordTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_ptr = ptr;
      constNativePointer = ptr;
      m_pOwnerObject = owner;
    }

    internal unsafe void SetPointers(CRhinoHistoryRecordTable* cptr, CRhinoHistoryRecordTable* ptr)
    {
      constNativePointer = cptr;
      m_ptr = ptr;
    }

    internal void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    // This has to be in here in case sub-classes want to pass
    // back an instance of their type
    public static unsafe MRhinoHistoryRecordTable WrapNativePointer(IntPtr ptr
      , [MarshalAs(UnmanagedType.U1)] bool isConst
      , [MarshalAs(UnmanagedType.U1)] bool doDelete
      , object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new MRhinoHistoryRecordTable((CRhinoHistoryRecordTable*)ptr.ToPointer(), owner);
      return new MRhinoHistoryRecordTable((CRhinoHistoryRecordTable*)ptr.ToPointer(), doDelete, owner);
    }

    // This has to be in here in case sub-classes want to pass
    // back an instance of their type
    public static unsafe MRhinoHistoryRecordTable WrapNativePointer(IntPtr ptr
      , [MarshalAs(UnmanagedType.U1)] bool isConst
      , [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new MRhinoHistoryRecordTable((CRhinoHistoryRecordTable*)ptr.ToPointer(), null);
      return new MRhinoHistoryRecordTable((CRhinoHistoryRecordTable*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Internal pointer. This should not be accessed by outside developers.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr ptr = new System.IntPtr((void*)constNativePointer);
        return ptr;
      }
    } 

    #endregion

    /// <summary>
    /// Returns associated Rhino document.
    /// </summary>
    public unsafe MRhinoDoc Document()
    {
      CRhinoDoc* rc = UnsafeNativeMethods.MRhinoHistoryRecordTable_Document(constNativePointer);
      GC.KeepAlive(this);
      return new MRhinoDoc(rc, false, this);

    }

    /// <summary>
    /// Determins if history should be recorded.
    /// </summary>
    /// <returns></returns>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool HistoryRecordingEnabled()
    {
      bool rc = UnsafeNativeMethods.MRhinoHistoryRecordTable_HistoryRecordingEnabled(constNativePointer);
      GC.KeepAlive(this);
      return rc;

    }

    /// <summary>
    /// This returns a count of all history records in this table.
    /// </summary>
    /// <returns></returns>
    public unsafe int HistoryRecordCount()
    {
      int rc = UnsafeNativeMethods.MRhinoHistoryRecordTable_HistoryRecordCount(constNativePointer);
      GC.KeepAlive(this);
      return rc;

    }
  }
}
#endif
