/*
 * Wraps an existing native grid-defaults object, obtained through WrapNativePointer or the
 * internal constructors. The wrapper is either a read-only view (m_cptr only) or a writable,
 * optionally owning wrapper (m_ptr and m_cptr). m_grid_spacing, Write and Dump read through
 * m_cptr. Dispose and the finalizer release the 32-byte native block through m_ptr only while
 * m_bDoDelete is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Defines additional values for the on3dmConstructionPlane structure.
  /// </summary>
  [Obsolete]
  public partial class On3dmConstructionPlaneGridDefaults : IOn3dmConstructionPlaneGridDefaults, IDisposable
  {

          /// <summary>
          /// Writable pointer, the only one that is ever freed; it is null for read-only views.
          /// </summary>
          internal unsafe ON_3dmConstructionPlaneGridDefaults* m_ptr;
          /// <summary>
          /// Pointer used for every read and native call; it is non-null for both kinds of wrapper
          /// until disposal.
          /// </summary>
          internal unsafe ON_3dmConstructionPlaneGridDefaults* m_cptr;
		  /// <summary>
		  /// Held only as a reference, so the owning object stays reachable while this wrapper
		  /// exists.
		  /// </summary>
		  internal object m_pOwnerObject;
		  /// <summary>
		  /// True when this wrapper must free m_ptr; disposal clears it, so freeing happens at most
		  /// once.
		  /// </summary>
		  internal bool m_bDoDelete;
        /// <summary>
        /// Protected default constructor
        /// </summary>
        protected  unsafe On3dmConstructionPlaneGridDefaults (System.ValueType s) {
			// s is not read; the wrapper stays empty until SetPointers fills it.
			m_ptr = null;
          m_cptr=null;
          
        }
        /// <summary>
        /// Read-only view: m_bDoDelete is false and m_ptr is null, so disposal never frees the
        /// native block.
        /// </summary>
        internal unsafe On3dmConstructionPlaneGridDefaults(ON_3dmConstructionPlaneGridDefaults* ptr, Object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        internal unsafe On3dmConstructionPlaneGridDefaults(ON_3dmConstructionPlaneGridDefaults* ptr, Boolean handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe On3dmConstructionPlaneGridDefaults(ON_3dmConstructionPlaneGridDefaults* ptr, Boolean handleDelete, Object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }
        /// <summary>
        /// Passing a null ptr with a non-null cptr turns the wrapper into a read-only view.
        /// </summary>
        internal unsafe void SetPointers(ON_3dmConstructionPlaneGridDefaults* cptr, ON_3dmConstructionPlaneGridDefaults* ptr)
        {
          m_cptr = cptr;
          m_ptr = ptr;
        }
        /// <summary>
        /// Provides protected access to setting the class's m_bDoDelete flag.
        /// </summary>
        /// <param name="on"> the value to turn on if true, or off if false</param>
        protected void SetDoDeleteFlag(Boolean on)
        {
          m_bDoDelete = on;
        }
        /// <summary>
        /// Provides protected access to setting the class's m_pOwnerObject reference.
        /// </summary>
        protected void SetOwnerReference(Object owner)
        {
          m_pOwnerObject = owner;
        }
		public System.IntPtr InternalPointer
		{
			get{unsafe{return new System.IntPtr(m_cptr);}}
		}

		~On3dmConstructionPlaneGridDefaults()
        {
          Dispose(false);
        }
        /// <summary>
        /// Only the raw 32-byte block is released, with no destruct call first. Nothing is freed
        /// during module shutdown or when this wrapper does not own m_ptr, but the fields are
        /// cleared either way, so repeated disposal does nothing.
        /// </summary>
        private unsafe void DisposeNative() {
          ON_3dmConstructionPlaneGridDefaults* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.delete((void*)tmp_ptr, 32ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
			System.GC.SuppressFinalize(this);
          System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Finalizer path with the same release rules; it omits SuppressFinalize because
        /// finalization is already running.
        /// </summary>
        private unsafe void FinalizeNative() {
          ON_3dmConstructionPlaneGridDefaults* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.delete((void*)tmp_ptr, 32ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
          System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null for IntPtr.Zero. isConst true ignores doDelete, so the native object is
        /// never freed through the returned wrapper.
        /// </summary>
        public static On3dmConstructionPlaneGridDefaults WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmConstructionPlaneGridDefaults((ON_3dmConstructionPlaneGridDefaults*)(ptr.ToPointer()), owner);
                }
                else
                {
                    return new On3dmConstructionPlaneGridDefaults((ON_3dmConstructionPlaneGridDefaults*)(ptr.ToPointer()), doDelete, owner);
                }
            }
        }

        public static On3dmConstructionPlaneGridDefaults WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmConstructionPlaneGridDefaults((ON_3dmConstructionPlaneGridDefaults*)(ptr.ToPointer()), null);
                }
                else
                {
                    return new On3dmConstructionPlaneGridDefaults((ON_3dmConstructionPlaneGridDefaults*)(ptr.ToPointer()), doDelete, null);
                }
            }
        }

		/// <summary>
		/// Reads the first eight bytes of the native object as a Double; m_cptr must still be set,
		/// which it is not after Dispose.
		/// </summary>
		public unsafe Double m_grid_spacing { get {
				
				
				Double rc = *(Double*)m_cptr;
				return rc;
			}}
		
		#region virtual method wrappers
		
		/// <summary>
		/// Writes through the archive's writable pointer and returns the native call's result.
		/// </summary>
		public Boolean Write(ref OnBinaryArchive arg1) {
          Boolean rc;
          unsafe{
            ON_BinaryArchive* pLocal_archive = arg1.m_ptr;
            rc = MIROZO.OpenNURBS.Module1.WriteConstructionPlaneGridDefaults(m_cptr, pLocal_archive);
          }GC.KeepAlive(this);
          return rc;
        }

        public void Dump(ref OnTextLog text_log) {
          unsafe
          {
            MIROZO.OpenNURBS.Module1.DumpConstructionPlaneGridDefaults(m_cptr, text_log.m_ptr);
          }GC.KeepAlive(this);
        }
		
		#endregion
        #region Dispose
        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
          if( disposing ) 
          {
            DisposeNative();
          
          } else 
          {
            FinalizeNative();
          }
        }

        /// <summary>
        /// Releases all unmanaged resources allocated to the object.
        /// </summary>
        public void Dispose() {
          // Always suppress Finalization.
          Dispose(true);
          System.GC.SuppressFinalize(this);
        }

        #endregion
  }
}
