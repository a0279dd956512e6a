#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  /// <summary>
  /// Wraps a native one-rail sweep argument set. m_ptr is set only when this wrapper may change or
  /// free the object, while ConstPtr is always set for reads.
  /// </summary>
  [Obsolete("See Rhino.Geometry.SweepOneRail for equivalent functionality")]
  public class MArgsRhinoSweep1 : IArgsRhinoSweep1, IDisposable
  {
    /// <summary>
    /// The same byte count is passed to both new and delete, so it must stay equal to the size of
    /// the native type.
    /// </summary>
    private const ulong NativeSize = 824;

    //Pointer to native C++ instance
    internal unsafe CArgsRhinoSweep1* m_ptr;
    /// <summary>
    /// A read-only wrapper has this set and m_ptr null. Only m_ptr is ever freed, so such a wrapper
    /// never deletes the native object.
    /// </summary>
    internal unsafe CArgsRhinoSweep1* ConstPtr;

    // m_pOwnerObject contains a handle to another C# object
    // if we needed to track ownership.
    internal object m_pOwnerObject = null;

    //Determines if destructor should delete the instance
    internal bool m_bDoDelete;

    public unsafe MArgsRhinoSweep1()
    {
      m_bDoDelete = true;
      CArgsRhinoSweep1* created = null;
      // If the allocation returns null, created stays null and the wrapper ends up holding no
      // object.
      CArgsRhinoSweep1* memory = (CArgsRhinoSweep1*)Module1.@new(NativeSize);
      bool constructed = false;
      try
      {
        if (memory != null)
          created = Module1.CArgsRhinoSweep1_Construct(memory);
        // This is reached only if Construct returns. If it throws, the finally block frees the raw
        // memory so it does not leak.
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, NativeSize);
      }
      m_ptr = created;
      ConstPtr = created;
      GC.KeepAlive(this);
    }

    public unsafe MArgsRhinoSweep1(IArgsRhinoSweep1 other)
    {
      // Throws InvalidCastException for another IArgsRhinoSweep1 implementation, and a null
      // argument fails when ConstPtr is read.
      var _other = (MArgsRhinoSweep1)other;

      m_bDoDelete = true;
      // Copying reads ConstPtr, so a read-only wrapper can also be the source.
      CArgsRhinoSweep1* source = _other.ConstPtr;
      CArgsRhinoSweep1* created = null;
      CArgsRhinoSweep1* memory = (CArgsRhinoSweep1*)Module1.@new(NativeSize);
      bool constructed = false;
      try
      {
        if (memory != null)
          created = Module1.CArgsRhinoSweep1_Construct(memory, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(memory, NativeSize);
      }
      m_ptr = created;
      ConstPtr = created;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null, so a derived type must set them, for example through SetPointers.
    /// </summary>
    protected unsafe MArgsRhinoSweep1(System.ValueType s)
    {
      m_ptr = null;
      ConstPtr = null;
    }


    // EXTERNAL FUNCTIONS TO LET YOU SET THE DELETE PROPERTY
    // BE CAREFUL! THIS CAN CAUSE A MEMORY LEAK IF YOU SET DELETE TO FALSE WHEN
    // THE C++ DESTRUCTOR ISN'T ENOUGH TO PROPERLY CLEAN UP
    //=======================================================


    internal unsafe MArgsRhinoSweep1(CArgsRhinoSweep1* ptr, Object owner)
    {
      ConstPtr = ptr;
      m_ptr = null;
      // The wrapper never deletes this object, and owner stays referenced so it is not collected
      // while this wrapper is alive.
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe MArgsRhinoSweep1(CArgsRhinoSweep1* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPtr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MArgsRhinoSweep1(CArgsRhinoSweep1* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPtr = ptr;
      m_pOwnerObject = owner;
    }


    // This is a special method sometimes needed to release ownership
    // an object owned by C#.
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(CArgsRhinoSweep1* cptr, CArgsRhinoSweep1* ptr)
    {
      ConstPtr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }


    //========================================================

    //The destructor
    private unsafe void Destructor()
    {
      CArgsRhinoSweep1* ptr = m_ptr;
      // During shutdown the native object is left alone rather than freed.
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        CArgsRhinoSweep1* tmp = ptr;
        Module1.CArgsRhinoSweep1_Destruct(tmp);
        Module1.delete(tmp, NativeSize);
      }
      // Clearing the fields turns a second Dispose into a no-op.
      m_bDoDelete = false;
      m_ptr = null;
      ConstPtr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The finalizer path does the same cleanup as Destructor but does not call SuppressFinalize.
    /// </summary>
    private unsafe void DestructorForWeirdFinalizerCase()
    {
      CArgsRhinoSweep1* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        CArgsRhinoSweep1* tmp = ptr;
        Module1.CArgsRhinoSweep1_Destruct(tmp);
        Module1.delete(tmp, NativeSize);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPtr = null;
      GC.KeepAlive(this);
    }

    public unsafe System.IntPtr InternalPointer
    {
      get
      {
        System.IntPtr ptr = new System.IntPtr(ConstPtr);
        return ptr;
      }
    }

    public static unsafe MArgsRhinoSweep1 WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      // A zero pointer gives null rather than an empty wrapper.
      if (ptr == System.IntPtr.Zero)
        return null;
      // When isConst is true, doDelete is ignored and the result never frees the
      // pointer.
      if (isConst)
        return new MArgsRhinoSweep1((CArgsRhinoSweep1*)ptr.ToPointer(), owner);
      return new MArgsRhinoSweep1((CArgsRhinoSweep1*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe MArgsRhinoSweep1 WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new MArgsRhinoSweep1((CArgsRhinoSweep1*)ptr.ToPointer(), (object)null);
      return new MArgsRhinoSweep1((CArgsRhinoSweep1*)ptr.ToPointer(), doDelete);
    }

    ~MArgsRhinoSweep1()
    {
      Dispose(false);
    }

    /// 
    /// Calls the C++ destructor which causes all C++ side memory
    /// to be freed. This is called from C# 'Dispose' or a finalizer
    ///
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
        Destructor();
      else
      {
        DestructorForWeirdFinalizerCase();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
#pragma warning restore 1591
