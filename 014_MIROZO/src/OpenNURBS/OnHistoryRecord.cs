/*
 * Wraps a native ON_HistoryRecord as an OnObject and reads the values stored in it under integer
 * value ids. Single-value getters pass the native pointer held by the caller's object, so the
 * native call writes into that object in place and the bool reports the outcome. Array getters
 * build a fresh managed array, let native code fill it, and return null when the native call
 * returns 0. Every native call uses the const pointer m_cptr and is followed by GC.KeepAlive so
 * the record cannot be finalized mid-call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public partial class OnHistoryRecord : OnObject, IOnHistoryRecord
  {
    /// <summary>
    /// m_ptr is null for const wraps. SetPointers mirrors both pointers into the base class.
    /// </summary>
    internal unsafe ON_HistoryRecord* m_ptr;
    internal unsafe ON_HistoryRecord* m_cptr;

    /// <summary>
    /// Const wrap: only m_cptr is set. The base is disposed if setup fails.
    /// </summary>
    internal unsafe OnHistoryRecord(ON_HistoryRecord* ptr, object owner)
      : base((ON_Object*)(ptr), owner)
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
        if (!success) base.Dispose(true);
      }
    }

    internal unsafe OnHistoryRecord(ON_HistoryRecord* ptr, bool handleDelete, object owner)
      : base((ON_Object*)(ptr), handleDelete, owner)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps the base OnObject pointers in step with the typed ones.
    /// </summary>
    internal unsafe void SetPointers(ON_HistoryRecord* cptr, ON_HistoryRecord* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;

    }

    ///<summary>
    /// wraps a C++ pointer to a ON_HistoryRecord object
    /// WARNING!!!!  Use this function t your own peril, only use it with a
    /// pointer carefully acquired via a call to a RunCommand option callback
    /// </summary>
    public static unsafe OnHistoryRecord WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnHistoryRecord((ON_HistoryRecord*)ptr.ToPointer(), owner);
      }
      return new OnHistoryRecord((ON_HistoryRecord*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnHistoryRecord WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnHistoryRecord((ON_HistoryRecord*)ptr.ToPointer(), null);
      }
      return new OnHistoryRecord((ON_HistoryRecord*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// The ref parameter is never reassigned. The native call writes into the object that
    /// point.m_ptr refers to. The other single-value getters below follow the same pattern.
    /// </summary>
    public unsafe bool GetPointValue(int value_id, ref On3dPoint point)
    {
      bool rc;
      ON_3dPoint* p_point = point.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetPointValue(m_cptr, value_id, p_point);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool GetVectorValue(int value_id, ref On3dVector vector)
    {
      bool rc;
      ON_3dVector* p_vector = vector.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetVectorValue(m_cptr, value_id, p_vector);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool GetXformValue(int value_id, ref OnXform xform)
    {
      bool rc;
      ON_Xform* p_xform = xform.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetXformValue(m_cptr, value_id, p_xform);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool GetColorValue(int value_id, ref OnColor color)
    {
      bool rc;
      ON_Color* p_color = color.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetColorValue(m_cptr, value_id, p_color);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool GetObjRefValue(int value_id, ref OnObjRef oref)
    {
      bool rc;
      ON_ObjRef* p_oref = oref.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetObjRefValue(m_cptr, value_id, p_oref);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Fills an OnObjRef like GetObjRefValue, but through a different native accessor for the same
    /// value id.
    /// </summary>
    public unsafe bool GetPointOnObjectValue(int value_id, ref OnObjRef oref)
    {
      bool rc;
      ON_ObjRef* p_oref = oref.m_ptr;
      rc = Module1.ON_HistoryRecordPointer_GetPointOnObjectValue(m_cptr, value_id, p_oref);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Example: if the native call returns 0 for value_id, the freshly built array is dropped and
    /// the caller gets null instead of an empty array.
    /// </summary>
    public unsafe ArrayOn3dPoint GetPointValues(int value_id)
    {
      ArrayOn3dPoint point_values = new ArrayOn3dPoint();
      if (0 == Module1.ON_HistoryRecordPointer_GetPointValues(m_cptr, value_id, point_values.m_ptr))
      {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return point_values;
    }

    public unsafe ArrayOn3dVector GetVectorValues(int value_id)
    {
      ArrayOn3dVector vector_values = new ArrayOn3dVector();
      if (0 == Module1.ON_HistoryRecordPointer_GetVectorValues(m_cptr, value_id, vector_values.m_ptr))
      {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return vector_values;
    }

    /// <summary>
    /// Same pattern as GetPointValues: null, not an empty array, signals that the native call
    /// returned 0.
    /// </summary>
    public unsafe ArrayOnXform GetXformValues(int value_id)
    {
      ArrayOnXform xform_values = new ArrayOnXform();
      if (0 == Module1.ON_HistoryRecordPointer_GetXformValues(m_cptr, value_id, xform_values.m_ptr))
      {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return xform_values;
    }

    public unsafe ArrayOnColor GetColorValues(int value_id)
    {
      ArrayOnColor color_values = new ArrayOnColor();
      if (0 == Module1.ON_HistoryRecordPointer_GetColorValues(m_cptr, value_id, color_values.m_ptr))
      {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return color_values;
    }

    public unsafe ArrayOnObjRef GetObjRefValues(int value_id)
    {
      ArrayOnObjRef oref_values = new ArrayOnObjRef();
      if (0 == Module1.ON_HistoryRecordPointer_GetObjRefValues(m_cptr, value_id, oref_values.m_ptr))
      {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return oref_values;
    }

    /// <summary>
    /// A null log skips the native call and returns 0. Otherwise the native result is returned
    /// unchanged.
    /// </summary>
    public unsafe int ValueReport(OnTextLog text_log)
    {
      if (text_log != null)
      {
        ON_TextLog* p_text_log = text_log.m_ptr;
        int rc = Module1.ON_HistoryRecordPointer_ValueReport(m_cptr, p_text_log);
        GC.KeepAlive(this);
        return rc;
      }
      else
      {
        GC.KeepAlive(this);
        return 0;
      }
    }

    public unsafe System.Guid m_record_id
    {
      get
      {
        // Casts the const record pointer to ON_ModelComponent*, asks native code for its history
        // record id, and copies that native id into a System.Guid.
        System.Guid rc = Module1.CopyFromON_UUID(Module1.ON_Geometry_HistoryRecordId((ON_ModelComponent*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// Clears the typed pointers, then the finally block runs base.Dispose(true) even if clearing
    /// throws. The finalizer path only calls the base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
