using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591 // suppress "missing XML comments" warning

namespace MIROZO.OpenNURBS
{
#pragma warning restore 1591 // end 'missing XML comments' warning suppression

    /// <summary>
    /// ON_Interval.
    /// </summary>
    [Obsolete("See Rhino.Geometry.Interval for equivalent functionality")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "", Scope = "namespace")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Scope = "namespace")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public class OnInterval : IOnInterval, IDisposable
  {
#pragma warning disable 0169, 0414, 0649
        /// <summary>
        /// m_ptr is the owned, deletable pointer and is null for const borrows; m_cptr is used for
        /// every query.
        /// </summary>
        internal unsafe ON_Interval* m_ptr;
        internal unsafe ON_Interval* m_cptr;
        /// <summary>
        /// Keeps the native owner's wrapper reachable while this interval points into its memory.
        /// </summary>
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;
#pragma warning restore 0169, 0414, 0649

    // standard constructor that takes ON_Interval
    /// <summary>
    /// Initializes a new instance of the <see cref="OnInterval"/> class.
    /// </summary>
    /// <param name="arg1">
    /// initial value
    /// </param>
    /// <returns>
    /// ON_Interval *
    /// </returns>
public unsafe OnInterval(MIROZO.OpenNURBS.ValueTypes.Interval arg1)
    {
      // Every public constructor allocates and owns its own 16-byte native interval.
      m_bDoDelete = true;
      ON_Interval* ptr = null;
      // 16 bytes is the size of two doubles and must match the size passed to delete during
      // disposal.
      ON_Interval* mem = (ON_Interval*)Module1.Allocate(16ul);
      bool constructed = false;
      try
      {
        // If allocation fails, the wrapper keeps null pointers instead of throwing.
        if (mem != null)
          ptr = Module1.ON_Interval_Construct(mem, arg1.T0, arg1.T1);
        // Reached only if the native constructor returned; otherwise the finally block frees the
        // raw block.
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)mem, 16ul);
      }
      m_ptr = ptr;
      m_cptr = ptr;
      // Keeps the wrapper alive until both pointers are stored.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OnInterval"/> class.
    /// </summary>
    /// <param name="t0">
    /// initial t0 value
    /// </param>
    /// <param name="t1">
    /// initial t1 value
    /// </param>
    /// <returns>
    /// ON_Interval *
    /// </returns>
public unsafe OnInterval(double t0, double t1)
    {
      m_bDoDelete = true;
      ON_Interval* ptr = null;
      ON_Interval* mem = (ON_Interval*)Module1.Allocate(16ul);
      bool constructed = false;
      try
      {
        // Values are stored as given; no reordering or validation is done here.
        if (mem != null)
          ptr = Module1.ON_Interval_Construct(mem, t0, t1);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)mem, 16ul);
      }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OnInterval"/> class.
    /// </summary>
    public unsafe OnInterval()
    {
      m_bDoDelete = true;
      ON_Interval* ptr = null;
      ON_Interval* mem = (ON_Interval*)Module1.Allocate(16ul);
      bool constructed = false;
      try
      {
        if (mem != null)
          ptr = Module1.ON_Interval_Construct(mem);
        // This overload calls the native constructor with no values, so the initial contents are
        // whatever that constructor sets.
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)mem, 16ul);
      }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Base Constructor.
    /// </summary>
    protected unsafe OnInterval(ValueType s)
    {
      // Empty wrapper for derived classes, which fill it in through SetPointers.
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnInterval(ON_Interval* ptr, object owner)
    {
      // Const borrow: m_ptr stays null, so disposal never deletes this interval.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnInterval(ON_Interval* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnInterval(ON_Interval* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Generic ReleaseOwnership called to inform an instance of this ON class that they need to give up ownership of the pointer because
    /// it is being deleted on the C++ side.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      // Stops a later Dispose from deleting memory the native side is freeing; the pointers are
      // kept.
      m_bDoDelete = false;
    }

    /// <summary>
    /// The caller keeps the flag consistent with the pointers, because disposal deletes m_ptr
    /// whenever the flag is set.
    /// </summary>
    internal unsafe void SetPointers(ON_Interval* cptr, ON_Interval* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    /// <summary>
    /// Protected method for setting m_bDoDelete. Can be handy in derived objects when they are wrapping objects that
    /// can be created both locally and as return values from C++ library functions.
    /// </summary>
    /// <param name="on">new value for m_bDoDelete</param>
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)]bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// ON_Interval *
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        // Returns IntPtr.Zero after disposal.
        IntPtr p = new IntPtr(m_cptr);
        return p;
      }
    }

    /// <summary>
    /// Explicit disposal path; it frees owned memory, clears all state, and suppresses
    /// finalization.
    /// </summary>
    unsafe void pdr()
    {
      ON_Interval* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 16ul);
        }
      }
      // Resetting the state makes a second disposal harmless.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer-style path; the same as the explicit path but without SuppressFinalize.
    /// </summary>
    unsafe void pds()
    {
      ON_Interval* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 16ul);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Uses a native pointer to construct an interval object.  
    /// For internal use only.
    /// </summary>
    /// <param name="ptr">
    /// A native pointer to an ON_Interval object.
    /// </param>
    /// <param name="isConst">
    /// Should be <b>true</b> if the pointer should be used to create a const object.
    /// </param>
    /// <param name="doDelete">
    /// Should be <b>true</b> if the resulting managed object will own the
    /// native object.  The managed object will handle deleting the unmanaged
    /// object when it goes out of scope.
    /// </param>
    /// <param name="owner">manages reference to native owner, solely for the purpose of stoping the
    /// native owner from being garbage collected</param>
    /// <returns>
    /// A new managed object encapsulating and controling the native object,
    /// or null if <a>ptr</a> is null. 
    /// </returns>
    /// <remarks>
    /// You can circumvent the normal garbage collection destruction
    /// mechanism by setting <a>doDelete</a> to <b>false</b> and setting
    /// the <a>isConst</a> parameter to false.  This will create a
    /// non-const object in the managed world where the
    /// <b>isConst</b> member has
    /// been turned off, thereby circumventing the const qualification of
    /// the native C++ object.  By
    /// setting <a>doDelete</a> to <b>false</b> and <a>isConst</a>
    /// to <b>false</b>, you are guaranteeing that the unmanaged memory will
    /// not be destroyed, and circumventing the normal C++/C# object
    /// mechanism.
    /// </remarks>
public static unsafe OnInterval WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      // Const wrappers ignore doDelete.
      if (isConst)
        return new OnInterval((ON_Interval*)ptr.ToPointer(), owner);

      return new OnInterval((ON_Interval*)ptr.ToPointer(), doDelete, owner);
    }

public static unsafe OnInterval WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new OnInterval((ON_Interval*)ptr.ToPointer(), null);

      return new OnInterval((ON_Interval*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Gets the item.
    /// </summary>
    /// <param name="index1">
    /// see ON_Interval.h
    /// </param>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double this[int index1]
    {
      get
      {
        // The index is passed unchecked to native code; it reads t0 or t1.
        double rc = Module1.ON_Interval_double_get(m_cptr, index1);
        GC.KeepAlive(this);
        return rc;
      }
    }

    /// <summary>
    /// operator !=
    /// </summary>
    /// <param name="arg1">
    /// object 1
    /// </param>
    /// <param name="arg2">
    /// object 2
    /// </param>
    /// <returns>
    /// arg1.m_t[0] != arg2.m_t[0] || arg1.m_t[1] != arg2.m_t[1]
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static bool operator !=(OnInterval arg1, IOnInterval arg2)
    {
      return !(arg1 == arg2);
    }

    /// <summary>
    /// operator ==
    /// </summary>
    /// <param name="arg1">
    /// object #1
    /// </param>
    /// <param name="arg2">
    /// object #2
    /// </param>
    /// <returns>
    /// arg1.m_t[0] == arg2.m_t[0] &amp;&amp; arg1.m_t[1] == arg2.m_t[1]
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator ==(OnInterval arg1, IOnInterval arg2)
    {
      // Null checks are done on object references to avoid recursing into this operator; two nulls
      // are equal.
      if (((object)arg1) == null)
      {
        if (((object)arg2) == null)
          return true;

        return false;
      }

      if (((object)arg2) == null)
        return false;

      // The argument must be an OnInterval, or the cast throws.
      ON_Interval* p2 = ((OnInterval)arg2).m_cptr;
      // Uses arg1.m_cptr, as Equals does, so this also works for const wrappers.
      return Module1.ON_Interval__Equal(arg1.m_cptr, p2);
    }

    /// <summary>
    /// Converts a normalized parameter to an interval value.
    /// </summary>
    /// <param name="normalized_parameter">
    /// see ON_Interval.h
    /// </param>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double ParameterAt(double normalized_parameter)
    {
      // For example, on [2, 6] a normalized parameter of 0.25 gives 2 + 0.25 × 4 = 3.
      double rc = Module1.ON_Interval_ParameterAt(m_cptr, normalized_parameter);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Converts an interval value to a normalized parameter.
    /// </summary>
    /// <param name="interval_parameter">
    /// see ON_Interval.h
    /// </param>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double NormalizedParameterAt(double interval_parameter)
    {
      // This is the inverse of ParameterAt; for example, on [2, 6] the value 3 gives 0.25.
      double rc = Module1.ON_Interval_NormalizedParameterAt(m_cptr, interval_parameter);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Smaller end of the interval.
    /// </summary>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double Min()
    {
      double rc = Module1.ON_Interval_Min(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Larger end of the interval.
    /// </summary>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double Max()
    {
      double rc = Module1.ON_Interval_Max(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Middle of the interval.
    /// </summary>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double Mid()
    {
      // For example, the interval [2, 6] has its middle at 4.
      double rc = Module1.ON_Interval_Mid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Length of the interval.
    /// </summary>
    /// <returns>
    /// double
    /// </returns>
    public unsafe double Length()
    {
      double rc = Module1.ON_Interval_Length(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is increasing.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsIncreasing()
    {
      bool rc = Module1.ON_Interval_IsIncreasing(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is decreasing.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsDecreasing()
    {
      bool rc = Module1.ON_Interval_IsDecreasing(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is a proper interval.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsInterval()
    {
      bool rc = Module1.ON_Interval_IsInterval(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is a single value.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsSingleton()
    {
      bool rc = Module1.ON_Interval_IsSingleton(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is the empty set.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsEmptySet()
    {
      bool rc = Module1.ON_Interval_IsEmptySet(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the interval is valid.
    /// </summary>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool IsValid()
    {
      bool rc = Module1.ON_Interval_IsValid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Compares this interval with another one.
    /// </summary>
    /// <param name="other">
    /// interval reference
    /// </param>
    /// <returns>
    /// int
    /// </returns>
    public unsafe int Compare(IOnInterval other)
    {
      // The argument must be a non-null OnInterval; null or another implementation of the
      // interface throws.
      ON_Interval* p = ((OnInterval)other).m_cptr;
      int rc = Module1.ON_Interval_Compare(m_cptr, p);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the other interval lies inside this one.
    /// </summary>
    /// <param name="other">
    /// interval reference
    /// </param>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool Includes(IOnInterval other)
    {
      bool rc;
      ON_Interval* p = ((OnInterval)other).m_cptr;
      // The third argument false does not require a proper subset.
      rc = Module1.ON_Interval_Includes(m_cptr, p, false);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the other interval lies inside this one.
    /// </summary>
    /// <param name="other">
    /// interval reference
    /// </param>
    /// <param name="bProperSubSet">
    /// true if a proper sub set is required
    /// </param>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool Includes(IOnInterval other, [MarshalAs(UnmanagedType.U1)]bool bProperSubSet)
    {
      bool rc;
      ON_Interval* p = ((OnInterval)other).m_cptr;
      rc = Module1.ON_Interval_Includes(m_cptr, p,bProperSubSet);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the value lies inside the interval.
    /// </summary>
    /// <param name="t">
    /// value
    /// </param>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool Includes(double t)
    {
      // The third argument false tests the closed interval, so the end values count as included.
      bool rc = Module1.ON_Interval_Includes(m_cptr, t, false);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// True if the value lies inside the interval.
    /// </summary>
    /// <param name="t">
    /// value
    /// </param>
    /// <param name="bTestOpenInterval">
    /// false if interval on both ends
    /// </param>
    /// <returns>
    /// bool
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public unsafe bool Includes(double t, [MarshalAs(UnmanagedType.U1)]bool bTestOpenInterval)
    {
      bool rc = Module1.ON_Interval_Includes(m_cptr, t, bTestOpenInterval);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// true if other and this are equal
    /// </summary>
    /// <param name="other">
    /// other in a impl style
    /// </param>
    /// <returns>
    /// true if equal values
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool Equals(IOnInterval other)
    {
      // A null argument gives false before the cast; a non-OnInterval implementation still throws
      // on the cast.
      if (null == other)
        return false;

      OnInterval onin = (OnInterval)other;
      // Compares through m_cptr on both sides, so this also works for const wrappers.
      bool rc = Module1.ON_Interval__Equal(m_cptr, onin.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// true if other and this are equal
    /// </summary>
    /// <param name="obj">
    /// other in a impl style
    /// </param>
    /// <returns>
    /// true if equal values
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object")]
    [return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(object obj)
    {
      if (null == obj)
        return false;
      // Objects that do not implement IOnInterval are simply unequal.
      IOnInterval onin = obj as IOnInterval;
      if (onin != null)
        return Equals(onin);
      return false;
    }

    /// <summary>
    /// Compares the current instance with another object of the same type.
    /// </summary>
    /// <param name="other">
    /// An object to compare with this instance.
    /// </param>
    /// <returns>
    /// A 32-bit signed integer that indicates the relative order
    /// of the objects being compared. The return value has these meanings:
    /// - Less than zero: This instance is less than other.
    /// - Zero: This instance is equal to other.
    /// - Greater than zero: This instance is greater than other.
    /// </returns>
    public virtual unsafe int CompareTo(IOnInterval other)
    {
      // A null argument sorts before this instance, so the result is 1.
      if (null == other)
        return 1;

      OnInterval onin = (OnInterval)other;
      int rc = Module1.ON_Interval_Compare(m_cptr, onin.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Lets a corrupted-state exception raised during the native delete reach this handler.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // true comes from Dispose(); false is the finalizer-style path.
      if (A_0)
      {
        pdr();
      }
      else
      {
        pds();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
