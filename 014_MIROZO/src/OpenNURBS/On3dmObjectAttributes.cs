using System;

using System.Runtime.InteropServices;




namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.DocObjects.ObjectAttributes for equivalent functionality
  /// </summary>
  /// <remarks>
  /// On3dmObjectAttributes class
  /// </remarks>
  [Obsolete("See Rhino.DocObjects.ObjectAttributes for equivalent functionality")]
  public partial class On3dmObjectAttributes : OnObject, IOn3dmObjectAttributes
  {

    /// <summary>
    /// Typed copies of the base class pointers; SetPointers must keep both sets in step.
    /// </summary>
    unsafe internal ON_3dmObjectAttributes* m_ptr;
    unsafe internal ON_3dmObjectAttributes* m_cptr;
    unsafe internal On3dmObjectAttributes(ON_3dmObjectAttributes* ptr, object owner) : base((ON_Object*)ptr,  owner)
    {
      // If assigning fields throws, the base wrapper is disposed so a half-built object does not
      // keep or leak the native pointer.
      bool uu = false; try { m_cptr = ptr; m_ptr = null; uu = true; } finally { if (!uu) { base.Dispose(true);} }
    }
    #region Private Constructors
    /// <summary>
    /// Ownership and freeing are handled by the OnObject base; this class only caches typed
    /// pointers.
    /// </summary>
    unsafe internal On3dmObjectAttributes(ON_3dmObjectAttributes* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((ON_Object*)ptr,  handleDelete,  owner)
    {
      bool uu = false; try { m_ptr = ptr; m_cptr = ptr; uu = true; } finally { if (!uu) { base.Dispose(true);} }
    }
    #endregion

    unsafe internal void SetPointers(ON_3dmObjectAttributes* cptr, ON_3dmObjectAttributes* ptr)
    {
        m_cptr = cptr; m_ptr = ptr;
        // Updates the base pointers too, otherwise base methods and this class would refer to
        // different native objects.
        base.m_cptr = (ON_Object*)cptr; base.m_ptr = (ON_Object*)ptr;
    }

    #region Used to construct .NET objects from native pointers
    unsafe public static On3dmObjectAttributes WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // Const wrappers take no ownership but keep the owner reference.
      if (isConst)
        return new On3dmObjectAttributes((ON_3dmObjectAttributes*)ptr.ToPointer(), owner);
      return new On3dmObjectAttributes((ON_3dmObjectAttributes*)ptr.ToPointer(), doDelete, owner);
    }
    unsafe public static On3dmObjectAttributes WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new On3dmObjectAttributes((ON_3dmObjectAttributes*)ptr.ToPointer(), null);
      return new On3dmObjectAttributes((ON_3dmObjectAttributes*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    /// <summary>
    /// Only clears the typed pointers; freeing is left to the base class.
    /// </summary>
    private unsafe void Destruct()
    {
      m_ptr = null; m_cptr = null;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public static bool operator ==(On3dmObjectAttributes arg1, IOn3dmObjectAttributes arg2)
    {
      // Two nulls are equal; one null is not.
      if ((object)arg1 == null)
      {
        if (arg2 == null)
        return true;
        return false;
      }
      if (arg2 != null)
      {
        // The cast throws for IOn3dmObjectAttributes types other than On3dmObjectAttributes.
        ON_3dmObjectAttributes* ptr = ((On3dmObjectAttributes)arg2).m_cptr;
        bool rc;
        // Both sides use their const pointers, so const wrappers compare as well.
        rc = Module1.nyc(arg1.m_cptr, ptr);
        return rc;
      }
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public static bool operator !=(On3dmObjectAttributes arg1, IOn3dmObjectAttributes arg2)
    {
      // Defined through == so the two operators always agree.
      return !(arg1 == arg2);
    }
    /// <summary>
    /// Object's rendering mode
    /// </summary>
    unsafe public IOn.object_mode Mode()
    {
    ON.object_mode rc = Module1.nya(m_cptr);
      GC.KeepAlive(this);
      return (IOn.object_mode)rc;
    }
    /// <summary>
    /// IsInstanceDefinitionObject -
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsInstanceDefinitionObject()
    {
      bool rc;
      rc = Module1.nxy(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// IsVisible returns the final verdict on whether the
    /// object is visible in model space viewports. 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsVisible()
    {
      bool rc;
      rc = Module1.nxx(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Controls the source of the object's isotrace linetype.
    /// </summary>
    unsafe public IOn.object_linetype_source LinetypeSource()
    {
    ON.object_linetype_source rc = Module1.nxv(m_cptr);
      GC.KeepAlive(this);
      return (IOn.object_linetype_source)rc;
    }
    /// <summary>
    /// Controls the source of the object's color.
    /// </summary>
    unsafe public IOn.object_color_source ColorSource()
    {
    ON.object_color_source rc = Module1.nxt(m_cptr);
      GC.KeepAlive(this);
      return (IOn.object_color_source)rc;
    }
    /// <summary>
    /// Controls the source of the object plot color.
    ///  PlotColorSource() specifies the source of the object plot color.
    ///  The plot color source can be one of the following:
    ///  <ul>
    ///    <li>
    ///    plot_color_from_layer - the object will have the plot color
    ///    of the layer it is assigned to. If the object is locked, this
    ///    will be the plot color of the locked object color layer. If
    ///    the object is not locked, it will be the plot color of the
    ///    object's layer.
    ///    </li>
    ///    <li>
    ///     plot_color_from_object - the object's plot color is
    ///    defined in m_plot_color field.
    ///    </li>
    ///    <li>
    ///     plot_color_from_parent - used only by instance
    ///    references and grips inside instance definitions. Instance
    ///    reference objects use their parent instance reference object's
    ///    and instance definition grip objects use the grip's parent
    ///    object's plot color information during rendering.
    ///    </li>
    ///  </ul>
    /// </summary>
    unsafe public IOn.plot_color_source PlotColorSource()
    {
    ON.plot_color_source rc = Module1.nxr(m_cptr);
      GC.KeepAlive(this);
      return (IOn.plot_color_source)rc;
    }
    /// <summary>
    /// Controls the source of the object plot weight.
    /// </summary>
    unsafe public IOn.plot_weight_source PlotWeightSource()
    {
    ON.plot_weight_source rc = Module1.nxp(m_cptr);
      GC.KeepAlive(this);
      return (IOn.plot_weight_source)rc;
    }
    /// <summary>
    /// No longer available
    /// </summary>
    [Obsolete("No longer available", true)]
    public IOn.display_mode DisplayMode()
    {
      // Always returns the default mode; the attribute makes any call a compile error.
      return IOn.display_mode.default_display;
    }
    /// <summary>
    /// No longer available
    /// </summary>
    [Obsolete("No longer available", true)]
    public void SetDisplayMode(IOn.display_mode arg1)
    {
    }
    /// <summary>
    /// 
    ///  Derived attributes should never use this function.
    /// </summary>
    /// <param name="parent_attributes"> - [in] Parent attributes</param>
    /// <returns>Always 0.</returns>
    [Obsolete]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public uint ApplyParentalControl(IOn3dmObjectAttributes parent_attributes)
    {
      // Kept only for source compatibility; it changes nothing and always returns 0.
      return 0;
    }

    /// <summary>
    /// 
    ///  Derived classes should not use this function.
    /// </summary>
    /// <param name="parent_attributes"> - [in] parent attributes in parental control hierarchy</param>
    /// <param name="control_limits"> - [in] bit field that limits the areas in this object's attributes that can be changed.If (control_limits &amp; ON::colors_control), then color attributes (object color source) are controlled by the parent's setting.</param>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [Obsolete]
    public uint ApplyParentalControl(IOn3dmObjectAttributes parent_attributes, uint control_limits)
    {
      // Ignores both arguments and always returns 0.
      return 0;
    }
    /// <summary>
    /// Controls the source of the object's material.
    /// </summary>
    unsafe public IOn.object_material_source MaterialSource()
    {
    ON.object_material_source rc = Module1.nxn(m_cptr);
      GC.KeepAlive(this);
      return (IOn.object_material_source)rc;
    }
    /// <summary>
    /// Count the number of groups this object is a member of.
    /// </summary>
    /// <returns>Number of groups this object is a member of.</returns>
    unsafe public int GroupCount()
    {
      int rc = Module1.nxl(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Append all of an object's group ids to a list of int.
    /// </summary>
    /// <param name="arg1"> - [in,out] Preallocated destination array that is long enough to hold all the group IDs.</param>
    /// <returns>The original value of the destination array's Count, plus the
    ///  number of group ids this object has been added.</returns>
    unsafe public int GetGroupList(ref Arrayint arg1)
    {

      // The destination must be a writable Arrayint; its m_ptr is passed for appending.
      hl* ptr0 = (hl*)arg1.m_ptr;
      int rc = Module1.nxk(m_cptr,ptr0);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Returns the index of the highest indexed group this object is a
    ///  member of.
    /// </summary>
    /// <returns>If the object is not a member of any group, -1 is returned!
    ///   If the object is a member of one or more groups, the index of
    ///  the group with the highest index is returned.</returns>
    unsafe public int TopGroup()
    {
      // -1 means the object belongs to no group.
      int rc = Module1.nxj(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// IsInGroup - test to see if an object is in a specific group
    /// </summary>
    /// <param name="groupId"> - [in] if groupIndex is zeo, the functin always returns false</param>
    /// <returns>true if this object is a member of the specified group.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsInGroup(int groupId)
    {
      bool rc; bool rhbool0 = true;
      // Compares the native result to true and returns that as the bool.
      rc = rhbool0== (Module1.nxi(m_cptr,groupId));
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// IsInGroups as an Array - test to see if an object is in a specific set of groups.
    /// </summary>
    /// <param name="arg1"> - [in] array of group id numbers</param>
    /// <returns>true if object is a member all of all specified groups.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsInGroups(IArrayint arg1)
    {
      bool rc; bool rhbool1 = true;
      // The cast requires an Arrayint; other IArrayint implementations throw.
      hl* ptr0 = (hl*)((Arrayint)arg1).m_cptr;
      rc = rhbool1== (Module1.nxh(m_cptr,ptr0));
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Search the material reference list a find one that best matches
    ///  the search_material specification.  If a referenced material
    ///  in the list has the expected index, did_index will be one and
    ///  max_did will be the value of such a referenced material. If a
    ///  material in the list has the expected id, did_id will be one
    ///  and max_did will be the id of that material. Otherwise if
    ///  there is at least one material is the list, the value of the 
    ///  material with the highest precedence will be returned and
    ///  max_did will be its precedence.
    /// </summary>
    /// <param name="search_material"> - [in]</param>
    /// <param name="found_material"> - [out]
    ///  This parameter is returned as a copy so that neither the list of
    ///  materials or the search_material parameter can be accidently changed.
    ///</param>
    /// <returns>true if found_materials is filled in.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool FindDisplayMaterialRef(IOnDisplayMaterialRef search_material, OnDisplayMaterialRef found_material)
    {
      bool rc;
      // search_material must be an OnDisplayMaterialRef; a null search_material throws
      // NullReferenceException on this access.
      ON_DisplayMaterialRef* ptr0 = ((OnDisplayMaterialRef)search_material).m_cptr;
      ON_DisplayMaterialRef* label1;
      label1 = null;
      // A null found_material passes a null destination pointer to the native search.
      if ((object)found_material != null)
      {
        // Writes into found_material's writable pointer, so a const wrapper gives null here.
        label1 = found_material.m_ptr;
      }
      rc = Module1.nxc(m_cptr,ptr0,label1);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Count the number of ON_MaterialRefs in the material reference list.
    /// See comments in FindDisplayMaterialRef() for a discussion of the
    /// material reference list and its use.
    /// </summary>
    /// <returns>number of material references in the list</returns>
    unsafe public int DisplayMaterialRefCount()
    {
      int rc = Module1.nwx(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Expands ON_Object.Equals(object) to work with OnObjectAttributes to work
    /// better with Generics.
    /// </summary>
    /// <param name="other"> - [in] The OnObjectAttributes to test for equality.</param>
    /// <returns>True if this object is equal to other.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public virtual bool Equals(IOn3dmObjectAttributes other)
    {
      // Null is never equal; this also avoids the cast below throwing.
      if (null == other)
      {
        return false;
      }
      bool rc;
      On3dmObjectAttributes d = (On3dmObjectAttributes)other;
      // As in operator ==, both sides use const pointers, so const wrappers compare as well.
      rc = Module1.nyc(m_cptr, d.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
if (disposing)
   {
    // The finally block makes sure the base class releases the native object even if clearing the
    // fields throws.
    try {
m_ptr = null; m_cptr = null;
 } finally {base.Dispose(true);} 
   }
   else
   {
     base.Dispose(false);
   }
}
  }
}
