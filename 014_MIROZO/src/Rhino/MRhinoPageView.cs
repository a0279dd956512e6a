using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    //=============================================================================

    /// <summary>
    /// Very similar to a RhinoView, but has more control over the page
    /// drawing.
    /// </summary>
    [Obsolete( "See Rhino.Display.RhinoPageView for equivalent functionality" )]
    public partial class MRhinoPageView : MRhinoView, IRhinoPageView, IDisposable
    {
        //---------------------------------------------------------------------------

        #region Members
        internal unsafe CRhinoPageView* m_ptr;
        /// <summary>
        /// Read-only pointer the getters pass to native code; it can differ from m_ptr, which is
        /// left null for a const wrap.
        /// </summary>
        internal unsafe CRhinoPageView* NativeConstPtr;
        #endregion

        //-----------------------------------------------------------------

        internal unsafe void SetPointers( CRhinoPageView* cptr, CRhinoPageView* ptr )
        {
            // Both copies are kept here and mirrored into the base view fields, so calls made
            // through MRhinoView reach the same native object.
            NativeConstPtr = cptr;
            m_ptr = ptr;
            //
            base.m_cptr = (CRhinoView*)cptr;
            base.m_ptr = (CRhinoView*)ptr;

        }

        /// <summary>
        /// Returns .Net wrapper around a copy of IntPtr to a Rhino object git at this particular address.
        /// </summary>
        /// <param name="ptr"> - pointer to a Rhino object </param>
        /// <param name="isConst"> - defines validity of the cptr pointer </param>
        /// <param name="doDelete"> - defines validity of the ptr pointer </param>
        /// <param name="owner"> - defines object which holds the actual pointer</param>
        public static unsafe MRhinoPageView WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] Boolean isConst, [MarshalAs(UnmanagedType.U1)] Boolean doDelete, Object owner)
        {
            // A zero address never produces a wrapper, so callers must check for null rather than
            // expect an empty object.
            if (ptr == IntPtr.Zero) return null;
            // A const wrap ignores doDelete; only a non-const wrap passes it on.
            return isConst ? new MRhinoPageView((CRhinoPageView*)ptr.ToPointer(), owner) : new MRhinoPageView((CRhinoPageView*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Returns .Net wrapper around a copy of IntPtr to a Rhino object git at this particular address.
        /// </summary>
        /// <param name="ptr"> - pointer to a Rhino object </param>
        /// <param name="isConst"> - defines validity of the cptr pointer </param>
        /// <param name="doDelete"> - defines validity of the ptr pointer </param>
        public static unsafe MRhinoPageView WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] Boolean isConst, [MarshalAs(UnmanagedType.U1)] Boolean doDelete)
        {
            if (ptr == IntPtr.Zero) return null;
            // Same as the overload taking an owner, with no owner attached.
            return isConst ? new MRhinoPageView((CRhinoPageView*)ptr.ToPointer(), null) : new MRhinoPageView((CRhinoPageView*)ptr.ToPointer(), doDelete, null);
        }

        //---------------------------------------------------------------------------

        private unsafe void ReleasePointers()
        {   // Prevent repeated disposing.
            // Only the managed references are cleared; the native page view itself is not freed
            // here.
            m_ptr = null; NativeConstPtr = null;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Creates a page view with a name instead of a specific size.  Since
        /// there is no size you must set one.
        /// </summary>
        public static MRhinoPageView CreatePageView()
        {
            return CreatePageView( (string)null );
        }

        /// <summary>
        /// The getters here read through NativeConstPtr, so they also work on a const wrapper.
        /// </summary>
        public unsafe double GetPixelsPerInch()
        {
            Double rc=Module1.ggo(NativeConstPtr);
            // Keeps this wrapper reachable until the native call has returned.
            GC.KeepAlive( this );
            return rc;
        }

        public unsafe int GetPageNumber()
        {
            Int32 rc=Module1.ggn(NativeConstPtr);
            GC.KeepAlive( this );
            return rc;
        }

        public unsafe double GetLinetypeDrawScaleFactor()
        {
            Double rc=Module1.ggk(NativeConstPtr);
            GC.KeepAlive( this );
            return rc;
        }

        /// <summary>
        /// Passing true clears both pointers; passing false leaves them unchanged.
        /// </summary>
        [PermissionSet( SecurityAction.Demand, Name = "FullTrust" )]
        [SuppressMessage( "Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly" )]
        protected virtual unsafe void Dispose( 
            [MarshalAs( UnmanagedType.U1 )] Boolean A_0 )
        {
             if( A_0 ) {
                 m_ptr = null; NativeConstPtr = null;
            }
        }
        /// <summary>
        /// Cleanup unmanages properties/pointers.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        public void Dispose()
        {
            // The finalizer is suppressed because Dispose(true) has already cleared the pointers.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //---------------------------------------------------------------------------


    }
    //=============================================================================
}
