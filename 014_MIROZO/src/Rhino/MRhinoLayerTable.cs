/*
 * Gives read access to a native CRhinoLayerTable: the layer count, the current layer, layers by
 * index, default layer properties and the owning document. It has no ownership flag and no
 * Dispose, so it never frees the table. Each query reads through ConstNativePointer and wraps
 * native results in new MRhinoLayer or MRhinoDoc objects.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
/// MRhinoLayerTable is obsolete. Please do not use this class.
[System.Obsolete("See Rhino.DocObjects.Tables.LayerTable for equivalent functionality")]
public partial class MRhinoLayerTable : IRhinoLayerTable
{
    internal unsafe CRhinoLayerTable* m_ptr;
      internal unsafe CRhinoLayerTable* ConstNativePointer;
    /// <summary>
    /// Holds a reference to the object that handed out this table, keeping it reachable as long as
    /// the table wrapper is.
    /// </summary>
    internal object m_pOwnerObject;

      protected unsafe MRhinoLayerTable(System.ValueType s)
      {
        m_ptr = null;
        ConstNativePointer = null;
      }
      internal unsafe MRhinoLayerTable(CRhinoLayerTable* ptr, object owner)
      {
        ConstNativePointer = ptr;
        m_ptr = null;
        m_pOwnerObject = owner;
      }
      internal unsafe MRhinoLayerTable(CRhinoLayerTable* ptr, bool handleDelete, object owner)
      {
        m_ptr = ptr;
        ConstNativePointer = ptr;
        m_pOwnerObject = owner;
      }
      internal unsafe void SetPointers(CRhinoLayerTable* cptr, CRhinoLayerTable* ptr)
      {
        ConstNativePointer = cptr;
        m_ptr = ptr;
      }
      internal void SetOwnerReference(object owner)
      {
        m_pOwnerObject = owner;
      }
      public static unsafe MRhinoLayerTable WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoLayerTable((CRhinoLayerTable *)ptr, owner);
        } else {
          return new MRhinoLayerTable((CRhinoLayerTable *)ptr, doDelete, owner);
        }
      }
      public static unsafe MRhinoLayerTable WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoLayerTable((CRhinoLayerTable *)ptr, null);
        } else {
          return new MRhinoLayerTable((CRhinoLayerTable *)ptr, doDelete, null);
        }
      }

      public unsafe IntPtr InternalPointer
      {
        get
        {
          IntPtr rc = new IntPtr(ConstNativePointer);
          return rc;
        }
      }
      public unsafe MRhinoDoc Document()
      {
        CRhinoDoc* rc = CRhinoLayerTable.Document(ConstNativePointer);
        GC.KeepAlive(this);
        // The document is wrapped with false as its delete argument and this table as its owner.
        MRhinoDoc wrapper = new MRhinoDoc(rc, false, this);
        return wrapper;
      }
      public unsafe void GetDefaultLayerProperties(ref MIROZO.OpenNURBS.OnLayer layer)
      {
        // Passes the layer's writable pointer m_ptr, not its const pointer, to the native call.
        CRhinoLayerTable.GetDefaultLayerProperties(ConstNativePointer, layer.m_ptr);
        GC.KeepAlive(this);
      }
      public unsafe int LayerCount()
      {
        int rc = CRhinoLayerTable.LayerCount(ConstNativePointer);
        GC.KeepAlive(this);
        return rc;
      }
      public unsafe IRhinoLayer this[int index]
      {
        get
        {
          CRhinoLayer* rc = CRhinoLayerTable.op_get(ConstNativePointer, index);
          GC.KeepAlive(this);
          // Each access builds a new wrapper with no owner reference, so two reads of the same
          // index give two distinct wrapper objects.
          IRhinoLayer wrapper = new MRhinoLayer(rc, null);
          return wrapper;
        }
      }
      public unsafe int CurrentLayerIndex()
      {
        int rc = CRhinoLayerTable.CurrentLayerIndex(ConstNativePointer);
        GC.KeepAlive(this);
        return rc;
      }
      public unsafe IRhinoLayer CurrentLayer()
      {
        CRhinoLayer* rc = CRhinoLayerTable.CurrentLayer(ConstNativePointer);
        GC.KeepAlive(this);
        // Unlike the indexer, this wrapper gets this table as its owner.
        IRhinoLayer wrapper = new MRhinoLayer(rc, this);
        return wrapper;
      }
}
}
