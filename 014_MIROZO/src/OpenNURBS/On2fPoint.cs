/*
 * Wraps a native point in a managed class. The constructors allocate an 8-byte native buffer and
 * pass it to Module1.mdx, then keep the returned pointer twice: in m_ptr for writing and in
 * ConstPointer for reading. WrapNativePointer wraps memory that already exists, as either a
 * read-only view with a null m_ptr or a writable wrapper. m_bDoDelete decides whether Dispose or
 * finalization frees the buffer. Reads, comparisons and distance use ConstPointer, while the
 * compound-assignment operators write through m_ptr. Operands typed as interfaces are cast to the
 * concrete wrapper classes to reach their native pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Point2f for equivalent functionality")]
    public class On2fPoint : IOn2fPoint, IDisposable
    {
    #region members
    /// <summary>
    /// Writable pointer, and the only one the release methods free; it is null in read-only views
    /// and after release.
    /// </summary>
    internal unsafe ON_2fPoint* m_ptr;
    /// <summary>
    /// Pointer used for every read; it equals m_ptr in owning or writable wrappers and is the only
    /// pointer a read-only view holds.
    /// </summary>
    internal unsafe ON_2fPoint* ConstPointer;
    #endregion

    #region methods
    /// <summary>
    /// Never read here, but holding the reference keeps the owner reachable for as long as this
    /// wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Only when this is true do the release methods delete the memory behind m_ptr.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// Constructors
    /// </summary>
    public unsafe On2fPoint(ValueTypes.Point2f arg1)
    {
      // Public constructors own what they allocate, so Dispose frees it.
      m_bDoDelete = true;
      ON_2fPoint* rc;
      ON_2fPoint* buffer;
      // Allocate and the matching @delete calls all use 8, so these sizes must change together.
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      // bSuccess is set on both branches, so the finally block frees the buffer only when
      // Module1.mdx throws, and the exception still propagates.
      try
      {
        if (buffer != null)
        {
          rc = Module1.mdx(buffer, arg1.X, arg1.Y);
          bSuccess = true;
        }
        else
        {
          // If allocation fails, both pointers stay null; release skips a null pointer, so nothing
          // is freed, but reading X would dereference null.
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        // Keeps the wrapper reachable until both pointers have been stored.
        GC.KeepAlive(this);

      
    }
    public unsafe On2fPoint(IOn2fVector arg1)
    {
      m_bDoDelete = true;
      ON_2fPoint* rc;
      // arg1 must be an On2fVector: any other implementation throws InvalidCastException, and null
      // throws NullReferenceException when m_cptr is read.
      ON_2fVector* tmp_arg1 = ((On2fVector)((object)arg1)) .m_cptr;
      ON_2fPoint* buffer;
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      try
      {
        if (buffer != null)
        {
          rc = Module1.mdx(buffer, tmp_arg1);
          bSuccess = true;
        }
        else
        {
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        GC.KeepAlive(this);

      
    }
    public unsafe On2fPoint(IOn4fPoint arg1)
    {
      m_bDoDelete = true;
      ON_2fPoint* rc;
      // Same pattern, with arg1 required to be an On4fPoint.
      ON_4fPoint* tmp_arg1 = ((On4fPoint)((object)arg1)) .m_cptr;
      ON_2fPoint* buffer;
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      try
      {
        if (buffer != null)
        {
          rc = Module1.mdx(buffer, tmp_arg1);
          bSuccess = true;
        }
        else
        {
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        GC.KeepAlive(this);

      
    }
    public unsafe On2fPoint(IOn3fPoint arg1)
    {
      m_bDoDelete = true;
      ON_2fPoint* rc;
      // Same pattern, with arg1 required to be an On3fPoint.
      ON_3fPoint* tmp_arg1 = ((On3fPoint)((object)arg1)) .m_cptr;
      ON_2fPoint* buffer;
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      try
      {
        if (buffer != null)
        {
          rc = Module1.mdx(buffer, tmp_arg1);
          bSuccess = true;
        }
        else
        {
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        GC.KeepAlive(this);

      
    }
    public unsafe On2fPoint(float arg1, float arg2)
    {
      m_bDoDelete = true;
      ON_2fPoint* rc;
      ON_2fPoint* buffer;
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      try
      {
        if (buffer != null)
        {
          rc = Module1.mdx(buffer, arg1, arg2);
          bSuccess = true;
        }
        else
        {
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        GC.KeepAlive(this);

      
    }
    public unsafe On2fPoint()
    {
      m_bDoDelete = true;
      ON_2fPoint* rc;
      ON_2fPoint* buffer;
      buffer = (ON_2fPoint*)Module1.Allocate(8ul);
      bool bSuccess = false;
      try
      {
        if (buffer != null)
        {
          // With no arguments the point starts at (0, 0).
          rc = Module1.mdx(buffer, (float)0f, (float)0f);
          bSuccess = true;
        }
        else
        {
          rc = (ON_2fPoint*)0;
          bSuccess = true;
        }
      }
      finally
      {
        if (!bSuccess)
          Module1.@delete((void*)buffer, 8ul);
      }
      ON_2fPoint* t = rc;
      m_ptr = t;
      ConstPointer = t;

        GC.KeepAlive(this);

      
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so a derived class can attach memory later
    /// through SetPointers, SetDoDeleteFlag and SetOwnerReference.
    /// </summary>
    protected unsafe On2fPoint(System.ValueType s)
    {
      m_ptr = (ON_2fPoint*)0;
      ConstPointer = (ON_2fPoint*)0;
    }

    /// <summary>
    /// Read-only view: m_ptr stays null, so the operators that write through m_ptr cannot
    /// use this wrapper, and dispose never frees memory.
    /// </summary>
    internal unsafe On2fPoint (ON_2fPoint* ptr, object owner)

    {
      ConstPointer = ptr;
      m_ptr = (ON_2fPoint*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }


    /// <summary>
    /// With handleDelete false, the wrapper can write to the memory but never frees it.
    /// </summary>
    internal unsafe On2fPoint (ON_2fPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)

    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }


    internal unsafe On2fPoint (ON_2fPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)

    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call the native memory outlives the wrapper, and freeing it becomes another
    /// holder's job.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// The two pointers are set independently; a non-null cptr with a null ptr gives a read-only
    /// view, like the owner constructor.
    /// </summary>
    internal unsafe void SetPointers(ON_2fPoint* cptr, ON_2fPoint* ptr)
    {
      ConstPointer = cptr; m_ptr = ptr;
    }


    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    #endregion //methods


    #region properties
    /// <summary>
    /// Do not use this property it will crash your Rhino process if
    /// you use it inappropriately!!!!!. Use for DLL interop only
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        // Uses ConstPointer so that read-only views still report their address; it is zero after
        // release.
        IntPtr rc = new System.IntPtr(ConstPointer);
        return rc;
      }
    }

    #endregion //properties

    #region destructors

    /// <summary>
    /// Deletes the owned C++ memory when disposed explicitly.
    /// </summary>
    unsafe private void ReleaseOnDispose()
    {
      ON_2fPoint* p = m_ptr;
      // Frees only when a writable pointer exists, this wrapper owns it, and shutdown is not in
      // progress; during shutdown the memory is left in place.
      if (p != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.@delete((void*)p, 8ul);
      }
      // Clears the state whether or not anything was freed, so a second Dispose finds null and
      // deletes nothing.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_2fPoint*)0;
      this.ConstPointer = (ON_2fPoint*)0;
      // Once freed explicitly, finalization has nothing left to do.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);



    }
    /// <summary>
    /// Not safe to reference managed objects. Called by garbage collector.
    /// </summary>
    unsafe private void ReleaseOnFinalize()
    {
      ON_2fPoint* p = m_ptr;
      if (p != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.@delete((void*)p, 8ul);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_2fPoint*)0;
      this.ConstPointer = (ON_2fPoint*)0;
      GC.KeepAlive(this);


    }
    #endregion // destructors

    #region Static interface creation

    /// <summary>
    /// A zero pointer yields null. With isConst set, doDelete is ignored and the wrapper
    /// never frees.
    /// </summary>
    public static unsafe On2fPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // For example, WrapNativePointer(p, false, true, o) returns an owning wrapper that frees p
      // on Dispose.
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new On2fPoint ((ON_2fPoint*)ptr.ToPointer(), owner);
      
      return new On2fPoint ((ON_2fPoint*)ptr.ToPointer(), doDelete, owner);
      
      
    }

    /// <summary>
    /// Same as the four-argument overload, with no owner reference kept.
    /// </summary>
    public static unsafe On2fPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new On2fPoint ((ON_2fPoint*)ptr.ToPointer(), null);

      return new On2fPoint ((ON_2fPoint*)ptr.ToPointer(), doDelete, null);
      
      
    }

    #endregion

    #region Field access

    public unsafe float X
    {
      get
      {
        // Reads the first float stored at ConstPointer; the wrapper must not be released or empty
        // when this runs.
        float a = ( *((float*) ConstPointer));
        return a;

      }
      
    }

    #endregion // field access methods
    
    #region Class methods

    #endregion // class methods

    [HandleProcessCorruptedStateExceptions]	
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // true comes from Dispose(); false is the finalization path.
      if ( disposing )
      {
        ReleaseOnDispose();
      }
      else
      {
        ReleaseOnFinalize();
      }
    }
      
		public void Dispose()
		{
      Dispose(true);
			GC.SuppressFinalize(this);
		}
    #region Operators

    /// <summary>
    /// Change a set of coordinates by scalars
    /// </summary>
    [SpecialName]
    public static unsafe On2fPoint op_MultiplicationAssignment(On2fPoint arg1, float arg2)
    {
      // arg1 is changed in place and returned, so after a *= 2 the variable a still refers to the
      // same wrapper.
      Module1.mdv(arg1.m_ptr, arg2);
      return arg1;
    }
    /// <summary>
    /// Change a set of coordinates by scalars
    /// </summary>
    [SpecialName]
    public static unsafe On2fPoint op_DivisionAssignment(On2fPoint arg1, float arg2)
    {
      Module1.mdu(arg1.m_ptr, arg2);
      return arg1;
    }
    [SpecialName]
    public static unsafe On2fPoint op_AdditionAssignment(On2fPoint arg1, IOn2fVector arg2)
    {
      // arg2 must be an On2fVector, or the cast throws.
      On2fVector tmp_arg2 = ((On2fVector)((object)arg2));
      Module1.mdt(arg1.m_ptr, tmp_arg2 .m_cptr);
      return arg1;
    }
    [SpecialName]
    public static unsafe On2fPoint op_SubtractionAssignment(On2fPoint arg1, IOn2fVector arg2)
    {
      On2fVector tmp_arg2 = ((On2fVector)((object)arg2));
      Module1.mds(arg1.m_ptr, tmp_arg2 .m_cptr);
      return arg1;
    }

    /// <summary>
    /// Reads the left operand through ConstPointer, so a read-only wrapper works on either
    /// side.
    /// </summary>
    public static unsafe float operator * (On2fPoint arg1, IOn2fVector arg2)
    {
      float rc;
      ON_2fVector* tmp_arg2 = ((On2fVector)((object)arg2)) .m_cptr;
      rc = Module1.mdo(arg1.ConstPointer, tmp_arg2);
      return rc;
    }

    /// <summary>
    /// Both operands are read through ConstPointer, so read-only views work on either side.
    /// </summary>
    public static unsafe float operator * (On2fPoint arg1, IOn2fPoint arg2)
    {
      float rc;
      ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
      rc = Module1.mdo(arg1.ConstPointer, tmp_arg2);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator == (On2fPoint arg1, IOn2fPoint arg2)
    {
      // The cast to object compares references and does not call this operator again. Null on both
      // sides gives true, null on exactly one side gives false, and only two non-null operands
      // reach Module1.mdm.
      if (((object)arg1) == null)
        if (arg2 == null)
          return true;
        else
          return false;
      if (arg2 != null)
      {
        ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
        bool rc = Module1.mdm(arg1.ConstPointer, tmp_arg2);
      return rc;
      }
      else
        return false;
    }

    /// <summary>Inequality operator is based on the equality operator. If the equality operator is changed, the inequality operator will also automatically change.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator != (On2fPoint arg1, IOn2fPoint arg2)
    {
      // For example, a null point compared with a non-null one gives false from ==, so != returns
      // true.
      bool rc = !(arg1 == arg2);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator <= (On2fPoint arg1, IOn2fPoint arg2)
    {
      // Unlike ==, this operator does no null check: a null arg2 throws NullReferenceException
      // when its ConstPointer is read, and the same holds for the three operators below.
      ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
      bool rc = Module1.mdl(arg1.ConstPointer, tmp_arg2);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator >= (On2fPoint arg1, IOn2fPoint arg2)
    {
      ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
      bool rc = Module1.mdk(arg1.ConstPointer, tmp_arg2);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator < (On2fPoint arg1, IOn2fPoint arg2)
    {
      ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
      bool rc = Module1.mdj(arg1.ConstPointer, tmp_arg2);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator > (On2fPoint arg1, IOn2fPoint arg2)
    {
      ON_2fPoint* tmp_arg2 = ((On2fPoint)((object)arg2)) .ConstPointer;
      bool rc = Module1.mdi(arg1.ConstPointer, tmp_arg2);
      return rc;
    }



    #endregion // Operators
    #region IOn2fPoint Members
    /// <summary>
    /// The length of the vector from this 2D point to arg1.
    /// </summary>
    public unsafe double DistanceTo(IOn2fPoint arg1)
    {
      // arg1 must be a non-null On2fPoint; otherwise the cast or the pointer read throws.
      double rc = Module1.mdg(ConstPointer, ((On2fPoint)((object)arg1)) .ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Returns the index of the coordinate with maximum absolute value. 
    /// if x is largest, index = 0, y ... 1
    /// </summary>
    public unsafe int MaximumCoordinateIndex()
    {
      int rc= Module1.mdf(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Returns the coordinate with maximum absolute value
    /// </summary>
    public unsafe double MaximumCoordinate()
    {
      double rc = Module1.mde(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(IOn2fPoint other)
    {
      // A null other gives false; a non-null one must be an On2fPoint or the cast throws.
      if (null == other) return false;
      bool rc;
      On2fPoint pOther = (On2fPoint)other;
      rc = Module1.mdm(ConstPointer, pOther.ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (null == obj) return false;
      // Any object that does not implement IOn2fPoint gives false instead of throwing.
      IOn2fPoint other = obj as IOn2fPoint;
      if (other != null)
        return Equals(other);
      return false;
    }
    public virtual unsafe int CompareTo(IOn2fPoint other)
    {
      // A null other sorts before this point, so the result is 1. Otherwise the method returns -1
      // if Module1.mdj holds (the test used by <), 1 if Module1.mdi holds (the test used by >),
      // and 0 if neither holds.
      if (null == other) return 1;
      On2fPoint other_sharp = (On2fPoint)other;
      if (Module1.mdj(ConstPointer, other_sharp.ConstPointer))
      {
        GC.KeepAlive(this);
        return -1;
      }
      if (Module1.mdi(ConstPointer, other_sharp.ConstPointer))
      {
        GC.KeepAlive(this);
        return 1;
      }
      GC.KeepAlive(this);
      return 0;
    }
    #endregion
    }
}
