using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    /// <summary>
    /// An extra protected constructor exists that takes a ValueType, this
    /// prepares the class for an inheriting structure.
    /// </summary>
    [Obsolete]
    public class MRhinoAnnotationSettings : IRhinoAnnotationSettings, IDisposable
    {
        internal unsafe CRhinoAnnotationSettings* m_ptr;
        internal unsafe CRhinoAnnotationSettings* m_cptr;
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;

        public MRhinoAnnotationSettings(IOn3dmAnnotationSettings src)
        {
            m_bDoDelete = true;
            unsafe
            {
                ON_3dmAnnotationSettings* src_ = ((On3dmAnnotationSettings)src).m_cptr;
                // Raw storage of 8 bytes is allocated first and the native object is then built
                // inside it. This size must match the size passed to operator_delete in
                // DisposeNative and FinalizeNative.
                CRhinoAnnotationSettings* ptr_new = (CRhinoAnnotationSettings*)UnsafeNativeMethods.operator_new(8ul);
                CRhinoAnnotationSettings* ptr = null;
                bool _ctor_success = false;
                try
                {
                 if (ptr_new == null) { ptr = null; }
                 else
                 {
                   ptr = UnsafeNativeMethods.CRhinoAnnotationSettings_Construct(ptr_new, src_);
                 }
                 _ctor_success = true;
                }
                finally
                {
                  // If Construct throws, the raw block is freed here so it does not leak. If
                  // allocation returned null, ptr stays null and the wrapper holds no native
                  // object.
                  if (!_ctor_success) UnsafeNativeMethods.operator_delete((void*)ptr_new, 8ul);
                }
                // Both pointers refer to the same owned object, so m_ptr being non-null is what
                // lets DisposeNative delete it.
                m_ptr = ptr;
                m_cptr = ptr;
            }
            GC.KeepAlive(this);
        }
        #region protected class initializers
        protected unsafe MRhinoAnnotationSettings(System.ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }
        #endregion
        #region Runtime only constructors
        /// <summary>
        /// This is a read-only, borrowed wrapper. m_ptr stays null, so DisposeNative and
        /// FinalizeNative never delete it. The owner reference keeps the object that owns the
        /// native memory reachable for as long as this wrapper lives.
        /// </summary>
        internal unsafe MRhinoAnnotationSettings(CRhinoAnnotationSettings* ptr, object owner) {
          m_cptr = ptr;
          m_ptr = null;
          m_bDoDelete = false;
          m_pOwnerObject = owner;
        }
        /// <summary>
        /// The object is modifiable, and handleDelete decides whether this wrapper frees it.
        /// Nothing keeps another owner alive here.
        /// </summary>
        internal unsafe MRhinoAnnotationSettings(CRhinoAnnotationSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
        }
        internal unsafe MRhinoAnnotationSettings(CRhinoAnnotationSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
        }
        ~MRhinoAnnotationSettings()
        {
          Dispose(false);
        }
        #endregion
        #region dispose pattern virtual methods
        /// <summary>
        /// Call this method to stop a class from being deleted at garbage collection time.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            // After this call the native object outlives the wrapper, and whoever took ownership
            // must free it.
            m_bDoDelete = false;
        }
        /// <summary>
        /// This function should be used with extreme care. Changing by force the native pointers may result in a crash at garbage collection time.
        /// </summary>
        /// <param name="cptr">constant pointer to native memory</param>
        /// <param name="ptr">modifiable pointer to native memory</param>
        internal unsafe void SetPointers(CRhinoAnnotationSettings* cptr, CRhinoAnnotationSettings* ptr)
        {
            // No ownership flag is changed here. If m_bDoDelete is still true, the new m_ptr is
            // what gets deleted later.
            m_cptr = cptr;
            m_ptr = ptr;
        }

        #endregion

        #region Protected class initializers for inheritors to use

        /// <summary>
        /// This method sets the delete flag to true or false.
        /// </summary>
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            m_bDoDelete = on;
        }

        /// <summary>
        /// This method sets the owner object for a class.
        /// </summary>
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Return the address of m_cptr as a value.
        /// </summary>
        public IntPtr InternalPointer
        {
            get
            {
                unsafe
                {
                    // The constant pointer is returned, so borrowed read-only wrappers also report
                    // their address. The value is zero after disposal.
                    return new IntPtr((void*)m_cptr);
                }
            }
        }
        #endregion

        #region Public class methods
        private void DisposeNative()
        {
            unsafe
            {
                CRhinoAnnotationSettings* m_ptr_ = m_ptr;
                // The native object is deleted only when the wrapper holds a modifiable pointer,
                // owns it, and the host is not shutting down. During shutdown the native memory is
                // left alone.
                if (m_ptr_ != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
                {
                    UnsafeNativeMethods.CRhinoAnnotationSettings_Destruct(m_ptr_);
                    UnsafeNativeMethods.operator_delete((void*)m_ptr_, 8ul);
                }
                // All state is cleared after the check, so a second Dispose, or the finalizer
                // after a Dispose, finds nothing to free.
                m_bDoDelete = false;
                m_ptr = null;
                m_cptr = null;
            }
            // DisposeNative has already freed everything, so the finalizer is not needed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private void FinalizeNative()
        {
            unsafe
            {
                CRhinoAnnotationSettings* m_ptr_ = m_ptr;
                if (m_ptr_ != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
                {
                    UnsafeNativeMethods.CRhinoAnnotationSettings_Destruct(m_ptr_);
                    UnsafeNativeMethods.operator_delete((void*)m_ptr_, 8ul);
                }
                m_bDoDelete = false;
                m_ptr = null;
                m_cptr = null;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// IntPtr is an architecture sized type. It would be inappropriate to attempt to marshal an IntPtr as a 4 or 8 byte value.
        /// This method provides a constructor for this object from a native c++ class pointer modelled on the System.IntPtr
        /// object. In this method, the boolean flags are passed by the caller to specialize the treatment of the native code memory.
        /// a false value for isConst indicates an object the native code can modify; a false doDelete value indicates that the object
        /// should not be deleted by the garbage collector.
        /// </summary>
        public static unsafe MRhinoAnnotationSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
        {
            if (ptr==IntPtr.Zero)
              return null;
            // When isConst is true, doDelete is ignored. The result is a borrowed
            // read-only wrapper that never frees the pointer. A zero pointer gives null rather
            // than an empty wrapper.
            return isConst?new MRhinoAnnotationSettings((CRhinoAnnotationSettings*)ptr.ToPointer(), owner):new MRhinoAnnotationSettings((CRhinoAnnotationSettings*)ptr.ToPointer(), doDelete, owner);
        }
        /// <summary>
        /// Provides a constructor for this object from a native c++ class pointer.
        /// </summary>
        public static unsafe MRhinoAnnotationSettings WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
        {
            if (ptr==IntPtr.Zero)
              return null;
            return isConst?new MRhinoAnnotationSettings((CRhinoAnnotationSettings*)ptr.ToPointer(), null):new MRhinoAnnotationSettings((CRhinoAnnotationSettings*)ptr.ToPointer(), doDelete, null);
        }
        #endregion
        #region Operators
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator == (MRhinoAnnotationSettings arg1, IRhinoAnnotationSettings arg2)
        {
            // Two null references compare equal, and a null compared with a non-null compares
            // unequal. Neither case calls native code.
            if (((object)arg1) == null)
            {
              if (((object)arg2) == null)
                return true;
              return false;
            }
            if (((object)arg2) != null)
            {
            unsafe
            {
                CRhinoAnnotationSettings* arg1_ = arg1.m_cptr;
                // arg2 must actually be an MRhinoAnnotationSettings, otherwise the cast throws
                // InvalidCastException. Both sides pass their constant pointers.
                CRhinoAnnotationSettings* arg2_ = ((MRhinoAnnotationSettings)arg2).m_cptr;
                // The native comparison reports equality as any non-zero value.
                bool rc = (UnsafeNativeMethods.CRhinoAnnotationSettings_IsEqual(arg1_, arg2_)==0)?false:true;
                return rc;
            }
            }
            return false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator != (MRhinoAnnotationSettings arg1, IRhinoAnnotationSettings arg2)
        {
          // Defined as the exact negation of ==, including the null cases.
          return !(arg1 == arg2);
        }
        #endregion
        #region Explicitly implemented interface methods
        /// <summary>
        /// This attribute lets the method observe corrupted-state exceptions raised from native
        /// code during cleanup.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
          // true means an explicit Dispose call, which also suppresses finalization. false means
          // the finalizer is running.
          if (A_0)
          {
            DisposeNative();
          }
          else
          {
            FinalizeNative();
          }
        }
        /// <summary>
        /// Call this function when you are finished using this object and suspect a large memory commitment. The garbage collector may or may not
        /// immediately delete this object.
        /// </summary>
        public void Dispose()
        {
           Dispose(true);
           System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
namespace MIROZO.Rhino
{
    [Obsolete]
    public partial class MRhinoDocProperties : IRhinoDocProperties, IDisposable
    {
        internal unsafe CRhinoDocProperties* m_ptr;
        internal unsafe CRhinoDocProperties* m_cptr;
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;

        #region protected class initializers
        protected unsafe MRhinoDocProperties(System.ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }
        #endregion
        #region Runtime only constructors
        /// <summary>
        /// Read-only view owned elsewhere. The owner reference ties the owner's lifetime to this
        /// wrapper.
        /// </summary>
        internal unsafe MRhinoDocProperties(CRhinoDocProperties* ptr, object owner) {
          m_cptr = ptr;
          m_ptr = null;
          m_bDoDelete = false;
          m_pOwnerObject = owner;
        }
        internal unsafe MRhinoDocProperties(CRhinoDocProperties* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
        }
        internal unsafe MRhinoDocProperties(CRhinoDocProperties* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
        }
        ~MRhinoDocProperties()
        {
          Dispose(false);
        }
        #endregion
        #region dispose pattern virtual methods
        /// <summary>
        /// Call this method to stop a class from being deleted at garbage collection time.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }
        /// <summary>
        /// This function should be used with extreme care. Changing by force the native pointers may result in a crash at garbage collection time.
        /// </summary>
        /// <param name="cptr">constant pointer to native memory</param>
        /// <param name="ptr">modifiable pointer to native memory</param>
        internal unsafe void SetPointers(CRhinoDocProperties* cptr, CRhinoDocProperties* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }

        #endregion

        #region Protected class initializers for inheritors to use

        /// <summary>
        /// This method sets the delete flag to true or false.
        /// </summary>
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            m_bDoDelete = on;
        }

        /// <summary>
        /// This method sets the owner object for a class.
        /// </summary>
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Return the address of m_cptr as a value.
        /// </summary>
        public IntPtr InternalPointer
        {
            get
            {
                unsafe
                {
                    return new IntPtr((void*)m_cptr);
                }
            }
        }
        #endregion

        #region Public class methods
        /// <summary>
        /// IntPtr is an architecture sized type. It would be inappropriate to attempt to marshal an IntPtr as a 4 or 8 byte value.
        /// This method provides a constructor for this object from a native c++ class pointer modelled on the System.IntPtr
        /// object. In this method, the boolean flags are passed by the caller to specialize the treatment of the native code memory.
        /// a false value for isConst indicates an object the native code can modify; a false doDelete value indicates that the object
        /// should not be deleted by the garbage collector.
        /// </summary>
        public static unsafe MRhinoDocProperties WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
        {
            if (ptr==IntPtr.Zero)
              return null;
            return isConst?new MRhinoDocProperties((CRhinoDocProperties*)ptr.ToPointer(), owner):new MRhinoDocProperties((CRhinoDocProperties*)ptr.ToPointer(), doDelete, owner);
        }
        /// <summary>
        /// Provides a constructor for this object from a native c++ class pointer.
        /// </summary>
        public static unsafe MRhinoDocProperties WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
        {
            if (ptr==IntPtr.Zero)
              return null;
            return isConst?new MRhinoDocProperties((CRhinoDocProperties*)ptr.ToPointer(), null):new MRhinoDocProperties((CRhinoDocProperties*)ptr.ToPointer(), doDelete, null);
        }

        public unsafe string ModelName()
        {
            // The native call returns a null-terminated UTF-16 buffer that is copied into a
            // managed string.
            char* name = UnsafeNativeMethods.CRhinoDocProperties_ModelName(m_cptr);
            string model_name = new string(name);
            GC.KeepAlive(this);
            return model_name;
        }

        public unsafe void GetCurrentSettings(ref On3dmSettings settings)
        {
            // The settings object is filled in place through its modifiable pointer. The ref
            // parameter itself is never reassigned.
            UnsafeNativeMethods.CRhinoDocProperties_GetCurrentSettings(m_cptr, settings.m_ptr);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetON_3dmAnnotationSettings(ref On3dmAnnotationSettings settings)
        {
            ON_3dmAnnotationSettings* ptr_settings = settings.m_ptr;
            // Only a native result of exactly 1 counts as success.
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_GetAnnotationSettings(m_cptr, ptr_settings) == 1;
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe IOnUnitSystem ModelUnits()
        {
            ON_UnitSystem* rc = UnsafeNativeMethods.CRhinoDocProperties_ModelUnits(m_cptr);
            GC.KeepAlive(this);
            // The returned wrapper borrows native memory inside this document properties object.
            // Passing this as owner keeps this object reachable while the returned wrapper is in
            // use.
            return new OnUnitSystem(rc, this);
        }

        public unsafe IOn3dmUnitsAndTolerances ModelUnitsAndTolerances()
        {
            ON_3dmUnitsAndTolerances* rc = UnsafeNativeMethods.CRhinoDocProperties_ModelUnitsAndTolerances(m_cptr);
            GC.KeepAlive(this);
            // Same borrowing rule as ModelUnits: the result is only valid as long as this object's
            // native data exists.
            return new On3dmUnitsAndTolerances(rc, this);
        }

        public unsafe IOnUnitSystem PageUnits()
        {
            ON_UnitSystem* rc = UnsafeNativeMethods.CRhinoDocProperties_PageUnits(m_cptr);
            GC.KeepAlive(this);
            return new OnUnitSystem(rc, this);
        }

        public unsafe IOn3dmUnitsAndTolerances PageUnitsAndTolerances()
        {
            ON_3dmUnitsAndTolerances* rc = UnsafeNativeMethods.CRhinoDocProperties_PageUnitsAndTolerances(m_cptr);
            GC.KeepAlive(this);
            return new On3dmUnitsAndTolerances(rc, this);
        }

        public unsafe IOnMeshParameters AnalysisMeshSettings()
        {
            ON_MeshParameters* rc = UnsafeNativeMethods.CRhinoDocProperties_AnalysisMeshSettings(m_cptr);
            GC.KeepAlive(this);
            // Borrowed mesh parameters, with this object kept alive as owner.
            return new OnMeshParameters(rc, this);
        }

        public unsafe int NamedConstructionPlaneIndex(IOn3dmConstructionPlane cplane)
        {
            On3dmConstructionPlane cplane_ = (On3dmConstructionPlane)cplane;
            ON_3dmConstructionPlane* ptr_cplane = null;
            // A null plane is passed to native code as a null pointer rather than throwing. The
            // returned index comes straight from native code.
            if (cplane_ != null)
                ptr_cplane = cplane_.m_cptr;
            int rc = UnsafeNativeMethods.CRhinoDocProperties_NamedConstructionPlaneIndex(m_cptr, ptr_cplane);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe int NamedViewIndex(IOn3dmView view)
        {
            On3dmView view_ = (On3dmView)view;
            ON_3dmView* ptr_view = null;
            // A null view is passed on as a null pointer.
            if (view_ != null)
                ptr_view = view_.m_cptr;
            int rc = UnsafeNativeMethods.CRhinoDocProperties_NamedViewIndex(m_cptr, ptr_view);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe IOn.object_material_source CurrentMaterialSource()
        {
            // The native enum is converted to the interface enum by numeric value, so both must
            // keep the same member values.
            ON.object_material_source rc = UnsafeNativeMethods.CRhinoDocProperties_CurrentMaterialSource(m_cptr);
            GC.KeepAlive(this);
            return (IOn.object_material_source)rc;
        }

        public unsafe IOn.object_color_source CurrentColorSource()
        {
            ON.object_color_source rc = UnsafeNativeMethods.CRhinoDocProperties_CurrentColorSource(m_cptr);
            GC.KeepAlive(this);
            return (IOn.object_color_source)rc;
        }

        public unsafe int CurrentWireDensity()
        {
            int rc = UnsafeNativeMethods.CRhinoDocProperties_CurrentWireDensity(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe IOn3dmRenderSettings RenderSettings()
        {
            ON_3dmRenderSettings* rc = UnsafeNativeMethods.CRhinoDocProperties_RenderSettings(m_cptr);
            GC.KeepAlive(this);
            return new On3dmRenderSettings(rc, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DisplayCurvesAndIsocurvesInRenderedViews()
        {
            // The parameterless overload is the same as passing from_doc as false.
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_DisplayCurvesAndIsocurvesInRenderedViews(m_cptr, false);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DisplayCurvesAndIsocurvesInRenderedViews([MarshalAs(UnmanagedType.U1)] bool from_doc)
        {
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_DisplayCurvesAndIsocurvesInRenderedViews(m_cptr, from_doc);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DisplayTextAndDimensionsInRenderedViews()
        {
            // Same as the overload below with from_doc set to false.
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_DisplayTextAndDimensionsInRenderedViews(m_cptr, false);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DisplayTextAndDimensionsInRenderedViews([MarshalAs(UnmanagedType.U1)] bool from_doc)
        {
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_DisplayTextAndDimensionsInRenderedViews(m_cptr, from_doc);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UseHiddenLightsInRenderedViews()
        {
            // Same as the overload below with from_doc set to false.
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_UseHiddenLightsInRenderedViews(m_cptr, false);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UseHiddenLightsInRenderedViews([MarshalAs(UnmanagedType.U1)] bool from_doc)
        {
            bool rc = UnsafeNativeMethods.CRhinoDocProperties_UseHiddenLightsInRenderedViews(m_cptr, from_doc);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe IOn3dmConstructionPlaneGridDefaults GridDefaults()
        {
            ON_3dmConstructionPlaneGridDefaults* rc = UnsafeNativeMethods.CRhinoDocProperties_GridDefaults(m_cptr);
            GC.KeepAlive(this);
            // Borrowed grid defaults, with this object as owner.
            return new On3dmConstructionPlaneGridDefaults(rc, this);
        }

        public unsafe IOn3dmRevisionHistory RevisionHistory()
        {
            ON_3dmRevisionHistory* rc = UnsafeNativeMethods.CRhinoDocProperties_RevisionHistory(m_cptr);
            GC.KeepAlive(this);
            // Borrowed revision history, with this object as owner.
            return new On3dmRevisionHistory(rc, this);
        }

        public unsafe IOn3dmNotes Notes()
        {
            ON_3dmNotes* rc = UnsafeNativeMethods.CRhinoDocProperties_Notes(m_cptr);
            GC.KeepAlive(this);
            // Borrowed notes, with this object as owner.
            return new On3dmNotes(rc, this);
        }
        #endregion
        #region Explicitly implemented interface methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
          // true means an explicit Dispose, and false means the finalizer.
          if (A_0)
          {
            DisposeNative();
          }
          else
          {
            FinalizeNative();
          }
        }
        /// <summary>
        /// Call this function when you are finished using this object and suspect a large memory commitment. The garbage collector may or may not
        /// immediately delete this object.
        /// </summary>
        public void Dispose()
        {
           Dispose(true);
           System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.Input.Custom.PickCustom for equivalent functionality")]
    public partial class MRhinoPickContext : IRhinoPickContext, IDisposable
    {
        internal unsafe CRhinoPickContext* m_ptr;
        internal unsafe CRhinoPickContext* m_cptr;
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;

        #region constructors
        public MRhinoPickContext()
        {
            m_bDoDelete = true;
            unsafe
            {
                // The native pick context is built in a 1024-byte raw block. The same size must be
                // passed to operator_delete in the cleanup paths and in the failure path below.
                CRhinoPickContext* ptr_new = (CRhinoPickContext*)UnsafeNativeMethods.operator_new(1024ul);
                CRhinoPickContext* ptr = null;
                bool _ctor_success = false;
                try
                {
                 if (ptr_new == null) { ptr = null; }
                 else
                 {
                   ptr = UnsafeNativeMethods.CRhinoPickContext_Construct(ptr_new);
                 }
                 _ctor_success = true;
                }
                finally
                {
                  // If construction throws, the raw block is released before the exception
                  // propagates.
                  if (!_ctor_success) UnsafeNativeMethods.operator_delete((void*)ptr_new, 1024ul);
                }
                m_ptr = ptr;
                m_cptr = ptr;
            }
            GC.KeepAlive(this);
        }
        protected unsafe MRhinoPickContext(System.ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }
        #endregion
        #region internal constructors
        /// <summary>
        /// Borrowed, read-only and never deleted by this wrapper. The owner is kept alive alongside
        /// it.
        /// </summary>
        internal unsafe MRhinoPickContext(CRhinoPickContext* ptr, object owner) {
          m_cptr = ptr;
          m_ptr = null;
          m_bDoDelete = false;
          m_pOwnerObject=owner;
        }
        internal unsafe MRhinoPickContext(CRhinoPickContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
        }
        internal unsafe MRhinoPickContext(CRhinoPickContext* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
        }
        ~MRhinoPickContext()
        {
          Dispose(false);
        }
        #endregion
        #region dispose pattern virtual methods
        /// <summary>
        /// Call this method to stop a class from being deleted at garbage collection time.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }
        /// <summary>
        /// This function should be used with extreme care. Changing by force the native pointers may result in a crash at garbage collection time.
        /// </summary>
        /// <param name="cptr">constant pointer to native memory</param>
        /// <param name="ptr">modifiable pointer to native memory</param>
        internal unsafe void SetPointers(CRhinoPickContext* cptr, CRhinoPickContext* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }

        #endregion

        #region Protected class initializers for inheritors to use

        /// <summary>
        /// This method sets the delete flag to true or false.
        /// </summary>
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            m_bDoDelete = on;
        }

        /// <summary>
        /// This method sets the owner object for a class.
        /// </summary>
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Return the address of m_cptr as a value.
        /// </summary>
        public IntPtr InternalPointer
        {
            get
            {
                unsafe
                {
                    return new IntPtr((void*)m_cptr);
                }
            }
        }
        #endregion

        private void DisposeNative()
        {
            unsafe
            {
                CRhinoPickContext* m_ptr_ = m_ptr;
                // Deletes only an owned, modifiable object, and skips the deletion during host
                // shutdown.
                if (m_ptr_ != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
                {
                    UnsafeNativeMethods.CRhinoPickContext_Destruct(m_ptr_);
                    UnsafeNativeMethods.operator_delete((void*)m_ptr_, 1024ul);
                }
                // Clearing the state makes repeated disposal a no-op.
                m_bDoDelete = false;
                m_ptr = null;
                m_cptr = null;
            }
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private void FinalizeNative()
        {
            unsafe
            {
                CRhinoPickContext* m_ptr_ = m_ptr;
                if (m_ptr_ != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
                {
                    UnsafeNativeMethods.CRhinoPickContext_Destruct(m_ptr_);
                    UnsafeNativeMethods.operator_delete((void*)m_ptr_, 1024ul);
                }
                m_bDoDelete = false;
                m_ptr = null;
                m_cptr = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IntPtr is an architecture sized type. It would be inappropriate to attempt to marshal an IntPtr as a 4 or 8 byte value.
        /// This method provides a constructor for this object from a native c++ class pointer modelled on the System.IntPtr
        /// object. In this method, the boolean flags are passed by the caller to specialize the treatment of the native code memory.
        /// a false value for isConst indicates an object the native code can modify; a false doDelete value indicates that the object
        /// should not be deleted by the garbage collector.
        /// </summary>
        public static unsafe MRhinoPickContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
        {
            if (ptr==IntPtr.Zero)
              return null;
            // isConst discards doDelete. A zero pointer yields null.
            return isConst?new MRhinoPickContext((CRhinoPickContext*)ptr.ToPointer(), owner):new MRhinoPickContext((CRhinoPickContext*)ptr.ToPointer(), doDelete, owner);
        }
        /// <summary>
        /// Provides a constructor for this object from a native c++ class pointer.
        /// </summary>
        public static unsafe MRhinoPickContext WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete )
        {
            if (ptr==IntPtr.Zero)
              return null;
            return isConst?new MRhinoPickContext((CRhinoPickContext*)ptr.ToPointer(), null):new MRhinoPickContext((CRhinoPickContext*)ptr.ToPointer(), doDelete, null);
        }

        #region Explicitly implemented interface methods
        IRhinoView IRhinoPickContext.View
        {
            get
            {
                unsafe
                {
                    // The first 8 bytes of the native pick context are read as the value
                    // identifying the view. Zero means no view and gives null. The wrapper passes
                    // itself as owner of the view wrapper.
                    ulong rc = *(ulong*)m_cptr;
                    if (rc > 0) return new MRhinoView((CRhinoView*)rc, this);
                    return null;
                }
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAcceptableCandidate(IRhinoObject @object, [MarshalAs(UnmanagedType.U1)] bool ignoreSelectionState, [MarshalAs(UnmanagedType.U1)] bool ignoreLayerLocking, [MarshalAs(UnmanagedType.U1)] bool ignoreLayerVisibility)
        {
            unsafe
            {
                CRhinoPickContext* ptr_this = m_cptr;
                // The candidate must be an MRhinoObject, otherwise the cast throws. A null
                // candidate throws NullReferenceException before native code is called.
                CRhinoObject* ptr__object = ((MRhinoObject)@object).m_cptr;

                // The three flags relax the selection-state, layer-locking and layer-visibility
                // tests respectively.
                bool rc = UnsafeNativeMethods.CRhinoPickContext_IsAcceptableCandidate(ptr_this, ptr__object, ignoreSelectionState, ignoreLayerLocking, ignoreLayerVisibility);

                // Keeps this wrapper, and so its native object, from being finalized until the
                // native call has returned.
                GC.KeepAlive(this);

                return rc;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
          if (A_0)
          {
            DisposeNative();
          }
          else
          {
            FinalizeNative();
          }
        }
        /// <summary>
        /// Call this function when you are finished using this object and suspect a large memory commitment. The garbage collector may or may not
        /// immediately delete this object.
        /// </summary>
        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }
        #endregion
    }
}
namespace MIROZO.Rhino
{
    [Obsolete]
    public class MRhinoDump : OnTextLog, IRhinoDump
    {
      /// <summary>
      /// These fields hide the base text log pointers and hold the same addresses typed as
      /// CRhinoDump. SetPointers keeps both sets in step.
      /// </summary>
      internal unsafe new CRhinoDump* m_ptr;
      internal unsafe new CRhinoDump* m_cptr;
    #region constructors
      /// <summary>
      /// The base constructor records the pointer as a borrowed text log with this owner. This
      /// class adds only the typed copies.
      /// </summary>
      internal unsafe MRhinoDump(CRhinoDump* ptr, object owner) : base((ON_TextLog*)ptr, owner)
      {
         bool ctor_ok = false;
         try
         {
            m_cptr = ptr;
            m_ptr = null;
            ctor_ok = true;
         }
         finally
         {
            // If filling in the typed pointers fails, the base is disposed so that any ownership
            // it took is released.
            if (!ctor_ok)
                 base.Dispose(true);
         }
      }
      /// <summary>
      /// Ownership follows handleDelete and is enforced by the base class, which performs the
      /// actual native delete.
      /// </summary>
      internal unsafe MRhinoDump(CRhinoDump* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((ON_TextLog*)ptr, handleDelete, owner)
      {
         bool ctor_ok = false;
         try
         {
            m_ptr = ptr;
            m_cptr = ptr;
            ctor_ok = true;
         }
         finally
         {
            if (!ctor_ok)
                 base.Dispose(true);
         }
      }

      internal unsafe void SetPointers(CRhinoDump* cptr, CRhinoDump* ptr)
      {
         m_cptr = cptr;
         m_ptr = ptr;
         // The base pointers are updated too. Otherwise the base would dispose or write through a
         // different object than this class reads.
         base.m_cptr = (ON_TextLog*)cptr;
         base.m_ptr = (ON_TextLog*)ptr;
      }
    #endregion
    #region class methods
      /// <summary>
      /// IntPtr is an architecture sized type. It would be inappropriate to attempt to marshal an IntPtr as a 4 or 8 byte value.
      /// This method provides a constructor for this object from a native c++ class pointer modelled on the System.IntPtr
      /// object. In this method, the boolean flags are passed by the caller to specialize the treatment of the native code memory.
      /// a false value for isConst indicates an object the native code can modify; a false doDelete value indicates that the object
      /// should not be deleted by the garbage collector.
      /// </summary>
      public static unsafe MRhinoDump WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
      {
          if (ptr==IntPtr.Zero)
              return null;
          // The isConst path ignores doDelete and gives a non-owning wrapper.
          return isConst?new MRhinoDump((CRhinoDump*)ptr.ToPointer(), owner):new MRhinoDump((CRhinoDump*)ptr.ToPointer(), doDelete, owner);
      }
      public static unsafe MRhinoDump WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
          if (ptr==IntPtr.Zero)
              return null;
          return isConst?new MRhinoDump((CRhinoDump*)ptr.ToPointer(), null):new MRhinoDump((CRhinoDump*)ptr.ToPointer(), doDelete, null);
      }
      #endregion

        #region Explicitly implemented interface methods
        private unsafe void DisposeNative()
        {
            // Only the typed copies are cleared here. Freeing the native object is left to the
            // base class Dispose.
            m_ptr = null;
            m_cptr = null;
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
          if (A_0)
          {
            // finally guarantees that base cleanup still runs if clearing the typed pointers
            // throws.
            try
            {
              DisposeNative();
            }
            finally
            {
              base.Dispose(true);
            }
          }
          else
          {
            // During finalization the typed copies are left untouched, and only the base class
            // releases native memory.
            base.Dispose(false);
          }
        }
        #endregion
    }
}
