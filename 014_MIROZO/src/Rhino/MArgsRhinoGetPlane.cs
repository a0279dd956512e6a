/*
 * Wraps a native plane-input argument object and exposes its prompts, picked points, plane,
 * surface degrees and mesh-density settings as read-only accessors. The wrapper never creates the
 * native object itself. It wraps an existing pointer, either read-only with an owner reference or
 * with an ownership flag. Each accessor passes m_cptr to a native getter and converts the result,
 * giving returned points, planes and option names this as their owner. Dispose and the finalizer
 * route into two separate cleanup helpers, and subclasses such as the box wrapper override Dispose
 * and then call back into it.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace MIROZO.Rhino
{
	[System.Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
	public partial class MArgsRhinoGetPlane : IArgsRhinoGetPlane, IDisposable
	{
		/// <summary>
		/// Every accessor reads m_cptr. m_ptr is null for a read-only wrap, so it marks the object
		/// that this wrapper may release.
		/// </summary>
		internal unsafe CArgsRhinoGetPlane* m_ptr = null;
		internal unsafe CArgsRhinoGetPlane* m_cptr = null;
		internal Object m_pOwnerObject;
		/// <summary>
		/// The owning constructors set this from handleDelete. ReleaseOwnership and SetDoDeleteFlag
		/// can change it after construction.
		/// </summary>
		internal bool m_bDoDelete = false;
		/// <summary>
		/// Builds a wrapper with no native object. m_bDoDelete keeps its false initializer.
		/// </summary>
		protected unsafe MArgsRhinoGetPlane(System.ValueType s) { m_ptr = null; m_cptr = null; }
		/// <summary>
		/// Read-only wrap: the owner is held in m_pOwnerObject and the ownership flag is forced to
		/// false.
		/// </summary>
		internal unsafe MArgsRhinoGetPlane(CArgsRhinoGetPlane* ptr, Object owner) { m_cptr = ptr; m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }
		internal unsafe MArgsRhinoGetPlane(CArgsRhinoGetPlane* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }
		internal unsafe MArgsRhinoGetPlane(CArgsRhinoGetPlane* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }
		internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
		/// <summary>
		/// Sets only this level's pointers. Derived wrappers update their own typed copies in their
		/// SetPointers overloads, which also call into these fields.
		/// </summary>
		internal unsafe void SetPointers(CArgsRhinoGetPlane* cptr, CArgsRhinoGetPlane* ptr) { m_cptr = cptr; m_ptr = ptr; }
		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
		protected void SetOwnerReference(Object owner) { m_pOwnerObject = owner; }
		/// <summary>
		/// Returns m_cptr, so a read-only wrap still reports the native address. It is IntPtr.Zero
		/// when nothing is wrapped.
		/// </summary>
		public unsafe IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }

		/// <summary>
		/// Returns null for a zero pointer. A const wrap goes through the owner constructor, so
		/// m_ptr stays null and doDelete is ignored.
		/// </summary>
		public static unsafe MArgsRhinoGetPlane WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetPlane((CArgsRhinoGetPlane*)ptr.ToPointer(), owner);
			return new MArgsRhinoGetPlane((CArgsRhinoGetPlane*)ptr.ToPointer(), doDelete, owner);
		}
		/// <summary>
		/// Works like the overload above with a null owner, so a const wrap made here holds no
		/// owner reference.
		/// </summary>
		public static unsafe MArgsRhinoGetPlane WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst) return new MArgsRhinoGetPlane((CArgsRhinoGetPlane*)ptr.ToPointer(), null);
			return new MArgsRhinoGetPlane((CArgsRhinoGetPlane*)ptr.ToPointer(), doDelete, null);
		}

		#region Own code

		public unsafe string FirstPointPromptCorners()
		{
			// The native call returns a pointer into memory that the native object owns. The
			// string is copied by new string before the keep-alive.
			char* rc = Module1.jgv(m_cptr);
			string prompt = new string(rc);
			// Keeps this wrapper reachable until the string is copied. Without it, the
			// finalizer could run first and release the object that m_cptr points to.
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string SecondPointPromptCorners()
		{
			char* rc = Module1.jgt(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string FirstPointPrompt3Point()
		{
			char* rc = Module1.jgr(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string SecondPointPrompt3Point()
		{
			char* rc = Module1.jgp(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string ThirdPointPrompt3Point()
		{
			char* rc = Module1.jgn(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string FirstPointPromptVertical()
		{
			char* rc = Module1.jgl(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string SecondPointPromptVertical()
		{
			char* rc = Module1.jgj(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string ThirdPointPromptVertical()
		{
			char* rc = Module1.jgh(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string FirstPointPromptCenter()
		{
			char* rc = Module1.jgf(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}

		public unsafe string SecondPointPromptCenter()
		{
			char* rc = Module1.jgd(m_cptr);
			string prompt = new string(rc);
			GC.KeepAlive(this);
			return prompt;
		}
		public unsafe MIROZO.OpenNURBS.IOnPlane Plane()
		{
			var rc = Module1.jfy(m_cptr);
			GC.KeepAlive(this);
			// The plane wrapper receives the pointer that jfy returned, with this as its owner.
			// The point accessors below follow the same pattern.
			return new MIROZO.OpenNURBS.OnPlane(rc, this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HavePlane()
		{
			// Only a native result of exactly 1 counts as true. The Have and Allow flags that
			// follow use the same rule.
			bool rc = (1 == Module1.jfw(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint FirstPoint()
		{
			var rc = Module1.jft(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HaveFirstPoint()
		{
			bool rc = (1 == Module1.jfs(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint SecondPoint()
		{
			var rc = Module1.jfp(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HaveSecondPoint()
		{
			bool rc = (1 == Module1.jfo(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe MIROZO.OpenNURBS.IOn3dPoint ThirdPoint()
		{
			var rc = Module1.jfl(m_cptr);
			GC.KeepAlive(this);
			return new MIROZO.OpenNURBS.On3dPoint(rc, this);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HaveThirdPoint()
		{
			bool rc = (1 == Module1.jfk(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AllowDeformable()
		{
			bool rc = (1 == Module1.jej(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Deformable()
		{
			bool rc = (1 == Module1.jeh(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int UDegree()
		{
			int rc = Module1.jef(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int VDegree()
		{
			int rc = Module1.jed(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int UPointCount()
		{
			int rc = Module1.jeb(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int VPointCount()
		{
			int rc = Module1.jdz(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool PromptForMeshDensity()
		{
			// This uses a direct cast rather than the comparison with 1 used by the other flags.
			bool rc = (bool)Module1.jdx(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe IRhinoCommandOptionName FirstMeshDensityDirectionPrompt()
		{
			CRhinoCommandOptionName* pRhinoCommandOptionName = Module1.jdw(m_cptr);
			GC.KeepAlive(this);
			// Each option-name accessor wraps the native pointer with this as owner. The count and
			// minimum-count getters that follow each read one integer per direction.
			return new MRhinoCommandOptionName(pRhinoCommandOptionName, this);
		}
		public unsafe int FirstDirectionCount()
		{
			int rc = Module1.jdu(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int FirstDirectionMinCount()
		{
			int rc = Module1.jds(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe IRhinoCommandOptionName SecondMeshDensityDirectionPrompt()
		{
			CRhinoCommandOptionName* pRhinoCommandOptionName = Module1.jdq(m_cptr);
			GC.KeepAlive(this);
			return new MRhinoCommandOptionName(pRhinoCommandOptionName, this);
		}
		public unsafe int SecondDirectionCount()
		{
			int rc = Module1.jdo(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int SecondDirectionMinCount()
		{
			int rc = Module1.jdm(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe IRhinoCommandOptionName ThirdMeshDensityDirectionPrompt()
		{
			CRhinoCommandOptionName* pRhinoCommandOptionName = Module1.jdk(m_cptr);
			GC.KeepAlive(this);
			return new MRhinoCommandOptionName(pRhinoCommandOptionName, this);
		}
		public unsafe int ThirdDirectionCount()
		{
			int rc = Module1.jdi(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int ThirdDirectionMinCount()
		{
			int rc = Module1.jdg(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		public unsafe int ArgsType()
		{
			int rc = Module1.jde(m_cptr);
			GC.KeepAlive(this);
			return rc;
		}
		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// A_0 is true when called from Dispose() and false when called from the finalizer. The
			// two paths call different cleanup helpers.
			if (A_0)
			{
				unsafe
				{	qnk();
				}
			}
			else
			{
				unsafe
				{	qnl();
				}
			}
		}
		~MArgsRhinoGetPlane()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running Dispose(false) after an explicit release.
			GC.SuppressFinalize(this);
		}
	}
}
#pragma warning restore 1591
