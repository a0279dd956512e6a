/*
 * Exposes a native CRhinoLayer through a subclass of the OnLayer wrapper, and keeps its own typed
 * pointers in step with the base class's ON_Layer pointers. Queries read through
 * ConstNativePointer, call into the native layer and keep the wrapper alive across each call.
 * Material and linetype lookups return new wrappers that carry this layer as their owner. Disposal
 * clears the typed pointers and then hands off to OnLayer's Dispose.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
/// MRhinoLayer is obsolete. Please do not use this class.
[System.Obsolete("See Rhino.DocObjects.Layer for equivalent functionality")]
public partial class MRhinoLayer : MIROZO.OpenNURBS.OnLayer, IRhinoLayer
{
    internal unsafe CRhinoLayer* m_ptr;
      internal unsafe CRhinoLayer* ConstNativePointer;

      protected unsafe MRhinoLayer(System.ValueType s) : base(s)
      {
        // If anything in the try block throws, hit_exception stays true and the base part already
        // built by base(s) is disposed before the exception propagates.
        bool hit_exception = true;
        try
        {
          m_ptr = null;
          ConstNativePointer = null;
          hit_exception = false;
        }
        finally
        {
          if (hit_exception)
            base.Dispose(true);
        }
      }

      internal unsafe void SetPointers(CRhinoLayer* cptr, CRhinoLayer* ptr)
      {
        ConstNativePointer = cptr;
        m_ptr = ptr;
        // The base class receives the same addresses cast to ON_Layer*, so its members work on the
        // same native layer.
        base.SetPointers((ON_Layer*)cptr, (ON_Layer*)ptr);
      }

      public static unsafe MRhinoLayer WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          // Const wrappers never free the layer.
          return new MRhinoLayer((CRhinoLayer *)ptr, owner);
        } else {
          return new MRhinoLayer((CRhinoLayer *)ptr, doDelete, owner);
        }
      }
      public static unsafe MRhinoLayer WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
      {
        if( ptr == IntPtr.Zero ) return null;
        if( isConst ) {
          return new MRhinoLayer((CRhinoLayer *)ptr, null);
        } else {
          return new MRhinoLayer((CRhinoLayer *)ptr, doDelete, null);
        }
      }

      /// <summary>
      /// Only forgets the typed pointers; any native release is left to the base Dispose that
      /// follows.
      /// </summary>
      private unsafe void Destructor1()
      {
        m_ptr = null; 
        ConstNativePointer = null;
      }

      public unsafe int m_remap_index
      {
        get
        {
          int rc = CRhinoLayer.m_remap_index_get(ConstNativePointer);
          // KeepAlive stops this wrapper from being collected, and so disposed or finalized, while
          // the native call is still using its pointer.
          GC.KeepAlive(this);
          return rc;
        }
      }

      public unsafe bool IsDeleted()
      {
        bool rc = ON_ModelComponent.IsDeleted((ON_ModelComponent*)ConstNativePointer);
        GC.KeepAlive(this);
        return rc;
      }

      public unsafe bool IsReference()
      {
        bool rc = CRhinoLayer.IsReference(ConstNativePointer);
        GC.KeepAlive(this);
        return rc;
      }

      public unsafe bool IsModified()
      {
        bool rc = CRhinoLayer.IsModified(ConstNativePointer);
        GC.KeepAlive(this);
        return rc;
      }

      public unsafe IRhinoMaterial LayerMaterial()
      {
        CRhinoMaterial* rc = CRhinoLayer.LayerMaterial(ConstNativePointer);
        GC.KeepAlive(this);
        // A wrapper is created even if the native call returned null, and this layer is passed as
        // its owner.
        IRhinoMaterial wrapper = new MRhinoMaterial(rc, this);
        return wrapper;
      }
      public unsafe IRhinoLinetype LayerLinetype()
      {
        CRhinoLinetype* rc = CRhinoLayer.LayerLinetype(ConstNativePointer);
        GC.KeepAlive(this);
        IRhinoLinetype wrapper = new MRhinoLinetype(rc, this);
        return wrapper;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
        if ( disposing )
        {
          try
          {
            Destructor1();
          }
          finally
          {
            // Placed in finally so the base part is disposed even if Destructor1 throws.
            base.Dispose(true);
          }
        }
        else
          base.Dispose(false);
      }
}
}
