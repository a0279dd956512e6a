using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
	/// <summary>
	/// Managed access to the document's texture mapping table.
	/// </summary>
	[Obsolete]
	public partial class MRhinoTextureMappingTable : IRhinoTextureMappingTable
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoTextureMappingTable* m_ptr;

		// const pointer to the native table.
		internal unsafe CRhinoTextureMappingTable* ConstPointer;

		internal object m_pOwnerObject;

		/// <summary>
		/// Both pointers start null; SetPointers is expected to set them before any native call is
		/// made.
		/// </summary>
		protected unsafe MRhinoTextureMappingTable(System.ValueType s) {
			m_ptr = null;
			ConstPointer = null;
		}

		/// <summary>
		/// Read-only form: only the const pointer is set, so m_ptr stays null.
		/// </summary>
		internal unsafe MRhinoTextureMappingTable(CRhinoTextureMappingTable* ptr, object owner) {
			ConstPointer = ptr;
			m_ptr = null;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// Editable form: both pointers refer to the same native object. handleDelete is accepted
		/// but not stored.
		/// </summary>
		internal unsafe MRhinoTextureMappingTable(CRhinoTextureMappingTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
			m_ptr = ptr;
			ConstPointer = ptr;
			m_pOwnerObject = owner;
		}

		internal unsafe void SetPointers(CRhinoTextureMappingTable* cptr, CRhinoTextureMappingTable* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
		}

		internal void SetOwnerReference(object owner) {
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoTextureMappingTable"/> from a
		/// native CRhinoTextureMappingTable pointer.
		/// </summary>
		public static unsafe MRhinoTextureMappingTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			// A zero pointer yields null rather than a wrapper around nothing.
			if (ptr == IntPtr.Zero)
				return null;
			// For a const wrapper, doDelete is ignored.
			if (isConst)
				return new MRhinoTextureMappingTable((CRhinoTextureMappingTable*)ptr.ToPointer(), owner);
			return new MRhinoTextureMappingTable((CRhinoTextureMappingTable*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoTextureMappingTable"/> from a
		/// native CRhinoTextureMappingTable pointer.
		/// </summary>
		public static unsafe MRhinoTextureMappingTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoTextureMappingTable((CRhinoTextureMappingTable*)ptr.ToPointer(), null);
			// Same as the four-argument overload called with a null owner.
			return new MRhinoTextureMappingTable((CRhinoTextureMappingTable*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// Get a pointer to the unmanaged parent class. This is returned as an System.IntPtr,
		/// even though it really points to a C++ class.
		/// </summary>
		public unsafe IntPtr InternalPointer {
			get {
				// This returns the const pointer even on an editable wrapper; the two pointers are
				// equal whenever m_ptr is set.
				IntPtr rc = new IntPtr(ConstPointer);
				return rc;
			}
		}

		/// <summary>
		/// The [] operator can be used to access the texture mappings in the table.
		/// </summary>
		public unsafe IRhinoTextureMapping this[int index] {
			get {
				// index is passed straight to native code with no range check here.
				CRhinoTextureMapping* rc = Module1.gmu(ConstPointer, index);
				// Keeps this wrapper reachable until the native call has returned, so the GC
				// cannot collect it while ConstPointer is in use.
				System.GC.KeepAlive(this);
				// The new entry wrapper gets no owner, so it does not keep this table alive; it
				// stays valid only as long as the native table does.
				return new MRhinoTextureMapping(rc, null);
			}
		}

		/// <summary>
		/// The document that owns this table.
		/// </summary>
		public unsafe MRhinoDoc Document() {
			CRhinoDoc* rc = Module1.gnc(ConstPointer);
			System.GC.KeepAlive(this);
			// The document wrapper takes this table as its owner, and false is passed for its
			// second argument.
			return new MRhinoDoc(rc, false, this);
		}

		/// <summary>
		/// The number of texture mappings in the table.
		/// </summary>
		public unsafe int TextureMappingCount() {
			int rc = Module1.gnb(ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Find a mapping in the RhinoDoc Added to the table
		/// </summary>
		/// <param name="mapping_channel">
		/// mapping information about a texture mapping channel
		/// </param>
		/// <returns>
		/// index of the texture mapping on success, or -1 if not found
		/// </returns>
		public unsafe int FindTextureMapping(IOnMappingChannel mapping_channel) {
			// A null channel is passed on as a null native pointer rather than rejected here.
			ON_MappingChannel* mappingChannel = null;
			if (null != mapping_channel)
				mappingChannel = ((OnMappingChannel)mapping_channel).m_cptr;
			// This overload always passes true, so it behaves like the two-argument overload
			// called with true.
			int rc = Module1.gna(ConstPointer, mappingChannel, true);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Find a mapping in the RhinoDoc Added to the table
		/// </summary>
		/// <param name="mapping_channel">
		/// mapping information about a texture mapping channel
		/// </param>
		/// <param name="bIgnoreDeleted">
		/// true if objects that have been deleted from the Rhino doc
		/// should be ignored
		/// </param>
		/// <returns>
		/// index of the texture mapping on success, or -1 if not found
		/// </returns>
		public unsafe int FindTextureMapping(IOnMappingChannel mapping_channel, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted) {
			ON_MappingChannel* mappingChannel = null;
			if (null != mapping_channel)
				mappingChannel = ((OnMappingChannel)mapping_channel).m_cptr;
			int rc = Module1.gna(ConstPointer, mappingChannel, bIgnoreDeleted);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Gets a texture mapping from the Rhino doc based on a 
		/// description of the mapping channel to be retrieved. The
		/// mapping will be filled in with the texture mapping.
		/// </summary>
		/// <param name="mapping_channel">
		/// mapping channel information to search for
		/// </param>
		/// <param name="mapping">
		/// texture mapping to be filled in
		/// </param>
		/// <returns>
		/// true on success or false on error
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetTextureMapping(IOnMappingChannel mapping_channel, ref OnTextureMapping mapping) {
			ON_MappingChannel* mappingChannel = null;
			if (null != mapping_channel)
				mappingChannel = ((OnMappingChannel)mapping_channel).m_cptr;
			bool rc;
			// The mapping is filled in place through its existing native pointer, so mapping must
			// already wrap a native mapping; the ref is never reassigned.
			ON_TextureMapping* pMapping = mapping.m_ptr;
			// If this returns false, the contents of mapping are not guaranteed to have been
			// filled in.
			rc = Module1.gmz(ConstPointer, mappingChannel, pMapping);
			System.GC.KeepAlive(this);
			return rc;
		}
	}
}

namespace MIROZO.Rhino
{
	/// <summary>
	/// A group of objects in a Rhino document.
	/// </summary>
	[Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
	public partial class MRhinoGroup : OnGroup, IRhinoGroup
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoGroup* m_ptr;

		// const pointer to the native group.
		internal unsafe CRhinoGroup* ConstPointer;

		/// <summary>
		/// dispose turns true only after both assignments; if anything in the try throws, finally
		/// releases the base object so no half-built wrapper is left.
		/// </summary>
		protected unsafe MRhinoGroup(System.ValueType s) : base(s) {
			bool dispose = false;
			try {
				m_ptr = null;
				ConstPointer = null;
				dispose = true;
			}
			finally {
				if (!dispose) {
					base.Dispose(true);
				}
			}
		}

		internal unsafe void SetPointers(CRhinoGroup* cptr, CRhinoGroup* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
			// The base wrapper gets the same two pointers, cast to its native type, so the base
			// and derived views stay in step.
			base.SetPointers((ON_Group*)cptr, (ON_Group*)ptr);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoGroup"/> from a
		/// native CRhinoGroup pointer.
		/// </summary>
		public static unsafe MRhinoGroup WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoGroup((CRhinoGroup*)ptr.ToPointer(), owner);
			return new MRhinoGroup((CRhinoGroup*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoGroup"/> from a
		/// native CRhinoGroup pointer.
		/// </summary>
		public static unsafe MRhinoGroup WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoGroup((CRhinoGroup*)ptr.ToPointer(), null);
			return new MRhinoGroup((CRhinoGroup*)ptr.ToPointer(), doDelete, null);
		}

		private unsafe void ClearPointers() {
			m_ptr = null;
			ConstPointer = null;
		}

		/// <summary>
		/// Test a model component's IsDeleted() value.
		/// </summary>
		/// <returns>
		/// True if the component is marked as deleted.
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsDeleted() {
			// Comparing with true turns the native result into a plain bool.
			bool val = true == Module1.huq((ON_ModelComponent*)ConstPointer);
			System.GC.KeepAlive(this);
			return val;
		}

		/// <summary>
		/// Test a component's IsReference() value to ensure
		/// the component is in a referenced file.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsReference() {
			bool val = true == Module1.heo((ON_ModelComponent*)ConstPointer);
			System.GC.KeepAlive(this);
			return val;
		}

		/// <summary>
		/// If you are overriding Dispose() you must be sure to include a call to
		/// base.Dispose().
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// On explicit disposal both pointers are cleared first, so further calls on this
			// wrapper pass null to native code. The finally still runs base.Dispose(true) despite
			// the return.
			if (disposing) {
				try {
					m_ptr = null;
					ConstPointer = null;
					return;
				} finally {
					base.Dispose(true);
				}
			}
			// When called from a finalizer, the pointers are left alone and only the base cleans
			// up.
			base.Dispose(false);
		}
	}
}

namespace MIROZO.Rhino
{
	/// <summary>
	/// Managed access to the document's group table.
	/// </summary>
	[Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
	public partial class MRhinoGroupTable : IRhinoGroupTable
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoGroupTable* m_ptr;

		// const pointer to the native table.
		internal unsafe CRhinoGroupTable* ConstPointer;

		/// <summary>
		/// Keeps whatever object handed out this table reachable for as long as this wrapper lives.
		/// </summary>
		internal object m_pOwnerObject;

		protected unsafe MRhinoGroupTable(System.ValueType s) {
			m_ptr = null;
			ConstPointer = null;
		}

		internal unsafe MRhinoGroupTable(CRhinoGroupTable* ptr, object owner) {
			ConstPointer = ptr;
			m_ptr = null;
			m_pOwnerObject = owner;
		}

		internal unsafe MRhinoGroupTable(CRhinoGroupTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
			m_ptr = ptr;
			ConstPointer = ptr;
			m_pOwnerObject = owner;
		}

		internal unsafe void SetPointers(CRhinoGroupTable* cptr, CRhinoGroupTable* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
		}

		internal void SetOwnerReference(object owner) {
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoGroupTable"/> from a
		/// native CRhinoGroupTable pointer.
		/// </summary>
		public static unsafe MRhinoGroupTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoGroupTable((CRhinoGroupTable*)ptr.ToPointer(), owner);
			return new MRhinoGroupTable((CRhinoGroupTable*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoGroupTable"/> from a
		/// native CRhinoGroupTable pointer.
		/// </summary>
		public static unsafe MRhinoGroupTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoGroupTable((CRhinoGroupTable*)ptr.ToPointer(), null);
			return new MRhinoGroupTable((CRhinoGroupTable*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// Get a pointer to the unmanaged parent class. This is returned as an System.IntPtr,
		/// even though it really points to a C++ class.
		/// </summary>
		public unsafe IntPtr InternalPointer {
			get {
				IntPtr rc = new IntPtr(ConstPointer);
				return rc;
			}
		}

		/// <summary>
		/// Controls access to a groups's m_rhino_doc.
		/// </summary>
		public unsafe MRhinoDoc Document() {
			// The document wrapper takes this table as its owner.
			CRhinoDoc* rc = Module1.hem(ConstPointer);
			System.GC.KeepAlive(this);
			return new MRhinoDoc(rc, false, this);
		}

		/// <summary>
		/// The number of groups in the table.
		/// </summary>
		public unsafe int GroupCount() {
			int rc = Module1.hel(ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}
	}
}

namespace MIROZO.Rhino
{
	/// <summary>
	/// Managed access to the document's dimension style table.
	/// </summary>
	[Obsolete("See Rhino.DocObjects.Tables.DimensionStyleTable for equivalent functionality")]
	public partial class MRhinoDimStyleTable : IRhinoDimStyleTable
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoDimStyleTable* m_ptr;

		// const pointer to the native table.
		internal unsafe CRhinoDimStyleTable* ConstPointer;

		internal object m_pOwnerObject;

		protected unsafe MRhinoDimStyleTable(System.ValueType s) {
			m_ptr = null;
			ConstPointer = null;
		}

		internal unsafe MRhinoDimStyleTable(CRhinoDimStyleTable* ptr, object owner) {
			ConstPointer = ptr;
			m_ptr = null;
			m_pOwnerObject = owner;
		}

		internal unsafe MRhinoDimStyleTable(CRhinoDimStyleTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
			m_ptr = ptr;
			ConstPointer = ptr;
			m_pOwnerObject = owner;
		}

		internal unsafe void SetPointers(CRhinoDimStyleTable* cptr, CRhinoDimStyleTable* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
		}

		internal void SetOwnerReference(object owner) {
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoDimStyleTable"/> from a
		/// native CRhinoDimStyleTable pointer.
		/// </summary>
		public static unsafe MRhinoDimStyleTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoDimStyleTable((CRhinoDimStyleTable*)ptr.ToPointer(), owner);
			return new MRhinoDimStyleTable((CRhinoDimStyleTable*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoDimStyleTable"/> from a
		/// native CRhinoDimStyleTable pointer.
		/// </summary>
		public static unsafe MRhinoDimStyleTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoDimStyleTable((CRhinoDimStyleTable*)ptr.ToPointer(), null);
			return new MRhinoDimStyleTable((CRhinoDimStyleTable*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// Get a pointer to the unmanaged parent class. This is returned as an System.IntPtr,
		/// even though it really points to a C++ class.
		/// </summary>
		public unsafe IntPtr InternalPointer {
			get {
				IntPtr rc = new IntPtr(ConstPointer);
				return rc;
			}
		}

		/// <summary>
		/// The [] operator can be used to access the dimension styles in the table.
		/// </summary>
		public unsafe IRhinoDimStyle this[int index] {
			get {
				// index is passed straight to native code with no range check here.
				CRhinoDimStyle* rc = Module1.htr(ConstPointer, index);
				System.GC.KeepAlive(this);
				return new MRhinoDimStyle(rc, null);
			}
		}

		/// <summary>
		/// Access to a DimStyles m_rhino_doc.
		/// </summary>
		public unsafe MRhinoDoc Document() {
			CRhinoDoc* rc = Module1.hug(ConstPointer);
			System.GC.KeepAlive(this);
			return new MRhinoDoc(rc, false, this);
		}

		/// <summary>
		/// Get the default dim style properties.
		/// </summary>
		/// <param name="style">
		/// Default dim style properties are returned here.
		/// </param>
		public unsafe void GetDefaultDimStyleProperties(ref OnDimStyle style) {
			// The defaults are written into the native style that style already wraps; the ref
			// itself is never reassigned.
			Module1.huf(ConstPointer, style.m_ptr);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The number of DimStyles in the table.
		/// </summary>
		public unsafe int DimStyleCount() {
			int rc = Module1.hue(ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Get the current dim style.
		/// </summary>
		public unsafe IRhinoDimStyle CurrentDimStyle() {
			CRhinoDimStyle* rc = Module1.huc(ConstPointer);
			System.GC.KeepAlive(this);
			// Unlike the indexer, the current-style wrapper takes this table as its owner.
			return new MRhinoDimStyle(rc, this);
		}

		/// <summary>
		/// Get the index of the current dim style.
		/// </summary>
		public unsafe int CurrentDimStyleIndex() {
			int rc = Module1.hub(ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}
	}
}

namespace MIROZO.Rhino
{
	/// <summary>
	/// A hatch pattern stored in a Rhino document.
	/// </summary>
	[Obsolete("See Rhino.DocObjects.HatchPattern for equivalent functionality")]
	public partial class MRhinoHatchPattern : OnHatchPattern, IRhinoHatchPattern
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoHatchPattern* m_ptr;

		// const pointer to the native hatch pattern.
		internal unsafe CRhinoHatchPattern* ConstPointer;

		/// <summary>
		/// Same pattern as the group wrapper: if clearing the pointers fails, the base is disposed
		/// in finally.
		/// </summary>
		protected unsafe MRhinoHatchPattern(System.ValueType s) : base(s) {
			bool dispose = false;
			try {
				m_ptr = null;
				ConstPointer = null;
				dispose = true;
			}
			finally {
				if (!dispose) {
					base.Dispose(true);
				}
			}
		}

		internal unsafe void SetPointers(CRhinoHatchPattern* cptr, CRhinoHatchPattern* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
			// Keeps the OnHatchPattern base pointing at the same native object as this wrapper.
			base.SetPointers((ON_HatchPattern*)cptr, (ON_HatchPattern*)ptr);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoHatchPattern"/> from a
		/// native CRhinoHatchPattern pointer.
		/// </summary>
		public static unsafe MRhinoHatchPattern WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoHatchPattern((CRhinoHatchPattern*)ptr.ToPointer(), owner);
			return new MRhinoHatchPattern((CRhinoHatchPattern*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoHatchPattern"/> from a
		/// native CRhinoHatchPattern pointer.
		/// </summary>
		public static unsafe MRhinoHatchPattern WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoHatchPattern((CRhinoHatchPattern*)ptr.ToPointer(), null);
			return new MRhinoHatchPattern((CRhinoHatchPattern*)ptr.ToPointer(), doDelete, null);
		}

		private unsafe void ClearPointers() {
			m_ptr = null;
			ConstPointer = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator ==(MRhinoHatchPattern arg1, IRhinoHatchPattern arg2) {
			// The casts to object stop this test from calling this operator again and recursing
			// forever.
			if (null != (object)arg1) {
				if (null == arg2)
					return false;
				// Only arg2's const pointer is read here, so a non-null arg2 must be an
				// MRhinoHatchPattern or the cast throws InvalidCastException.
				CRhinoHatchPattern* tmp_pArg2 = ((MRhinoHatchPattern)arg2).ConstPointer;
				// This compares arg1's const pointer, so a read-only wrapper, whose m_ptr is
				// null, still passes the pattern it refers to as the first operand.
				return 0 == Module1.hcw((ON_HatchPattern*)arg1.ConstPointer, (ON_HatchPattern*)tmp_pArg2) ? true : false;
			}
			else if (null == arg2)
				return true;
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(MRhinoHatchPattern arg1, IRhinoHatchPattern arg2) {
			// Defined through == so that both operators always give opposite answers, including
			// for null arguments.
			return !(arg1 == arg2);
		}

		/// <summary>
		/// Test a model component's IsDeleted() value.
		/// </summary>
		/// <returns>
		/// True if the component is marked as deleted.
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsDeleted() {
			bool rc = Module1.huq((ON_ModelComponent*)ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Test a component's IsReference() value to ensure
		/// the component is in a referenced file.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsReference() {
			bool rc = Module1.heo((ON_ModelComponent*)ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// The index of this component in the model's component table.
		/// </summary>
		public override unsafe int Index() {
			// This overrides the base Index so it reads the index through the model component view
			// of the const pointer.
			int rc = Module1.hcq((ON_ModelComponent*)ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// If you are overriding Dispose() you must be sure to include a call to
		/// base.Dispose().
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// The pointers are cleared before the base disposes, and the finally still calls
			// base.Dispose(true) despite the return.
			if (disposing) {
				try {
					m_ptr = null;
					ConstPointer = null;
					return;
				} finally {
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}

namespace MIROZO.Rhino
{
	/// <summary>
	/// Managed interface to the Rhino hatch pattern table
	/// </summary>
	[Obsolete("See Rhino.DocObjects.Tables.HatchPatternTable for equivalent functionality")]
	public partial class MRhinoHatchPatternTable : IRhinoHatchPatternTable
	{
		// editable pointer; null when the wrapper is read-only.
		internal unsafe CRhinoHatchPatternTable* m_ptr;

		// const pointer to the native table.
		internal unsafe CRhinoHatchPatternTable* ConstPointer;

		internal object m_pOwnerObject;

		protected unsafe MRhinoHatchPatternTable(System.ValueType s) {
			m_ptr = null;
			ConstPointer = null;
		}

		/// <summary>
		/// Read-only form; m_ptr stays null and only ConstPointer is used by the members below.
		/// </summary>
		internal unsafe MRhinoHatchPatternTable(CRhinoHatchPatternTable* ptr, object owner) {
			ConstPointer = ptr;
			m_ptr = null;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// handleDelete is accepted but not stored; both pointers refer to the same native table.
		/// </summary>
		internal unsafe MRhinoHatchPatternTable(CRhinoHatchPatternTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
			m_ptr = ptr;
			ConstPointer = ptr;
			m_pOwnerObject = owner;
		}

		internal unsafe void SetPointers(CRhinoHatchPatternTable* cptr, CRhinoHatchPatternTable* ptr) {
			ConstPointer = cptr;
			m_ptr = ptr;
		}

		internal void SetOwnerReference(object owner) {
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoHatchPatternTable"/> from a
		/// native CRhinoHatchPatternTable pointer.
		/// </summary>
		public static unsafe MRhinoHatchPatternTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
			if (ptr == IntPtr.Zero)
				return null;
			// For a const wrapper, doDelete is dropped.
			if (isConst)
				return new MRhinoHatchPatternTable((CRhinoHatchPatternTable*)ptr.ToPointer(), owner);
			return new MRhinoHatchPatternTable((CRhinoHatchPatternTable*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This function constructs a new <see cref="MRhinoHatchPatternTable"/> from a
		/// native CRhinoHatchPatternTable pointer.
		/// </summary>
		public static unsafe MRhinoHatchPatternTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
			if (ptr == IntPtr.Zero)
				return null;
			if (isConst)
				return new MRhinoHatchPatternTable((CRhinoHatchPatternTable*)ptr.ToPointer(), null);
			return new MRhinoHatchPatternTable((CRhinoHatchPatternTable*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// Get a pointer to the unmanaged parent class. This is returned as an System.IntPtr,
		/// even though it really points to a C++ class.
		/// </summary>
		public unsafe IntPtr InternalPointer {
			get {
				IntPtr rc = new IntPtr(ConstPointer);
				return rc;
			}
		}

		/// <summary>
		/// Access to a hatch pattern table's m_rhino_doc.
		/// </summary>
		public unsafe MRhinoDoc Document() {
			CRhinoDoc* rc = Module1.hco(ConstPointer);
			System.GC.KeepAlive(this);
			return new MRhinoDoc(rc, false, this);
		}

		/// <summary>
		/// Copies the default hatch pattern properties into pattern.
		/// </summary>
		public unsafe void GetDefaultHatchPatternProperties(ref OnHatchPattern pattern) {
			// This copies the table's default pattern into the caller's object, so pattern must
			// already wrap a native pattern; the ref is never reassigned.
			Module1.gfp(pattern.m_ptr, (ON_HatchPattern*)Module1.hcn(ConstPointer));
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Return the number of hatch patterns in the document
		/// </summary>
		public unsafe int HatchPatternCount() {
			int rc = Module1.hcm(ConstPointer);
			System.GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// Returns the hatch pattern at the given index.
		/// </summary>
		/// <param name="index">
		/// index of hatch pattern to return
		/// </param>
		public unsafe IRhinoHatchPattern this[int index] {
			get {
				// index is passed straight to native code with no range check here.
				CRhinoHatchPattern* rc = Module1.hcl(ConstPointer, index);
				System.GC.KeepAlive(this);
				return new MRhinoHatchPattern(rc, null);
			}
		}

		/// <summary>
		/// Gets the current hatch pattern.
		/// </summary>
		public unsafe IRhinoHatchPattern CurrentHatchPattern() {
			CRhinoHatchPattern* rc = Module1.hcj(ConstPointer);
			System.GC.KeepAlive(this);
			// Unlike the indexer, the current-pattern wrapper takes this table as its owner.
			return new MRhinoHatchPattern(rc, this);
		}

		/// <summary>
		/// Determines the index of the current hatch pattern
		/// </summary>
		/// <returns>
		/// negative on error, the index of the current hatch
		/// pattern otherwise
		/// </returns>
		public unsafe int CurrentHatchPatternIndex() {
			// The index is read from the current hatch pattern itself rather than taken from the
			// table, so it goes through the same index call that Index() uses on a single pattern.
			int rc = Module1.hcq((ON_ModelComponent*)Module1.hcj(ConstPointer));
			System.GC.KeepAlive(this);
			return rc;
		}
	}
}
