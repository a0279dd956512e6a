/*
 * Exposes a native layer's index, ids, visibility, lock state, linetype and material indexes, IGES
 * level and plot weight as read-only calls. Index, id, parent id and lock state come from the
 * shared model-component entry points through a cast of m_cptr. Visibility and the other layer
 * data come from layer-specific calls. Construction follows the same const/writable split as the
 * group wrapper: m_ptr is null unless the handleDelete constructor or SetPointers set it. Every
 * getter calls GC.KeepAlive after its native call so the wrapper cannot be finalized mid-call.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.DocObjects.Layer for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.DocObjects.Layer for equivalent functionality")]
  public partial class OnLayer : OnObject, IOnLayer
  {
    internal unsafe ON_Layer* m_ptr;
    internal unsafe ON_Layer* m_cptr;

    /// <summary>
    /// Const wrapper: only m_cptr is set and no delete flag reaches the base. A failure in the body
    /// disposes the base before the exception propagates.
    /// </summary>
    internal unsafe OnLayer( ON_Layer* ptr, object owner ) : base((ON_Object*)ptr, owner)
    {
      bool success = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Writable wrapper: m_ptr and m_cptr both name the layer, and handleDelete goes to the base
    /// with the object pointer.
    /// </summary>
    internal unsafe OnLayer( ON_Layer* ptr, bool handleDelete, object owner ) : base((ON_Object*)ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps the typed pair here and the base's untyped pair pointing at the same layer; changing
    /// only one would split the two levels.
    /// </summary>
    internal unsafe void SetPointers(ON_Layer* cptr, ON_Layer* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Returns null for a zero pointer. When isConst is true, doDelete is ignored.
    /// </summary>
    public static unsafe OnLayer WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLayer((ON_Layer*)ptr.ToPointer(), owner);
      else
        return new OnLayer((ON_Layer*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Null-owner form of the overload above: a zero pointer gives null, and isConst gives a const
    /// wrapper.
    /// </summary>
    public static unsafe OnLayer WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLayer((ON_Layer*)ptr.ToPointer(), null);
      else
        return new OnLayer((ON_Layer*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe int m_layer_index { get {
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe System.Guid m_layer_id { get {
      System.Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_Id((ON_ModelComponent*)m_cptr));
      GC.KeepAlive(this);
      return rc;
    } }
    /// <summary>
    /// Read through the component ParentId entry and returned as a Guid value, so the result does
    /// not track later changes to the layer.
    /// </summary>
    public unsafe System.Guid m_parent_layer_id { get {
      System.Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_ParentId((ON_ModelComponent*)m_cptr));
      GC.KeepAlive(this);
      return rc;
    } }
    /// <summary>
    /// Uses the same native call as IsVisible(), so the property and method forms always agree.
    /// </summary>
    public unsafe bool m_bVisible { [return: MarshalAs(UnmanagedType.U1)] get {
      bool rc = UnsafeNativeMethods.ON_Layer_IsVisible(m_cptr);
      GC.KeepAlive(this);
      return rc;
    } }
    /// <summary>
    /// Lock state is read at the model-component level rather than through a layer call, the same
    /// as IsLocked().
    /// </summary>
    public unsafe bool m_bLocked { [return: MarshalAs(UnmanagedType.U1)] get {
      bool rc = UnsafeNativeMethods.ON_ModelComponent_IsLocked((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe int LinetypeIndex()
    {
      int rc = UnsafeNativeMethods.ON_Layer_LinetypeIndex(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsVisible()
    {
      bool rc = UnsafeNativeMethods.ON_Layer_IsVisible(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsLocked()
    {
      bool rc = UnsafeNativeMethods.ON_ModelComponent_IsLocked((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsVisibleAndNotLocked()
    {
      // Both states come from one native call, not from combining IsVisible() and IsLocked() here.
      bool rc = UnsafeNativeMethods.ON_Layer_IsVisibleAndNotLocked(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsVisibleAndLocked()
    {
      bool rc = UnsafeNativeMethods.ON_Layer_IsVisibleAndLocked(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int RenderMaterialIndex()
    {
      int rc = UnsafeNativeMethods.ON_Layer_RenderMaterialIndex(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Same native call and value as m_layer_index.
    /// </summary>
    public unsafe int LayerIndex()
    {
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int IgesLevel()
    {
      int rc = UnsafeNativeMethods.ON_Layer_IgesLevel(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PlotWeight()
    {
      double rc = UnsafeNativeMethods.ON_Layer_PlotWeight(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // When disposing, the typed pointers are nulled and the base still runs from finally even if
      // that throws. The finalizer path only calls the base.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_Layer*)null;
          m_cptr = (ON_Layer*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
