/*
 * Provides managed wrappers over three native input objects. MRhinoGetPoint and MRhinoGetString
 * extend MRhinoGet, while MArgsRhinoGetCircle stands alone and can allocate its own native object.
 * Each subclass declares typed m_ptr and m_cptr fields that hide the base fields: its constructors
 * hand the pointer to the base as CRhinoGet*, and its SetPointers writes both layers so they stay
 * in step. Every accessor passes m_cptr to a Module1 native call, keeps the wrapper alive until
 * that call returns, and converts the result. In MArgsRhinoGetCircle only a wrap with a non-null
 * m_ptr and m_bDoDelete set frees the native object.
 */
using System.Runtime.InteropServices;

using System;
using MIROZO.OpenNURBS;
using System.Drawing;

namespace MIROZO.Rhino
{
  /// <summary>
  /// DEPRECATED see RhinoGetPoint
  /// <para></para>
  /// See <see cref="Rhino.Input.Custom.GetPoint"/> for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Input.Custom.GetPoint for equivalent functionality")]
  public partial class MRhinoGetPoint : MRhinoGet, IRhinoGetPoint
  {
    /// <summary>
    /// These fields hide MRhinoGet.m_ptr and m_cptr. Methods of this class read these copies, while
    /// inherited methods such as Type() read the base copies, so both layers must point at the same
    /// object.
    /// </summary>
    internal unsafe MIROZO.Rhino.CRhinoGetPoint* m_ptr;
    internal unsafe MIROZO.Rhino.CRhinoGetPoint* m_cptr;
    /// <summary>
    /// Const wrap: the base gets the pointer with deletion off, and here only m_cptr is set,
    /// matching the base layout.
    /// </summary>
    internal unsafe MRhinoGetPoint(MIROZO.Rhino.CRhinoGetPoint* ptr, object owner) : base((MIROZO.Rhino.CRhinoGet*)ptr, owner)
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
        // If the body does not reach success = true, base.Dispose(true) runs before the exception
        // leaves the constructor.
        if (!success)
          base.Dispose(true);
      } 
    }

    /// <summary>
    /// Non-const wrap: both layers receive the same pointer, and the base stores handleDelete.
    /// </summary>
    internal unsafe MRhinoGetPoint(MIROZO.Rhino.CRhinoGetPoint* ptr, bool handleDelete,object  owner)
      : base((MIROZO.Rhino.CRhinoGet*)ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        this.m_ptr = this.m_cptr = ptr;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      } 
    }
    internal unsafe void SetPointers(MIROZO.Rhino.CRhinoGetPoint* cptr, MIROZO.Rhino.CRhinoGetPoint* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // The base fields are updated as well; without this, inherited calls such as GetResult would
      // keep using the old pointer.
      base.m_cptr = (CRhinoGet*)this.m_cptr;
      base.m_ptr = (CRhinoGet*)this.m_ptr;
    }
    public static unsafe MRhinoGetPoint WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, System.Object  owner)
    {
      // A zero pointer gives null. When isConst is true, doDelete is ignored.
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoGetPoint((MIROZO.Rhino.CRhinoGetPoint*)ptr, owner);
      else
        return new MRhinoGetPoint((MIROZO.Rhino.CRhinoGetPoint*)ptr, doDelete, owner);
    }

    public static unsafe MRhinoGetPoint WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new MRhinoGetPoint((MIROZO.Rhino.CRhinoGetPoint*)ptr, null);
      else
        return new MRhinoGetPoint((MIROZO.Rhino.CRhinoGetPoint*)ptr, doDelete, null);
    }

    /// <summary>
    /// Clears only this class's typed pointers; the base copies keep their values.
    /// </summary>
    private unsafe void ReleasePointers()
    {
      m_ptr = null;
      m_cptr = null;
    }
   
    public unsafe bool HasBasePoint() {
      // The native result must equal 1 to read as true.
      bool  rc = (1 == Module1.jcx(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool GetPlanarConstraint(IRhinoViewport vp, ref OnPlane plane) {
      // A null viewport reaches native code as a null pointer. Any non-null viewport must be an
      // MRhinoViewport, or the cast throws InvalidCastException.
      MIROZO.Rhino.CRhinoViewport* vp_ptr = null;
      if (null != vp)
        vp_ptr = ((MRhinoViewport)vp).m_cptr;
      // plane is taken by ref but never reassigned; only its native pointer is handed to the
      // native call.
      bool  rc = ((Module1.jcv(this.m_cptr , vp_ptr , plane.m_ptr) == 1) ? true : false); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int GetSnapPoints(ref ArrayOn3dPoint snap_points) {
      // Only the native pointer of snap_points is passed; the ref variable is not reassigned, and
      // the int result comes straight from the native call.
      BlockRecord34* snap_points_ptr = snap_points.m_ptr;
      int rc = Module1.jcg(this.m_cptr , snap_points_ptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int GetConstructionPoints(ref ArrayOn3dPoint construction_points) {
      BlockRecord34* construction_points_ptr = construction_points.m_ptr;
      int rc = Module1.jcd(this.m_cptr , construction_points_ptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool InterruptMouseMove() {
      bool  rc = (1 == Module1.jbt(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }

    /// <summary>
    /// Empty by default; subclasses override these hooks to add behavior for mouse movement, mouse
    /// presses and drawing.
    /// </summary>
    public virtual void OnMouseMove(MRhinoViewport vp, uint nFlags, IOn3dPoint point, System.Drawing.Point view_wnd_point)
    {
    }

    public virtual void OnMouseDown(MRhinoViewport vp, uint nFlags, IOn3dPoint point, System.Drawing.Point view_wnd_point)
    {
    }

    public virtual void DynamicDraw(System.IntPtr hdc, MRhinoViewport viewport, IOn3dPoint pt)
    {
    }

    public unsafe bool PointOnObject( ref MRhinoObjRef arg1) {
      // arg1 is taken by ref, but only its native pointer is used and arg1 itself is not
      // reassigned.
      MIROZO.Rhino.CRhinoObjRef* arg1_ptr = arg1.m_ptr;
      bool  rc = (1 == Module1.jbj(this.m_cptr , arg1_ptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool MouseMoved() {
      // Unlike HasBasePoint, this returns the native bool directly with no comparison against 1.
      bool  rc = Module1.jbe(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool GetPointOnMouseUp() {
      bool  rc = Module1.jbc(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
    {
			// Clears the typed pointers first; the finally block ensures base.Dispose(true) still
			// runs if that step throws.
			if ((A_0)) {
				try {
					this.m_ptr = null;
					this.m_cptr = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				// The finalizer path leaves the typed pointers alone and defers entirely to the
				// base.
				base.Dispose(false);
			}

    }
  }

  /// <summary>
  /// Unlike the MRhinoGet family, this wrapper can create its own native object and frees it itself
  /// through DestroyNative and FinalizeNative.
  /// </summary>
  [Obsolete]
  public class MArgsRhinoGetCircle : IArgsRhinoGetCircle, System.IDisposable
  {
    internal unsafe MIROZO.Rhino.CArgsRhinoGetCircle* m_ptr;
    internal unsafe MIROZO.Rhino.CArgsRhinoGetCircle* m_cptr;

    /// <summary> 
    /// Pointer to the object that owns this struct on the C side.  
    /// This is null for objects managed by MArgsRhinoGetCircle.
    /// </summary>
    internal System.Object m_pOwnerObject;

    /// <summary>
    /// If "does_delete" is true, this struct's destructor must explicitly delete
    /// the object m_ptr points at on the C side.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe MArgsRhinoGetCircle()
    {
      m_bDoDelete = true;
      MIROZO.Rhino.CArgsRhinoGetCircle* rh_new_retval_ = null;
      MIROZO.Rhino.CArgsRhinoGetCircle* pC = (MIROZO.Rhino.CArgsRhinoGetCircle*)Module1.@new((ulong)(440));
  bool success = false;
      try { 
      if( null != pC )
        rh_new_retval_ = Module1.equ(pC);
      else
        rh_new_retval_ = null;
        success = true;
      }
      finally
      {
        if( !success )
        {
          Module1.delete((void*)pC,(ulong)(440));
        }
      }

      // Both pointers are set, so DestroyNative sees a non-null m_ptr and deletes the object on
      // disposal, unless Module1.g_InShutDown is set.
      this.m_ptr = this.m_cptr = rh_new_retval_;
      System.GC.KeepAlive(this);
    }
    public unsafe MArgsRhinoGetCircle(IArgsRhinoGetCircle other)
    {
      // If other is a different IArgsRhinoGetCircle, the cast throws InvalidCastException before
      // any allocation. A null other passes the cast but fails when m_cptr is read inside the try,
      // so a successfully allocated block is freed.
      MArgsRhinoGetCircle MArgsRhinoGetCircle = (MArgsRhinoGetCircle)other;
      this.m_bDoDelete = true;
      MIROZO.Rhino.CArgsRhinoGetCircle* rh_new_retval_ = null;
      MIROZO.Rhino.CArgsRhinoGetCircle* pC = (MIROZO.Rhino.CArgsRhinoGetCircle*)Module1.@new((ulong)(440));
      bool success = false;
      try
      {
        if (null != pC)
          rh_new_retval_ = Module1.equ(pC, MArgsRhinoGetCircle.m_cptr);
        else
          rh_new_retval_ = null;
        success = true;
      }
      finally
      {
        if (!success)
        {
          Module1.delete((void*)pC,(ulong)(440));
        }
      }

      this.m_ptr = this.m_cptr = rh_new_retval_;
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The argument is ignored and no native object is attached; m_bDoDelete stays false.
    /// </summary>
    protected unsafe MArgsRhinoGetCircle(System.ValueType s) { this.m_ptr = null; this.m_cptr = null; }
    /// <summary>
    /// Const wrap: only m_cptr is set, so m_ptr stays null and DestroyNative can never free this
    /// object.
    /// </summary>
    internal unsafe MArgsRhinoGetCircle(MIROZO.Rhino.CArgsRhinoGetCircle* ptr, System.Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe MArgsRhinoGetCircle(MIROZO.Rhino.CArgsRhinoGetCircle* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = this.m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MArgsRhinoGetCircle(MIROZO.Rhino.CArgsRhinoGetCircle* ptr, bool handleDelete,System.Object  owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = this.m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call DestroyNative skips the delete, even though m_ptr is still set.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    internal unsafe void SetPointers(MIROZO.Rhino.CArgsRhinoGetCircle* cptr, MIROZO.Rhino.CArgsRhinoGetCircle* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on) { this.m_bDoDelete = on; }
    protected void SetOwnerReference(System.Object owner) { this.m_pOwnerObject = owner; }
    public unsafe System.IntPtr InternalPointer
    {
      get { return (System.IntPtr)m_cptr; }
    }

    private unsafe void DestroyNative()
    {
      MIROZO.Rhino.CArgsRhinoGetCircle* pA = m_ptr;
      // Freeing requires all three conditions: a non-null m_ptr (which rules out const wraps),
      // ownership, and Module1.g_InShutDown being false. Module1.eqt runs on the object before its
      // 440 bytes are returned, using the same size as at allocation.
      if (null != pA && m_bDoDelete && !Module1.g_InShutDown)
      {
        MIROZO.Rhino.CArgsRhinoGetCircle* pNative = pA;
        Module1.eqt(pNative);
        Module1.delete((void*)pNative,(ulong)(440));
      }

      // Fields are cleared whether or not anything was freed, so a second call finds m_ptr null
      // and does nothing.
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    private unsafe void FinalizeNative()
    {
      // Same release rule as DestroyNative but without GC.SuppressFinalize; this is the path
      // reached through Dispose(false).
      MIROZO.Rhino.CArgsRhinoGetCircle* pA = m_ptr;
      if (null != pA && m_bDoDelete && !Module1.g_InShutDown)
      {
        MIROZO.Rhino.CArgsRhinoGetCircle* pNative = pA;
        Module1.eqt(pNative);
        Module1.delete((void*)pNative,(ulong)(440));
      }

      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      System.GC.KeepAlive(this);
    }

    public static unsafe MArgsRhinoGetCircle WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, System.Object  owner)
    {
      if( ptr == System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MArgsRhinoGetCircle((MIROZO.Rhino.CArgsRhinoGetCircle*)ptr, owner);
      else
        return new MArgsRhinoGetCircle((MIROZO.Rhino.CArgsRhinoGetCircle*)ptr, doDelete, owner);
    }
    public static unsafe MArgsRhinoGetCircle WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if( ptr == System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MArgsRhinoGetCircle((MIROZO.Rhino.CArgsRhinoGetCircle*)ptr, null);
      else
        return new MArgsRhinoGetCircle((MIROZO.Rhino.CArgsRhinoGetCircle*)ptr, doDelete, null);
    }

    /// <summary>
    /// The native result is passed through Module1.ihg and read as a char*. The String constructor
    /// copies the characters into a managed string; the four prompt accessors after this one follow
    /// the same pattern.
    /// </summary>
    public unsafe string Prompt0() { System.String rc = new System.String((System.Char*)Module1.ihg(Module1.jqc(this.m_cptr))); System.GC.KeepAlive(this); return rc; }
    public unsafe string Prompt1() { System.String rc = new System.String((System.Char*)Module1.ihg(Module1.jqa(this.m_cptr))); System.GC.KeepAlive(this); return rc; }
    public unsafe string Prompt2() { System.String rc = new System.String((System.Char*)Module1.ihg(Module1.jpy(this.m_cptr))); System.GC.KeepAlive(this); return rc; }
    public unsafe string RadiusPrompt() { System.String rc = new System.String((System.Char*)Module1.ihg(Module1.jpw(this.m_cptr))); System.GC.KeepAlive(this); return rc; }
    public unsafe string DiameterPrompt() { System.String rc = new System.String((System.Char*)Module1.ihg(Module1.jpu(this.m_cptr))); System.GC.KeepAlive(this); return rc; }

    public unsafe IOn3dPoint Point0() {
      MIROZO.OpenNURBS.ON_3dPoint* rc_100246_ptr = Module1.jps(this.m_cptr); System.GC.KeepAlive(this);
      // The wrapper receives the raw native pointer with this args object as owner; Point1, Point2
      // and Plane use the same pattern.
      return new On3dPoint(rc_100246_ptr, this);
     }
    public unsafe IOn3dPoint Point1() {
      MIROZO.OpenNURBS.ON_3dPoint* rc_100247_ptr = Module1.jpq(this.m_cptr); System.GC.KeepAlive(this);
      return new On3dPoint(rc_100247_ptr, this);
     }
    public unsafe IOn3dPoint Point2() {
      MIROZO.OpenNURBS.ON_3dPoint* rc_100248_ptr = Module1.jpo(this.m_cptr); System.GC.KeepAlive(this);
      return new On3dPoint(rc_100248_ptr, this);
     }
    public unsafe IOnPlane Plane() {
      MIROZO.OpenNURBS.ON_Plane* rc_100249_ptr = Module1.jpm(this.m_cptr); System.GC.KeepAlive(this);
      return new OnPlane(rc_100249_ptr, this);
     }
    public unsafe double DefaultSize() {
      double rc_100250 = Module1.jpk(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100250;
     }
    public unsafe bool UseDefaultSize() {
      // Like most flag accessors here, this compares the native result with 1.
      // ConeCylOptionAvailable and PromptForMeshDensity instead return the native bool as is.
      bool  rc = (1 == Module1.jpi(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool UsePoint0() {
      bool  rc = (1 == Module1.jpf(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool UsePoint1() {
      bool  rc = (1 == Module1.jpd(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool UsePlane() {
      bool  rc = (1 == Module1.jpb(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool UseDiameterMode() {
      bool  rc = (1 == Module1.joz(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool VerticalCircle() {
      bool  rc = (1 == Module1.joy(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool VerticalCircleOptionAvailable() {
      bool  rc = (1 == Module1.jov(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int ConeCylConstraint() {
      int rc = Module1.jou(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool ConeCylOptionAvailable() {
      bool  rc = Module1.jor(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool DynamicDrawSphere() {
      bool  rc = (1 == Module1.joq(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool AllowDeformable() {
      bool  rc = (1 == Module1.jol(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool Deformable() {
      bool  rc = (1 == Module1.joj(this.m_cptr)); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int Degree() {
      int rc = Module1.joh(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int PointCount() {
      int rc = Module1.jof(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe bool PromptForMeshDensity() {
      bool  rc = Module1.jod(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe IRhinoCommandOptionName VerticalMeshDensityDirectionPrompt() {
      MIROZO.Rhino.CRhinoCommandOptionName* rc_100251_ptr = Module1.joc(this.m_cptr); System.GC.KeepAlive(this);
      // The option name is wrapped with this args object as owner, as is
      // AroundMeshDensityDirectionPrompt.
      return new MRhinoCommandOptionName(rc_100251_ptr, this);
     }
    public unsafe int VerticalDirectionCount() {
      int rc = Module1.joa(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int VerticalDirectionMinCount() {
      int rc = Module1.jny(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe IRhinoCommandOptionName AroundMeshDensityDirectionPrompt() {
      MIROZO.Rhino.CRhinoCommandOptionName* rc_100252_ptr = Module1.jnw(this.m_cptr); System.GC.KeepAlive(this);
      return new MRhinoCommandOptionName(rc_100252_ptr, this);
     }
    public unsafe int AroundDirectionCount() {
      int rc = Module1.jnu(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int AroundDirectionMinCount() {
      int rc = Module1.jns(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }
    public unsafe int ArgsType() {
      int rc = Module1.jnq(this.m_cptr); System.GC.KeepAlive(this);
      return rc;
     }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
    {
			// Dispose() passes true and reaches DestroyNative, which also suppresses finalization;
			// false reaches FinalizeNative.
			if (A_0) {
				DestroyNative();
			}
			else
			{
				FinalizeNative();
			}

    }

    public void Dispose()
    {
      // Takes the owning path, which frees the native object only under the conditions checked in
      // DestroyNative.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }

  [Obsolete("See Rhino.Input.Custom.GetString for equivalent functionality")]
    public partial class MRhinoGetString : MRhinoGet, IRhinoGetString
    {
        /// <summary>
        /// These fields hide the base fields, as in MRhinoGetPoint; SetPointers keeps both layers
        /// in step.
        /// </summary>
        internal unsafe MIROZO.Rhino.CRhinoGetString* m_ptr;
        internal unsafe MIROZO.Rhino.CRhinoGetString* m_cptr;

        internal unsafe MRhinoGetString(MIROZO.Rhino.CRhinoGetString* ptr, object owner)
            : base((MIROZO.Rhino.CRhinoGet*)ptr, owner)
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
                // As in MRhinoGetPoint, base.Dispose(true) runs if the body stops before success =
                // true.
                if (!success)
                    base.Dispose(true);
            }
        }

        internal unsafe MRhinoGetString(MIROZO.Rhino.CRhinoGetString* ptr, [MarshalAs(UnmanagedType.I1)] bool handleDelete, object owner)
            : base((MIROZO.Rhino.CRhinoGet*)ptr, handleDelete, owner)
        {
            bool success = false;
            try
            {
                // Non-const wrap: both typed pointers take the same value the base received along
                // with handleDelete.
                this.m_ptr = this.m_cptr = ptr;
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        internal unsafe void SetPointers(MIROZO.Rhino.CRhinoGetString* cptr, MIROZO.Rhino.CRhinoGetString* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
            // The base copies are written too, so inherited accessors such as Number() and
            // String() see the new object.
            base.m_cptr = (CRhinoGet*)this.m_cptr;
            base.m_ptr = (CRhinoGet*)this.m_ptr;
        }

        public static unsafe MRhinoGetString WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, System.Object owner)
        {
            if (ptr == System.IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoGetString((MIROZO.Rhino.CRhinoGetString*)ptr, owner);
            else
                return new MRhinoGetString((MIROZO.Rhino.CRhinoGetString*)ptr, doDelete, owner);
        }
        public static unsafe MRhinoGetString WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
        {
            if (ptr == System.IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoGetString((MIROZO.Rhino.CRhinoGetString*)ptr, null);
            else
                return new MRhinoGetString((MIROZO.Rhino.CRhinoGetString*)ptr, doDelete, null);
        }

        private unsafe void ReleasePointers()
        {
            m_ptr = null;
            m_cptr = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
        {
            // The typed pointers are cleared before base.Dispose(true), which the finally block
            // ensures will run.
            if ((A_0))
            {
                try
                {
                    this.m_ptr = null;
                    this.m_cptr = null;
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
