/*
 * Wraps a native brep face array in a managed handle that can be disposed. The constructors and
 * WrapNativePointer pick one of two forms. A read-only view sets only m_cptr and has no delete
 * flag. A writable view sets both pointers and takes m_bDoDelete from the caller. Every query
 * reads through m_cptr with a Module1 call and then calls GC.KeepAlive, so the wrapper stays
 * reachable until that call returns. Dispose(true) goes to plx and Dispose(false) goes to ply.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[System.Obsolete("See Rhino.Geometry.Collections.BrepFaceList for equivalent functionality")]
	public partial class OnBrepFaceArray : IOnBrepFaceArray, IDisposable
	{
		/// <summary>
		/// Writable pointer. It stays null in read-only wrappers, while m_cptr still points at the
		/// array.
		/// </summary>
		internal unsafe ON_BrepFaceArray* m_ptr;

		/// <summary>
		/// Read pointer used by every query in this class. It equals m_ptr unless the wrapper was
		/// built read-only or SetPointers gave the two different values.
		/// </summary>
		internal unsafe ON_BrepFaceArray* m_cptr;

		/// <summary>
		/// Held so that the owning object stays reachable for as long as this wrapper is.
		/// </summary>
		internal object m_pOwnerObject;

		/// <summary>
		/// Caller-chosen ownership flag. Read-only construction always sets it to false.
		/// </summary>
		internal bool m_bDoDelete;

		/// <summary>
		/// Ignores s and leaves both pointers null. Subclasses can fill them in later through
		/// SetPointers.
		/// </summary>
		protected unsafe OnBrepFaceArray(ValueType s)
		{
			m_ptr = null;
			m_cptr = null;
		}

		/// <summary>
		/// Read-only form: m_ptr stays null and m_bDoDelete is false, so only reads through m_cptr
		/// have a target.
		/// </summary>
		internal unsafe OnBrepFaceArray(ON_BrepFaceArray* ptr, object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal unsafe OnBrepFaceArray(ON_BrepFaceArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnBrepFaceArray(ON_BrepFaceArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Clears only the delete flag. The pointers and the owner reference keep their values.
		/// </summary>
		internal virtual void ReleaseOwnership()
		{
			m_bDoDelete = false;
		}

		/// <summary>
		/// Sets the two pointers independently. A null ptr with a non-null cptr gives the same
		/// read-only shape as the owner constructor.
		/// </summary>
		internal unsafe void SetPointers(ON_BrepFaceArray* cptr, ON_BrepFaceArray* ptr)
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
		/// A zero pointer yields null. With isConst, doDelete is dropped and nothing is
		/// freed later.
		/// </summary>
		public static unsafe OnBrepFaceArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepFaceArray((ON_BrepFaceArray*)ptr.ToPointer(), owner);
			}
			return new OnBrepFaceArray((ON_BrepFaceArray*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// Same as the four-argument overload with no owner. For example, WrapNativePointer(p,
		/// false, true) gives m_ptr == m_cptr == p and m_bDoDelete true.
		/// </summary>
		public static unsafe OnBrepFaceArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepFaceArray((ON_BrepFaceArray*)ptr.ToPointer(), null);
			}
			return new OnBrepFaceArray((ON_BrepFaceArray*)ptr.ToPointer(), doDelete, null);
		}

		public unsafe int m_count
		{
			get
			{
				// Same native call as Count(), with m_cptr reinterpreted as IndexVector*.
				int result = Module1.ewf((IndexVector*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int m_capacity
		{
			get
			{
				int result = Module1.ewe((IndexVector*)(void*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe int Count()
		{
			int result = Module1.ewf((IndexVector*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int Capacity()
		{
			int result = Module1.ewe((IndexVector*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOfArray()
		{
			uint result = Module1.ewc((IndexVector*)(void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Each call builds a new FaceArrayEnumerator that holds this wrapper.
		/// </summary>
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return new FaceArrayEnumerator(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Write(ref OnBinaryArchive archive)
		{
			bool flag = true;
			ON_BinaryArchive* ptr = archive.m_ptr;
			// Compares msz's result with true, so this returns true only when msz does.
			bool result = flag == Module1.msz((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOf()
		{
			uint result = Module1.msy((void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				plx();
				return;
			}
			ply();
		}

		public void Dispose()
		{
			// Runs the disposing path, then tells the GC not to run this object's finalizer.
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
