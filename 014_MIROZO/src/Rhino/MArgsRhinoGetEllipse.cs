/*
 * Wraps a native ellipse-input argument object and exposes its settings as read-only accessors.
 * The two public constructors allocate and build a new 424-byte native object that the wrapper
 * owns. The internal constructors and WrapNativePointer instead wrap an existing pointer, either
 * read-only with an owner or with an ownership flag. Each accessor method hands m_cptr to a native
 * getter, keeps the wrapper alive until the call returns, and converts the result to a managed
 * value or wrapper. Dispose and the finalizer both end in a teardown that deletes only an owned
 * object, skips deletion during shutdown, and then clears the pointers.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace MIROZO.Rhino
{
	[System.Obsolete]
	public class MArgsRhinoGetEllipse : IArgsRhinoGetEllipse, IDisposable
	{
		/// <summary>
		/// m_ptr is the pointer the wrapper may delete, and m_cptr is the one the accessors read. A
		/// read-only wrap sets only m_cptr, so its object is never deleted here.
		/// </summary>
		internal unsafe CArgsRhinoGetEllipse* m_ptr = null;
		internal unsafe CArgsRhinoGetEllipse* m_cptr = null;
		internal Object m_pOwnerObject;
		/// <summary>
		/// When this is true and m_ptr is set, DisposeNative or FinalizeNative runs the native
		/// teardown and frees the 424 bytes.
		/// </summary>
		internal bool m_bDoDelete = false;
		public unsafe MArgsRhinoGetEllipse(){
			m_bDoDelete = true;
			CArgsRhinoGetEllipse* pRet;
			// The size 424 must match the size passed to every Module1.delete for this type.
			CArgsRhinoGetEllipse* pNew = (CArgsRhinoGetEllipse*)Module1.@new(424);
			bool bLeave = false;
			try {
				if (pNew != null) { pRet = Module1.izz(pNew); } else { pRet = null; }
				bLeave = true;
			} finally { if (!bLeave) { Module1.delete((void*)pNew, 424);} }
			m_ptr = pRet; m_cptr = pRet; GC.KeepAlive(this); }
		public unsafe MArgsRhinoGetEllipse(IArgsRhinoGetEllipse other){
			// The cast throws InvalidCastException when other is some other implementation of the
			// interface. The native copy is built from the source's m_cptr.
			MArgsRhinoGetEllipse src = (MArgsRhinoGetEllipse)other;
			m_bDoDelete = true;
			CArgsRhinoGetEllipse* pRet;
			CArgsRhinoGetEllipse* pOther = src.m_cptr;
			CArgsRhinoGetEllipse* pNew = (CArgsRhinoGetEllipse*)Module1.@new(424);
			bool bLeave = false;
			try {
				if (pNew != null) { pRet = Module1.izz(pNew, pOther); } else { pRet = null; }
				bLeave = true;
			} finally { if (!bLeave) { Module1.delete((void*)pNew, 424);} }
			m_ptr = pRet; m_cptr = pRet; GC.KeepAlive(this); }
		/// <summary>
		/// Leaves both pointers null and the ownership flag false, so disposing does nothing
		/// native.
		/// </summary>
		protected unsafe MArgsRhinoGetEllipse(System.ValueType s) { m_ptr = null; m_cptr = null; }
		/// <summary>
		/// Read-only wrap: m_ptr stays null, so disposal never deletes this object. The owner is
		/// held in m_pOwnerObject.
		/// </summary>
		internal unsafe MArgsRhinoGetEllipse(CArgsRhinoGetEllipse* ptr, Object owner) { m_cptr = ptr; m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }
		internal unsafe MArgsRhinoGetEllipse(CArgsRhinoGetEllipse* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }
		internal unsafe MArgsRhinoGetEllipse(CArgsRhinoGetEllipse* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }
		/// <summary>
		/// After this call, disposal only clears the pointers and leaves the native object in
		/// place.
		/// </summary>
		internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
		internal unsafe void SetPointers(CArgsRhinoGetEllipse* cptr, CArgsRhinoGetEllipse* ptr) { m_cptr = cptr; m_ptr = ptr; }
		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
		protected void SetOwnerReference(Object owner) { m_pOwnerObject = owner; }
		public unsafe IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
		private unsafe void DisposeNative() {CArgsRhinoGetEllipse* pThis;
			CArgsRhinoGetEllipse* ptr = m_ptr;
			// For example, a wrapper made by the owner constructor has m_ptr null, so this branch
			// is skipped even if SetDoDeleteFlag(true) was called later.
			if( ptr != null && m_bDoDelete ) {
				// While Module1.g_InShutDown is set, the native object is not touched, but the
				// flag and pointers are still cleared below.
				if( !Module1.g_InShutDown ) {
					pThis=ptr;
				Module1.jaa(pThis);
				Module1.delete((void*)pThis, 424);
			}} m_bDoDelete=false; m_ptr = null;m_cptr = null; GC.SuppressFinalize(this);  GC.KeepAlive(this);}
		/// <summary>
		/// Does the same steps as DisposeNative for the finalizer path, but does not call
		/// GC.SuppressFinalize.
		/// </summary>
		private unsafe void FinalizeNative() { CArgsRhinoGetEllipse* pThis;
			CArgsRhinoGetEllipse* ptr = m_ptr;
			if( ptr != null && m_bDoDelete ) {
				if( !Module1.g_InShutDown ) {
					pThis=ptr;
				Module1.jaa(pThis);
				Module1.delete((void*)pThis, 424);
			}} m_bDoDelete=false; m_ptr = null;m_cptr = null; GC.KeepAlive(this);}

		public static unsafe MArgsRhinoGetEllipse WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetEllipse((CArgsRhinoGetEllipse*)ptr.ToPointer(), owner);
			return new MArgsRhinoGetEllipse((CArgsRhinoGetEllipse*)ptr.ToPointer(), doDelete, owner);
		}
		public static unsafe MArgsRhinoGetEllipse WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetEllipse((CArgsRhinoGetEllipse*)ptr.ToPointer(), null);
			return new MArgsRhinoGetEllipse((CArgsRhinoGetEllipse*)ptr.ToPointer(), doDelete, null);
		}



		/// <summary>
		/// Reads the double stored at the very start of the native object directly, without a
		/// native getter or keep-alive.
		/// </summary>
		public unsafe double RadiusX{ get {return *(((double*)m_cptr) + 0);
	} }
		#region Own code
		public unsafe string FirstPrompt()
		{
			string result = new string(Module1.ihg(Module1.izw(m_cptr)));
			GC.KeepAlive(this);
			return result;
		}
		public unsafe string SecondPrompt()
		{
			string result = new string(Module1.ihg(Module1.izt(m_cptr)));
			GC.KeepAlive(this);
			return result;
		}
		public unsafe string ThirdPrompt()
		{
			string result = new string(Module1.ihg(Module1.izq(m_cptr)));
			GC.KeepAlive(this);
			return result;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint FirstPoint()
		{
			var rc = Module1.izn(m_cptr);
			GC.KeepAlive(this);
			// The point wrapper receives the pointer that izn returned, with this as its owner.
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UseFirstPoint()
		{
			// Only a native value of exactly 1 gives true, so 0 and 2 both give false. The other
			// flag accessors in this region use the same test.
			bool rc = (1 == Module1.izm(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint SecondPoint()
		{
			var rc = Module1.izk(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UseSecondPoint()
		{
			bool rc = (1 == Module1.izj(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint ThirdPoint()
		{
			var rc = Module1.izh(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UseThirdPoint()
		{
			bool rc = (1 == Module1.izg(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe IArgsRhinoGetEllipse.eEllipseMode EllipseMode()
		{
			// The native enum is cast to the interface enum by its underlying value, so the two
			// enums must keep the same numbering.
			CArgsRhinoGetEllipse.eEllipseMode rc = Module1.izd(m_cptr);
			GC.KeepAlive(this);
			return (IArgsRhinoGetEllipse.eEllipseMode)rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AcceptNumber()
		{
			bool rc = (1 == Module1.izb(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MarkFoci()
		{
			bool rc = (1 == Module1.iyz(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int Quadrant()
		{
			int rc = Module1.iyx(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int Dir()
		{
			int rc = Module1.iyv(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dVector Normal()
		{
			var rc = Module1.iyt(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dVector(rc, this);
		}
		public unsafe double Angle()
		{
			double rc = Module1.iyr(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe double Eccentricity()
		{
			double rc = Module1.iyp(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Deformable()
		{
			bool rc = (1 == Module1.iyn(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ShowDeformableOption()
		{
			bool rc = (1 == Module1.iyl(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeformablePointCount()
		{
			bool rc = (1 == Module1.iyj(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool PromptForMeshDensity()
		{
			// This uses a direct cast instead of the comparison with 1 used by the other flags.
			bool rc = (bool)Module1.iyh(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int VerticalDirectionCount()
		{
			int rc = Module1.iyg(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int VerticalDirectionMinCount()
		{
			int rc = Module1.iye(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int AroundDirectionCount()
		{
			int rc = Module1.iyc(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int AroundDirectionMinCount()
		{
			int rc = Module1.iya(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
				#endregion

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// A_0 is true when called from Dispose() and false when called from the finalizer.
			if (A_0)
			{
				unsafe { DisposeNative(); }
			}
			else
			{
				unsafe { FinalizeNative(); }
			}
		}
		~MArgsRhinoGetEllipse()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running FinalizeNative again after an explicit release.
			GC.SuppressFinalize(this);
		}
	}
}
#pragma warning restore 1591
