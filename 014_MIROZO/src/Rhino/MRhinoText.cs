/*
 * Wraps three native objects (a text line, a text block and a GDI path) in disposable managed
 * classes that share one ownership scheme. Each class holds two native pointers: m_cptr is the one
 * every accessor and InternalPointer read, while m_ptr is the only one the release code frees, so
 * a wrapper with m_ptr null can read but never delete. The public constructors allocate a fresh
 * native object and own it. WrapNativePointer and the internal constructors adopt an existing
 * pointer, and m_bDoDelete decides whether Dispose frees it. After Dispose both pointers are null,
 * so any later accessor call hands a null pointer to Module1.
 */
namespace MIROZO.Rhino {
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using MIROZO.OpenNURBS;
	using MIROZO.NumericalMethods;
	using MIROZO.Rhino;
    /// <summary>Rhino's Text Editor makes use of GDI to parse the character strings into fonts.This class is used to keep track of a given line contained within the string.</summary>
    [Obsolete()]
	public class MRhinoTextLine : IRhinoTextLine, IDisposable {
		/// <summary>
		/// The only pointer the release helpers free. It stays null in const wrappers, so those
		/// never delete the native object.
		/// </summary>
		internal unsafe MIROZO.Rhino.CRhinoTextLine* m_ptr;
		/// <summary>
		/// The pointer read by every accessor. It is set by all constructors except the protected
		/// ValueType one.
		/// </summary>
		internal unsafe MIROZO.Rhino.CRhinoTextLine* m_cptr;
		/// <summary>
		/// Never read inside this class. Holding it keeps the owner reachable by the garbage
		/// collector for as long as this wrapper is.
		/// </summary>
		internal object m_pOwnerObject;
		/// <summary>
		/// Determines whether the Dispose method will delete the pointer.
		/// </summary>
		internal bool m_bDoDelete;
		/// <summary>
		/// Creates and owns a new native text line. The block from Module1.@new goes to
		/// Module1.lfs, and the pointer lfs returns is stored in both fields, with m_bDoDelete
		/// true.
		/// </summary>
		public  unsafe MRhinoTextLine() {
			this.m_bDoDelete = true;
			MIROZO.Rhino.CRhinoTextLine* ptr;
			MIROZO.Rhino.CRhinoTextLine* pInstance = (MIROZO.Rhino.CRhinoTextLine* )Module1.@new(56ul);
            {
				// If Module1.lfs throws, constructed stays false and the finally block deletes the
				// raw block, so a failed setup does not keep it. A null block skips lfs and leaves
				// the wrapper with null pointers.
				bool constructed = false;
				try {
					if (pInstance != null) {
						ptr = Module1.lfs(pInstance);
						constructed = true;
					} else {
						ptr = null;
						constructed = true;
					}
				} finally {
					if(!constructed) {
						Module1.delete((void*)pInstance);
					}
				}
			}
			this.m_ptr = ptr;
			this.m_cptr = ptr;
		}
		/// <summary>
		/// The cast throws unless other is an MRhinoTextLine, and a null other fails when its
		/// m_cptr is read. That pointer goes with the new block to Module1.lfs, and this wrapper
		/// owns the result.
		/// </summary>
		public  unsafe MRhinoTextLine(MIROZO.Rhino.IRhinoTextLine other) {
			MIROZO.Rhino.MRhinoTextLine source = (MIROZO.Rhino.MRhinoTextLine)other;
			this.m_bDoDelete = true;
			MIROZO.Rhino.CRhinoTextLine* ptr;
			MIROZO.Rhino.CRhinoTextLine* sourcePtr = source.m_cptr;
			MIROZO.Rhino.CRhinoTextLine* pInstance = (MIROZO.Rhino.CRhinoTextLine* )Module1.@new(56ul);
            {
				bool constructed = false;
				try {
					if (pInstance != null) {
						ptr = Module1.lfs(pInstance, sourcePtr);
						constructed = true;
					} else {
						ptr = null;
						constructed = true;
					}
				} finally {
					if(!constructed) {
						Module1.delete((void*)pInstance);
					}
				}
			}
			this.m_ptr = ptr;
			this.m_cptr = ptr;
		}
		/// <summary>
		/// Leaves both pointers null and m_bDoDelete at its default of false, and ignores the
		/// argument. A subclass must attach a pointer afterwards, for example through SetPointers
		/// and SetDoDeleteFlag.
		/// </summary>
		protected  unsafe MRhinoTextLine(ValueType s) {
			this.m_ptr = null;
			this.m_cptr = null;
		}
		/// <summary>
		/// Const wrapper: only m_cptr is set and m_bDoDelete is false, so reads work but neither
		/// release helper frees the pointer.
		/// </summary>
		internal  unsafe MRhinoTextLine(CRhinoTextLine* ptr, object owner) {
			this.m_cptr = ptr;
			this.m_ptr = null;
			this.m_bDoDelete = false;
			this.m_pOwnerObject = owner;
		}
		/// <summary>
		/// Puts ptr in both fields. With handleDelete true, Dispose will free it through the
		/// release helpers.
		/// </summary>
		internal  unsafe MRhinoTextLine(CRhinoTextLine* ptr, bool handleDelete) {
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = null;
		}
		internal  unsafe MRhinoTextLine(CRhinoTextLine* ptr, bool handleDelete, object owner) {
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = owner;
		}
		/// <summary>
		/// Clearing the flag hands the native object to another holder. A later Dispose still nulls
		/// the pointers but frees nothing.
		/// </summary>
		internal virtual void ReleaseOwnership() {
			this.m_bDoDelete = false;
		}
		/// <summary>
		/// Sets the two pointers independently. Passing null for ptr while cptr is set gives a
		/// read-only view, because release frees only m_ptr.
		/// </summary>
		internal unsafe void SetPointers(MIROZO.Rhino.CRhinoTextLine* cptr, MIROZO.Rhino.CRhinoTextLine* ptr) {
			this.m_cptr = cptr;
			this.m_ptr = ptr;
		}
		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) {
			this.m_bDoDelete = on;
		}
		protected void SetOwnerReference(object owner) {
			this.m_pOwnerObject = owner;
		}
		/// <summary>
		/// Gets the internal pointer.
		/// </summary>
		/// <value>The internal pointer.</value>
		public unsafe IntPtr InternalPointer {
			get {
				// Built from m_cptr, so const wrappers still expose their pointer. After Dispose
				// it is IntPtr.Zero.
				IntPtr result = new IntPtr((void*)this.m_cptr);
				return result;
			}
		}
		/// <summary>
		/// Frees only when m_ptr is non-null, m_bDoDelete is set and Module1.g_InShutDown is false:
		/// it calls Module1.ljj on the pointer, then Module1.delete. The flag and both pointers are
		/// cleared in every case, so a second call does nothing.
		/// </summary>
		private unsafe void ReleaseNative() {
			MIROZO.Rhino.CRhinoTextLine* cptr = this.m_ptr;
            MIROZO.Rhino.CRhinoTextLine* nativePtr;
			if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
				nativePtr = cptr;
				Module1.ljj(nativePtr);
				Module1.delete((void*)nativePtr);
			}
			this.m_bDoDelete = false;
			this.m_ptr = null;
			this.m_cptr = null;
			GC.SuppressFinalize((object)this);
		}
		/// <summary>
		/// Same release steps as ReleaseNative but without GC.SuppressFinalize. Dispose(false)
		/// takes this path.
		/// </summary>
		private unsafe void ReleaseNativeNoSuppress() {
			MIROZO.Rhino.CRhinoTextLine* cptr = this.m_ptr;
			MIROZO.Rhino.CRhinoTextLine* nativePtr;
			if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
				nativePtr = cptr;
				Module1.ljj(nativePtr);
				Module1.delete((void*)nativePtr);
			}
			this.m_bDoDelete = false;
			this.m_ptr = null;
			this.m_cptr = null;
		}
		/// <summary>
		/// A zero pointer returns null rather than a wrapper. When isConst is true, doDelete
		/// is ignored and the wrapper never frees the pointer.
		/// </summary>
		public static unsafe MRhinoTextLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
			MRhinoTextLine result;
			if (ptr == IntPtr.Zero) {
				result = null;
			} else {
				// Example: WrapNativePointer(p, true, true, o) still yields a non-deleting
				// wrapper, because isConst selects the constructor that never looks at doDelete.
				if (isConst) {
					MRhinoTextLine mRhinoTextLine = new MRhinoTextLine((CRhinoTextLine*)ptr.ToPointer(), owner);
					result = mRhinoTextLine;
				} else {
					MRhinoTextLine mRhinoTextLine = new MRhinoTextLine((CRhinoTextLine*)ptr.ToPointer(), doDelete, owner);
					result = mRhinoTextLine;
				}
			}
			return result;
		}
		/// <summary>
		/// Behaves as the four-argument overload with a null owner.
		/// </summary>
		public static unsafe MRhinoTextLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
			MRhinoTextLine result;
			if (ptr == IntPtr.Zero) {
				result = null;
			} else {
				if (isConst) {
					MRhinoTextLine mRhinoTextLine = new MRhinoTextLine((CRhinoTextLine*)ptr.ToPointer(), null);
					result = mRhinoTextLine;
				} else {
					MRhinoTextLine mRhinoTextLine = new MRhinoTextLine((CRhinoTextLine*)ptr.ToPointer(), doDelete, null);
					result = mRhinoTextLine;
				}
			}
			return result;
		}
		public unsafe int Start() {
			return Module1.njd(m_cptr);
		}
		public unsafe int Count() {
			return Module1.njc(m_cptr);
		}
		/// <summary>
		/// gdi_to_world must be a non-null OnXform or the cast and field read throw. Only each
		/// point's m_ptr is passed to Module1.nja, so the ref variables are never reassigned here,
		/// and any output reaches them only through those native pointers.
		/// </summary>
		public unsafe bool GetTextCorners(IOnXform gdi_to_world, ref On3dPoint lower_left, ref On3dPoint lower_right, ref On3dPoint upper_right, ref On3dPoint upper_left) {
			ON_Xform* xform = ((OnXform)gdi_to_world).m_cptr;
			ON_3dPoint* lowerLeft = lower_left.m_ptr;
			ON_3dPoint* lowerRight = lower_right.m_ptr;
			ON_3dPoint* upperRight = upper_right.m_ptr;
			ON_3dPoint* upperLeft = upper_left.m_ptr;
			return Module1.nja(m_cptr, xform, lowerLeft, lowerRight, upperRight, upperLeft);
		}
		public unsafe IArrayint Offsets() {
			// The second argument to Arrayint is this wrapper, passed along with the native result
			// of Module1.niz.
			return new Arrayint(Module1.niz(this.m_cptr), this);
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				ReleaseNative();
			} else {
                ReleaseNativeNoSuppress();
			}
		}
		public void Dispose() {
			// GC.SuppressFinalize runs again after ReleaseNative already called it; repeating it
			// has no further effect.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
    /// <summary>
    /// Text-block wrapper with the same two-pointer ownership rules as MRhinoTextLine. Its native
    /// object is set up through Module1.lhx and, on release, passed to Module1.lhw before
    /// Module1.delete.
    /// </summary>
    [Obsolete()]
	public class MRhinoText : IRhinoText, IDisposable {
		internal unsafe MIROZO.Rhino.CRhinoText* m_ptr;
		internal unsafe MIROZO.Rhino.CRhinoText* m_cptr;
		internal object m_pOwnerObject;
		/// <summary>
		/// Determines whether the Dispose method will delete the pointer.
		/// </summary>
		internal bool m_bDoDelete;
		/// <summary>
		/// Owns a new native text block; the try/finally below deletes the raw block if Module1.lhx
		/// throws.
		/// </summary>
		public  unsafe MRhinoText() {
			this.m_bDoDelete = true;
			MIROZO.Rhino.CRhinoText* ptr;
			MIROZO.Rhino.CRhinoText* pInstance = (MIROZO.Rhino.CRhinoText* )Module1.@new(112ul);
            {
				bool constructed = false;
				try {
					if (pInstance != null) {
						ptr = Module1.lhx(pInstance);
						constructed = true;
					} else {
						ptr = null;
						constructed = true;
					}
				} finally {
					if(!constructed) {
						Module1.delete((void*)pInstance);
					}
				}
			}
			this.m_ptr = ptr;
			this.m_cptr = ptr;
		}
		/// <summary>
		/// other must be a non-null MRhinoText; its m_cptr and the new block both go to
		/// Module1.lhx, and the result is owned here.
		/// </summary>
		public  unsafe MRhinoText(MIROZO.Rhino.IRhinoText other) {
			MIROZO.Rhino.MRhinoText source = (MIROZO.Rhino.MRhinoText)other;
			this.m_bDoDelete = true;
			MIROZO.Rhino.CRhinoText* ptr;
			MIROZO.Rhino.CRhinoText* sourcePtr = source.m_cptr;
			MIROZO.Rhino.CRhinoText* pInstance = (MIROZO.Rhino.CRhinoText* )Module1.@new(112ul);
            {
				bool constructed = false;
				try {
					if (pInstance != null) {
						ptr = Module1.lhx(pInstance, sourcePtr);
						constructed = true;
					} else {
						ptr = null;
						constructed = true;
					}
				} finally {
					if(!constructed) {
						Module1.delete((void*)pInstance);
					}
				}
			}
			this.m_ptr = ptr;
			this.m_cptr = ptr;
		}
		/// <summary>
		/// Leaves both pointers null and the wrapper non-owning until a subclass attaches a
		/// pointer.
		/// </summary>
		protected  unsafe MRhinoText(ValueType s) {
			this.m_ptr = null;
			this.m_cptr = null;
		}
		/// <summary>
		/// Read-only view: m_ptr stays null, so Dispose never frees this pointer even if the flag
		/// is later set.
		/// </summary>
		internal  unsafe MRhinoText(CRhinoText* ptr, object owner) {
			this.m_cptr = ptr;
			this.m_ptr = null;
			this.m_bDoDelete = false;
			this.m_pOwnerObject = owner;
		}
		internal  unsafe MRhinoText(CRhinoText* ptr, bool handleDelete) {
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = null;
		}
		internal  unsafe MRhinoText(CRhinoText* ptr, bool handleDelete, object owner) {
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = owner;
		}
		/// <summary>
		/// After this, Dispose clears the pointers without freeing the native block.
		/// </summary>
		internal virtual void ReleaseOwnership() {
			this.m_bDoDelete = false;
		}
		internal unsafe void SetPointers(MIROZO.Rhino.CRhinoText* cptr, MIROZO.Rhino.CRhinoText* ptr) {
			this.m_cptr = cptr;
			this.m_ptr = ptr;
		}
		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) {
			this.m_bDoDelete = on;
		}
		protected void SetOwnerReference(object owner) {
			this.m_pOwnerObject = owner;
		}
		/// <summary>
		/// Gets the internal pointer.
		/// </summary>
		/// <value>The internal pointer.</value>
		public unsafe IntPtr InternalPointer {
			get {
				// Returns m_cptr, which is also set for const wrappers.
				IntPtr result = new IntPtr((void*)this.m_cptr);
				return result;
			}
		}
		/// <summary>
		/// Frees through m_ptr only, and only when owned and Module1.g_InShutDown is false. During
		/// shutdown the native block is left alone but the wrapper is still emptied.
		/// </summary>
		private unsafe void ReleaseNative() {
			MIROZO.Rhino.CRhinoText* cptr = this.m_ptr;
            MIROZO.Rhino.CRhinoText* nativePtr;
			if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
				nativePtr = cptr;
				Module1.lhw(nativePtr);
				Module1.delete((void*)nativePtr);
			}
			this.m_bDoDelete = false;
			this.m_ptr = null;
			this.m_cptr = null;
			GC.SuppressFinalize((object)this);
		}
		/// <summary>
		/// Same steps without suppressing finalization; reached through Dispose(false).
		/// </summary>
		private unsafe void ReleaseNativeNoSuppress() {
			MIROZO.Rhino.CRhinoText* cptr = this.m_ptr;
			MIROZO.Rhino.CRhinoText* nativePtr;
			if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
				nativePtr = cptr;
				Module1.lhw(nativePtr);
				Module1.delete((void*)nativePtr);
			}
			this.m_bDoDelete = false;
			this.m_ptr = null;
			this.m_cptr = null;
		}
		/// <summary>
		/// A zero pointer returns null. When isConst is true, doDelete is ignored.
		/// </summary>
		public static unsafe MRhinoText WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
            MRhinoText result;
			if (ptr == IntPtr.Zero) {
				result = null;
			} else {
				// Example: with isConst false and doDelete false, the wrapper reads and nulls its
				// pointers on Dispose but frees nothing.
				if (isConst) {
					MRhinoText mRhinoText = new MRhinoText((CRhinoText*)ptr.ToPointer(), owner);
					result = mRhinoText;
				} else {
					MRhinoText mRhinoText = new MRhinoText((CRhinoText*)ptr.ToPointer(), doDelete, owner);
					result = mRhinoText;
				}
			}
			return result;
		}
		/// <summary>
		/// Same as the four-argument overload with a null owner.
		/// </summary>
		public static unsafe MRhinoText WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
			MRhinoText result;
			if (ptr == IntPtr.Zero) {
				result = null;
			} else {
				if (isConst) {
					MRhinoText mRhinoText = new MRhinoText((CRhinoText*)ptr.ToPointer(), null);
					result = mRhinoText;
				} else {
					MRhinoText mRhinoText = new MRhinoText((CRhinoText*)ptr.ToPointer(), doDelete, null);
					result = mRhinoText;
				}
			}
			return result;
		}
		public unsafe string String() {
			// new string(char*) copies characters up to the first null character. A null pointer
			// from Module1.niy gives the empty string.
			return new string(Module1.niy(this.m_cptr));
		}
		public unsafe int FontIndex() {
			return Module1.niw(this.m_cptr);
		}
		public unsafe double Height() {
			return Module1.niv(this.m_cptr);
		}
		public unsafe double Width() {
			return Module1.niu(this.m_cptr);
		}
		public unsafe double LinefeedHeight() {
			return Module1.nit(this.m_cptr);
		}
		public unsafe int CharCount() {
			return Module1.nis(this.m_cptr);
		}
		public unsafe IArrayMRhinoTextLine TextLines() {
			// The line collection is built from Module1.nir's result with this text wrapper as the
			// second argument.
			return new ArrayMRhinoTextLine(Module1.nir(this.m_cptr), this);
		}
		/// <summary>
		/// Static and needs no native text object, so it can be called without any instance.
		/// </summary>
		public static double DefaultHeight() {
			return Module1.nim();
		}
		/// <summary>
		/// Unlike the 3D variant, no transform is taken. Only the points' m_ptr fields go to
		/// Module1.nij, so results can reach the caller only through them.
		/// </summary>
		public unsafe bool GetText2dCorners(ref On2dPoint lower_left, ref On2dPoint lower_right, ref On2dPoint upper_right, ref On2dPoint upper_left) {
			ON_2dPoint* lowerLeft = lower_left.m_ptr;
            ON_2dPoint* lowerRight = lower_right.m_ptr;
            ON_2dPoint* upperRight = upper_right.m_ptr;
            ON_2dPoint* upperLeft = upper_left.m_ptr;
			return Module1.nij(m_cptr, lowerLeft, lowerRight, upperRight, upperLeft);
		}
		/// <summary>
		/// gdi_to_world must be a non-null OnXform, since it is cast and dereferenced without a
		/// check.
		/// </summary>
		public unsafe bool GetText3dCorners(IOnXform gdi_to_world, ref On3dPoint lower_left, ref On3dPoint lower_right, ref On3dPoint upper_right, ref On3dPoint upper_left) {
			ON_Xform* xform = ((OnXform)gdi_to_world).m_cptr;
			ON_3dPoint* lowerLeft = lower_left.m_ptr;
            ON_3dPoint* lowerRight = lower_right.m_ptr;
            ON_3dPoint* upperRight = upper_right.m_ptr;
            ON_3dPoint* upperLeft = upper_left.m_ptr;
			return Module1.nii(m_cptr, xform, lowerLeft, lowerRight, upperRight, upperLeft);
		}
		/// <summary>
		/// A null vp is allowed and becomes a null viewport pointer. gdi_to_world contributes its
		/// m_ptr, not m_cptr, so a const OnXform wrapper passes a null pointer here.
		/// </summary>
		public unsafe bool GetTextXform(IOnViewport vp, ref OnXform gdi_to_world) {
			ON_Viewport* viewport;
			if (vp != null) {
				viewport = ((OnViewport)vp).m_cptr;
			} else {
				viewport = null;
			}
			return Module1.nih(m_cptr, viewport, gdi_to_world.m_ptr);
		}
		/// <summary>
		/// Equivalent to the four-argument overload called with bGrowBox false and a null xform.
		/// </summary>
		public unsafe bool GetTextBoundingBox(IOnViewport vp, ref OnBoundingBox tight_bbox) {
			ON_Viewport* viewport;
			if (vp != null) {
				viewport = ((OnViewport)vp).m_cptr;
			} else {
				viewport = null;
			}
			ON_BoundingBox* bbox = tight_bbox.m_ptr;
			return Module1.nig(m_cptr, viewport, bbox, false, null);
		}
		/// <summary>
		/// Same as the shortest overload except that bGrowBox is forwarded instead of false.
		/// </summary>
		public unsafe bool GetTextBoundingBox(IOnViewport vp, ref OnBoundingBox tight_bbox, bool bGrowBox) {
			ON_Viewport* viewport;
			if (vp != null) {
				viewport = ((OnViewport)vp).m_cptr;
			} else {
				viewport = null;
			}
			ON_BoundingBox* bbox = tight_bbox.m_ptr;
			return Module1.nig(m_cptr, viewport, bbox, bGrowBox, null);
		}
		/// <summary>
		/// A null vp or xform becomes a null pointer, the same values the shorter overloads pass.
		/// </summary>
		public unsafe bool GetTextBoundingBox(IOnViewport vp, ref OnBoundingBox tight_bbox, bool bGrowBox, IOnXform xform) {
			ON_Viewport* viewport;
			if (vp != null) {
				viewport = ((OnViewport)vp).m_cptr;
			} else {
				viewport = null;
			}
            ON_BoundingBox* bbox = tight_bbox.m_ptr;
            ON_Xform* xformPtr;
            
			if (xform != null) {
				xformPtr = ((OnXform)xform).m_cptr;
			} else {
				xformPtr = null;
			}
			return Module1.nig(m_cptr, viewport, bbox, bGrowBox, xformPtr);
		}
		/// <summary>
		/// The pipeline comes from Module1.nwn on the viewport's m_ptr. When that is null, nothing
		/// is drawn and no error is raised.
		/// </summary>
		public unsafe void Draw(ref MRhinoViewport vp) {
			CRhinoDisplayPipeline* pipeline = Module1.nwn(vp.m_ptr);
			if (pipeline != null) {
				Module1.nif(this.m_cptr, pipeline);
			}
		}
		/// <summary>
		/// Passes dp.m_ptr straight through, with no null check, unlike the viewport overload.
		/// </summary>
		public unsafe void Draw(ref MRhinoDisplayPipeline dp) {
			Module1.nif(this.m_cptr, dp.m_ptr);
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				ReleaseNative();
			} else {
                ReleaseNativeNoSuppress();
			}
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
    [Obsolete()]
    public partial class MRhinoGDIPath : IRhinoGDIPath, IDisposable
    {
        internal unsafe MIROZO.Rhino.CRhinoGDIPath* m_ptr;
        internal unsafe MIROZO.Rhino.CRhinoGDIPath* m_cptr;
        internal object m_pOwnerObject;
        /// <summary>
        /// Determines whether the Dispose method will delete the pointer.
        /// </summary>
        internal bool m_bDoDelete;
        /// <summary>
        /// Owns a new native path; if Module1.lfq throws, the finally block deletes the raw block.
        /// </summary>
        public  unsafe MRhinoGDIPath() {
            this.m_bDoDelete = true;
            MIROZO.Rhino.CRhinoGDIPath* ptr;
            MIROZO.Rhino.CRhinoGDIPath* pInstance = (MIROZO.Rhino.CRhinoGDIPath* )Module1.@new(48ul);
            {
                bool constructed = false;
                try {
                    if (pInstance != null) {
                        ptr = Module1.lfq(pInstance);
                        constructed = true;
                    } else {
                        ptr = null;
                        constructed = true;
                    }
                } finally {
                    if (!constructed) {
                        Module1.delete((void*)pInstance);
                    }
                }
            }
            this.m_ptr = ptr;
            this.m_cptr = ptr;
        }
        /// <summary>
        /// The cast requires an MRhinoGDIPath. Its m_cptr is handed with a fresh block to
        /// Module1.lfq, and the copy is owned here.
        /// </summary>
        public  unsafe MRhinoGDIPath(MIROZO.Rhino.IRhinoGDIPath other) {
            MIROZO.Rhino.MRhinoGDIPath mRhinoGDIPath;
            mRhinoGDIPath = (MIROZO.Rhino.MRhinoGDIPath)other;
            this.m_bDoDelete = true;
            MIROZO.Rhino.CRhinoGDIPath* ptr;
            MIROZO.Rhino.CRhinoGDIPath* sourcePtr = mRhinoGDIPath.m_cptr;
            MIROZO.Rhino.CRhinoGDIPath* pInstance = (MIROZO.Rhino.CRhinoGDIPath* )Module1.@new(48ul);
            {
                bool constructed = false;
                try {
                    if (pInstance != null) {
                        ptr = Module1.lfq(pInstance, sourcePtr);
                        constructed = true;
                    } else {
                        ptr = null;
                        constructed = true;
                    }
                } finally {
                    if (!constructed) {
                        Module1.delete((void*)pInstance);
                    }
                }
            }
            this.m_ptr = ptr;
            this.m_cptr = ptr;
        }
        protected  unsafe MRhinoGDIPath(ValueType s) {
            this.m_ptr = null;
            this.m_cptr = null;
        }
        /// <summary>
        /// Non-owning view: m_ptr stays null, so release never reaches Module1.lfr for it.
        /// </summary>
        internal  unsafe MRhinoGDIPath(CRhinoGDIPath* ptr, object owner) {
            this.m_cptr = ptr;
            this.m_ptr = null;
            this.m_bDoDelete = false;
            this.m_pOwnerObject = owner;
        }
        internal  unsafe MRhinoGDIPath(CRhinoGDIPath* ptr, bool handleDelete) {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = null;
        }
        internal  unsafe MRhinoGDIPath(CRhinoGDIPath* ptr, bool handleDelete, object owner) {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = owner;
        }
        /// <summary>
        /// Leaves the native path for another holder to free; Dispose will only clear fields.
        /// </summary>
        internal virtual void ReleaseOwnership() {
            this.m_bDoDelete = false;
        }
        internal unsafe void SetPointers(MIROZO.Rhino.CRhinoGDIPath* cptr, MIROZO.Rhino.CRhinoGDIPath* ptr) {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
        }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) {
            this.m_bDoDelete = on;
        }
        protected void SetOwnerReference(object owner) {
            this.m_pOwnerObject = owner;
        }
        /// <summary>
        /// Gets the internal pointer.
        /// </summary>
        /// <value>The internal pointer.</value>
        public unsafe IntPtr InternalPointer {
            get {
                IntPtr result = new IntPtr((void*)this.m_cptr);
                return result;
            }
        }
        /// <summary>
        /// Frees only an owned m_ptr outside shutdown, then clears everything, so repeated calls
        /// are harmless.
        /// </summary>
        private unsafe void ReleaseNative() {
            MIROZO.Rhino.CRhinoGDIPath* cptr = this.m_ptr;
            MIROZO.Rhino.CRhinoGDIPath* nativePtr;
            if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
                nativePtr = cptr;
                Module1.lfr(nativePtr);
                Module1.delete((void*)nativePtr);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
            GC.SuppressFinalize((object)this);
        }
        /// <summary>
        /// Dispose(false) variant, identical except that GC.SuppressFinalize is not called.
        /// </summary>
        private unsafe void ReleaseNativeNoSuppress() {
            MIROZO.Rhino.CRhinoGDIPath* cptr = this.m_ptr;
            MIROZO.Rhino.CRhinoGDIPath* nativePtr;
            if (cptr != null && this.m_bDoDelete && !Module1.g_InShutDown) {
                nativePtr = cptr;
                Module1.lfr(nativePtr);
                Module1.delete((void*)nativePtr);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
        }
        /// <summary>
        /// A zero pointer returns null. When isConst is true, doDelete is ignored.
        /// </summary>
        public static unsafe MRhinoGDIPath WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
            MRhinoGDIPath result;
            if (ptr == IntPtr.Zero) {
                result = null;
            } else {
                // isConst wins over doDelete: a true isConst always gives a non-deleting wrapper.
                if (isConst) {
                    MRhinoGDIPath mRhinoGDIPath = new MRhinoGDIPath((CRhinoGDIPath*)ptr.ToPointer(), owner);
                    result = mRhinoGDIPath;
                } else {
                    MRhinoGDIPath mRhinoGDIPath = new MRhinoGDIPath((CRhinoGDIPath*)ptr.ToPointer(), doDelete, owner);
                    result = mRhinoGDIPath;
                }
            }
            return result;
        }
        /// <summary>
        /// Same as the four-argument overload with a null owner.
        /// </summary>
        public static unsafe MRhinoGDIPath WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
            MRhinoGDIPath result;
            if (ptr == IntPtr.Zero) {
                result = null;
            } else {
                if (isConst) {
                    MRhinoGDIPath mRhinoGDIPath = new MRhinoGDIPath((CRhinoGDIPath*)ptr.ToPointer(), null);
                    result = mRhinoGDIPath;
                } else {
                    MRhinoGDIPath mRhinoGDIPath = new MRhinoGDIPath((CRhinoGDIPath*)ptr.ToPointer(), doDelete, null);
                    result = mRhinoGDIPath;
                }
            }
            return result;
        }
        public unsafe int Count() {
            return Module1.njh(this.m_cptr);
        }
        /// <summary>
        /// idx is passed to Module1.njf as is, with no range check against Count() in this method.
        /// </summary>
        public unsafe byte Type(int idx) {
            return Module1.njf(this.m_cptr, idx);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                ReleaseNative();
            } else {
                ReleaseNativeNoSuppress();
            }
        }
        public void Dispose() {
            // Suppression repeats what ReleaseNative already did and changes nothing further.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
