/*
 * Wraps a native brep face-side array in a disposable managed handle. A read-only wrapper holds
 * only m_cptr and does not own the array. A writable wrapper holds the same pointer in m_ptr and
 * m_cptr and owns it if the caller says so. Every query goes to Module1 through m_cptr, with
 * m_cptr reinterpreted as IndexUnit*, and then calls GC.KeepAlive.
 * OnBrepRegionTopology.FaceSideArray creates these wrappers in read-only form, with the topology
 * as owner.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[System.Obsolete]
	public partial class OnBrepFaceSideArray : IOnBrepFaceSideArray, IDisposable
	{
		/// <summary>
		/// Writable pointer. It is null for read-only wrappers.
		/// </summary>
		internal unsafe ON_BrepFaceSideArray* m_ptr;

		/// <summary>
		/// Pointer that all queries read through. It is set in every constructor except the
		/// ValueType one.
		/// </summary>
		internal unsafe ON_BrepFaceSideArray* m_cptr;

		/// <summary>
		/// Reference that keeps the owner reachable while this wrapper is alive.
		/// </summary>
		internal object m_pOwnerObject;

		/// <summary>
		/// Ownership flag. It is false after read-only construction or ReleaseOwnership.
		/// </summary>
		internal bool m_bDoDelete;

		/// <summary>
		/// The argument is unused. Both pointers start null until SetPointers fills them.
		/// </summary>
		protected unsafe OnBrepFaceSideArray(ValueType s)
		{
			m_ptr = null;
			m_cptr = null;
		}

		/// <summary>
		/// Read-only constructor: it leaves m_ptr null and m_bDoDelete false, whatever the caller
		/// wanted.
		/// </summary>
		internal unsafe OnBrepFaceSideArray(ON_BrepFaceSideArray* ptr, object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Writable form with no owner. Both pointers get the same address.
		/// </summary>
		internal unsafe OnBrepFaceSideArray(ON_BrepFaceSideArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnBrepFaceSideArray(ON_BrepFaceSideArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		internal virtual void ReleaseOwnership()
		{
			m_bDoDelete = false;
		}

		/// <summary>
		/// Lets the read and write pointers differ. A null ptr gives a read-only view.
		/// </summary>
		internal unsafe void SetPointers(ON_BrepFaceSideArray* cptr, ON_BrepFaceSideArray* ptr)
		{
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

		public unsafe IntPtr InternalPointer => new IntPtr(m_cptr);

		/// <summary>
		/// Null pointer gives null. With isConst, doDelete is ignored and the memory is
		/// never freed here.
		/// </summary>
		public static unsafe OnBrepFaceSideArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepFaceSideArray((ON_BrepFaceSideArray*)ptr.ToPointer(), owner);
			}
			return new OnBrepFaceSideArray((ON_BrepFaceSideArray*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// Delegates nothing but mirrors the owner overload with a null owner. For example, isConst
		/// true with doDelete true still yields m_bDoDelete false.
		/// </summary>
		public static unsafe OnBrepFaceSideArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepFaceSideArray((ON_BrepFaceSideArray*)ptr.ToPointer(), null);
			}
			return new OnBrepFaceSideArray((ON_BrepFaceSideArray*)ptr.ToPointer(), doDelete, null);
		}

		public unsafe int m_count
		{
			get
			{
				// Returns the same value as Count(), since both call evr on m_cptr.
				int result = Module1.evr((IndexUnit*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int m_capacity
		{
			get
			{
				int result = Module1.evq((IndexUnit*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int Count()
		{
			int result = Module1.evr((IndexUnit*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int Capacity()
		{
			int result = Module1.evq((IndexUnit*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOfArray()
		{
			uint result = Module1.evo((IndexUnit*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns a new FaceSideArrayEnumerator over this wrapper on each call.
		/// </summary>
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return new FaceSideArrayEnumerator(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Write(ref OnBinaryArchive archive)
		{
			bool flag = true;
			ON_BinaryArchive* ptr = archive.m_ptr;
			// True only when msr returns true for this array and the archive's native pointer.
			bool result = flag == Module1.msr((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOf()
		{
			uint result = Module1.msq((void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing path calls plz and the finalizer path calls pma. Dispose() below
			// always takes the first.
			if (disposing)
			{
				plz();
				return;
			}
			pma();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
