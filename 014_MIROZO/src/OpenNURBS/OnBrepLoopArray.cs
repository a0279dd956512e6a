/*
 * Wraps a native brep loop array in a managed handle that can be disposed. WrapNativePointer and
 * the internal constructors decide between a read-only view and a writable view. The read-only
 * view has m_cptr only and is never marked as owning. The writable view sets both pointers and has
 * a caller-set delete flag. The count, capacity and size queries reinterpret m_cptr as
 * IndexWindow* for Module1 calls. Each is followed by GC.KeepAlive so the wrapper cannot be
 * collected mid-call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[System.Obsolete("See Rhino.Geometry.Collections.BrepLoopList for equivalent functionality")]
	public partial class OnBrepLoopArray : IOnBrepLoopArray, IDisposable
	{
		/// <summary>
		/// Writable pointer, left null by the read-only constructor.
		/// </summary>
		internal unsafe ON_BrepLoopArray* m_ptr;

		/// <summary>
		/// Pointer every query and InternalPointer use.
		/// </summary>
		internal unsafe ON_BrepLoopArray* m_cptr;

		/// <summary>
		/// Keeps the object the array belongs to reachable while this wrapper exists.
		/// </summary>
		internal object m_pOwnerObject;

		/// <summary>
		/// True only when the caller passed handleDelete true or SetDoDeleteFlag turned it on.
		/// </summary>
		internal bool m_bDoDelete;

		/// <summary>
		/// Ignores s and starts with null pointers, for subclasses that set them afterwards.
		/// </summary>
		protected unsafe OnBrepLoopArray(ValueType s)
		{
			m_ptr = null;
			m_cptr = null;
		}

		/// <summary>
		/// Read-only view: no write pointer and no ownership.
		/// </summary>
		internal unsafe OnBrepLoopArray(ON_BrepLoopArray* ptr, object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Writable view with no owner. The caller decides ownership through handleDelete.
		/// </summary>
		internal unsafe OnBrepLoopArray(ON_BrepLoopArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnBrepLoopArray(ON_BrepLoopArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Drops ownership without touching either pointer.
		/// </summary>
		internal virtual void ReleaseOwnership()
		{
			m_bDoDelete = false;
		}

		/// <summary>
		/// Assigns cptr and ptr separately. They need not be equal.
		/// </summary>
		internal unsafe void SetPointers(ON_BrepLoopArray* cptr, ON_BrepLoopArray* ptr)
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
		/// Returns null for a zero pointer. With isConst set, doDelete is ignored and
		/// the wrapper never frees the memory.
		/// </summary>
		public static unsafe OnBrepLoopArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepLoopArray((ON_BrepLoopArray*)ptr.ToPointer(), owner);
			}
			return new OnBrepLoopArray((ON_BrepLoopArray*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// Like the owner overload but with a null owner. For example, a zero ptr returns null
		/// before isConst is looked at.
		/// </summary>
		public static unsafe OnBrepLoopArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepLoopArray((ON_BrepLoopArray*)ptr.ToPointer(), null);
			}
			return new OnBrepLoopArray((ON_BrepLoopArray*)ptr.ToPointer(), doDelete, null);
		}

		public unsafe int m_count
		{
			get
			{
				// Shares ewt with Count(), so the property and the method always agree.
				int result = Module1.ewt((IndexWindow*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int m_capacity
		{
			get
			{
				int result = Module1.ews((IndexWindow*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int Count()
		{
			int result = Module1.ewt((IndexWindow*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int Capacity()
		{
			int result = Module1.ews((IndexWindow*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOfArray()
		{
			uint result = Module1.ewq((IndexWindow*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			// A fresh LoopArrayEnumerator is created each time.
			return new LoopArrayEnumerator(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Write(ref OnBinaryArchive archive)
		{
			bool flag = true;
			ON_BinaryArchive* ptr = archive.m_ptr;
			// The result is true only if mti returns true for m_cptr and archive.m_ptr.
			bool result = flag == Module1.mti((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOf()
		{
			uint result = Module1.mth((void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				plv();
				return;
			}
			plw();
		}

		/// <summary>
		/// Calls the disposing path, then suppresses finalization for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
