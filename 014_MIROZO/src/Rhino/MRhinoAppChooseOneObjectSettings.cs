/*
 * Wraps a native choose-one-object settings object so managed code can read its follow-cursor flag
 * and save it to a profile. Two pointers are kept: m_cptr is used for reads and native calls, and
 * m_ptr is the only one ever passed to the native delete. Ownership is fixed when the wrapper is
 * built. The default constructor owns a new native object, a const wrapper never owns, and a
 * non-const wrapper owns when doDelete is set. Disposal deletes an owned object and then nulls
 * both pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[ObsoleteAttribute("See Rhino.ApplicationSettings namespace for equivalent functionality")]
	public class MRhinoAppChooseOneObjectSettings : 
		IRhinoAppChooseOneObjectSettings, 
		IDisposable
	{
		#region members
		/// <summary>
		/// Null in read-only wrappers, so the delete in DestroyPointer and FinalizePointer is
		/// skipped even if m_bDoDelete is later turned on.
		/// </summary>
		internal unsafe CRhinoAppChooseOneObjectSettings* m_ptr;
		internal unsafe CRhinoAppChooseOneObjectSettings* m_cptr;
		/// <summary>
		/// Keeps the object the native data came from reachable for as long as this wrapper is
		/// reachable.
		/// </summary>
		internal Object m_pOwnerObject;
		internal bool m_bDoDelete;
		#endregion

		#region constructors
		public unsafe MRhinoAppChooseOneObjectSettings()
		{
			m_bDoDelete = true;
			// The wrapper owns this new native object, so Dispose deletes it.
			CRhinoAppChooseOneObjectSettings* ptr = (CRhinoAppChooseOneObjectSettings*) CRhinoAppChooseOneObjectSettings.New();
			m_ptr = ptr; m_cptr = ptr;
			GC.KeepAlive(this);
		}

		protected
		unsafe MRhinoAppChooseOneObjectSettings( ValueType s )
		{
			// m_bDoDelete stays false, so nothing is deleted unless SetPointers and
			// SetDoDeleteFlag fill in the state.
			m_ptr=null; m_cptr = null;
		}


		internal unsafe MRhinoAppChooseOneObjectSettings(CRhinoAppChooseOneObjectSettings* ptr, Object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal
		unsafe MRhinoAppChooseOneObjectSettings( 
			CRhinoAppChooseOneObjectSettings* ptr, 
			[MarshalAs(UnmanagedType.U1)] bool handleDelete )
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal
		unsafe MRhinoAppChooseOneObjectSettings( 
			CRhinoAppChooseOneObjectSettings* ptr, 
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
			m_bDoDelete = false;
		}

		internal 
		unsafe void SetPointers( 
			CRhinoAppChooseOneObjectSettings* cptr, 
			CRhinoAppChooseOneObjectSettings* ptr )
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
			CRhinoAppChooseOneObjectSettings* ptr = m_ptr;
			// All three tests must pass. For example, a wrapper from WrapNativePointer(p, true,
			// true) has m_ptr null and is only forgotten, never deleted.
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppChooseOneObjectSettings.delete( ptr );
			}
			// Clearing the fields makes a second Dispose do nothing, and InternalPointer then
			// returns IntPtr.Zero.
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);	
		}

		private unsafe void FinalizePointer()
		{
			CRhinoAppChooseOneObjectSettings* ptr = m_ptr;
			if( null!=ptr && m_bDoDelete && !MIROZO.OpenNURBS.OnBase.g_InShutDown )
			{
				CRhinoAppChooseOneObjectSettings.delete( ptr );
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.KeepAlive(this);		
		}


		#endregion
		
		#region Static methods

		public static unsafe MRhinoAppChooseOneObjectSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete,
			Object owner)
		{
			// A zero pointer gives null instead of a wrapper. When isConst is true, doDelete is
			// ignored.
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppChooseOneObjectSettings((CRhinoAppChooseOneObjectSettings*)ptr.ToPointer(), owner);
			else
				return new MRhinoAppChooseOneObjectSettings((CRhinoAppChooseOneObjectSettings*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoAppChooseOneObjectSettings WrapNativePointer(
			IntPtr ptr,
			[MarshalAs(UnmanagedType.U1)] bool isConst,
			[MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
				return null;
			else if (isConst)
				return new MRhinoAppChooseOneObjectSettings((CRhinoAppChooseOneObjectSettings*)ptr.ToPointer(), null);
			else
				return new MRhinoAppChooseOneObjectSettings((CRhinoAppChooseOneObjectSettings*)ptr.ToPointer(), doDelete, null);
		}

		#endregion


		#region abstract class impl
		public
		unsafe bool m_bFollowCursor
		{
			[return: MarshalAs(UnmanagedType.U1)]			
			get
			{
				 // Treats the first byte of the native object as the flag, so any nonzero value
				 // reads as true.
				 bool rc = *((byte *) (m_cptr) ) != 0;
			  return rc;
			}
		}

		public unsafe void SaveProfile( ref MRhinoProfileContext arg1 )
		{
			CRhinoAppChooseOneObjectSettings.SaveProfile( m_cptr, arg1.m_ptr );
			// Keeps this wrapper reachable until the native call returns, so cleanup cannot free
			// the object during the call.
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
