/*
 * Wraps a native trace-image object in a managed IDisposable class. The public constructors
 * allocate 336 bytes and own a new or copied native object. WrapNativePointer and the internal
 * constructors attach to existing objects as read-only or writable views. Operator ==, operator !=
 * and Equals all compare through Module1.IsEqualViewTraceImage, and m_plane exposes the same
 * native address as a plane. Disposal destructs and frees through m_ptr only while m_bDoDelete is
 * set.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Stores image properties.
  /// </summary>
  [Obsolete]
  public class On3dmViewTraceImage : IOn3dmViewTraceImage, IDisposable
  {
	  
	  public On3dmViewTraceImage()
        {
          m_bDoDelete = true;
          unsafe
          {
            // The 336-byte count here must match the one passed to every Module1.delete call.
            ON_3dmViewTraceImage* pMemory = (ON_3dmViewTraceImage*)Module1.Allocate(336ul);
            ON_3dmViewTraceImage* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructViewTraceImage(pMemory);
              constructed = true;
            }
            finally
            {
              // Frees the block only if ConstructViewTraceImage threw; a null Allocate result
              // leaves both pointers null.
              if( !constructed )
                Module1.delete((void*)pMemory, 336ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }
        /// <summary>
        /// Deep copy into a new owned block. other must be an On3dmViewTraceImage or the cast
        /// throws InvalidCastException, and null fails with NullReferenceException at
        /// source.m_cptr.
        /// </summary>
        public On3dmViewTraceImage(IOn3dmViewTraceImage other)
        {
          On3dmViewTraceImage source = (On3dmViewTraceImage)other;
          m_bDoDelete = true;
          unsafe
          {
            ON_3dmViewTraceImage* pSource = source.m_cptr;
            ON_3dmViewTraceImage* pMemory = (ON_3dmViewTraceImage*)Module1.Allocate(336ul);
            ON_3dmViewTraceImage* pNew = null;
            bool constructed = false;
            try
            {
              if( pMemory != null )
                pNew = Module1.ConstructViewTraceImage(pMemory, pSource);
              constructed = true;
            }
            finally
            {
              if( !constructed )
                Module1.delete((void*)pMemory, 336ul);
            }
            m_ptr = pNew;
            m_cptr = m_ptr;
          }GC.KeepAlive(this);
        }

        #region protected constructors
        /// <summary>
        /// Protected default constructor
        /// </summary>
        protected unsafe On3dmViewTraceImage (System.ValueType s) {
			// s is not read; the wrapper holds no native object until SetPointers.
			m_ptr = null;
          m_cptr=null;
          
        }
        #endregion
        #region protected constructors
        /// <summary>
        /// Read-only view: owner stays referenced so it remains reachable, and disposal frees
        /// nothing because m_ptr is null.
        /// </summary>
        internal unsafe On3dmViewTraceImage(ON_3dmViewTraceImage* ptr, Object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// handleDelete true hands the native object's lifetime to this wrapper.
        /// </summary>
        internal unsafe On3dmViewTraceImage(ON_3dmViewTraceImage* ptr, Boolean handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe On3dmViewTraceImage(ON_3dmViewTraceImage* ptr, Boolean handleDelete, Object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }
        #endregion
        
        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }
        internal unsafe ON_3dmViewTraceImage* m_ptr;
        internal unsafe ON_3dmViewTraceImage* m_cptr;
		internal object m_pOwnerObject;
		internal bool m_bDoDelete;
        /// <summary>
        /// m_ptr alone controls freeing; m_cptr serves reads and comparisons.
        /// </summary>
        internal unsafe void SetPointers(ON_3dmViewTraceImage* cptr, ON_3dmViewTraceImage* ptr)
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

		~On3dmViewTraceImage()
        {
          Dispose(false);
        }
        /// <summary>
        /// Destructs and then frees the 336 bytes, only for an owned writable pointer outside
        /// module shutdown. Clearing the fields afterwards makes repeated disposal do nothing.
        /// </summary>
        private unsafe void DisposeNative() {
          ON_3dmViewTraceImage* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructViewTraceImage(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 336ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
			System.GC.SuppressFinalize(this);
          System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Finalizer path; there is no SuppressFinalize because finalization is already in
        /// progress.
        /// </summary>
        private unsafe void FinalizeNative() {
          ON_3dmViewTraceImage* tmp_ptr = m_ptr;
          if( null!=tmp_ptr && m_bDoDelete && !Module1.g_InShutDown ) {
            Module1.DestructViewTraceImage(tmp_ptr);
            Module1.delete((void*)tmp_ptr, 336ul);
          }
          m_bDoDelete=false;
          m_ptr=null;
          m_cptr=null;
          System.GC.KeepAlive(this);
        }

        /// <summary>
        /// IntPtr.Zero gives null. isConst true builds a non-owning view regardless of doDelete.
        /// </summary>
        public static On3dmViewTraceImage WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmViewTraceImage((ON_3dmViewTraceImage*)(ptr.ToPointer()), owner);
                }
                else
                {
                    return new On3dmViewTraceImage((ON_3dmViewTraceImage*)(ptr.ToPointer()), doDelete, owner);
                }
            }
        }

        public static On3dmViewTraceImage WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
        {
            if( ptr==System.IntPtr.Zero )
                return null;
            unsafe
            {
                if( isConst )
                {
                    return new On3dmViewTraceImage((ON_3dmViewTraceImage*)(ptr.ToPointer()), null);
                }
                else
                {
                    return new On3dmViewTraceImage((ON_3dmViewTraceImage*)(ptr.ToPointer()), doDelete, null);
                }
            }
        }

		/// <summary>
		/// The returned OnPlane keeps this wrapper as its owner, so the trace image stays reachable
		/// while the plane is in use.
		/// </summary>
		IOnPlane IOn3dmViewTraceImage.m_plane { get {
				
				unsafe{
				  ON_Plane* pValue = (ON_Plane*)m_cptr;
				// for m_plane, pValue should be the this pointer unless the field is at a non-zero offset
				  return new OnPlane(pValue, this);}
			}}
		
		/// <summary>
		/// Casting left to Object makes the null tests reference comparisons instead of calls back
		/// into this operator. Two nulls are equal and exactly one null is unequal; otherwise the
		/// two native objects are compared.
		/// </summary>
		public static unsafe Boolean operator==(On3dmViewTraceImage left, IOn3dmViewTraceImage right)
        {
          if( (Object)left == null && right == null )
            return true;
          if( null==right || (Object)left == null )
            return false;
          // Throws InvalidCastException when right is any other IOn3dmViewTraceImage
          // implementation.
          ON_3dmViewTraceImage* ptrRight = ((On3dmViewTraceImage)right).m_cptr;
          return MIROZO.OpenNURBS.Module1.IsEqualViewTraceImage(left.m_cptr, ptrRight);
        }

        /// <summary>
        /// Negates ==, so the null rules carry over: null != null is false.
        /// </summary>
        public static Boolean operator !=(On3dmViewTraceImage left, IOn3dmViewTraceImage right)
        {
          return !(left == right);
        }
		#region virtual method wrappers
		
		/// <summary>
		/// Writes through archive.m_ptr and returns the native result.
		/// </summary>
		public Boolean Write(ref OnBinaryArchive archive) {
          Boolean rc;
          unsafe{
            ON_BinaryArchive* pLocal_archive = archive.m_ptr;
            rc = MIROZO.OpenNURBS.Module1.WriteViewTraceImage(m_cptr, pLocal_archive);
          }GC.KeepAlive(this);
          return rc;
        }
		
		/// <summary>
		/// Returns false for null. A non-null argument of another implementation throws
		/// InvalidCastException, and the comparison uses the same native call as ==.
		/// </summary>
		public virtual Boolean Equals(IOn3dmViewTraceImage other)
        {
          if( null==other )
            return false;
          Boolean rc;
          unsafe{
            On3dmViewTraceImage otherC = (On3dmViewTraceImage)other;
            rc = MIROZO.OpenNURBS.Module1.IsEqualViewTraceImage(m_cptr, otherC.m_cptr);
          }GC.KeepAlive(this);
          return rc;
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
