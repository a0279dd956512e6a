/*
 * Wraps a native sphere-input argument object as a subclass of the circle wrapper and adds no
 * accessors of its own. Its constructors pass the pointer, cast to the circle type, to the base
 * and keep a sphere-typed copy. SetPointers keeps both copies equal. Its Dispose override clears
 * the sphere-typed pointers and then always runs the base Dispose, even if clearing fails.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace MIROZO.Rhino
{
	[System.Obsolete]
	public class MArgsRhinoGetSphere:
	MArgsRhinoGetCircle
	, IArgsRhinoGetSphere{
		internal unsafe CArgsRhinoGetSphere* m_ptr = null;
		internal unsafe CArgsRhinoGetSphere* m_cptr = null;
		/// <summary>
		/// Read-only wrap: m_ptr stays null here, and the base receives the owner.
		/// </summary>
		internal unsafe MArgsRhinoGetSphere(CArgsRhinoGetSphere* ptr, Object owner) : base ((CArgsRhinoGetCircle*)ptr, owner)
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
				// This is reached only when the body threw, so base Dispose(true) runs before the
				// exception leaves the constructor.
				if (!success) base.Dispose(true);
			}
		}
		internal unsafe MArgsRhinoGetSphere(CArgsRhinoGetSphere* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) : base ((CArgsRhinoGetCircle*)ptr, handleDelete, owner)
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
		/// Writing the base fields as well keeps the circle accessors and this class reading the
		/// same native object.
		/// </summary>
		internal unsafe void SetPointers(CArgsRhinoGetSphere* cptr, CArgsRhinoGetSphere* ptr)
		{
			m_cptr = cptr;
			m_ptr = ptr;
			base.m_cptr = (CArgsRhinoGetCircle*)cptr;
			base.m_ptr = (CArgsRhinoGetCircle*)ptr;
		}

		public static unsafe MArgsRhinoGetSphere WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetSphere((CArgsRhinoGetSphere*)ptr.ToPointer(), owner);
			return new MArgsRhinoGetSphere((CArgsRhinoGetSphere*)ptr.ToPointer(), doDelete, owner);
		}
		public static unsafe MArgsRhinoGetSphere WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetSphere((CArgsRhinoGetSphere*)ptr.ToPointer(), null);
			return new MArgsRhinoGetSphere((CArgsRhinoGetSphere*)ptr.ToPointer(), doDelete, null);
		}
		private unsafe void ClearPointers() { m_ptr = null;  m_cptr = null; }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				unsafe
				{
					try
					{
						m_ptr = null;
						m_cptr = null;
					}
					finally
					{
						base.Dispose(true);
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
#pragma warning restore 1591
