/*
 * Wraps a native smart-track settings object, giving read access to its use-smart-track flag and a
 * way to save it to a profile. Reads and native calls go through m_cptr, and deletion goes through
 * m_ptr only. m_bDoDelete records whether this wrapper owns the native object. That flag is set by
 * the constructors and WrapNativePointer, and can be changed later through ReleaseOwnership or
 * SetDoDeleteFlag. Disposal frees an owned object unless the application is shutting down, then
 * nulls both pointers so later disposals are no-ops.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[ObsoleteAttribute("See Rhino.ApplicationSettings namespace for equivalent functionality")]
	public partial class MRhinoAppSmartTrackSettings : 
		IRhinoAppSmartTrackSettings, 
		IDisposable
	{
		#region members
		/// <summary>
		/// The deletable pointer. It stays null for const wrappers, so they cannot free the native
		/// object.
		/// </summary>
		internal unsafe CRhinoAppSmartTrackSettings* m_ptr;
		internal unsafe CRhinoAppSmartTrackSettings* m_cptr;
		/// <summary>
		/// Keeps the source object reachable for the lifetime of this wrapper.
		/// </summary>
		internal Object m_pOwnerObject;
		internal bool m_bDoDelete;
		#endregion

		#region constructors
		public unsafe MRhinoAppSmartTrackSettings()
		{
			m_bDoDelete = true;
			// New native object, owned by this wrapper and freed by Dispose.
			CRhinoAppSmartTrackSettings* ptr = (CRhinoAppSmartTrackSettings*) CRhinoAppSmartTrackSettings.New();
			m_ptr = ptr; m_cptr = ptr;
			GC.KeepAlive(this);
		}

		protected
		unsafe MRhinoAppSmartTrackSettings( ValueType s )
		{
			// Both pointers are null and m_bDoDelete is false, so SetPointers must supply a native
			// object before use.
			m_ptr=null; m_cptr = null;
		}


		internal unsafe MRhinoAppSmartTrackSettings(CRhinoAppSmartTrackSettings* ptr, Object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal
		unsafe MRhinoAppSmartTrackSettings( 
			CRhinoAppSmartTrackSettings* ptr, 
			[MarshalAs(UnmanagedType.U1)] bool handleDelete )
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal
		unsafe MRhinoAppSmartTrackSettings( 
			CRhinoAppSmartTrackSettings* ptr, 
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
			// After this call, disposal nulls the pointers without deleting the native object.
			m_bDoDelete = false;
		}

		internal 
		unsafe void SetPointers( 
			CRhinoAppSmartTrackSettings* cptr, 
			CRhinoAppSmartTrackSettings* ptr )
		{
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
			CRhinoAppSmartTrackSettings* ptr = m_ptr;
			// Deletes only when a deletable pointer exists, the wrapper owns it, and shutdown has
			// not begun.
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppSmartTrackSettings.delete( ptr );
			}
			// Resetting the state makes repeated disposal safe to call and makes InternalPointer
			// return IntPtr.Zero.
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);	
		}

		private unsafe void FinalizePointer()
		{
			CRhinoAppSmartTrackSettings* ptr = m_ptr;
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppSmartTrackSettings.delete( ptr );
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.KeepAlive(this);		
		}


		#endregion
		
		#region Static methods

		public static unsafe MRhinoAppSmartTrackSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete,
			Object owner)
		{
			// Returns null for a zero pointer. A const request creates a non-owning wrapper
			// whatever doDelete says.
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppSmartTrackSettings((CRhinoAppSmartTrackSettings*)ptr.ToPointer(), owner);
			else
				return new MRhinoAppSmartTrackSettings((CRhinoAppSmartTrackSettings*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoAppSmartTrackSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppSmartTrackSettings((CRhinoAppSmartTrackSettings*)ptr.ToPointer(), null);
			else
				return new MRhinoAppSmartTrackSettings((CRhinoAppSmartTrackSettings*)ptr.ToPointer(), doDelete, null);
		}

		#endregion


		#region abstract class impl
		public
		unsafe bool m_bUseSmartTrack
		{
			[return: MarshalAs(UnmanagedType.U1)]			
			get
			{
				 // Reads byte 0 of the native object, and any nonzero value is true.
				 bool rc = *((byte *) (m_cptr) ) != 0;
			  return rc;
			}
		}

		public unsafe void SaveProfile( ref MRhinoProfileContext arg1 )
		{
			CRhinoAppSmartTrackSettings.SaveProfile( m_cptr, arg1.m_ptr );
			// Keeps the wrapper alive until SaveProfile has returned.
			GC.KeepAlive(this);
		}
		#endregion

		#region dispose
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True comes from the public Dispose. False takes the path that does not call
			// SuppressFinalize.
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
