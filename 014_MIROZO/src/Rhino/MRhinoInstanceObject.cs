/*
 * Wraps a native instance-object pointer in a managed object derived from MRhinoObject. The two
 * pointer fields start null and are set together through SetPointers, which also passes them to
 * the base class cast to the base native type so both views stay in step. Each query passes m_cptr
 * to a Module1 helper, and the transform and reference accessors give `this` to the wrappers they
 * return.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[Obsolete("See Rhino.DocObjects.InstanceObject for equivalent functionality")]
	public partial class MRhinoInstanceObject : MRhinoObject, IRhinoInstanceObject
	{
		internal unsafe CRhinoInstanceObject* m_ptr;

		internal unsafe CRhinoInstanceObject* m_cptr;

		protected unsafe MRhinoInstanceObject(ValueType s)
			:
			base(s)
		{
			// The flag stays false only if something throws inside the try, and then the finally
			// block disposes the base part before the exception propagates.
			bool constructed = false;
			try
			{
				m_ptr = null;
				m_cptr = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe void SetPointers(CRhinoInstanceObject* cptr, CRhinoInstanceObject* ptr)
		{
			m_cptr = cptr;
			m_ptr = ptr;
			// The base keeps its own copies of both pointers, so this forwarding call must stay
			// with the assignments above.
			base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
		}

		/// <summary>
		/// A zero pointer gives null rather than a wrapper. A const pointer is wrapped with no
		/// delete flag, so doDelete only matters for a non-const pointer.
		/// </summary>
		public static unsafe MRhinoInstanceObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new MRhinoInstanceObject((CRhinoInstanceObject*)ptr.ToPointer(), owner);
			}
			return new MRhinoInstanceObject((CRhinoInstanceObject*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// Same rules as the overload above, with a null owner.
		/// </summary>
		public static unsafe MRhinoInstanceObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new MRhinoInstanceObject((CRhinoInstanceObject*)ptr.ToPointer(), null);
			}
			return new MRhinoInstanceObject((CRhinoInstanceObject*)ptr.ToPointer(), doDelete, null);
		}

		private unsafe void ResetPointers()
		{
			m_ptr = null;
			m_cptr = null;
		}

		public unsafe OpenNURBS.IOnXform InstanceXform()
		{
			return new OpenNURBS.OnXform(Module1.nym(m_cptr), this);
		}

		public unsafe OpenNURBS.IOnInstanceRef IRef()
		{
			return new OpenNURBS.OnInstanceRef(Module1.nyl(m_cptr), this);
		}

		public unsafe int UsesDefinition(int idef_index)
		{
			return Module1.nyj(m_cptr, idef_index);
		}

		/// <summary>
		/// This overload passes true for nested references.
		/// </summary>
		public unsafe int Explode(ref ArrayMRhinoInstanceObjectPiece piece_list)
		{
			// The array wrapper's native pointer is reinterpreted as the helper's array type; the
			// method returns the helper's result unchanged.
			aez* pArrayMRhinoInstanceObjectPiecePtr = (aez*)piece_list.m_ptr;
			return Module1.nyi(m_cptr, pArrayMRhinoInstanceObjectPiecePtr, true);
		}

		public unsafe int Explode(ref ArrayMRhinoInstanceObjectPiece piece_list, [MarshalAs(UnmanagedType.U1)] bool bExplodeNestedReferences)
		{
			aez* pArrayMRhinoInstanceObjectPiecePtr = (aez*)piece_list.m_ptr;
			return Module1.nyi(m_cptr, pArrayMRhinoInstanceObjectPiecePtr, bExplodeNestedReferences);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the explicit path clears the pointers, and finally makes sure the base disposal
			// still runs; the finalizer path goes straight to the base with false.
			if (disposing)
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
			else
			{
				base.Dispose(false);
			}
		}
	}
}
