using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    //=============================================================================

    [Obsolete( "See Rhino.DocObjects.DetailViewObject for equivalent functionality" )]
    public partial class MRhinoDetailViewObject : MRhinoObject, IRhinoDetailViewObject 
    {
        #region Members
        /// <summary>
        /// Writable pointer; stays null when the wrapper was created as const.
        /// </summary>
        internal unsafe CRhinoDetailViewObject* m_ptr;
        internal unsafe CRhinoDetailViewObject* NativeConstPtr;
        #endregion

        //-----------------------------------------------------------------

        protected unsafe MRhinoDetailViewObject(ValueType s) :
            base(s)
        {
            // The flag remains false only if an assignment inside the try throws, and in that case
            // the base is disposed in finally.
            bool success = false;
            try
            {
                m_ptr = null;
                NativeConstPtr = null;
                success = true;
            }
            finally
            {
                // Disposing the base here means a half-built object still releases whatever the
                // base constructor took hold of.
                if (!success)
                {
                    // because the constructor for this object is throwing an exception
                    // the destructor will never be called.  We want to call dispose
                    // so that the native object does not leak memory on an exception.
                    base.Dispose(true);
                }
            }
        }

        //-----------------------------------------------------------------

        internal unsafe void SetPointers( CRhinoDetailViewObject* cptr, CRhinoDetailViewObject* ptr )
        {
            // The base object receives the same pair, so inherited members operate on this detail
            // object.
            NativeConstPtr = cptr;
            m_ptr = ptr;
            //
            base.SetPointers( (CRhinoObject*)cptr, (CRhinoObject*)ptr );
        }

        /// <summary>
        /// Returns .Net wrapper around a copy of IntPtr to a Rhino object git at this particular address.
        /// </summary>
        /// <param name="ptr"> - pointer to a Rhino object </param>
        /// <param name="isConst"> - defines validity of the cptr pointer </param>
        /// <param name="doDelete"> - defines validity of the ptr pointer </param>
        /// <param name="owner"> - defines object which holds the actual pointer</param>
        public static unsafe MRhinoDetailViewObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] Boolean isConst, [MarshalAs(UnmanagedType.U1)] Boolean doDelete, Object owner)
        {
            // A null native object maps to a null wrapper instead of an exception.
            if (ptr == IntPtr.Zero) return null;
            // A const wrap ignores doDelete; only a non-const wrap passes it on.
            return isConst ? new MRhinoDetailViewObject((CRhinoDetailViewObject*)ptr.ToPointer(), owner) : new MRhinoDetailViewObject((CRhinoDetailViewObject*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Returns .Net wrapper around a copy of IntPtr to a Rhino object git at this particular address.
        /// </summary>
        /// <param name="ptr"> - pointer to a Rhino object </param>
        /// <param name="isConst"> - defines validity of the cptr pointer </param>
        /// <param name="doDelete"> - defines validity of the ptr pointer </param>
        public static unsafe MRhinoDetailViewObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] Boolean isConst, [MarshalAs(UnmanagedType.U1)] Boolean doDelete)
        {
            if (ptr == IntPtr.Zero) return null;
            return isConst ? new MRhinoDetailViewObject((CRhinoDetailViewObject*)ptr.ToPointer(), null) : new MRhinoDetailViewObject((CRhinoDetailViewObject*)ptr.ToPointer(), doDelete, null);
        }

        //---------------------------------------------------------------------------

        private unsafe void ReleasePointers()
        {   // Prevent repeated disposing.
            // Clears the managed references only; calling this again has no further effect.
            m_ptr = null; NativeConstPtr = null;
        }

        /// <summary>
        /// Returns the detail view associated with this geometry.
        /// </summary>
        /// <returns>the attached detail view.  Do not modify this object.</returns>
        public unsafe IOnDetailView GetDetailView()
        {
            // The returned view belongs to the detail object, and this wrapper is passed as its
            // owner so the native memory stays tied to it.
            ON_DetailView* rc=Module1.ggi(NativeConstPtr);
            GC.KeepAlive( this );
            return new OnDetailView( rc, this );
        }

        /// <summary>
        /// The detail view boundary.
        /// </summary>
        /// <returns>
        /// The curve: 
        ///   If the object is a valid, non-deleted detail object, then a copy of
        ///   the object's boundary curve is returned.
        ///   If the object is not a valid, non-deleted object, then 0 is returned.
        /// </returns>
        /// <remarks>
        /// <para>
        /// <note type="caution">
        ///   You must delete the returned curve using the 'delete' operator to
        ///   avoid a memory leak.
        /// </note>
        /// </para>
        /// </remarks>
        public unsafe IOnNurbsCurve BoundaryCurve()
        {
            // The new curve wrapper takes this object as owner; a null curve gives a null result.
            ON_NurbsCurve* rc=Module1.ggf(NativeConstPtr);
            GC.KeepAlive( this );
            if( rc == null ) return null;
            return new OnNurbsCurve( rc, this );
        }

        /// <summary>
        /// Returns the viewport created for this detail view.  Note, this viewport
        /// will be deleted when the detail object is destroyed.
        /// </summary>
        /// <returns>the viewport on success, null on error.</returns>
        public unsafe IRhinoViewport Viewport()
        {
            // A null viewport from the native call gives a null result instead of a wrapper.
            CRhinoViewport* rc=Module1.gge(NativeConstPtr);
            GC.KeepAlive( this );
            if( rc == null ) return null;
            return new MRhinoViewport( rc, this );
        }

        /// <summary>
        /// Returns this detail's parent page view or null.
        /// </summary>
        /// <returns>the parent page view.</returns>
        public unsafe MRhinoPageView ParentPageView()
        {
            // As with the curve and viewport getters, a null page view gives a null result instead
            // of a wrapper around null.
            CRhinoPageView* rc=Module1.ggd(NativeConstPtr);
            if( rc != null ) {
                GC.KeepAlive( this );
                // Wrapped with doDelete false, so disposing this wrapper never deletes the page
                // view the detail belongs to.
                return new MRhinoPageView( rc, false, null );
            }
            GC.KeepAlive( this );
            return null;
        }

        /// <summary>
        /// Lets the finally clause still run base disposal if native access throws a
        /// corrupted-state exception.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        protected override unsafe void Dispose(
            [MarshalAs( UnmanagedType.U1 )] Boolean A_0 )
        {
    	     if( A_0 ) {
                 try {
                     // Pointers are cleared before the base disposes, so no getter can reach a
                     // native object that is being released.
                     m_ptr = null; NativeConstPtr = null;
                 }
                 finally { base.Dispose(true);}
             }
             else
             {
                 // The finalizer path clears nothing here and passes straight to the base.
                 base.Dispose(false);
             }
        }
    }
    //=============================================================================
}
