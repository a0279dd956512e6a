/*
 * Wraps a native box-input argument object as a subclass of the plane wrapper and adds one prompt
 * accessor. Each constructor passes the native pointer, cast to the plane type, to the base and
 * also keeps it in its own fields typed as the box type, so both levels point at one object.
 * Cleanup runs through the Dispose override, which clears these fields and then defers to the
 * base, which holds the ownership flag.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace MIROZO.Rhino
{
	[System.Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
	public partial class MArgsRhinoGetBox:
	MArgsRhinoGetPlane
	, IArgsRhinoGetBox{
		/// <summary>
		/// These hide the base fields of the same name. Only the non-const constructor sets m_ptr,
		/// while both constructors set m_cptr.
		/// </summary>
		internal unsafe CArgsRhinoGetBox* m_ptr = null;
		internal unsafe CArgsRhinoGetBox* m_cptr = null;
		internal unsafe MArgsRhinoGetBox(CArgsRhinoGetBox* ptr, Object owner) : base ((CArgsRhinoGetPlane*)ptr, owner)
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
				// This runs only when the body threw, so base Dispose(true) runs before the
				// exception leaves the constructor.
				if (!success) base.Dispose(true);
			}
		}
		internal unsafe MArgsRhinoGetBox(CArgsRhinoGetBox* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) : base ((CArgsRhinoGetPlane*)ptr, handleDelete, owner)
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
		/// Updates the box-typed and plane-typed pointer pairs together. If only one pair were set,
		/// box and plane accessors could read different objects.
		/// </summary>
		internal unsafe void SetPointers(CArgsRhinoGetBox* cptr, CArgsRhinoGetBox* ptr)
		{
			m_cptr = cptr;
			m_ptr = ptr;
			base.m_cptr = (CArgsRhinoGetPlane*)cptr;
			base.m_ptr = (CArgsRhinoGetPlane*)ptr;
		}

		public static unsafe MArgsRhinoGetBox WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetBox((CArgsRhinoGetBox*)ptr.ToPointer(), owner);
			return new MArgsRhinoGetBox((CArgsRhinoGetBox*)ptr.ToPointer(), doDelete, owner);
		}
		public static unsafe MArgsRhinoGetBox WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetBox((CArgsRhinoGetBox*)ptr.ToPointer(), null);
			return new MArgsRhinoGetBox((CArgsRhinoGetBox*)ptr.ToPointer(), doDelete, null);
		}
		private unsafe void ClearPointers() { m_ptr = null;  m_cptr = null; }



		#region Own code
		public unsafe string HeightPrompt()
		{
			char* rc = Module1.jdc(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}
				#endregion

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				unsafe
				{
					// The finally makes base Dispose(true) run even if clearing the box-typed
					// fields fails.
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
