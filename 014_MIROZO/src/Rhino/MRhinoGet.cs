/*
 * Wraps a native CRhinoGet pointer in a disposable managed object. Each query method passes m_cptr
 * to a Module1 native call, keeps the wrapper alive until that call returns, and turns the result
 * into a managed bool, enum, number or string. The constructors and WrapNativePointer decide
 * ownership: a const wrap sets only m_cptr and leaves deletion off, while a non-const wrap sets
 * both pointers and keeps the caller's delete flag. Dispose(true) and Dispose(false) route to pus
 * and put, and Dispose() then suppresses finalization.
 */
using System.Runtime.InteropServices;

using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  /// <summary>
  /// DEPRECATED see RhinoGet
  /// <para></para>
  /// See <see cref="Rhino.Input.RhinoGet"/> for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
  public partial class MRhinoGet : IRhinoGet, System.IDisposable
  {
    /// <summary>
    /// Two views of one native object: m_cptr is passed to every native call and returned by
    /// InternalPointer, while m_ptr stays null in const wraps and equals m_cptr otherwise.
    /// </summary>
    internal unsafe MIROZO.Rhino.CRhinoGet* m_ptr;
    internal unsafe MIROZO.Rhino.CRhinoGet* m_cptr;

    /// <summary> 
    /// Pointer to the object that owns this struct on the C side.  
    /// This is null for objects managed by MRhinoGet.
    /// </summary>
    internal System.Object m_pOwnerObject;

    /// <summary>
    /// If "does_delete" is true, this struct's destructor must explicitly delete
    /// the object m_ptr points at on the C side.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// The argument is ignored; both pointers start null and m_bDoDelete keeps its default false,
    /// so nothing is wrapped until SetPointers is called.
    /// </summary>
    protected unsafe MRhinoGet(System.ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Const wrap: only m_cptr is set and deletion is off, so this wrapper can call into the native
    /// object but never claims it.
    /// </summary>
    internal unsafe MRhinoGet(MIROZO.Rhino.CRhinoGet* ptr, System.Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Non-const wrap with no owner; handleDelete is stored exactly as given.
    /// </summary>
    internal unsafe MRhinoGet(MIROZO.Rhino.CRhinoGet* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = this.m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MRhinoGet(MIROZO.Rhino.CRhinoGet* ptr, bool handleDelete,System.Object  owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = this.m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Clears only the delete flag; both pointers stay set, so calls keep working after ownership
    /// is handed elsewhere.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the two pointers independently; a non-null cptr with a null ptr gives the same shape as
    /// a const wrap.
    /// </summary>
    internal unsafe void SetPointers(MIROZO.Rhino.CRhinoGet* cptr, MIROZO.Rhino.CRhinoGet* ptr)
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

    /// <summary>
    /// A zero pointer yields null rather than a wrapper around nothing. When isConst is true,
    /// doDelete is ignored and the wrap never deletes.
    /// </summary>
    public static unsafe MRhinoGet WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, System.Object  owner)
    {
      if( ptr == System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoGet((MIROZO.Rhino.CRhinoGet*)ptr, owner);
      else
        return new MRhinoGet((MIROZO.Rhino.CRhinoGet*)ptr, doDelete, owner);
    }
    public static unsafe MRhinoGet WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if( ptr == System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoGet((MIROZO.Rhino.CRhinoGet*)ptr, null);
      else
        return new MRhinoGet((MIROZO.Rhino.CRhinoGet*)ptr, doDelete, null);
    }

    public unsafe IRhinoGet.TYPE Type() {
      // The native value is cast to CRhinoGet.TYPE and then to IRhinoGet.TYPE, which maps by
      // numeric value. GC.KeepAlive keeps this wrapper reachable until the native call has
      // returned.
      CRhinoGet.TYPE rc_100228 = (CRhinoGet.TYPE)Module1.jul(this.m_cptr); System.GC.KeepAlive(this);
      return (IRhinoGet.TYPE)(rc_100228);
     }
    public unsafe bool IsGetPoint() {
      bool rc_100229 = Module1.juk(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100229;
     }
    public unsafe bool IsGetObject() {
      bool rc_100230 = Module1.juj(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100230;
     }
    public unsafe bool IsGetString() {
      bool rc_100231 = Module1.jui(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100231;
     }
    public unsafe bool IsGetMeshes() {
      bool rc_100232 = Module1.juh(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100232;
     }
    public unsafe bool IsGetNumber() {
      bool rc_100233 = Module1.jug(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100233;
     }
    public unsafe bool IsGetOption() {
      bool rc_100234 = Module1.juf(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100234;
     }
    public unsafe bool IsGetColor() {
      bool rc_100235 =Module1.jue(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100235;
     }
    public unsafe bool GotDefault() {
      // Only a native return of exactly 1 reads as true; 0 or any other value gives false.
      bool rc_100236 = ((Module1.jtv(this.m_cptr) == 1) ? true : false); System.GC.KeepAlive(this);
      return rc_100236;
     }
    public  int AddCommandOption(System.String option_name)
    {
      // Delegates to the three-argument overload, passing null and false for the extra arguments.
      return AddCommandOption(option_name, null, false);
    }
    public static void PostCustomWindowsMessage(uint Msg, ulong wParam, long lParam) {
       // Static: no wrapped pointer is involved, and the three values are forwarded unchanged.
       Module1.jtf(Msg , wParam , lParam);
     }

    public unsafe IRhinoGet.result GetResult() {
      CRhinoGet.result rc_100237 = (CRhinoGet.result)Module1.jtd(this.m_cptr); System.GC.KeepAlive(this);
      return (IRhinoGet.result)(rc_100237);
     }
    public unsafe IRhinoCommand.result CommandResult() {
      CRhinoCommand.result rc_100238 = (CRhinoCommand.result)Module1.jtc(this.m_cptr); System.GC.KeepAlive(this);
      return (IRhinoCommand.result)(rc_100238);
     }

    public unsafe double Number() {
      double rc_100239 = Module1.jta(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100239;
     }
    /// <summary>
    /// The String constructor copies the native characters into a new managed string.
    /// </summary>
    public unsafe System.String String() { System.String rc = new System.String(Module1.jsz(this.m_cptr)); System.GC.KeepAlive(this); return rc; }

    public virtual unsafe uint SerialNumber() {
      uint rc_100240 = Module1.jsq(this.m_cptr); System.GC.KeepAlive(this);
      return rc_100240;
     }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
    {
			// Dispose() passes true, which goes to pus; the false path goes to put.
			if (A_0) {
				pus();
			}
			else
			{
				put();
			}

    }

    public void Dispose()
    {
      Dispose(true);
      // Runs after Dispose(true), so the runtime does not also finalize an object that has already
      // been released.
      System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Adds an input double to the CRhinoGet object, with an initial value passed in
    /// </summary>
    public class DoubleOption : DoubleOptionBase
    {
      /// <summary>
      /// Passes the initial value to DoubleOptionBase unchanged; IntegerOption and BooleanOption
      /// follow the same pattern with their own bases.
      /// </summary>
      public DoubleOption(double initial_value) : base(initial_value) { }
    }
    /// <summary>
    /// Adds an integer input to the CRhinoGet object
    /// </summary>
    public class IntegerOption : IntegerOptionBase
    {
      public IntegerOption(int initial_value) : base(initial_value) { }
    }

    /// <summary>
    /// Adds a boolean input to the CRhinoGet object
    /// </summary>
    public class BooleanOption : BooleanOptionBase
    {
      public BooleanOption(bool initial_value) : base(initial_value) { }
    }
  }
}
