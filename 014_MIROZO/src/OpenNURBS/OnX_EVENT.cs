using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
   /// <summary>
   /// OBSOLETE - DO NOT USE
    /// Definition of event. Used for point/curve, curve/curve,
    /// curve/surface, and overlap events
   /// </summary>
   [Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
   public partial class OnX_EVENT : System.IDisposable, IOnX_EVENT
   {
      /// <summary>
      /// m_ptr is the writable, owned handle; m_cptr is the handle every read goes through.
      /// Wrappers over const native data keep m_ptr null, so calls that write through m_ptr, and
      /// the delete in the dispose paths, never touch that data.
      /// </summary>
      internal unsafe ON_X_EVENT* m_ptr; //!< may be null, if non-null m_ptr should equal m_cptr
      internal unsafe ON_X_EVENT* m_cptr;
      /// <summary>
      /// Holding the owner here keeps the owning managed object reachable for as long as this
      /// wrapper exists, so the native event it borrows stays alive.
      /// </summary>
      internal Object m_pOwnerObject; // If non-null, object that owns this ON_X_EVENT
      /// <summary>
      /// If True, this instance will delete it's ON_X_EVENT pointer on garbage collection
      /// </summary>
      internal bool m_bDoDelete; // If true, the destructor will delete m_ptr


        /// <summary>
        /// obsolete - do not use constructor
        /// </summary>
      public unsafe OnX_EVENT()
      {
         // Set before allocating: a wrapper built here owns its native event and frees it on
         // dispose.
         m_bDoDelete = true;
         {
             ON_X_EVENT* ptr_temp = null;
             // The byte count must stay equal to the size used in every Module1.delete call for
             // this type (280), because the same count is handed back on release.
             ON_X_EVENT* raw_cptr = (ON_X_EVENT*)Module1.Allocate(280ul);
             // The success flag stays false only if ConstructXEvent throws. The finally block then
             // frees the raw block, so a failed construction does not leak the allocation.
             bool success = false;
             try
             {
                 if (null != raw_cptr)
                 {
                     ptr_temp = Module1.ConstructXEvent(raw_cptr);
                     success = true;
                 }
                 else
                 {
                     // If allocation returns null, nothing is thrown. The wrapper ends up with
                     // both pointers null, and later calls pass null to the native side.
                     ptr_temp = null;
                     success = true;
                 }
             }
             finally
             {
                 if (false == success && raw_cptr != null)
                 {
                     Module1.delete((void*)raw_cptr, 280ul);
                     raw_cptr = null;
                 }
             }
             // Both handles point at the same freshly built event, which keeps the rule that a
             // non-null m_ptr equals m_cptr.
             m_ptr = ptr_temp;
             m_cptr = ptr_temp;
         }
         // Keeps this wrapper reachable until both pointer fields are stored.
         System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Obsolete - do not use constructor
      /// </summary>
      /// <param name="s">
      /// unused
      /// </param>
      protected unsafe OnX_EVENT(System.ValueType s)
      {
         // Builds no native object and leaves m_bDoDelete false. A derived type is expected to
         // attach storage through SetPointers, SetDoDeleteFlag and SetOwnerReference.
         m_ptr = null;   
         m_cptr = null;
      }

      /// <summary>
      /// Read-only view: m_ptr stays null and delete is off, so disposing this wrapper never frees
      /// the event, whatever the owner does.
      /// </summary>
      internal unsafe OnX_EVENT( ON_X_EVENT* ptr, Object owner )
      {
         m_cptr = ptr;
         m_ptr = null;
         m_bDoDelete = false;
         m_pOwnerObject = owner;
      }

      /// <summary>
      /// Writable view with no owner. handleDelete decides whether this wrapper frees the event on
      /// dispose.
      /// </summary>
      internal unsafe OnX_EVENT( ON_X_EVENT* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
      {
         m_bDoDelete = handleDelete;
         m_ptr = ptr;
         m_cptr = ptr;
         m_pOwnerObject = null;
      }

      internal unsafe OnX_EVENT( ON_X_EVENT* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner ) {
         m_bDoDelete = handleDelete;
         m_ptr = ptr;
         m_cptr = ptr;
         m_pOwnerObject = owner;
      }

      /// <summary>
      /// After this call the wrapper no longer frees the native event; whoever took it over must
      /// release it.
      /// </summary>
      virtual internal void ReleaseOwnership()
      {
         m_bDoDelete = false;
      }

      /// <summary>
      /// The order is cptr first, then ptr. Passing a null ptr with a non-null cptr gives a
      /// read-only, non-deleting view.
      /// </summary>
      internal unsafe void SetPointers( ON_X_EVENT* cptr, ON_X_EVENT* ptr )
      {
         m_ptr = ptr;
         m_cptr = cptr;
      }

      protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
      {
          m_bDoDelete = on;
      }

      protected void SetOwnerReference( Object owner )
      {
         m_pOwnerObject = owner;
      }

      /// <summary>
      /// Returns a IntPtr to the underlying native object.
      /// </summary>
      public unsafe IntPtr InternalPointer
      {
         get {
            // Returns the read handle, so it is IntPtr.Zero after dispose or after a failed
            // allocation.
            var ptr = new IntPtr(m_cptr);
            return ptr;
         }
      }

      /// <summary>
      /// Only an owned, writable pointer is deleted, and never while Module1.g_InShutDown is set.
      /// Both pointers are cleared in every case, so a second dispose does nothing.
      /// </summary>
      private unsafe void DisposeNested()
      {
         ON_X_EVENT* ptr = m_ptr;
         if ((null != ptr) && m_bDoDelete && ( false == Module1.g_InShutDown ))
            Module1.delete((void*)ptr, 280ul);
         m_bDoDelete = false;
         m_ptr = null;
         m_cptr = null;
         GC.SuppressFinalize(this);
         // Keeps the wrapper alive until the native delete has returned.
         System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Same release rules as DisposeNested but without suppressing finalization; this is the path
      /// for Dispose(false).
      /// </summary>
      unsafe void TraditionalDestructor()
      {
         ON_X_EVENT* ptr = m_ptr;
         if ((null != ptr) && m_bDoDelete && ( false == Module1.g_InShutDown ))
            Module1.delete((void*)ptr, 280ul);
         m_bDoDelete = false;
         m_ptr = null;
         m_cptr = null;
         System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Given a native ON_X_EVENT pointer, wrap it in an OnX_EVENT.
      /// </summary>
      public static unsafe OnX_EVENT WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                                                  [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
      {
         // A null native pointer gives a null wrapper, not a wrapper over null.
         if (IntPtr.Zero == ptr)
            return null;
         // For const pointers, doDelete is ignored: the wrapper never
         // deletes.
         if (isConst)
            return new OnX_EVENT((ON_X_EVENT*)ptr.ToPointer(), owner);
         else
            return new OnX_EVENT((ON_X_EVENT*)ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>
      /// Given a native ON_X_EVENT pointer, wrap it in an OnX_EVENT.
      /// </summary>
      public static unsafe OnX_EVENT WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                                                  [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
         if (IntPtr.Zero == ptr)
            return null;
         // Same as the overload above, with no owner reference kept.
         if (isConst)
            return new OnX_EVENT((ON_X_EVENT*)ptr.ToPointer(), null);
         else
            return new OnX_EVENT((ON_X_EVENT*)ptr.ToPointer(), doDelete, null);
      }

      /// <summary>
      /// Dumps this event to a text log.
      /// </summary>
      public unsafe void Dump( ref OnTextLog text_log )
      {
         // text_log must be a non-null OnTextLog, since its m_ptr is read before the call.
         Module1.XEventDump((ON_X_EVENT*)m_cptr,text_log.m_ptr);
          // Keeps this wrapper, and so m_cptr, alive until the native dump returns.
          System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Called by the SSX system to validate intersection events.
      /// </summary>
      /// <param name="text_log">
      /// optional pointer used to get debugging information
      /// </param>
      /// <param name="intersection_tolerance">
      /// (to validate point intersections)
      /// distance between 2 intersection points must be
      /// &gt; intersection_tolerance to be considered distinct.
      /// </param>
      /// <param name="overlap_tolerance">
      /// (to validate overlap intersections)
      /// distance between 3d points and test curve segments must be
      /// &lt;= overlap_tolerance for the 3d points to be considered overlaps.
      /// </param>
      /// <param name="curveA">
      /// optional: if you have the curve tree trace, pass the source curve
      /// used to intersect nodes.  This allows the validation routine to
      /// compare surface and curve values with as much precision as possible.
      /// </param>
      /// <param name="curveA_domain">
      /// optional: if you have the curve tree trace, pass the parameter
      /// interval for curveA used to intersect nodes.
      /// This allows the validation routine to compare surface and curve values
      /// with as much precision as possible.
      /// </param>
      /// <param name="curveB">
      /// optional: if you have the surface tree trace, pass the source curve
      /// used to intersect nodes.  This allows the validation routine to
      /// compare curve and surface event values with as much precision
      /// as possible.
      /// </param>
      /// <param name="curveB_domain">
      /// optional: if you have the surface tree trace, pass the parameter
      /// interval for curveB used to intersect nodes.
      /// This allows the validation routine to compare curve and surface event values
      /// with as much precision as possible.
      /// </param>
      /// <param name="surfaceB">
      /// optional: if you have the surface tree trace, pass the source
      /// surface used to intersect nodes. This allows the validation
      /// routine to compare curve and surface event values with as much
      /// precision as possible.
      /// </param>
      /// <param name="surfaceB_domain0">
      /// optional: if you have the surface tree trace, pass the 0 domain
      /// interval for surfaceB used to intersect nodes.
      /// This allows the validation routine to compare curve and surface event
      /// values with as much precision as possible.
      /// </param>
      /// <param name="surfaceB_domain1">
      /// optional: if you have the surface tree trace, pass the 1 domain
      /// interval for surfaceB used to intersect nodes.
      /// This allows the validation routine to compare curve and surface event
      /// values with as much precision as possible.
      /// </param>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsValid(
            OnTextLog text_log,                  // optional pointer used to get debugging information
            double intersection_tolerance,       // (to validate point intersections)
                                                 //    distance between 2 intersection points must be
                                                 //    > intersection_tolerance to be considered distinct.
            double overlap_tolerance,            // (to validate overlap intersections)
                                                 //    distance between 3d points and test curve segments must be
                                                 //    <= overlap_tolerance for the 3d points to be considered overlaps.
            IOnCurve curveA,                     // optional: if you have the curve tree trace, pass the source curve
                                                 //           used to intersect nodes.  This allows the validation
                                                 //           routine to compare surface and curve values with as much
                                                 //           precision as possible.
            IOnInterval curveA_domain,           // optional: if you have the curve tree trace, pass the parameter
                                                 //           interval for curveA used to intersect nodes.
                                                 //           This allows the validation routine to compare surface
                                                 //           and curve values with as much precision as possible.
            IOnCurve curveB,                     // optional: if you have the surface tree trace, pass the source curve
                                                 //           used to intersect nodes.  This allows the validation
                                                 //           routine to compare curve and surface event values with as
                                                 //           much precision as possible.
            IOnInterval curveB_domain,                   // optional: if you have the surface tree trace, pass the parameter
                                                 //           interval for curveB used to intersect nodes.
                                                 //           This allows the validation routine to compare curve
                                                 //           and surface event values with as much precision as possible.
            IOnSurface surfaceB,                 // optional: if you have the surface tree trace, pass the source
                                                 //           surface used to intersect nodes. This allows the validation
                                                 //           routine to compare curve and surface event values with as much
                                                 //           precision as possible.
            IOnInterval surfaceB_domain0,        // optional: if you have the surface tree trace, pass the 0 domain
                                                 //           interval for surfaceB used to intersect nodes.
                                                 //           This allows the validation routine to compare curve and surface event
                                                 //           values with as much precision as possible.
            IOnInterval surfaceB_domain1)        // optional: if you have the surface tree trace, pass the 1 domain
                                                 //           interval for surfaceB used to intersect nodes.
                                                 //           This allows the validation routine to compare curve and surface event
                                                 //           values with as much precision as possible.
      {
         // Every optional argument is turned into a native pointer, or null when the argument is
         // null. Each one must be the concrete wrapper type, or the cast throws
         // InvalidCastException.
         ON_Interval* tempExtern8 = null;
            OnInterval tempExtern7 = (OnInterval)surfaceB_domain1;
            // Comparing through object tests the reference for null without going through any
            // user-defined equality operator on OnInterval.
            if (null != (object)tempExtern7)
                tempExtern8 = tempExtern7.m_cptr;
            ON_Interval* tempExtern6 = null;
            OnInterval tempExtern5 = (OnInterval)surfaceB_domain0;
            if (null != (object)tempExtern5)
                tempExtern6 = tempExtern5.m_cptr;
            ON_Surface* tempExtern4 = null;
            OnSurface tempExtern3 = (OnSurface)surfaceB;
            // Surfaces are passed by their const native pointer; validation only reads them.
            if (null != tempExtern3)
                tempExtern4 = tempExtern3.NativeConstPointer;
            ON_Interval* tempExtern10 = null;
            OnInterval tempExtern9 = (OnInterval)curveB_domain;
            if (null != (object)tempExtern9)
                tempExtern10 = tempExtern9.m_cptr;
            ON_Curve* tempExtern2 = null;
            OnCurve tempExtern1 = (OnCurve)curveB;
            if (null != tempExtern1)
                tempExtern2 = tempExtern1.m_cptr;
            ON_Interval* tempExtern12 = null;
            OnInterval tempExtern11 = (OnInterval)curveA_domain;
            if (null != (object)tempExtern11)
                tempExtern12 = tempExtern11.m_cptr;
            ON_Curve* tempExtern = null;
            OnCurve tempExtern0 = (OnCurve)curveA;
            if (null != tempExtern0)
                tempExtern = tempExtern0.m_cptr;
         ON_TextLog* tempExtern14 = null;
         // A null text_log becomes a null native log, which turns off debugging output.
         if( null != text_log)
            tempExtern14 = text_log.m_ptr;
         // The argument order differs from the order of the conversions above: curveA, its domain,
         // curveB, its domain, surfaceB, then its two domains.
         bool rc = Module1.XEventIsValid((ON_X_EVENT*)m_cptr,tempExtern14,intersection_tolerance,overlap_tolerance,tempExtern,tempExtern12,tempExtern2,tempExtern10,tempExtern4,tempExtern6,tempExtern8);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Copies the data in src into a subset of dst.
      /// Copies event_flag - any h_evpatch or GetC2 in dst will be
      /// changed ONLY if necessary.
      /// </summary>
      /// <param name="src">
      /// event to copy
      /// </param>
      /// <param name="dst">
      /// event to overwrite
      /// </param>
      public unsafe static void CopyEventPart( IOnX_EVENT src, int src_end, ref OnX_EVENT dst, int dst_end )
      {
            // src is read through m_cptr, while dst is written through m_ptr. A dst wrapped
            // read-only therefore passes a null target pointer.
            OnX_EVENT tempExtern1 = (OnX_EVENT)src;
         // dst must not be null, because its field is read before the call. src must be an
         // OnX_EVENT.
         Module1.XEventCopyEventPart(((OnX_EVENT)tempExtern1).m_cptr,src_end,dst.m_ptr,dst_end);
      }

      /// <summary>
      /// Check for a round-off error that causes physically close subimages to appear
      /// to be far apart.
      /// This bug shows up as severally kinked (pentagonal shapes) overlaps in surface
      /// evaluation results.
      /// The output of this function is used to set overlap_event.curveA_domain and
      /// possibly invert curveB_domain.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve to test.
      /// </param>
      /// <param name="sample_count">
      /// Number of points to sample on curveA_domain.
      /// </param>
      /// <param name="overlap_tolerance">
      /// Same as the overlap_tolerance in IsValidCurveCurveOverlap() and
      /// ON_X_EVENT.
      /// </param>
      /// <param name="cnodeA">
      /// CurveTree node at curveA_domain.
      /// </param>
      /// <param name="cnodeB">
      /// CurveTree node at curveB_domain.
      /// </param>
      /// <returns>
      /// True if the curves are sufficiently close to infer an overlap.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurveCurveOverlap(
                        IOnInterval curveA_domain,         // curve to test
                        int sample_count,         // number of points to sample on curveA_domain
                        double overlap_tolerance, // same as the overlap_tolerance in IsValidCurveCurveOverlap() and ON_X_EVENT
                        IOnCurveTreeNode cnodeA,   // CurveTree node at curveA_domain
                        IOnCurveTreeNode cnodeB)   // CurveTree node at curveB_domain
      {
            OnCurveTreeNode tempExtern3 = (OnCurveTreeNode)cnodeB;
            OnInterval tempExtern2 = (OnInterval)curveA_domain;
            OnCurveTreeNode tempExtern1 = (OnCurveTreeNode)cnodeA;
         // curveA_domain is dereferenced and passed by value, so it must be a non-null OnInterval.
         // The null final argument means no curveB_domain output is asked for.
         return Module1.XEventIsValidCurveCurveOverlap(*tempExtern2.m_cptr,sample_count,overlap_tolerance,tempExtern1==null?null:tempExtern1.m_cptr,tempExtern3==null?null:tempExtern3.m_cptr,null);
      }

      /// <summary>
      /// Check for a round-off error that causes physically close subimages to appear
      /// to be far apart.
      /// This bug shows up as severally kinked (pentagonal shapes) overlaps in surface
      /// evaluation results.
      /// The output of this function is used to set overlap_event.curveA_domain and
      /// possibly invert curveB_domain.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve to test.
      /// </param>
      /// <param name="sample_count">
      /// Number of points to sample on curveA_domain.
      /// </param>
      /// <param name="overlap_tolerance">
      /// Same as the overlap_tolerance in IsValidCurveCurveOverlap() and
      /// ON_X_EVENT.
      /// </param>
      /// <param name="cnodeA">
      /// CurveTree node at curveA_domain.
      /// </param>
      /// <param name="cnodeB">
      /// CurveTree node at curveB_domain.
      /// </param>
      /// <param name="curveB_domain">
      /// Initialized if an event is detected and 0 otherwise.
      /// </param>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurveCurveOverlap(
                        IOnInterval curveA_domain,         // curve to test
                        int sample_count,         // number of points to sample on curveA_domain
                        double overlap_tolerance, // same as the overlap_tolerance in IsValidCurveCurveOverlap() and ON_X_EVENT
                        IOnCurveTreeNode cnodeA,   // CurveTree node at curveA_domain
                        IOnCurveTreeNode cnodeB,   // CurveTree node at curveB_domain
                        IOnInterval curveB_domain)    // Initialized if an event is detected and 0 otherwise.
      {
            OnCurveTreeNode tempExtern1 = (OnCurveTreeNode)cnodeA;
            OnInterval tempExtern0 = (OnInterval)curveA_domain;
            OnInterval tempExtern = (OnInterval)curveB_domain;
         // Same as the overload above, but also passes curveB_domain as an output when given. A
         // null curveB_domain becomes a null pointer.
         return Module1.XEventIsValidCurveCurveOverlap(*tempExtern0.m_cptr,sample_count,overlap_tolerance,tempExtern1==null?null:tempExtern1.m_cptr,((OnCurveTreeNode)cnodeB)==null?null:((OnCurveTreeNode)cnodeB).m_cptr,(object)tempExtern==null?null:tempExtern.m_cptr);
      }

      /// <summary>
      /// Check for a round-off error that causes physically close subimages to appear
      /// to be far apart.
      /// This bug shows up as severally kinked (pentagonal shapes) overlaps in surface
      /// evaluation results.
      /// The output of this function is used to set overlap_event.curveA_domain and
      /// possibly invert curveB_domain.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve to test.
      /// </param>
      /// <param name="sample_count">
      /// Number of points to sample on curveA_domain.
      /// </param>
      /// <param name="endpoint_tolerance">
      /// tolerance to apply to curveA start and end tests,
      /// </param>
      /// <param name="overlap_tolerance">
      /// Same as the overlap_tolerance in IsValidCurveCurveOverlap() and
      /// ON_X_EVENT.
      /// </param>
      /// <param name="cnodeA">
      /// CurveTree node at curveA_domain.
      /// </param>
      /// <param name="plane_equation">
      /// plane_equation of the plane to test against.
      /// </param>
      /// <returns>
      /// True if the curves are sufficiently close to infer an overlap.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurvePlaneOverlap(
                        IOnInterval curveA_domain,         // curve to test
                        int sample_count,         // number of points to sample on curveA_domain
                        double endpoint_tolerance, // tolerance to apply to curveA start and end tests,
                        double overlap_tolerance, // same as the overlap_tolerance in IsValidCurveCurveOverlap() and ON_X_EVENT
                        IOnCurveTreeNode cnodeA,   // CurveTree node at curveA_domain
                        IOnPlaneEquation plane_equation)   // plane_equation of the plane to test against
      {
            OnCurveTreeNode tempExtern1 = (OnCurveTreeNode)cnodeA;
            OnPlaneEquation tempExtern2 = (OnPlaneEquation)plane_equation;
            OnInterval tempExtern = (OnInterval)curveA_domain;
         // curveA_domain is dereferenced and must not be null. cnodeA and plane_equation may be
         // null and then pass null pointers.
         return Module1.XEventIsValidCurvePlaneOverlap(*tempExtern.m_cptr,sample_count,endpoint_tolerance,overlap_tolerance,tempExtern1==null?null:tempExtern1.m_cptr,tempExtern2==null?null:tempExtern2.m_cptr);
      }

      /// <summary>
      /// Validate a surface/curve overlap event.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve that intersected the surface.
      /// </param>
      /// <param name="sample_count">
      /// number of uniformly spaced points in the overlap sample.
      /// </param>
      /// <param name="overlap_tolerance">
      /// distance tolerance to test points on curve with surface.
      /// </param>
      /// <param name="cnodeA">
      /// curve intersection tree node.
      /// </param>
      /// <param name="snodeB">
      /// surface intersection tree node.
      /// </param>
      /// <returns>
      /// True if the overlap event is valid.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurveSurfaceOverlap(
                        IOnInterval curveA_domain,           // curve that intersected the surface
                        int sample_count,           // number of uniformly spaced points in the overlap sample
                        double overlap_tolerance,   // distance tolerance to test points on curve with surface
                        IOnCurveTreeNode cnodeA,     // curve intersection tree node
                        IOnSurfaceTreeNode snodeB)     // surface intersection tree node
      {
            OnSurfaceTreeNode tempExtern1 = (OnSurfaceTreeNode)snodeB;
            OnInterval tempExtern2 = (OnInterval)curveA_domain;
            OnCurveTreeNode tempExtern = (OnCurveTreeNode)cnodeA;
         // The two trailing nulls leave the sub-surface u and v domains unset.
         return Module1.XEventIsValidCurveSurfaceOverlap(*tempExtern2.m_cptr,sample_count,overlap_tolerance,tempExtern==null?null:tempExtern.m_cptr,tempExtern1==null?null:tempExtern1.m_cptr,null,null);
      }

      /// <summary>
      /// Validate a surface/curve overlap event.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve that intersected the surface.
      /// </param>
      /// <param name="sample_count">
      /// number of uniformly spaced points in the overlap sample
      /// </param>
      /// <param name="overlap_tolerance">
      /// distance tolerance to test points on curve with surface
      /// </param>
      /// <param name="cnodeA">
      /// curve intersection tree node
      /// </param>
      /// <param name="snodeB">
      /// surface intersection tree node
      /// </param>
      /// <param name="surfaceB_udomain">
      /// u domain of subsurface for the intersection of cnodeA["Domain()"] and
      /// snodeB["Domain()"]
      /// </param>
      /// <returns>
      /// True if the overlap event is valid.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurveSurfaceOverlap(
                        IOnInterval curveA_domain,           // curve that intersected the surface
                        int sample_count,           // number of uniformly spaced points in the overlap sample
                        double overlap_tolerance,   // distance tolerance to test points on curve with surface
                        IOnCurveTreeNode cnodeA,     // curve intersection tree node
                        IOnSurfaceTreeNode snodeB,     // surface intersection tree node
                        IOnInterval surfaceB_udomain)      // u domain of subsurface for the intersection of cnodeA["Domain()"]and snodeB["Domain()"]
      {
            OnSurfaceTreeNode tempExtern2 = (OnSurfaceTreeNode)snodeB;
            OnInterval tempExtern3 = (OnInterval)surfaceB_udomain;
            OnCurveTreeNode tempExtern1 = (OnCurveTreeNode)cnodeA;
            OnInterval tempExtern0 = (OnInterval)curveA_domain;
         // Only the u sub-domain is supplied; the v sub-domain is passed as null.
         return Module1.XEventIsValidCurveSurfaceOverlap(*tempExtern0.m_cptr,sample_count,overlap_tolerance,tempExtern1==null?null:tempExtern1.m_cptr,tempExtern2==null?null:tempExtern2.m_cptr,(object)tempExtern3==null?null:tempExtern3.m_cptr,null);
      }

      /// <summary>
      /// Validate a surface/curve overlap event.
      /// </summary>
      /// <param name="curveA_domain">
      /// Curve that intersected the surface.
      /// </param>
      /// <param name="sample_count">
      /// number of uniformly spaced points in the overlap sample
      /// </param>
      /// <param name="overlap_tolerance">
      /// distance tolerance to test points on curve with surface
      /// </param>
      /// <param name="cnodeA">
      /// curve intersection tree node
      /// </param>
      /// <param name="snodeB">
      /// surface intersection tree node
      /// </param>
      /// <param name="surfaceB_udomain">
      /// u domain of subsurface for the intersection of cnodeA["Domain()"] and
      /// snodeB["Domain()"]
      /// </param>
      /// <param name="surfaceB_vdomain">
      /// v domain of subsurface for the intersection of cnodeA["Domain()"] and
      /// snodeB["Domain()"]
      /// </param>
      /// <returns>
      /// True if the overlap event is valid.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe static bool IsValidCurveSurfaceOverlap(
                        IOnInterval curveA_domain,           // curve that intersected the surface
                        int sample_count,           // number of uniformly spaced points in the overlap sample
                        double overlap_tolerance,   // distance tolerance to test points on curve with surface
                        IOnCurveTreeNode cnodeA,     // curve intersection tree node
                        IOnSurfaceTreeNode snodeB,     // surface intersection tree node
                        IOnInterval surfaceB_udomain,      // u domain of subsurface for the intersection of cnodeA["Domain()"]and snodeB["Domain()"]
                        IOnInterval surfaceB_vdomain)      // v domain of subsurface for the intersection of cnodeA["Domain()"]and snodeB["Domain()"]
      {
            OnSurfaceTreeNode tempExtern2 = (OnSurfaceTreeNode)snodeB;
            OnInterval tempExtern4 = (OnInterval)surfaceB_vdomain;
            OnInterval tempExtern3 = (OnInterval)surfaceB_udomain;
            OnCurveTreeNode tempExtern1 = (OnCurveTreeNode)cnodeA;
            OnInterval tempExtern0 = (OnInterval)curveA_domain;
         // curveA_domain is dereferenced and must not be null. The other four arguments each
         // become null when omitted.
         return Module1.XEventIsValidCurveSurfaceOverlap(*tempExtern0.m_cptr,sample_count,overlap_tolerance,tempExtern1==null?null:tempExtern1.m_cptr,tempExtern2==null?null:tempExtern2.m_cptr,(object)tempExtern3==null?null:tempExtern3.m_cptr,(object)tempExtern4==null?null:tempExtern4.m_cptr);
      }
        /// <summary>
        /// Given an intersection tolerance, this utility function
        /// returns a tolerance that checks masquerading intersections.
        /// </summary>
        /// <param name="intersection_tolerance">
        /// intersection tolerance
        /// </param>
        public static double IntersectionTolerance(double intersection_tolerance)
      {
         // Static helper over the native routine; it touches no instance state.
         return Module1.XEventIntersectionTolerance(intersection_tolerance);
      }

      /// <summary>
      /// Given both intersection and overlap tolerance returns the overlap tolerance to use
      /// </summary>
      public static double OverlapTolerance(double intersection_tolerance, double overlap_tolerance)
      {
         return Module1.XEventOverlapTolerance(intersection_tolerance,overlap_tolerance);
      }

      /// <summary>
      /// Call to see if this X_EVENT represents a point intersection.
      /// </summary>
      /// <returns>
      /// true if this X_EVENT represents a point intersection.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsPointEvent()
      {
         // Reads through m_cptr, so read-only wrappers are fine here. On a disposed wrapper it
         // passes null.
         bool rc = Module1.XEventIsPointEvent((ON_X_EVENT*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Call to see if this X_EVENT represents an overlap intersection.
      /// </summary>
      /// <returns>
      /// true if this X_EVENT represents an overlap intersection.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsOverlapEvent()
      {
         // Same reachability rule as IsPointEvent: the wrapper is kept alive until the native
         // query returns.
         bool rc = Module1.XEventIsOverlapEvent((ON_X_EVENT*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Call to see if this X_EVENT represents a curve/curve intersection.
      /// </summary>
      /// <returns>
      /// true if this X_EVENT represents a curve/curve intersection.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsCCXEvent()
      {
         bool rc = Module1.XEventIsCCXEvent((ON_X_EVENT*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Call to see if this X_EVENT represents a curve/surface intersection.
      /// </summary>
      /// <returns>
      /// true if this X_EVENT represents a curve/surface intersection.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsCSXEvent()
      {
         bool rc = Module1.XEventIsCSXEvent((ON_X_EVENT*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Lets a corrupted-state exception raised while releasing native memory reach this method's
      /// callers instead of being skipped by the runtime.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
         // true means an explicit Dispose, which also suppresses finalization. false takes the
         // destructor path, which leaves finalization alone.
         if (A_0){
            DisposeNested();
         }
         else {
            TraditionalDestructor();
         }
      }

     /// <summary>
     /// Public implementation of Dispose pattern callable by consumers. 
     /// </summary>
     public void Dispose()
     {
        Dispose(true);
        // Also done inside DisposeNested; calling it twice is harmless.
        System.GC.SuppressFinalize(this);
     }
   } // class OnX_EVENT
} //namespace MIROZO.OpenNURBS
