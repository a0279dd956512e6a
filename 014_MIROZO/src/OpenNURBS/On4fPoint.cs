using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Wraps a native four-float point held by pointer; the wrapper either owns the native memory and
  /// frees it on Dispose, or only borrows it from an owner object.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Point4f for equivalent functionality")]
  public class On4fPoint: IOn4fPoint, IDisposable
  {
    /// <summary>
    /// Write pointer used by the compound-assignment operators and freed on release; it stays null
    /// for const wraps, so those are never deleted here.
    /// </summary>
    internal unsafe ON_4fPoint* m_ptr;
    /// <summary>
    /// Read pointer used by the x getter, comparisons and InternalPointer; for owned or writable
    /// wraps it equals m_ptr.
    /// </summary>
    internal unsafe ON_4fPoint* m_cptr;

    /// <summary>
    /// Holding this reference keeps the owner reachable for the GC while this wrapper still points
    /// into its memory.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Only when true does release pass m_ptr to Module1.delete.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe On4fPoint(IOn3fVector arg1)
    {
      m_bDoDelete = true;
      ON_3fVector* source = ((On3fVector)(object)arg1).m_cptr;
      // 16 bytes holds four 4-byte floats (x, y, z, w).
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      // If the native constructor throws, constructed stays false and the finally frees the raw
      // block, so no memory leaks; if Allocate returns null, point stays null and the wrapper ends
      // up with null pointers.
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    public unsafe On4fPoint(IOn2fVector arg1)
    {
      m_bDoDelete = true;
      ON_2fVector* source = ((On2fVector)(object)arg1).m_cptr;
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    public unsafe On4fPoint(IOn3fPoint arg1)
    {
      m_bDoDelete = true;
      ON_3fPoint* source = ((On3fPoint)(object)arg1).m_cptr;
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    public unsafe On4fPoint(IOn2fPoint arg1)
    {
      m_bDoDelete = true;
      // Reads the source through ConstPointer rather than the m_cptr field used by the other
      // converting constructors.
      ON_2fPoint* source = ((On2fPoint)(object)arg1).ConstPointer;
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    public unsafe On4fPoint(float x, float y, float z, float w)
    {
      m_bDoDelete = true;
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, x, y, z, w);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    public unsafe On4fPoint()
    {
      m_bDoDelete = true;
      ON_4fPoint* memory = (ON_4fPoint*)Module1.Allocate(16ul);
      ON_4fPoint* point = null;
      bool constructed = false;
      try
      {
        if (memory != null)
          point = Module1.mcg(memory, 0f, 0f, 0f, 0f);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, 16ul);
      }
      m_ptr = point;
      m_cptr = point;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so a derived class must attach memory
    /// through SetPointers and SetDoDeleteFlag before the object is usable.
    /// </summary>
    protected unsafe On4fPoint(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrap: m_ptr is null and m_bDoDelete false, so this wrapper can read the point but
    /// never frees it.
    /// </summary>
    internal unsafe On4fPoint(ON_4fPoint* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe On4fPoint(ON_4fPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On4fPoint(ON_4fPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call Dispose skips the delete and the caller becomes responsible for the native
    /// memory.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the read and write pointers independently; pass the same value for both to get a
    /// writable wrap.
    /// </summary>
    internal unsafe void SetPointers(ON_4fPoint* cptr, ON_4fPoint* ptr) {
      m_cptr = cptr;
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
    /// Returns the read pointer, which is IntPtr.Zero once the object has been released.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        var ret = new IntPtr(m_cptr);
        return ret;
      }
    }

    /// <summary>
    /// Frees only m_ptr, and only when owned and the module is not shutting down; it then nulls
    /// both pointers and clears the flag, so a second Dispose finds m_ptr null and deletes nothing.
    /// </summary>
    private unsafe void ReleaseOnDispose() {
     var tmp = m_ptr;
      if (tmp != null && m_bDoDelete && !Module1.g_InShutDown) {
        Module1.delete(tmp, 16ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same release as ReleaseOnDispose but without SuppressFinalize.
    /// </summary>
    private unsafe void ReleaseOnFinalize() {
     var tmp = m_ptr;
      if (tmp != null && m_bDoDelete && !Module1.g_InShutDown) {
        Module1.delete(tmp, 16ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// A zero pointer yields null rather than an empty wrapper.
    /// </summary>
    public static unsafe On4fPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // isConst wins over doDelete: a const wrap never deletes.
      if (isConst)
        return new On4fPoint((ON_4fPoint*)ptr.ToPointer(), owner);
      else
        return new On4fPoint((ON_4fPoint*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe On4fPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // With no owner, the caller must keep the native memory alive for as long as the wrapper is
      // used.
      if (isConst)
        return new On4fPoint((ON_4fPoint*)ptr.ToPointer(), null);
      else
        return new On4fPoint((ON_4fPoint*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Reads the first float at the read pointer.
    /// </summary>
    public unsafe float x
    {
      get
      {
        var ptr = m_cptr;
        var ret = (float*)ptr;
        return *ret;
      }
    }

    /// <summary>
    /// Hands the write pointer and the factor to Module1.mce and returns arg1 itself, not a new
    /// object, so the result aliases the left operand.
    /// </summary>
    [SpecialName]
    public static unsafe On4fPoint op_MultiplicationAssignment(On4fPoint arg1, float arg2)
    {
      Module1.mce(arg1.m_ptr, arg2);
      return arg1;
    }

    [SpecialName]
    public static unsafe On4fPoint op_DivisionAssignment(On4fPoint arg1, float arg2)
    {
      Module1.mcd(arg1.m_ptr, arg2);
      return arg1;
    }

    [SpecialName]
    public static unsafe On4fPoint op_AdditionAssignment(On4fPoint arg1, IOn4fPoint arg2)
    {
      // The cast throws InvalidCastException if arg2 is an IOn4fPoint implementation other than
      // On4fPoint; the same holds in the other operators and in Equals.
      On4fPoint arg2_cast = (On4fPoint)arg2;
      Module1.mcc(arg1.m_ptr, arg2_cast.m_cptr);
      return arg1;
    }

    [SpecialName]
    public static unsafe On4fPoint op_SubtractionAssignment(On4fPoint arg1, IOn4fPoint arg2)
    {
      On4fPoint arg2_cast = (On4fPoint)arg2;
      Module1.mcb(arg1.m_ptr, arg2_cast.m_cptr);
      return arg1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator==(On4fPoint arg1, IOn4fPoint arg2)
    {
      // Two nulls compare equal; exactly one null compares unequal without reaching native code.
      if ((object)arg1 == null && (object)arg2 == null)
        return true;
      if ((object)arg1 != null && (object)arg2 != null)
      {
        On4fPoint arg2_cast = (On4fPoint)arg2;
        // Both sides are read through their read pointers, so a const left operand compares
        // as Equals does.
        return Module1.mbv(arg1.m_cptr, arg2_cast.m_cptr);
      }
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator!=(On4fPoint arg1, IOn4fPoint arg2)
    {
      // Defined through == so that the null handling stays identical.
      return !(arg1 == arg2);
    }

    public unsafe int MaximumCoordinateIndex()
    {
      // The index comes from Module1.mbt on the read pointer; KeepAlive stops the GC from
      // collecting this wrapper mid-call.
      var ret = Module1.mbt(m_cptr);
      GC.KeepAlive(this);
      return ret;
    }

    public unsafe double MaximumCoordinate()
    {
      var ret = Module1.mbs(m_cptr);
      GC.KeepAlive(this);
      return ret;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(IOn4fPoint other)
    {
      // Null is never equal to a live point.
      if (null == other)
        return false;

      var other_cast = ((On4fPoint)other);
      var ret = Module1.mbv(m_cptr, other_cast.m_cptr);
      GC.KeepAlive(this);
      return ret;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (null == obj)
        return false;

      // Any object that does not implement IOn4fPoint is unequal, which includes boxed values of
      // other types.
      IOn4fPoint other = obj as IOn4fPoint;
      if (other != null)
        return Equals(other);

      return false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // disposing is true when reached from Dispose() and false on the finalizer path, which does
      // not call SuppressFinalize.
      if (disposing)
      {
        ReleaseOnDispose();
      }
      else
      {
        ReleaseOnFinalize();
      }
    }

    #region IDisposable Members

    public void Dispose()
    {
      // Routes to the disposing branch; the later SuppressFinalize repeats the one already made in
      // ReleaseOnDispose.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
