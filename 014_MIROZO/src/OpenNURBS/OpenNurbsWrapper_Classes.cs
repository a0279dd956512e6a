/*
 * Wraps five native OpenNURBS objects in disposable managed classes that forward each call to
 * native functions brought in from Module1. Every wrapper holds a writable pointer and a read-only
 * pointer. Public constructors allocate a native object that the wrapper owns. WrapNativePointer
 * and the internal constructors adopt an existing pointer, either read-only (writable pointer
 * null) or writable with ownership chosen by the caller. An optional owner reference keeps the
 * managed parent reachable while the wrapper points into its memory, and in OnSum,
 * OnMappingChannel and OnMappingRef, Dispose or the finalizer frees an owned object once, then
 * clears both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static MIROZO.OpenNURBS.Module1;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public unsafe class OnSum: IOnSum, IDisposable
  {
    /// <summary>
    /// Writable native pointer. It is null for read-only wraps, and it is the only pointer the
    /// dispose paths ever free.
    /// </summary>
    internal ON_Sum* m_ptr = null;
    /// <summary>
    /// Used by queries and by InternalPointer. It equals m_ptr unless the wrapper was built
    /// read-only or SetPointers gave the two different values.
    /// </summary>
    internal ON_Sum* m_cptr = null; // const version of this pointer
    /// <summary>
    /// Held only so the managed object that owns the native memory stays reachable as long as this
    /// wrapper is.
    /// </summary>
    internal object m_pOwnerObject = null;
    /// <summary>
    /// True only when this wrapper must delete m_ptr on disposal. It is cleared after any dispose
    /// or finalize, so a second call frees nothing.
    /// </summary>
    internal bool m_bDoDelete = false;
    public OnSum()
    {
      m_bDoDelete = true;
      // Allocates a new native object that this wrapper owns and will delete on disposal.
      m_ptr = new_OnSum();
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// For subclasses that supply pointers later through SetPointers. Ownership stays off, so
    /// nothing is freed unless SetDoDeleteFlag turns it on.
    /// </summary>
    protected OnSum(ValueType s) { m_ptr = null; m_cptr = null; }

    /// <summary>
    /// Read-only wrap: m_ptr stays null, so dispose never deletes the object and members that use
    /// m_ptr get a null pointer.
    /// </summary>
    internal OnSum(ON_Sum* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrap with no owner; handleDelete alone decides whether dispose frees ptr.
    /// </summary>
    internal OnSum(ON_Sum* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=null;
    }

    internal OnSum(ON_Sum* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=owner;
    }

    /// <summary>
    /// Used when the native object's lifetime passes to someone else; both pointers stay usable,
    /// only the delete is cancelled.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      // Make sure object doesn't delete itself since C# thinks it owns it.
      m_bDoDelete = false;
    }
    /// <summary>
    /// Sets the two pointers independently and leaves m_bDoDelete as it was, so a caller installing
    /// a new pointer must also set ownership to match.
    /// </summary>
    internal void SetPointers(ON_Sum* cptr, ON_Sum* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Returns the read-only pointer, so it is non-zero for read-only wraps and zero after dispose.
    /// </summary>
    public IntPtr InternalPointer { get { return (IntPtr)m_cptr; } }
    /// <summary>
    /// disposing is true when called from Dispose and false from the finalizer. Both branches free
    /// the same way, but only the Dispose branch also suppresses finalization.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        dispose();
      }
      else
      {
        finalize();
      }
    }

    ~OnSum()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void dispose()
    {
      // The object is deleted only if there is a writable pointer, this wrapper owns it and
      // g_InShutDown is false. For example, WrapNativePointer(p, false, false) leaves m_ptr equal
      // to p but m_bDoDelete false, so p survives.
      ON_Sum* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        delete_OnSum(localPtr);
      }
      // Clearing all state afterwards turns repeated Dispose calls, or a finalizer run after
      // Dispose, into no-ops.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      // Keeps the wrapper reachable until the native delete has returned.
      GC.KeepAlive(this);
    }

    void finalize()
    {
      ON_Sum* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        delete_OnSum(localPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    public static OnSum WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      // With isConst true, doDelete is ignored. The wrapper is read-only and never frees
      // the pointer.
      return isConst
        ? new OnSum((ON_Sum*)ptr, owner)
        : new OnSum((ON_Sum*)ptr, doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, but with no owner reference.
    /// </summary>
    public static OnSum WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnSum((ON_Sum*)ptr, null)
        : new OnSum((ON_Sum*)ptr, doDelete, null);
    }
    /// <summary>
    /// Changes arg1's native object in place through its writable pointer; nothing is returned.
    /// </summary>
    public static void op_AdditionAssignment(OnSum arg1, double arg2)
    {
      OnSum_AdditionAssignment(arg1.m_ptr, arg2);
    }
    public static void op_SubtractionAssignment(OnSum arg1, double arg2)
    {
      OnSum_SubtractionAssignment(arg1.m_ptr, arg2);
    }

    /// <summary>
    /// KeepAlive stops the finalizer from freeing the native object while the native query is still
    /// running.
    /// </summary>
    public int SummandCount()
    {
      int rc = OnSum_SummandCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
  }

  [Obsolete]
  public unsafe partial class OnEvaluator: IOnEvaluator, IDisposable
  {
    internal ON_Evaluator* m_ptr = null;
    internal ON_Evaluator* m_cptr = null; // const version of this pointer
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    protected OnEvaluator(ValueType s) { m_ptr = null; m_cptr = null; }

    /// <summary>
    /// Read-only wrap: m_ptr stays null and ownership is off.
    /// </summary>
    internal OnEvaluator(ON_Evaluator* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal OnEvaluator(ON_Evaluator* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=null;
    }

    internal OnEvaluator(ON_Evaluator* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=owner;
    }

    internal virtual void ReleaseOwnership()
    {
      // Make sure object doesn't delete itself since C# thinks it owns it.
      m_bDoDelete = false;
    }
    internal void SetPointers(ON_Evaluator* cptr, ON_Evaluator* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return (IntPtr)m_cptr; } }
    public static OnEvaluator WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnEvaluator((ON_Evaluator*)ptr, owner)
        : new OnEvaluator((ON_Evaluator*)ptr, doDelete, owner);
    }
    public static OnEvaluator WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnEvaluator((ON_Evaluator*)ptr, null)
        : new OnEvaluator((ON_Evaluator*)ptr, doDelete, null);
    }

    /// <summary>
    /// Reads through m_cptr, so it also works on read-only wraps.
    /// </summary>
    public bool FiniteDomain()
    {
      bool rc = OnEvaluator_FiniteDomain(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// parameter_index is handed straight to native code.
    /// </summary>
    public bool Periodic(int parameter_index)
    {
      bool rc = OnEvaluator_Periodic(m_cptr,parameter_index);
      GC.KeepAlive(this);
      return rc;
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        dispose();
      }
      else
      {
        finalize();
      }
    }

    ~OnEvaluator()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  [Obsolete("See Rhino.FileIO.TextLog for equivalent functionality")]
  public unsafe partial class OnTextLog: IOnTextLog, IDisposable
  {
    /// <summary>
    /// Null for read-only wraps; every &lt;&lt; operator writes through this pointer.
    /// </summary>
    internal ON_TextLog* m_ptr = null; // the "this" pointer in unmanaged memory
    internal ON_TextLog* m_cptr = null; // const version of this pointer
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    protected OnTextLog(ValueType s) { m_ptr = null; m_cptr = null; }

    internal OnTextLog(ON_TextLog* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal OnTextLog(ON_TextLog* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=null;
    }

    internal OnTextLog(ON_TextLog* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=owner;
    }

    internal virtual void ReleaseOwnership()
    {
      // Make sure object doesn't delete itself since C# thinks it owns it.
      m_bDoDelete = false;
    }
    internal void SetPointers(ON_TextLog* cptr, ON_TextLog* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return (IntPtr)m_cptr; } }
    public static OnTextLog WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnTextLog((ON_TextLog*)ptr, owner)
        : new OnTextLog((ON_TextLog*)ptr, doDelete, owner);
    }
    public static OnTextLog WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnTextLog((ON_TextLog*)ptr, null)
        : new OnTextLog((ON_TextLog*)ptr, doDelete, null);
    }

    public int IndentSize()
    {
      int rc = OnTextLog_IndentSize(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Appends Environment.NewLine and passes the whole line to PrintString in one call. Null or
    /// empty s gives just the line break, while "abc" becomes "abc" followed by the platform
    /// newline.
    /// </summary>
    public void PrintLine(string s)
    {
      string endLine;
      if (string.IsNullOrEmpty(s))
      {
        endLine = System.Environment.NewLine;
      }
      else
      {
        endLine = s + System.Environment.NewLine;
      }
      PrintString(endLine);
    }

    public void PrintLine()
    {
      // Writes a blank line by sending null through the overload above.
      PrintLine(null);
    }

    /// <summary>
    /// Casting to the concrete wrapper means any other IOnXform implementation throws
    /// InvalidCastException. Returning arg1 lets several &lt;&lt; calls chain on one log.
    /// </summary>
    public static OnTextLog operator <<(OnTextLog arg1, IOnXform arg2)
    {
      OnXform tmp2 = (OnXform)arg2;
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, IOn3dVector arg2)
    {
      On3dVector tmp2 = (On3dVector)arg2;
      // The log is written through its writable pointer while the vector is read through its
      // read-only pointer, so a read-only vector wrap can still be printed.
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, IOn2dVector arg2)
    {
      On2dVector tmp2 = (On2dVector)arg2;
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, IOn4dPoint arg2)
    {
      On4dPoint tmp2 = (On4dPoint)arg2;
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, IOn3dPoint arg2)
    {
      On3dPoint tmp2 = (On3dPoint)arg2;
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, IOn2dPoint arg2)
    {
      On2dPoint tmp2 = (On2dPoint)arg2;
      OnTextLog_RightShiftOperator(arg1.m_ptr, tmp2.m_cptr);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, double arg2)
    {
      // Each scalar overload calls its own typed native entry point instead of a shared one.
      OnTextLog_RightShiftOperatordouble(arg1.m_ptr, arg2);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, float arg2)
    {
      OnTextLog_RightShiftOperatorfloat(arg1.m_ptr, arg2);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, int arg2)
    {
      OnTextLog_RightShiftOperatorint(arg1.m_ptr, arg2);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, short arg2)
    {
      OnTextLog_RightShiftOperatorshort(arg1.m_ptr, arg2);
      return arg1;
    }

    public static OnTextLog operator <<(OnTextLog arg1, SByte arg2)
    {
      // An SByte is sent to the native char overload.
      OnTextLog_RightShiftOperatorchar(arg1.m_ptr, arg2);
      return arg1;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        dispose();
      }
      else
      {
        finalize();
      }
    }

    ~OnTextLog()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  public unsafe partial class OnMappingChannel: IOnMappingChannel, IDisposable
  {
    internal ON_MappingChannel* m_ptr = null;
    internal ON_MappingChannel* m_cptr = null; // const version of this pointer
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    public OnMappingChannel()
    {
      m_bDoDelete = true;
      // Allocates a new native mapping channel that this wrapper owns.
      m_ptr = new_OnMappingChannel();
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }
    protected OnMappingChannel(ValueType s) { m_ptr = null; m_cptr = null; }

    internal OnMappingChannel(ON_MappingChannel* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal OnMappingChannel(ON_MappingChannel* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=null;
    }

    internal OnMappingChannel(ON_MappingChannel* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=owner;
    }

    internal virtual void ReleaseOwnership()
    {
      // Make sure object doesn't delete itself since C# thinks it owns it.
      m_bDoDelete = false;
    }
    internal void SetPointers(ON_MappingChannel* cptr, ON_MappingChannel* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return (IntPtr)m_cptr; } }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        dispose();
      }
      else
      {
        finalize();
      }
    }

    ~OnMappingChannel()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void dispose()
    {
      // Deletes only an owned, writable pointer outside shutdown, then clears state so later calls
      // do nothing.
      ON_MappingChannel* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        delete_OnMappingChannel(localPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    void finalize()
    {
      ON_MappingChannel* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        delete_OnMappingChannel(localPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    public static OnMappingChannel WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnMappingChannel((ON_MappingChannel*)ptr, owner)
        : new OnMappingChannel((ON_MappingChannel*)ptr, doDelete, owner);
    }
    public static OnMappingChannel WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnMappingChannel((ON_MappingChannel*)ptr, null)
        : new OnMappingChannel((ON_MappingChannel*)ptr, doDelete, null);
    }

    /// <summary>
    /// Treats the start of the native object as a GUID by casting m_cptr, then copies it into a
    /// managed Guid value.
    /// </summary>
    public Guid m_mapping_id
    {
      get { Guid rc = Module1.CopyFromON_UUID((_GUID*)m_cptr); GC.KeepAlive(this); return rc; }
    }
    public int Compare(IOnMappingChannel other)
    {
      // A different IOnMappingChannel implementation throws InvalidCastException here, and a null
      // other throws NullReferenceException.
      ON_MappingChannel* tmp_other = ((OnMappingChannel)other).m_cptr;
      int rc = OnMappingChannel_Compare(m_cptr,tmp_other);
      GC.KeepAlive(this);
      return rc;
    }
    public bool Write(ref OnBinaryArchive archive)
    {
      bool rc;
      // The archive is never reassigned even though it is passed by ref; only its writable pointer
      // is used.
      ON_BinaryArchive* tmp_archive = archive.m_ptr;
      rc = OnMappingChannel_Write(m_cptr,tmp_archive);
      GC.KeepAlive(this);
      return rc;
    }
  }

  public unsafe partial class OnMappingRef: IOnMappingRef, IDisposable
  {
    internal ON_MappingRef* m_ptr = null;
    internal ON_MappingRef* m_cptr = null; // const version of this pointer
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    public OnMappingRef()
    {
      m_bDoDelete = true;
      // Allocates a new native mapping reference owned by this wrapper.
      m_ptr = new_OnMappingRef();
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }
    public OnMappingRef(IOnMappingRef other)
    {
      OnMappingRef tmp_other = ((OnMappingRef)other);
      m_bDoDelete = true;
      // Copy constructor: native code builds a new object from other's read-only pointer, and this
      // wrapper owns that copy, not other's object.
      ON_MappingRef* ptr = null, cptr=tmp_other.m_cptr;
      ptr = new_OnMappingRef(cptr);
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    protected OnMappingRef(ValueType s) { m_ptr = null; m_cptr = null; }

    internal OnMappingRef(ON_MappingRef* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal OnMappingRef(ON_MappingRef* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=null;
    }

    internal OnMappingRef(ON_MappingRef* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject=owner;
    }

    internal virtual void ReleaseOwnership()
    {
      // Make sure object doesn't delete itself since C# thinks it owns it.
      m_bDoDelete = false;
    }
    internal void SetPointers(ON_MappingRef* cptr, ON_MappingRef* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return (IntPtr)m_cptr; } }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        dispose();
      }
      else
      {
        finalize();
      }
    }

    ~OnMappingRef()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    void dispose()
    {
      ON_MappingRef* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        // Runs the native destructor before delete_OnMappingRef releases the memory, a two-step
        // teardown that OnSum and OnMappingChannel do not use.
        OnMappingRef_destructor(localPtr);
        delete_OnMappingRef(localPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    void finalize()
    {
      ON_MappingRef* localPtr = m_ptr;
      if (localPtr != null && m_bDoDelete && !g_InShutDown)
      {
        OnMappingRef_destructor(localPtr);
        delete_OnMappingRef(localPtr);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    public static OnMappingRef WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnMappingRef((ON_MappingRef*)ptr, owner)
        : new OnMappingRef((ON_MappingRef*)ptr, doDelete, owner);
    }
    public static OnMappingRef WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      return isConst
        ? new OnMappingRef((ON_MappingRef*)ptr, null)
        : new OnMappingRef((ON_MappingRef*)ptr, doDelete, null);
    }

    public Guid m_plugin_id
    {
      // Same layout read as m_mapping_id on OnMappingChannel: the GUID at the start of the native
      // object, copied out.
      get { Guid rc = Module1.CopyFromON_UUID((_GUID*)m_cptr); GC.KeepAlive(this); return rc; }
    }
    public int Compare(IOnMappingRef other)
    {
      // Casts other to the concrete class, so foreign implementations of IOnMappingRef throw
      // InvalidCastException.
      ON_MappingRef* tmp_other = ((OnMappingRef)other).m_cptr;
      int rc = OnMappingRef_Compare(m_cptr,tmp_other);
      GC.KeepAlive(this);
      return rc;
    }
    public bool Write(ref OnBinaryArchive archive)
    {
      bool rc;
      ON_BinaryArchive* tmp_archive = archive.m_ptr;
      // Serializes from this object's read-only pointer into the archive's writable pointer.
      rc = OnMappingRef_Write(m_cptr,tmp_archive);
      GC.KeepAlive(this);
      return rc;
    }
  }

}
