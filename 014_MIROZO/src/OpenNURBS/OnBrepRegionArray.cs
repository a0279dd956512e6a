/*
 * Wraps a native brep region array in a managed handle that can be disposed. The read-only
 * construction keeps just m_cptr and no ownership. The writable construction stores one address in
 * both pointers and takes ownership from the caller. Each query reinterprets m_cptr as IndexRange*
 * or void*, calls into Module1 and then calls GC.KeepAlive on this, so the wrapper outlives the
 * native call. Dispose(true) calls pmb and Dispose(false) calls pmc.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[System.Obsolete]
	public partial class OnBrepRegionArray : IOnBrepRegionArray, IDisposable
	{
		/// <summary>
		/// Writable pointer. It stays null when the wrapper was built read-only.
		/// </summary>
		internal unsafe ON_BrepRegionArray* m_ptr;

		/// <summary>
		/// Pointer read by every query.
		/// </summary>
		internal unsafe ON_BrepRegionArray* m_cptr;

		/// <summary>
		/// Owner kept alive by this reference as long as the wrapper is.
		/// </summary>
		internal object m_pOwnerObject;

		/// <summary>
		/// Ownership flag. Read-only wrappers always start with false.
		/// </summary>
		internal bool m_bDoDelete;

		/// <summary>
		/// s is not used. Both pointers are null until SetPointers runs.
		/// </summary>
		protected unsafe OnBrepRegionArray(ValueType s)
		{
			m_ptr = null;
			m_cptr = null;
		}

		/// <summary>
		/// Read-only: only m_cptr is set, and the delete flag is false.
		/// </summary>
		internal unsafe OnBrepRegionArray(ON_BrepRegionArray* ptr, object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Both pointers take ptr. Ownership follows handleDelete, and there is no owner.
		/// </summary>
		internal unsafe OnBrepRegionArray(ON_BrepRegionArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnBrepRegionArray(ON_BrepRegionArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Only clears the delete flag.
		/// </summary>
		internal virtual void ReleaseOwnership()
		{
			m_bDoDelete = false;
		}

		/// <summary>
		/// Sets the two pointers independently, so a wrapper can be read-only by passing a null
		/// ptr.
		/// </summary>
		internal unsafe void SetPointers(ON_BrepRegionArray* cptr, ON_BrepRegionArray* ptr)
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
		/// Zero gives null. With isConst, doDelete is discarded and nothing is freed
		/// later.
		/// </summary>
		public static unsafe OnBrepRegionArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepRegionArray((ON_BrepRegionArray*)ptr.ToPointer(), owner);
			}
			return new OnBrepRegionArray((ON_BrepRegionArray*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// Same as the owner overload with owner null. For example, isConst false with doDelete
		/// false gives both pointers set but no ownership.
		/// </summary>
		public static unsafe OnBrepRegionArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepRegionArray((ON_BrepRegionArray*)ptr.ToPointer(), null);
			}
			return new OnBrepRegionArray((ON_BrepRegionArray*)ptr.ToPointer(), doDelete, null);
		}

		public unsafe int m_count
		{
			get
			{
				// Same evc call as Count().
				int result = Module1.evc((IndexRange*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int m_capacity
		{
			get
			{
				int result = Module1.evb((IndexRange*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int Count()
		{
			int result = Module1.evc((IndexRange*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int Capacity()
		{
			int result = Module1.evb((IndexRange*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOfArray()
		{
			uint result = Module1.euz((IndexRange*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			// New RegionArrayEnumerator on every call.
			return new RegionArrayEnumerator(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Write(ref OnBinaryArchive archive)
		{
			bool flag = true;
			ON_BinaryArchive* ptr = archive.m_ptr;
			// Returns true only when msi returns true.
			bool result = flag == Module1.msi((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOf()
		{
			uint result = Module1.msh((void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				pmb();
				return;
			}
			pmc();
		}

		/// <summary>
		/// Runs the disposing path and then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
