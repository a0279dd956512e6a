/*
 * Wraps native profile-context pointers in managed objects: a base wrapper plus the
 * MRhinoRegProfileContext and MRhinoIniProfileContext subclasses, which keep their own typed
 * copies of the pointers. Each type has static WrapNativePointer factories that return null for a
 * zero pointer and otherwise pick a constructor by isConst. A const wrap fills only the read
 * pointer m_cptr, while a non-const wrap fills both m_cptr and m_ptr and takes the delete flag.
 * Subclass fields hide the base fields with new, so pointer changes must go through the subclass
 * SetPointers, which writes both levels. Disposal starts at the most derived Dispose(bool), which
 * zeroes its typed pointers and then hands on to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.PersistentSettings for equivalent functionality")]
  public partial class MRhinoProfileContext : IRhinoProfileContext, IDisposable
  {
      /// <summary>
      /// Writable pointer; zero for const wraps and for the ValueType constructor, so only
      /// non-const wraps fill it.
      /// </summary>
      internal unsafe CRhinoProfileContext* m_ptr;

      /// <summary>
      /// Pointer used for every read here, including InternalPointer and the native call; set by
      /// every constructor except the ValueType one.
      /// </summary>
      internal unsafe CRhinoProfileContext* m_cptr;

      /// <summary>
      /// Holding the owner here keeps that object reachable for as long as this wrapper is; the
      /// handleDelete-only constructor sets it to null.
      /// </summary>
      internal object m_pOwnerObject;

      /// <summary>
      /// False by default and for const wraps, set from handleDelete otherwise, and changed later
      /// only through ReleaseOwnership or SetDoDeleteFlag.
      /// </summary>
      internal bool m_bDoDelete = false;

      /// <summary>
      /// The argument s is never read; this constructor only zeroes both pointers, leaving the flag
      /// false and the owner null.
      /// </summary>
      protected unsafe MRhinoProfileContext(ValueType s)
      {
          m_ptr = (CRhinoProfileContext*)0;
          m_cptr = (CRhinoProfileContext*)0;
      }
      /// <summary>
      /// Const-wrap constructor: the pointer goes into m_cptr alone and the delete flag is forced
      /// false.
      /// </summary>
      internal unsafe MRhinoProfileContext(CRhinoProfileContext* ptr, object owner)
      {
          m_cptr = ptr;
          m_ptr = (CRhinoProfileContext*)0;
          m_bDoDelete = false;
          m_pOwnerObject = owner;
      }
      /// <summary>
      /// With pointer p and handleDelete true, both fields hold p and the flag is true, while the
      /// owner stays null.
      /// </summary>
      internal unsafe MRhinoProfileContext(CRhinoProfileContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
      {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
      }
      internal unsafe MRhinoProfileContext(CRhinoProfileContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
      }

      /// <summary>
      /// Clears only the delete flag; both pointers stay set, so the wrapper still reaches the
      /// native object.
      /// </summary>
      internal virtual void ReleaseOwnership()
      {
          m_bDoDelete = false;
      }

      /// <summary>
      /// The two fields are set independently, so cptr and ptr may differ; on a subclass instance
      /// this overload leaves the hiding typed fields unchanged, so call the subclass overload
      /// there.
      /// </summary>
      internal unsafe void SetPointers(CRhinoProfileContext* cptr, CRhinoProfileContext* ptr)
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

      /// <summary>
      /// Returns m_cptr rather than m_ptr, so a const wrap still yields its pointer here, while a
      /// ValueType-built wrapper yields IntPtr.Zero.
      /// </summary>
      public unsafe IntPtr InternalPointer
      {
          get
          {
              IntPtr result = new IntPtr((void*)m_cptr);
              return result;
          }
      }

      /// <summary>
      /// For a non-zero p with isConst false and doDelete true, both pointers hold p and the flag
      /// is true; with isConst true the same call gives m_cptr = p, m_ptr = zero and the flag
      /// false.
      /// </summary>
      public static unsafe MRhinoProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
      {
          if (ptr == IntPtr.Zero)
              return null;
          // A const pointer is always wrapped without delete rights, whatever
          // doDelete says.
          if (isConst)
              return new MRhinoProfileContext((CRhinoProfileContext*)ptr.ToPointer(), owner);
          return new MRhinoProfileContext((CRhinoProfileContext*)ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>
      /// Same choice as the overload above, with the owner left null.
      /// </summary>
      public static unsafe MRhinoProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
          if (ptr == IntPtr.Zero)
              return null;
          if (isConst)
              return new MRhinoProfileContext((CRhinoProfileContext*)ptr.ToPointer(), null);
          return new MRhinoProfileContext((CRhinoProfileContext*)ptr.ToPointer(), doDelete, null);
      }

      public unsafe IRhinoProfileContext.context_location ProfileContextLocation()
      {
          // The native value is cast straight to the managed interface enum, so both enums must
          // keep matching numeric values.
          CRhinoProfileContext.context_location cptr = Module1.gms(m_cptr);
          // Keeps this wrapper reachable until the native call has returned.
          GC.KeepAlive(this);
          return (IRhinoProfileContext.context_location)cptr;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
          // A_0 is true when called from the public Dispose() and from the subclass overrides on
          // their true path.
          if (A_0)
              pps();
          else
              ppt();
      }

      public void Dispose()
      {
          Dispose(true);
          // Tells the runtime not to call a finalizer for this object once Dispose(true) has run.
          GC.SuppressFinalize(this);
      }
  }

  [Obsolete("See Rhino.PersistentSettings for equivalent functionality")]
  public class MRhinoRegProfileContext: MRhinoProfileContext, IRhinoRegProfileContext
  {
      /// <summary>
      /// Hides the base m_ptr with the subclass type; the base constructor still fills the base
      /// field, so both copies exist side by side.
      /// </summary>
      internal new unsafe CRhinoRegProfileContext* m_ptr;

      internal new unsafe CRhinoRegProfileContext* m_cptr;

      /// <summary>
      /// The base constructor stores the cast pointer in base.m_cptr and forces the flag false, and
      /// the body repeats that for the typed fields; if the body throws, base.Dispose(true) runs
      /// before the rethrow.
      /// </summary>
      internal unsafe MRhinoRegProfileContext(CRhinoRegProfileContext* ptr, object owner) : base((CRhinoProfileContext*)ptr, owner)
      {
          try
          {
              m_cptr = ptr;
              m_ptr = (CRhinoRegProfileContext*)0;
          }
          catch
          {
              base.Dispose(true);
              throw;
          }
      }

      internal unsafe MRhinoRegProfileContext(CRhinoRegProfileContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CRhinoProfileContext*)ptr, handleDelete, owner)
      {
          try
          {
              m_ptr = ptr;
              m_cptr = ptr;
          }
          catch
          {
              base.Dispose(true);
              throw;
          }
      }

      /// <summary>
      /// Writes the typed fields and the hidden base fields together, so reads through either view
      /// see the same pointers.
      /// </summary>
      internal unsafe void SetPointers(CRhinoRegProfileContext* cptr, CRhinoRegProfileContext* ptr)
      {
          m_cptr = cptr;
          m_ptr = ptr;
          base.m_cptr = (CRhinoProfileContext*)cptr;
          base.m_ptr = (CRhinoProfileContext*)ptr;
      }

      /// <summary>
      /// Same rules as the base factory, but builds the subclass, so both the typed and the base
      /// fields hold the pointer.
      /// </summary>
      public static unsafe MRhinoRegProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
      {
          if (ptr == IntPtr.Zero)
              return null;
          if (isConst)
              return new MRhinoRegProfileContext((CRhinoRegProfileContext*)ptr.ToPointer(), owner);
          return new MRhinoRegProfileContext((CRhinoRegProfileContext*)ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoRegProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
          if (ptr == IntPtr.Zero)
              return null;
          if (isConst)
              return new MRhinoRegProfileContext((CRhinoRegProfileContext*)ptr.ToPointer(), null);
          return new MRhinoRegProfileContext((CRhinoRegProfileContext*)ptr.ToPointer(), doDelete, null);
      }

      private unsafe void ClearPointers()
      {
          m_ptr = (CRhinoRegProfileContext*)0;
          m_cptr = (CRhinoRegProfileContext*)0;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
          // The typed pointers are zeroed first and base.Dispose(true) runs in finally, so the
          // base part is disposed even if clearing throws; the base-level pointer fields are not
          // touched here.
          if (A_0)
          {
              try
              {
                  m_ptr = (CRhinoRegProfileContext*)0;
                  m_cptr = (CRhinoRegProfileContext*)0;
              }
              finally
              {
                  base.Dispose(true);
              }
              return;
          }
          // The false path skips clearing the typed pointers and passes straight to the base.
          base.Dispose(false);
      }
  }

  [Obsolete("See Rhino.PersistentSettings for equivalent functionality")]
  public class MRhinoIniProfileContext: MRhinoProfileContext, IRhinoIniProfileContext
  {
      /// <summary>
      /// Hides the base m_ptr just as in the other subclass; the base-level copy is filled by the
      /// base constructor.
      /// </summary>
      internal new unsafe CRhinoIniProfileContext* m_ptr;

      internal new unsafe CRhinoIniProfileContext* m_cptr;

      internal unsafe MRhinoIniProfileContext(CRhinoIniProfileContext* ptr, object owner) : base((CRhinoProfileContext*)ptr, owner)
      {
          try
          {
              m_cptr = ptr;
              m_ptr = (CRhinoIniProfileContext*)0;
          }
          catch
          {
              base.Dispose(true);
              throw;
          }
      }

      internal unsafe MRhinoIniProfileContext(CRhinoIniProfileContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CRhinoProfileContext*)ptr, handleDelete, owner)
      {
          try
          {
              m_ptr = ptr;
              m_cptr = ptr;
          }
          catch
          {
              base.Dispose(true);
              throw;
          }
      }

      /// <summary>
      /// Keeps the typed and base pointer fields in step, as the other subclass does.
      /// </summary>
      internal unsafe void SetPointers(CRhinoIniProfileContext* cptr, CRhinoIniProfileContext* ptr)
      {
          m_cptr = cptr;
          m_ptr = ptr;
          base.m_cptr = (CRhinoProfileContext*)cptr;
          base.m_ptr = (CRhinoProfileContext*)ptr;
      }

      public static unsafe MRhinoIniProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
      {
          if (ptr == IntPtr.Zero)
              return null;
          if (isConst)
              return new MRhinoIniProfileContext((CRhinoIniProfileContext*)ptr.ToPointer(), owner);
          return new MRhinoIniProfileContext((CRhinoIniProfileContext*)ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoIniProfileContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
          if (ptr == IntPtr.Zero)
              return null;
          if (isConst)
              return new MRhinoIniProfileContext((CRhinoIniProfileContext*)ptr.ToPointer(), null);
          return new MRhinoIniProfileContext((CRhinoIniProfileContext*)ptr.ToPointer(), doDelete, null);
      }

      private unsafe void ClearPointers()
      {
          m_ptr = (CRhinoIniProfileContext*)0;
          m_cptr = (CRhinoIniProfileContext*)0;
      }

      public unsafe string IniFileName()
      {
          // Reads through the typed m_cptr; the managed string copies characters from the returned
          // buffer up to the first null character.
          char* result = Module1.gmr(m_cptr);
          GC.KeepAlive(this);
          return new string(result);
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
          // Same order as the other subclass: zero the typed pointers, then base.Dispose(true) in
          // finally.
          if (A_0)
          {
              try
              {
                  m_ptr = (CRhinoIniProfileContext*)0;
                  m_cptr = (CRhinoIniProfileContext*)0;
              }
              finally
              {
                  base.Dispose(true);
              }
              return;
          }
          base.Dispose(false);
      }
  }
}
