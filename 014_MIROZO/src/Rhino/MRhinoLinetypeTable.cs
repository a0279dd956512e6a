/*
 * Wraps a native CRhinoLinetypeTable and exposes read queries on it: item lookup by index, the
 * linetype count, the current linetype's source, index and object, and the owning document. Each
 * query calls NativeMethods with the read pointer m_cptr and keeps this wrapper alive across the
 * call. Any returned native pointer is wrapped in a new managed object on every call. Unlike the
 * grips enabler wrapper, it has no delete flag, and the owner reference is the only lifetime link
 * it keeps.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [ObsoleteAttribute("See Rhino.DocObjects.Tables.LineTypeTable for equivalent functionality")]
  public partial class MRhinoLinetypeTable : Rhino.IRhinoLinetypeTable
  {
    internal unsafe Rhino.CRhinoLinetypeTable* m_ptr;
    internal unsafe Rhino.CRhinoLinetypeTable* m_cptr;
    internal System.Object m_pOwnerObject;
    protected unsafe MRhinoLinetypeTable(System.ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// In the const form only the read pointer is set, so m_ptr stays null.
    /// </summary>
    internal unsafe MRhinoLinetypeTable(Rhino.CRhinoLinetypeTable* ptr, System.Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_pOwnerObject = owner;
    }
    internal unsafe MRhinoLinetypeTable(Rhino.CRhinoLinetypeTable* ptr, bool handleDelete, System.Object owner)
    {
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    internal unsafe void SetPointers(Rhino.CRhinoLinetypeTable* cptr, Rhino.CRhinoLinetypeTable* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    internal void SetOwnerReference(System.Object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Zero pointer gives null; with isConst the doDelete argument is dropped.
    /// </summary>
    public static unsafe Rhino.MRhinoLinetypeTable WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoLinetypeTable((Rhino.CRhinoLinetypeTable*)ptr, owner);
      return new MRhinoLinetypeTable((Rhino.CRhinoLinetypeTable*)ptr, doDelete, owner);
    }

    public static unsafe Rhino.MRhinoLinetypeTable WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoLinetypeTable((Rhino.CRhinoLinetypeTable*)ptr, null);
      return new MRhinoLinetypeTable((Rhino.CRhinoLinetypeTable*)ptr, doDelete, null);
    }
    
    public unsafe System.IntPtr InternalPointer
    {
      get { return new System.IntPtr(m_cptr); }
    }

    /// <summary>
    /// The index goes straight to the native call with no range check here. The item is wrapped
    /// without an owner, unlike in CurrentLinetype, so nothing ties the table's lifetime to it.
    /// </summary>
    public unsafe Rhino.IRhinoLinetype this[int index]
    {
      get
      {
        Rhino.CRhinoLinetype* R1 = NativeMethods.LinetypeTableItem(m_cptr, index);
        System.GC.KeepAlive(this);
        return new MRhinoLinetype(R1, null);
      }
    }

    public unsafe Rhino.MRhinoDoc Document()
    {
      Rhino.CRhinoDoc* R1 = NativeMethods.LinetypeTableDocument(m_cptr);
      System.GC.KeepAlive(this);
      // Passes false as the delete flag and this table as the owner, so the document wrapper keeps
      // the table reachable.
      return new MRhinoDoc(R1, false, this);
    }

    public unsafe int LinetypeCount()
    {
      int R2 = NativeMethods.LinetypeTableLinetypeCount(m_cptr);
      System.GC.KeepAlive(this);
      return R2;
    }

    public unsafe MIROZO.OpenNURBS.IOn.object_linetype_source CurrentLinetypeSource()
    {
      MIROZO.OpenNURBS.ON.object_linetype_source R1 = NativeMethods.LinetypeTableCurrentLinetypeSource(m_cptr);
      System.GC.KeepAlive(this);
      // The cast between the two enum types keeps the underlying numeric value unchanged.
      return (MIROZO.OpenNURBS.IOn.object_linetype_source)R1;
    }

    public unsafe int CurrentLinetypeIndex()
    {
      int R2 = NativeMethods.LinetypeTableCurrentLinetypeIndex(m_cptr);
      System.GC.KeepAlive(this);
      return R2;
    }

    public unsafe Rhino.IRhinoLinetype CurrentLinetype()
    {
      Rhino.CRhinoLinetype* R1 = NativeMethods.LinetypeTableCurrentLinetype(m_cptr);
      System.GC.KeepAlive(this);
      // Unlike the indexer, this passes the table as the owner of the returned linetype.
      return new MRhinoLinetype(R1, this);
    }
  }
}
