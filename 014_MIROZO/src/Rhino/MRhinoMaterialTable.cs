/*
 * Wraps a native material table for reading: the owning document, the material count, indexed
 * access, lookup of a given material and the current material index and source. Each method passes
 * m_cptr to one native call, then calls GC.KeepAlive so the table wrapper cannot be collected
 * mid-call. Returned materials and the document are new wrappers around native pointers. No
 * ownership flag is stored and nothing is disposed here.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [System.Obsolete("See Rhino.DocObjects.Tables.MaterialTable for equivalent functionality")]
    public partial class MRhinoMaterialTable : IRhinoMaterialTable
    {
      /// <summary>
      /// Null for const wrappers. It is set only by the non-const constructor or SetPointers.
      /// </summary>
      internal unsafe CRhinoMaterialTable *m_ptr;
      /// <summary>
      /// Pointer passed to every native table call. It must be non-null before any method runs.
      /// </summary>
      internal unsafe CRhinoMaterialTable *m_cptr;
      internal object m_pOwnerObject;

      /// <summary>
      /// Both pointers start null, so SetPointers must be called before use.
      /// </summary>
      protected unsafe MRhinoMaterialTable(ValueType s)
      {
        this.m_ptr = (CRhinoMaterialTable *) null;
        this.m_cptr = (CRhinoMaterialTable *) null;
      }

      internal unsafe MRhinoMaterialTable(CRhinoMaterialTable *ptr, object owner)
      {
        this.m_cptr = ptr;
        this.m_ptr = (CRhinoMaterialTable *) null;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// Points both fields at the same native table.
      /// </summary>
      internal unsafe MRhinoMaterialTable(CRhinoMaterialTable *ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        this.m_pOwnerObject = owner;
      }

      internal unsafe void SetPointers(CRhinoMaterialTable *cptr, CRhinoMaterialTable *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
      }

      internal void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

      /// <summary>
      /// A zero pointer gives null. isConst selects the constructor that leaves m_ptr null.
      /// </summary>
      public static unsafe MRhinoMaterialTable WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoMaterialTable) null;
        return isConst ? new MRhinoMaterialTable((CRhinoMaterialTable *) ptr.ToPointer(), owner) : new MRhinoMaterialTable((CRhinoMaterialTable *) ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoMaterialTable WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        return ptr == IntPtr.Zero ? (MRhinoMaterialTable) null : (isConst ? new MRhinoMaterialTable((CRhinoMaterialTable *) ptr.ToPointer(), (object) null) : new MRhinoMaterialTable((CRhinoMaterialTable *) ptr.ToPointer(), doDelete, (object) null));
      }

      public unsafe IntPtr InternalPointer => new IntPtr((void *) this.m_cptr);

      public unsafe MRhinoDoc Document()
      {
        CRhinoDoc *doc = UnsafeNativeMethods.CRhinoMaterialTable_Document(this.m_cptr);
        GC.KeepAlive((object) this);
        // The document is wrapped with false and with this table as owner, so the table stays
        // reachable while the document wrapper is.
        return new MRhinoDoc(doc, false, (object) this);
      }

      /// <summary>
      /// Count read from native at call time. It can change between calls as materials are added.
      /// </summary>
      public unsafe int MaterialCount()
      {
        int num = UnsafeNativeMethods.CRhinoMaterialTable_MaterialCount(this.m_cptr);
        GC.KeepAlive((object) this);
        return num;
      }

      public unsafe IRhinoMaterial this[int index]
      {
        get
        {
          // No bounds check is made here, so an out-of-range index goes straight to native code.
          CRhinoMaterial *material = UnsafeNativeMethods.CRhinoMaterialTable_Item(this.m_cptr, index);
          GC.KeepAlive((object) this);
          // The material wrapper gets a null owner, so unlike MaterialChannel it does not keep
          // this table reachable.
          return new MRhinoMaterial(material, (object) null);
        }
      }

      public unsafe int FindMaterial(IOnMaterial material)
      {
        // Casting to OnMaterial means any other IOnMaterial implementation throws
        // InvalidCastException. A null argument throws NullReferenceException.
        ON_Material *nativeMaterial = ((OnMaterial) material).m_cptr;
        // This overload always passes true for bIgnoreDeleted.
        int num = UnsafeNativeMethods.CRhinoMaterialTable_FindMaterial(this.m_cptr, nativeMaterial, true);
        GC.KeepAlive((object) this);
        return num;
      }

      public unsafe int FindMaterial(IOnMaterial material, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted)
      {
        ON_Material *nativeMaterial = ((OnMaterial) material).m_cptr;
        int num = UnsafeNativeMethods.CRhinoMaterialTable_FindMaterial(this.m_cptr, nativeMaterial, bIgnoreDeleted);
        GC.KeepAlive((object) this);
        return num;
      }

      public unsafe int CurrentMaterialIndex()
      {
        int num = UnsafeNativeMethods.CRhinoMaterialTable_CurrentMaterialIndex(this.m_cptr);
        GC.KeepAlive((object) this);
        return num;
      }

      public unsafe IOn.object_material_source CurrentMaterialSource()
      {
        // The native enum is cast to the interface enum, which relies on both enums having
        // matching underlying values.
        ON.object_material_source source = UnsafeNativeMethods.CRhinoMaterialTable_CurrentMaterialSource(this.m_cptr);
        GC.KeepAlive((object) this);
        return (IOn.object_material_source) source;
      }
    }
}
