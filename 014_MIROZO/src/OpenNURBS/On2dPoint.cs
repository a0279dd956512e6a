using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS.ValueTypes;

namespace MIROZO.OpenNURBS
{
    /// <summary>
    /// See Rhino.Geometry.Point2d for equivalent functionality
    /// </summary>
    [Obsolete("See Rhino.Geometry.Point2d for equivalent functionality")]
    public class On2dPoint : IOn2dPoint, IDisposable
    {
        #region members
        internal unsafe ON_2dPoint* m_ptr;      // non-const pointer to ON_2dPoint (used for new/delete, when needed)
        internal unsafe ON_2dPoint* m_cptr; // const pointer to ON_2dPoint
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;
        #endregion

        #region constructors and destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        public unsafe On2dPoint(Point2d arg1)
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            // Sixteen bytes holds the two 8-byte doubles of a 2D point. The same size is passed to
            // every delete of this memory, so the two values must stay in step.
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            // The flag is set right after construction on both branches. The finally block
            // therefore frees the raw block only when ON_2dPoint_Construct throws before the flag
            // is set, so the memory does not leak.
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, arg1.X, arg1.Y);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    // If allocation fails, the instance wraps a null pointer instead of throwing.
                    // Any later member access then dereferences null.
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            // This keeps the wrapper reachable until the pointers are stored, so finalization
            // cannot run on a half-built instance.
            System.GC.KeepAlive(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        /// <param name="arg1">(IOn2dVector arg1)</param>
        public unsafe On2dPoint(IOn2dVector arg1)
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            ON_2dVector* cpparg1 = ((On2dVector)arg1).m_cptr;
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, cpparg1);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            System.GC.KeepAlive(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        /// <param name="arg1">(IOn4dPoint arg1)</param>
        public unsafe On2dPoint(IOn4dPoint arg1)
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            ON_4dPoint* cpparg1 = ((On4dPoint)arg1).m_cptr;
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, cpparg1);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            System.GC.KeepAlive(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        /// <param name="arg1">(IOn3dPoint arg1)</param>
        public unsafe On2dPoint(IOn3dPoint arg1)
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            ON_3dPoint* cpparg1 = ((On3dPoint)arg1).m_cptr;
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, cpparg1);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            System.GC.KeepAlive(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        /// <para>arg1 (double)   </para>
        /// <para>arg2 (double)   </para>
        public unsafe On2dPoint(double x, double y)
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, x, y);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            System.GC.KeepAlive(this);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        public unsafe On2dPoint()
        {
            m_bDoDelete = true;
            ON_2dPoint* ptr;
            var tempValue = (ON_2dPoint*)UnsafeNativeMethods.Allocate(16);
            var defaultLocationDeleteAllocated = false;
            try
            {
                if (tempValue != null)
                {
                    ptr = UnsafeNativeMethods.ON_2dPoint_Construct(tempValue, 0.0d, 0.0d);
                    defaultLocationDeleteAllocated = true;
                }
                else
                {
                    ptr = (ON_2dPoint*)0;
                    defaultLocationDeleteAllocated = true;
                }
            }
            finally
            {
                if (!defaultLocationDeleteAllocated)
                {
                    UnsafeNativeMethods.delete(tempValue, 16);
                }
            }
            m_ptr = ptr;
            m_cptr = ptr;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        protected unsafe On2dPoint(System.ValueType s)
        {
            // This leaves both pointers null and does not set the delete flag. A derived type must
            // supply the pointers, for example through SetPointers, before any member is used.
            m_ptr = null;
            m_cptr = null;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="On2dPoint"/> class.
        /// </summary>
        internal unsafe On2dPoint(ON_2dPoint* ptr, object owner)
        {
            // This borrows a const pointer owned by another object. m_ptr stays null and nothing
            // is deleted. Holding the owner keeps it from being collected while this view is in
            // use.
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        internal unsafe On2dPoint(ON_2dPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }

        internal unsafe On2dPoint(ON_2dPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// After this call, dispose and finalization leave the native memory alone. Whoever took
        /// ownership must free it.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }

        /// <summary>
        /// The two pointers are set independently. Passing a null ptr makes the instance read-only
        /// and stops dispose from freeing the memory.
        /// </summary>
        internal unsafe void SetPointers(ON_2dPoint* cptr, ON_2dPoint* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }

        /// <summary>
        /// Set this instance to be deleted when it is no longer referenced.
        /// </summary>
        /// <param name="on">Set true to delete when no longer used</param>
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            m_bDoDelete = on;
        }

        /// <summary>
        /// Set another object (usually a common object) as the "owner" of
        /// this instance. The owning object must only delete this object when it is
        /// done, and this object will keep its owner from being deleted while it is used.
        /// </summary>
        /// <param name="owner">Owning object</param>
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the const native pointer wrapped by this instance.
        /// </summary>
        public unsafe System.IntPtr InternalPointer
        {
            get
            {
                // This exposes the const pointer. It is zero after dispose, and it stays valid
                // only while this instance or its owner is alive.
                var rc = new System.IntPtr(m_cptr);
                return rc;
            }
        }

        /// <summary>
        /// private process dispose true helper method
        /// </summary>
        private unsafe void pdt()
        {
            var ptr = m_ptr;
            // Memory is freed only when this instance holds the mutable pointer, still owns it,
            // and the process is not shutting down. Wrappers over const pointers have a null
            // m_ptr, so they never reach the delete call.
            if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
            {
                UnsafeNativeMethods.delete(ptr, 16);
            }
            // Both pointers and the flag are cleared whether or not a delete ran. A second dispose
            // then finds a null pointer and does nothing, and InternalPointer reports zero
            // afterwards.
            m_bDoDelete = false;
            m_ptr = (ON_2dPoint*)0;
            m_cptr = (ON_2dPoint*)0;
            // Only the explicit dispose path suppresses finalization. The finalizer path in pdu
            // has no need to, because it is already finalizing.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        private unsafe void pdu()
        {
            // This mirrors pdt for the finalizer path. It frees under the same three conditions
            // and clears the same state.
            var ptr = m_ptr;
            if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
            {
                UnsafeNativeMethods.delete(ptr, 16);
            }
            m_bDoDelete = false;
            m_ptr = (ON_2dPoint*)0;
            m_cptr = (ON_2dPoint*)0;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// A zero pointer yields null rather than a wrapper. A const wrapper gets no mutable
        /// pointer and no delete flag, so it never frees the memory.
        /// A mutable wrapper frees the memory on dispose only when doDelete is true.
        /// </summary>
        public static unsafe On2dPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
          [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            return isConst
              ? new On2dPoint((ON_2dPoint*)ptr.ToPointer(), owner)
              : new On2dPoint((ON_2dPoint*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe On2dPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
          [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            return isConst
              ? new On2dPoint((ON_2dPoint*)ptr.ToPointer(), null)
              : new On2dPoint((ON_2dPoint*)ptr.ToPointer(), doDelete, null);
        }
        /// <summary>
        /// Gets the x.
        /// </summary>
        public unsafe double X { get { return *(double*)m_cptr; } }
        #endregion

        #region operators
        /// <summary>
        /// Operator *= overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(double arg2)</param>
        /// <returns>On2dPoint</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe On2dPoint op_MultiplicationAssignment(On2dPoint arg1, double arg2)
        {
            // Compound operators change the point in place through the mutable pointer and return
            // the same instance. Nothing is copied.
            UnsafeNativeMethods.BND_On2dPoint_op_MultiplicationAssignment(arg1.m_ptr, arg2);
            return arg1;
        }


        /// <summary>
        /// Operator /= overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(double arg2)</param>
        /// <returns>On2dPoint</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe On2dPoint op_DivisionAssignment(On2dPoint arg1, double arg2)
        {
            UnsafeNativeMethods.BND_On2dPoint_op_DivisionAssignment(arg1.m_ptr, arg2);
            return arg1;
        }


        /// <summary>
        /// Operator .NET &quot;+=&quot; overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dVector arg2)</param>
        /// <returns>On2dPoint</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe On2dPoint op_AdditionAssignment(On2dPoint arg1, IOn2dVector arg2)
        {
            // The argument must be an On2dVector. Any other IOn2dVector implementation throws
            // InvalidCastException here.
            On2dVector cppArg2 = ((On2dVector)arg2);
            UnsafeNativeMethods.BND_On2dPoint_op_AdditionAssignment(arg1.m_ptr, cppArg2.m_cptr);
            return arg1;
        }


        /// <summary>
        /// Operator .NET &quot;-=&quot; overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dVector arg2)</param>
        /// <returns>On2dPoint</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe On2dPoint op_SubtractionAssignment(On2dPoint arg1, IOn2dVector arg2)
        {
            On2dVector cppArg2 = ((On2dVector)arg2);
            UnsafeNativeMethods.BND_On2dPoint_op_SubtractionAssignment(arg1.m_ptr, cppArg2.m_cptr);
            return arg1;
        }


        /// <summary>
        /// Operator * overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dVector arg2)</param>
        /// <returns>double</returns>
        public static unsafe double operator *(On2dPoint arg1, IOn2dVector arg2)
        {
            // The result is a scalar product of the point's coordinates with the vector, not a new
            // point.
            ON_2dVector* cppArg2 = ((On2dVector)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_Multiplication(arg1.m_cptr, cppArg2);
        }


        /// <summary>
        /// Operator * overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>double</returns>
        public static unsafe double operator *(On2dPoint arg1, IOn2dPoint arg2)
        {
            ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_Multiplication(arg1.m_cptr, cppArg2);
        }


        /// <summary>
        /// Operator eq overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(On2dPoint arg1, IOn2dPoint arg2)
        {
            // Two null operands compare equal, and exactly one null compares unequal. Only when
            // both are present is the comparison left to the native code.
            if ((object)arg1 != null && (object)arg2 != null)
            {
                ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
                return UnsafeNativeMethods.BND_On2dPoint_op_Equality(arg1.m_cptr, cppArg2);
            }

            return ((object)arg1 == null) && ((object)arg2 == null);
        }


        /// <summary>
        /// Operator ne overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(On2dPoint arg1, IOn2dPoint arg2)
        {
            // This is defined as the negation of ==, so the null rules match it.
            return !(arg1 == arg2);
        }


        /// <summary>
        /// Operator le overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator <=(On2dPoint arg1, IOn2dPoint arg2)
        {
            // There is no null check here, unlike ==. Both operands must be non-null On2dPoint
            // instances.
            ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_LessThanOrEqual(arg1.m_cptr, cppArg2);
        }


        /// <summary>
        /// Operator ge overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator >=(On2dPoint arg1, IOn2dPoint arg2)
        {
            ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_GreaterThanOrEqual(arg1.m_cptr, cppArg2);
        }


        /// <summary>
        /// Operator lt overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator <(On2dPoint arg1, IOn2dPoint arg2)
        {
            ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_LessThan(arg1.m_cptr, cppArg2);
        }


        /// <summary>
        /// Operator gt overload.
        /// </summary>
        /// <param name="arg1">(On2dPoint arg1)</param>
        /// <param name="arg2">(IOn2dPoint arg2)</param>
        /// <returns>bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator >(On2dPoint arg1, IOn2dPoint arg2)
        {
            ON_2dPoint* cppArg2 = ((On2dPoint)arg2).m_cptr;
            return UnsafeNativeMethods.BND_On2dPoint_op_GreaterThan(arg1.m_cptr, cppArg2);
        }
        #endregion

        #region methods
        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsValid()
        {
            // KeepAlive after each native call keeps this wrapper alive until the call returns.
            // Without it, the memory behind m_cptr could be freed while still in use.
            var rc = UnsafeNativeMethods.BND_On2dPoint_IsValid(m_cptr);
            System.GC.KeepAlive(this);
            return rc;
        }


        /// <summary>
        /// Called by method DistanceTo.
        /// </summary>
        /// <param name="arg1">(IOn2dPoint arg1)</param>
        /// <returns>Method return type double</returns>
        public unsafe double DistanceTo(IOn2dPoint arg1)
        {
            var rc_ = 0.0;

            ON_2dPoint* cpparg1 = ((On2dPoint)arg1).m_cptr;
            rc_ = UnsafeNativeMethods.BND_On2dPoint_DistanceTo(m_cptr, cpparg1);
            System.GC.KeepAlive(this);
            return rc_;
        }


        /// <summary>
        /// Called by method MaximumCoordinateIndex.
        /// </summary>
        /// <returns>Method return type int</returns>
        public unsafe int MaximumCoordinateIndex()
        {
            var rc_ = 0;

            rc_ = UnsafeNativeMethods.BND_On2dPoint_MaximumCoordinateIndex(m_cptr);
            System.GC.KeepAlive(this);
            return rc_;
        }


        /// <summary>
        /// Called by method MaximumCoordinate.
        /// </summary>
        /// <returns>Method return type double</returns>
        public unsafe double MaximumCoordinate()
        {
            var rc_ = 0.0;

            rc_ = UnsafeNativeMethods.BND_On2dPoint_MaximumCoordinate(m_cptr);
            System.GC.KeepAlive(this);
            return rc_;
        }


        /// <summary>
        /// Called by method MinimumCoordinateIndex.
        /// </summary>
        /// <returns>Method return type int</returns>
        public unsafe int MinimumCoordinateIndex()
        {
            var rc_ = 0;

            rc_ = UnsafeNativeMethods.BND_On2dPoint_MinimumCoordinateIndex(m_cptr);
            System.GC.KeepAlive(this);
            return rc_;
        }


        /// <summary>
        /// Called by method MinimumCoordinate.
        /// </summary>
        /// <returns>Method return type double</returns>
        public unsafe double MinimumCoordinate()
        {
            var rc_ = 0.0;

            rc_ = UnsafeNativeMethods.BND_On2dPoint_MinimumCoordinate(m_cptr);
            System.GC.KeepAlive(this);
            return rc_;
        }


        /// <summary>
        /// Called by method Equals.
        /// </summary>
        /// <param name="other">(IOn2dPoint other)</param>
        /// <returns>Method return type bool</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(IOn2dPoint other)
        {
            // A null other is never equal to this point.
            if (null == other)
            {
                return false;
            }

            bool rc_ = false;
            // A non-On2dPoint implementation of IOn2dPoint throws InvalidCastException rather than
            // returning false.
            On2dPoint returnClass_ = (On2dPoint)other;
            rc_ = UnsafeNativeMethods.BND_On2dPoint_op_Equality(m_cptr, returnClass_.m_cptr);
            System.GC.KeepAlive(this);
            return rc_;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            // An object that is not an IOn2dPoint is treated as unequal and does not throw.
            var pt = obj as IOn2dPoint;
            return pt != null && Equals(pt);
        }


        /// <summary>
        /// Called by method CompareTo.
        /// </summary>
        /// <param name="other">(IOn2dPoint other)</param>
        /// <returns>Method return type int</returns>
        public virtual unsafe int CompareTo(IOn2dPoint other)
        {
            // Null sorts before any point, so this returns 1.
            if (null == other)
            {
                return 1;
            }

            On2dPoint returnClass_ = (On2dPoint)other;
            // The order comes from the native less-than and greater-than operators. When neither
            // holds, the points count as equal for sorting and 0 is returned.
            if (UnsafeNativeMethods.BND_On2dPoint_op_LessThan(m_cptr, returnClass_.m_cptr))
            {
                System.GC.KeepAlive(this);
                return -1;
            }
            if (UnsafeNativeMethods.BND_On2dPoint_op_GreaterThan(m_cptr, returnClass_.m_cptr))
            {
                System.GC.KeepAlive(this);
                return 1;
            }
            System.GC.KeepAlive(this);
            return 0;
        }
        #endregion

        /// <summary>
        /// Required dispose pattern method when Object.Dispose is called.
        /// </summary>
        /// <param name="A_0">True if a user directly calls their Dispose.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // True means an explicit Dispose, which also suppresses finalization. False means the
            // finalizer path, which only frees and clears.
            if (A_0)
            {
                pdt();
            }
            else
            {
                pdu();
            }
        }
        /// <summary>
        /// Default dispose implementation.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // pdt has already suppressed finalization, so this second call has no further effect.
            GC.SuppressFinalize(this);
        }
    }
}
