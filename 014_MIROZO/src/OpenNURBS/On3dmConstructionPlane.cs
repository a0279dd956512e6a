/*
 * Wraps a native construction-plane object in a managed IDisposable class. The public constructors
 * allocate a 168-byte native block, construct a new or copied object in it, and own the result.
 * WrapNativePointer and the internal constructors attach to an existing native object instead,
 * either as a read-only view (m_cptr only) or as a writable wrapper (m_ptr and m_cptr). Reads,
 * Write and Dump all go through m_cptr. Freeing goes only through m_ptr and only while m_bDoDelete
 * is set, from Dispose or the finalizer, whichever runs first.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Construction plane settings
  /// </summary>
  [Obsolete("See Rhino.DocObjects.ConstructionPlane for equivalent functionality")]
  public partial class On3dmConstructionPlane : IOn3dmConstructionPlane, IDisposable
  {
	  
	  public On3dmConstructionPlane()
        {
          m_bDoDelete = true;
          unsafe
          {
            // The same 168-byte count is passed to Module1.delete on every release path, so the
            // allocate and free sizes must stay in step.
            ON_3dmConstructionPlane* pMemory = (ON_3dmConstructionPlane*)Module1.Allocate(168ul);
            ON_3dmConstructionPlane* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructConstructionPlane(pMemory);
              constructed = true;
            }
            finally
            {
              // Frees the raw block only when ConstructConstructionPlane threw, and the exception
              // then continues; a null allocation skips construction and leaves both pointers
              // null.
              if( !constructed )
                Module1.delete((void*)pMemory, 168ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }
        /// <summary>
        /// Deep-copies other into a new block that this wrapper owns. other must be an
        /// On3dmConstructionPlane: null fails with NullReferenceException at source.m_cptr, and any
        /// other implementation fails the cast with InvalidCastException.
        /// </summary>
        public On3dmConstructionPlane(IOn3dmConstructionPlane other)
        {
          On3dmConstructionPlane source = (On3dmConstructionPlane)other;
          m_bDoDelete = true;
          unsafe
          {
            ON_3dmConstructionPlane* pSource = source.m_cptr;
            ON_3dmConstructionPlane* pMemory = (ON_3dmConstructionPlane*)Module1.Allocate(168ul);
            ON_3dmConstructionPlane* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructConstructionPlane(pMemory, pSource);
              constructed = true;
            }
            finally
            {
              if( !constructed )
                Module1.delete((void*)pMemory, 168ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }

        #region protected constructors
        /// <summary>
        /// Protected default constructor
        /// </summary>
        protected unsafe On3dmConstructionPlane (System.ValueType s) {
			// s is never read; both pointers stay null and m_bDoDelete keeps its default false, so
			// the instance refers to nothing until SetPointers is called.
			m_ptr = null;
          m_cptr=null;
          
        }
        #endregion
        #region protected constructors
        /// <summary>
        /// Read-only view: m_ptr stays null, so disposal never frees the native object, and holding
        /// owner keeps it reachable as long as this view is.
        /// </summary>
        internal unsafe On3dmConstructionPlane(ON_3dmConstructionPlane* ptr, Object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// With handleDelete true, this wrapper destructs and frees ptr on disposal, so the native
        /// object must not also be freed elsewhere.
        /// </summary>
        internal unsafe On3dmConstructionPlane(ON_3dmConstructionPlane* ptr, Boolean handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe On3dmConstructionPlane(ON_3dmConstructionPlane* ptr, Boolean handleDelete, Object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }
        #endregion
        
        /// <summary>
        /// After this, disposal only clears the pointers, and whoever takes the native object over
        /// must free it.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }
        internal unsafe ON_3dmConstructionPlane* m_ptr;
        internal unsafe ON_3dmConstructionPlane* m_cptr;
		internal object m_pOwnerObject;
		internal bool m_bDoDelete;
        /// <summary>
        /// m_ptr alone decides whether disposal can free; a null ptr with a non-null cptr makes the
        /// wrapper read-only.
        /// </summary>
        internal unsafe void SetPointers(ON_3dmConstructionPlane* cptr, ON_3dmConstructionPlane* ptr)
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
		/// <summary>
		/// Exposes m_cptr, so read-only views report their pointer too; the result is IntPtr.Zero
		/// after disposal.
		/// </summary>
		public System.IntPtr InternalPointer
		{
			get{unsafe{return new System.IntPtr(m_cptr);}}
		}

		~On3dmConstructionPlane()
        {
          Dispose(false);
        }
        /// <summary>
        /// Destructs and frees only when m_ptr is set, this wrapper owns it and the module is not
        /// shutting down. The fields are cleared in every case, so a second Dispose or a later
        /// finalization finds nothing to free.
        /// </summary>
        private unsafe void DisposeNative() {
          ON_3dmConstructionPlane* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructConstructionPlane(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 168ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
			System.GC.SuppressFinalize(this);
          System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Finalizer-side twin of DisposeNative; it skips SuppressFinalize because finalization is
        /// already under way.
        /// </summary>
        private unsafe void FinalizeNative() {
          ON_3dmConstructionPlane* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructConstructionPlane(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 168ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
          System.GC.KeepAlive(this);
        }

        /// <summary>
        /// IntPtr.Zero yields null. isConst true builds a read-only view and ignores doDelete, so
        /// WrapNativePointer(p, true, true, o) never frees p; with isConst false, doDelete decides
        /// ownership.
        /// </summary>
        public static On3dmConstructionPlane WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmConstructionPlane((ON_3dmConstructionPlane*)(ptr.ToPointer()), owner);
                }
                else
                {
                    return new On3dmConstructionPlane((ON_3dmConstructionPlane*)(ptr.ToPointer()), doDelete, owner);
                }
            }
        }

        public static On3dmConstructionPlane WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmConstructionPlane((ON_3dmConstructionPlane*)(ptr.ToPointer()), null);
                }
                else
                {
                    return new On3dmConstructionPlane((ON_3dmConstructionPlane*)(ptr.ToPointer()), doDelete, null);
                }
            }
        }

		/// <summary>
		/// The OnPlane keeps this wrapper as its owner, so the construction plane stays reachable
		/// while the plane is in use.
		/// </summary>
		IOnPlane IOn3dmConstructionPlane.m_plane { get {
				
				unsafe{
				  ON_Plane* pValue = (ON_Plane*)m_cptr;
				// for m_plane, pValue should be the this pointer unless the field is at a non-zero offset
				  return new OnPlane(pValue, this);}
			}}
		
		#region virtual method wrappers
		
		/// <summary>
		/// Writes through the archive's m_ptr and returns the native result; GC.KeepAlive stops the
		/// finalizer from running during the native call.
		/// </summary>
		public Boolean Write(ref OnBinaryArchive arg1) {
          Boolean rc;
          unsafe{
            ON_BinaryArchive* pLocal_archive = arg1.m_ptr;
            rc = MIROZO.OpenNURBS.Module1.WriteConstructionPlane(m_cptr, pLocal_archive);
          }GC.KeepAlive(this);
          return rc;
        }

        public void Dump(ref OnTextLog text_log) {
          unsafe
          {
            MIROZO.OpenNURBS.Module1.DumpConstructionPlane(m_cptr, text_log.m_ptr);
          }GC.KeepAlive(this);
        }
		
		#endregion
        #region Dispose
        /// <summary>
        /// disposing is true when Dispose() is called explicitly and false when the finalizer runs,
        /// which routes to FinalizeNative.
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
