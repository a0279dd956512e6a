/*
 * Wraps a native view-position object in a managed IDisposable class. The public constructors
 * allocate 40 bytes, construct a new or copied native object in them, and own the result.
 * WrapNativePointer and the internal constructors attach to an existing object as a read-only view
 * or as a writable, optionally owning wrapper. m_wnd_left and Write read through m_cptr. Dispose
 * or the finalizer destructs and frees through m_ptr only while m_bDoDelete is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Stores window properties.
  /// </summary>
  [Obsolete]
  public class On3dmViewPosition : IOn3dmViewPosition, IDisposable
  {
	  
	  public On3dmViewPosition()
        {
          m_bDoDelete = true;
          unsafe
          {
            // The allocation and every free use the same 40-byte count.
            ON_3dmViewPosition* pMemory = (ON_3dmViewPosition*)Module1.Allocate(40ul);
            ON_3dmViewPosition* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructViewPosition(pMemory);
              constructed = true;
            }
            finally
            {
              // Reached with constructed false only when ConstructViewPosition threw; the block is
              // returned and the exception continues. A null allocation skips construction and
              // leaves both pointers null.
              if( !constructed )
                Module1.delete((void*)pMemory, 40ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }
        /// <summary>
        /// other must be an On3dmViewPosition: null fails with NullReferenceException at
        /// source.m_cptr, and any other implementation fails with InvalidCastException. The new
        /// native copy is owned by this wrapper.
        /// </summary>
        public On3dmViewPosition(IOn3dmViewPosition other)
        {
          On3dmViewPosition source = (On3dmViewPosition)other;
          m_bDoDelete = true;
          unsafe
          {
            ON_3dmViewPosition* pSource = source.m_cptr;
            ON_3dmViewPosition* pMemory = (ON_3dmViewPosition*)Module1.Allocate(40ul);
            ON_3dmViewPosition* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructViewPosition(pMemory, pSource);
              constructed = true;
            }
            finally
            {
              if( !constructed )
                Module1.delete((void*)pMemory, 40ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }

        #region protected constructors
        /// <summary>
        /// Protected default constructor
        /// </summary>
        protected unsafe On3dmViewPosition (System.ValueType s) {
			// s is never read; the instance refers to nothing until SetPointers is called.
			m_ptr = null;
          m_cptr=null;
          
        }
        #endregion
        #region protected constructors
        /// <summary>
        /// Read-only view: m_ptr is null and m_bDoDelete is false, so disposal never touches the
        /// native object; owner stays reachable through m_pOwnerObject.
        /// </summary>
        internal unsafe On3dmViewPosition(ON_3dmViewPosition* ptr, Object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        internal unsafe On3dmViewPosition(ON_3dmViewPosition* ptr, Boolean handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        /// <summary>
        /// With handleDelete true, this wrapper destructs and frees ptr on disposal.
        /// </summary>
        internal unsafe On3dmViewPosition(ON_3dmViewPosition* ptr, Boolean handleDelete, Object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }
        #endregion
        
        /// <summary>
        /// Drops ownership, so disposal only clears the pointers.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }
        internal unsafe ON_3dmViewPosition* m_ptr;
        internal unsafe ON_3dmViewPosition* m_cptr;
		internal object m_pOwnerObject;
		internal bool m_bDoDelete;
        /// <summary>
        /// m_ptr alone controls freeing; m_cptr serves reads and native calls.
        /// </summary>
        internal unsafe void SetPointers(ON_3dmViewPosition* cptr, ON_3dmViewPosition* ptr)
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
		/// Returns m_cptr as an IntPtr, which is IntPtr.Zero once the wrapper is disposed.
		/// </summary>
		public System.IntPtr InternalPointer
		{
			get{unsafe{return new System.IntPtr(m_cptr);}}
		}

		~On3dmViewPosition()
        {
          Dispose(false);
        }
        /// <summary>
        /// Destructs and then frees, in that order, only when m_ptr is set, this wrapper owns it
        /// and the module is not shutting down. The fields are cleared every time, so repeat calls
        /// do nothing.
        /// </summary>
        private unsafe void DisposeNative() {
          ON_3dmViewPosition* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructViewPosition(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 40ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
			System.GC.SuppressFinalize(this);
          System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Same release as DisposeNative, but without SuppressFinalize, since the finalizer is
        /// already running.
        /// </summary>
        private unsafe void FinalizeNative() {
          ON_3dmViewPosition* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructViewPosition(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 40ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
          System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns null for IntPtr.Zero. isConst true builds a non-owning view and ignores
        /// doDelete.
        /// </summary>
        public static On3dmViewPosition WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmViewPosition((ON_3dmViewPosition*)(ptr.ToPointer()), owner);
                }
                else
                {
                    return new On3dmViewPosition((ON_3dmViewPosition*)(ptr.ToPointer()), doDelete, owner);
                }
            }
        }

        /// <summary>
        /// Same as the four-argument overload, with owner left null.
        /// </summary>
        public static On3dmViewPosition WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmViewPosition((ON_3dmViewPosition*)(ptr.ToPointer()), null);
                }
                else
                {
                    return new On3dmViewPosition((ON_3dmViewPosition*)(ptr.ToPointer()), doDelete, null);
                }
            }
        }

		/// <summary>
		/// Reinterprets the first eight bytes of the native object as a Double.
		/// </summary>
		public unsafe Double m_wnd_left { get {
				
				
				Double rc = *(Double*)m_cptr;
				return rc;
			}}
		#region virtual method wrappers
		
		/// <summary>
		/// Writes through archive.m_ptr; GC.KeepAlive keeps this wrapper alive until the native
		/// call returns.
		/// </summary>
		public Boolean Write(ref OnBinaryArchive archive) {
          Boolean rc;
          unsafe{
            ON_BinaryArchive* pLocal_archive = archive.m_ptr;
            rc = MIROZO.OpenNURBS.Module1.WriteViewPosition(m_cptr, pLocal_archive);
          }GC.KeepAlive(this);
          return rc;
        }
		
		#endregion
        #region Dispose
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
