/*
 * Wraps a native bitmap table in a managed class whose only query is the number of bitmaps it
 * holds. Like the bitmap wrapper, it keeps a const pointer that every call uses and a mutable
 * pointer that only the non-const path sets. The static WrapNativePointer overloads turn an IntPtr
 * into a wrapper, returning null for a zero pointer. The owner field holds whatever object handed
 * out the native pointer, so that object stays reachable while the table wrapper is in use.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [System.Obsolete("See Rhino.DocObjects.Tables.BitmapTable for equivalent functionality")]
    public partial class MRhinoBitmapTable : IRhinoBitmapTable
    {
      /// <summary>
      /// Null unless the wrapper came through the non-const constructor or SetPointers.
      /// </summary>
      internal unsafe CRhinoBitmapTable *m_ptr;
      /// <summary>
      /// Pointer passed to the native count call. It must be non-null before BitmapCount runs.
      /// </summary>
      internal unsafe CRhinoBitmapTable *m_cptr;
      internal object m_pOwnerObject;

      /// <summary>
      /// Leaves both pointers null, so a derived type must call SetPointers before any native call.
      /// </summary>
      protected unsafe MRhinoBitmapTable(ValueType s)
      {
        this.m_ptr = (CRhinoBitmapTable *) null;
        this.m_cptr = (CRhinoBitmapTable *) null;
      }

      internal unsafe MRhinoBitmapTable(CRhinoBitmapTable *ptr, object owner)
      {
        this.m_cptr = ptr;
        this.m_ptr = (CRhinoBitmapTable *) null;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// Sets both pointers to the same native table.
      /// </summary>
      internal unsafe MRhinoBitmapTable(CRhinoBitmapTable *ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        this.m_pOwnerObject = owner;
      }

      internal unsafe void SetPointers(CRhinoBitmapTable *cptr, CRhinoBitmapTable *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
      }

      internal void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

      /// <summary>
      /// isConst=true yields a wrapper with a null m_ptr. isConst=false points both fields at ptr.
      /// </summary>
      public static unsafe MRhinoBitmapTable WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoBitmapTable) null;
        return isConst ? new MRhinoBitmapTable((CRhinoBitmapTable *) ptr.ToPointer(), owner) : new MRhinoBitmapTable((CRhinoBitmapTable *) ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>
      /// Owner-less variant: both branches pass null as the owner.
      /// </summary>
      public static unsafe MRhinoBitmapTable WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        return ptr == IntPtr.Zero ? (MRhinoBitmapTable) null : (isConst ? new MRhinoBitmapTable((CRhinoBitmapTable *) ptr.ToPointer(), (object) null) : new MRhinoBitmapTable((CRhinoBitmapTable *) ptr.ToPointer(), doDelete, (object) null));
      }

      /// <summary>
      /// Exposes the const pointer, so it is IntPtr.Zero if m_cptr was never set.
      /// </summary>
      public unsafe IntPtr InternalPointer => new IntPtr((void *) this.m_cptr);

      /// <summary>
      /// The count comes from the native table at the moment of the call. KeepAlive keeps the
      /// wrapper reachable until that call returns.
      /// </summary>
      public unsafe int BitmapCount()
      {
        int num = UnsafeNativeMethods.CRhinoBitmapTable_BitmapCount(this.m_cptr);
        GC.KeepAlive((object) this);
        return num;
      }
    }
}
