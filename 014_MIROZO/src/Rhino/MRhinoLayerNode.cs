/*
 * Wraps a native CRhinoLayerNode in a managed IDisposable class that either owns the native object
 * or only borrows it. The public constructors allocate a 32-byte native block and construct a node
 * in it, either empty or copied from another wrapper's node, and own the result. The internal
 * constructors and WrapNativePointer adopt an existing pointer instead. Reads go through
 * ConstNativePointer: m_layer_index reads the node's first int directly, while the parent and
 * child checks call the native node. Dispose frees the node only while the writable pointer is
 * set, ownership is on and the native library is not shutting down, and then clears every field.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
/// MRhinoLayerNode is obsolete. Please do not use this class.
[System.Obsolete]
public partial class MRhinoLayerNode : IRhinoLayerNode, System.IDisposable
{
    /// <summary>
    /// Null in borrowing wrappers; the destructors free only what this field holds.
    /// </summary>
    internal unsafe CRhinoLayerNode* m_ptr;
      internal unsafe CRhinoLayerNode* ConstNativePointer;
    internal object m_pOwnerObject;
    /// <summary>
    /// True when this wrapper destroys and frees the node. ReleaseOwnership or
    /// SetDoDeleteFlag(false) turns that duty off.
    /// </summary>
    internal bool m_bDoDelete;

        public unsafe MRhinoLayerNode()
    {
        m_bDoDelete = true;
        CRhinoLayerNode* result;
        ulong size = 32ul;
        // These 32 bytes match the size the destructors pass to delete.
        CRhinoLayerNode* memory = (CRhinoLayerNode*)MIROZO.OpenNURBS.CSDK_opennurbs.Onnew(size);
        bool constructed = false;
        try
        {
          if(memory != null)
          {
            result = CSDK_opennurbs.ConstructLayerNode(memory); 
            constructed = true;
          }
          else
          {
            result = null;
            constructed = true;
          }
        }
        finally
        {
          // The raw block is freed only when ConstructLayerNode threw. A null allocation sets
          // constructed, so nothing is freed and the wrapper keeps null pointers.
          if(!constructed)  
            CSDK_opennurbs.delete(memory, size);
        }
        m_ptr = result; 
        ConstNativePointer = result;
        GC.KeepAlive(this);
      }
      /// <param name="other"> Can not be null </param>
      public unsafe MRhinoLayerNode(MIROZO.Rhino.IRhinoLayerNode other)
      {
        // A null other passes this cast and then throws when its ConstNativePointer is read. Any
        // other IRhinoLayerNode implementation throws InvalidCastException here.
        MRhinoLayerNode other_mr = (MRhinoLayerNode)other;
        m_bDoDelete = true;
        CRhinoLayerNode* result, memory;
        CRhinoLayerNode* source = other_mr.ConstNativePointer;
        memory = (CRhinoLayerNode*)MIROZO.OpenNURBS.CSDK_opennurbs.Onnew(32ul);
        bool constructed = false;
        try
        {
          if(memory != null)
          {
            // Copies the node from source into the fresh block.
            result = CSDK_opennurbs.ConstructLayerNode(memory, source); 
            constructed = true;
          }
          else
          {
            result = null;
            constructed = true;
          }
        }
        finally
        {
          if(!constructed)  
            CSDK_opennurbs.delete(memory, 32ul);
        }
        m_ptr = result; 
        ConstNativePointer = result;
        GC.KeepAlive(this);
      }

      protected unsafe MRhinoLayerNode(System.ValueType s)
      {
        m_ptr = null;
        ConstNativePointer = null;
      }
      /// <summary>
      /// Borrowing wrapper: m_ptr stays null, so Dispose clears the fields but never calls
      /// DestructLayerNode.
      /// </summary>
      internal unsafe MRhinoLayerNode(CRhinoLayerNode* ptr, object owner)
      {
        ConstNativePointer = ptr;
        m_ptr = null;
        m_bDoDelete = false;
        m_pOwnerObject = owner;
      }
      /// <summary>
      /// Example: WrapNativePointer(p, false, true) reaches this constructor, so m_ptr = p, and
      /// Dispose later destroys the node at p and frees 32 bytes.
      /// </summary>
      internal unsafe MRhinoLayerNode(CRhinoLayerNode* ptr, bool handleDelete)
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        ConstNativePointer = ptr;
        m_pOwnerObject = null;
      }
      internal unsafe MRhinoLayerNode(CRhinoLayerNode* ptr, bool handleDelete, object owner)
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        ConstNativePointer = ptr;
        m_pOwnerObject = owner;
      }
      internal virtual void ReleaseOwnership()
      {
        m_bDoDelete = false;
      }
      internal unsafe void SetPointers(CRhinoLayerNode* cptr, CRhinoLayerNode* ptr)
      {
        ConstNativePointer = cptr;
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
      public unsafe IntPtr InternalPointer
      {
        get
        {
          // Returns the const pointer, which is non-zero even for a borrowing wrapper.
          IntPtr rc = new IntPtr(ConstNativePointer);
          return rc;
        }
      }
      private unsafe void Destructor1()
      {
        CRhinoLayerNode* ptr = m_ptr;
        // The shutdown flag skips native destruction once the native library is shutting down; the
        // fields are still cleared below.
        if (( null != ptr ) && m_bDoDelete && !CSDK_opennurbs.g_InShutDown)
        {
          CRhinoLayerNode* p = ptr;
          CSDK_opennurbs.DestructLayerNode(p); 
          CSDK_opennurbs.delete(p, 32ul);
        }
        m_bDoDelete = false;
        m_ptr = null; 
        ConstNativePointer = null;
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
      private unsafe void Destructor2()
      {
        CRhinoLayerNode* ptr = m_ptr;
        if (( null != ptr ) && m_bDoDelete && !CSDK_opennurbs.g_InShutDown)
        {
          CRhinoLayerNode* p = ptr;
          CSDK_opennurbs.DestructLayerNode(p); 
          CSDK_opennurbs.delete(p, 32ul);
        }
        m_bDoDelete = false;
        m_ptr = null; 
        ConstNativePointer = null;
        GC.KeepAlive(this);
      }
      public static unsafe MRhinoLayerNode WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoLayerNode((CRhinoLayerNode *)ptr, owner);
        } else {
          return new MRhinoLayerNode((CRhinoLayerNode *)ptr, doDelete, owner);
        }
      }
      public static unsafe MRhinoLayerNode WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoLayerNode((CRhinoLayerNode *)ptr, null);
        } else {
          return new MRhinoLayerNode((CRhinoLayerNode *)ptr, doDelete);
        }
      }
      public unsafe int m_layer_index { 
        get
        {
          // Reads the first 4 bytes of the native node as an int without any native call. It needs
          // a live, non-null ConstNativePointer, so it cannot be used after Dispose.
          return *((int*)ConstNativePointer); 
        }
      }
      public unsafe bool IsChildLayer(int child_layer_index)
      {
        // Forwards the index to the native node with no range check on this side.
        bool rc = CRhinoLayerNode.IsChildLayer(ConstNativePointer, child_layer_index);
        GC.KeepAlive(this);
        return rc;
      }
      public unsafe bool IsParentLayer(int parent_layer_index)
      {
        bool rc = CRhinoLayerNode.IsParentLayer(ConstNativePointer, parent_layer_index);
        GC.KeepAlive(this);
        return rc;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
        if ( disposing )
        {
            // Destructor1 also suppresses finalization; Destructor2 handles Dispose(false) without
            // doing so.
            Destructor1();
        }
        else
        {
            Destructor2();
        }
      }

      /// <summary>
      /// Calls Dispose(true)
      /// </summary>
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
}
}
