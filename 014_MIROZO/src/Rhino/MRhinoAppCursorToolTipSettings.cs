/*
 * Wraps a native cursor tooltip settings object, exposing whether cursor tooltips are enabled and
 * a call that saves the settings to a profile. m_cptr is the pointer used for reads and native
 * calls, while m_ptr is the pointer that may be deleted. The constructors and WrapNativePointer
 * set m_bDoDelete to decide whether this wrapper frees the native object. DestroyPointer or
 * FinalizePointer then performs that delete once and leaves both pointers null.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[ObsoleteAttribute("See Rhino.ApplicationSettings namespace for equivalent functionality")]
	public partial class MRhinoAppCursorToolTipSettings : 
		IRhinoAppCursorToolTipSettings, 
		IDisposable
	{
		#region members
		/// <summary>
		/// Only this pointer is handed to the native delete. Const wrappers leave it null so they
		/// never free memory they do not own.
		/// </summary>
		internal unsafe CRhinoAppCursorToolTipSettings* m_ptr;
		internal unsafe CRhinoAppCursorToolTipSettings* m_cptr;
		/// <summary>
		/// Holds the object that supplied the native data, keeping it reachable while this wrapper
		/// is.
		/// </summary>
		internal Object m_pOwnerObject;
		internal bool m_bDoDelete;
		#endregion

		#region constructors
		public unsafe MRhinoAppCursorToolTipSettings()
		{
			m_bDoDelete = true;
			// Creates a fresh native object that this wrapper owns and deletes on Dispose.
			CRhinoAppCursorToolTipSettings* ptr = (CRhinoAppCursorToolTipSettings*) CRhinoAppCursorToolTipSettings.New();
			m_ptr = ptr; m_cptr = ptr;
			GC.KeepAlive(this);
		}

		protected
		unsafe MRhinoAppCursorToolTipSettings( ValueType s )
		{
			m_ptr=null; m_cptr = null;
		}


		internal unsafe MRhinoAppCursorToolTipSettings(CRhinoAppCursorToolTipSettings* ptr, Object owner)
		{
			m_cptr = ptr;
			// A const wrapper reads through m_cptr but has nothing to delete.
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal
		unsafe MRhinoAppCursorToolTipSettings( 
			CRhinoAppCursorToolTipSettings* ptr, 
			[MarshalAs(UnmanagedType.U1)] bool handleDelete )
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal
		unsafe MRhinoAppCursorToolTipSettings( 
			CRhinoAppCursorToolTipSettings* ptr, 
			[MarshalAs(UnmanagedType.U1)] bool handleDelete,
			Object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		#endregion

		#region methods
		internal virtual
		void ReleaseOwnership()
		{
			// Lets the native object outlive this wrapper: Dispose still clears the pointers but
			// skips the delete.
			m_bDoDelete = false;
		}

		internal 
		unsafe void SetPointers( 
			CRhinoAppCursorToolTipSettings* cptr, 
			CRhinoAppCursorToolTipSettings* ptr )
		{
			// The two pointers can differ, but only ptr can ever be deleted.
			m_cptr = cptr;
			m_ptr = ptr;
		}

		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on){
			m_bDoDelete = on;
		}

		protected void SetOwnerReference(Object owner){
			m_pOwnerObject=owner;
		}
		#endregion

		#region properties
		public unsafe IntPtr InternalPointer
		{
			get
			{
				 IntPtr rc = new IntPtr(m_cptr);
			  return rc;
			}
		}
		#endregion

		#region destructors
		private unsafe void DestroyPointer()
		{
			CRhinoAppCursorToolTipSettings* ptr = m_ptr;
			// The delete is skipped during shutdown, when the native object is not owned, or when
			// m_ptr is null.
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppCursorToolTipSettings.delete( ptr );
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			// Dispose() also calls SuppressFinalize, so the second call is redundant but harmless.
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);	
		}

		private unsafe void FinalizePointer()
		{
			CRhinoAppCursorToolTipSettings* ptr = m_ptr;
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppCursorToolTipSettings.delete( ptr );
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.KeepAlive(this);		
		}


		#endregion
		
		#region Static methods

		public static unsafe MRhinoAppCursorToolTipSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete,
			Object owner)
		{
			// IntPtr.Zero yields null. isConst takes precedence over doDelete.
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppCursorToolTipSettings((CRhinoAppCursorToolTipSettings*)ptr.ToPointer(), owner);
			else
				return new MRhinoAppCursorToolTipSettings((CRhinoAppCursorToolTipSettings*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoAppCursorToolTipSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppCursorToolTipSettings((CRhinoAppCursorToolTipSettings*)ptr.ToPointer(), null);
			else
				return new MRhinoAppCursorToolTipSettings((CRhinoAppCursorToolTipSettings*)ptr.ToPointer(), doDelete, null);
		}

		#endregion


		#region abstract class impl
		public
		unsafe bool m_bEnableCursorToolTips
		{
			[return: MarshalAs(UnmanagedType.U1)]			
			get
			{
				 // The flag is the first byte of the native object, and nonzero means true.
				 bool rc = *((byte *) (m_cptr) ) != 0;
			  return rc;
			}
		}

		public unsafe void SaveProfile( ref MRhinoProfileContext arg1 )
		{
			CRhinoAppCursorToolTipSettings.SaveProfile( m_cptr, arg1.m_ptr );
			// Prevents the wrapper from becoming unreachable before the native save finishes.
			GC.KeepAlive(this);
		}
		#endregion

		#region dispose
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				DestroyPointer();
			else
				FinalizePointer();

		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}		
		#endregion
	}

}
