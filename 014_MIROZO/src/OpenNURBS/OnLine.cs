using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
   /// <summary>
   /// OBSOLETE - do not use
   /// </summary>
   [Obsolete("See Rhino.Geometry.Line for equivalent functionality")]
   public partial class OnLine : System.IDisposable, IOnLine
   {
      /// <summary>
      /// As for the event wrapper: m_ptr is the owned, writable handle and m_cptr the read handle.
      /// Read-only wrappers leave m_ptr null.
      /// </summary>
      internal unsafe ON_Line* m_ptr; //!< may be null, if non-null m_ptr should equal m_cptr
      internal unsafe ON_Line* m_cptr;
      /// <summary>
      /// Keeps the owning managed object reachable while this wrapper borrows its native line.
      /// </summary>
      internal Object m_pOwnerObject; // If non-null, object that owns this ON_Line
      /// <summary>
      /// If True, this instance will delete it's ON_Line pointer on garbage collection
      /// </summary>
      internal bool m_bDoDelete; // If true, the destructor will delete m_ptr

       /// <summary>
       /// obsolete - do not call
       /// </summary>
       public unsafe OnLine(IOn3dPoint start, IOn3dPoint end)
      {
         // A wrapper built from two points owns the new native line.
         m_bDoDelete = true;
         {
             // Both arguments must be non-null On3dPoint instances, since their m_cptr is
             // dereferenced. The points are passed by value, so the line keeps copies, not links.
             ON_3dPoint* start_ptr = ((On3dPoint)start).m_cptr;
             ON_3dPoint* end_ptr = ((On3dPoint)end).m_cptr;
             ON_Line* ptr_temp = null;
             // 48 bytes here must match the size passed to Module1.delete in the constructors and
             // both dispose paths.
             ON_Line* raw_cptr = (ON_Line*)Module1.Allocate(48ul);
             // Stays false only if ConstructLine throws; the finally block then frees the raw
             // block so it does not leak.
             bool success = false;
             try
             {
                 if (null != raw_cptr)
                 {
                     ptr_temp = Module1.ConstructLine(raw_cptr, *start_ptr, *end_ptr);
                     success = true;
                 }
                 else
                 {
                     // A failed allocation is not reported: the wrapper is left with null pointers
                     // and no exception.
                     ptr_temp = null;
                     success = true;
                 }
             }
             finally
             {
                 if (false == success && raw_cptr != null)
                 {
                     Module1.delete((void*)raw_cptr, 48ul);
                     raw_cptr = null;
                 }
             }
             // Both handles share the new line, so the rule that a non-null m_ptr equals m_cptr
             // holds.
             m_ptr = ptr_temp;
             m_cptr = ptr_temp;
         }
         System.GC.KeepAlive(this);
      }

        /// <summary>
        /// obsolete - do not use
        /// </summary>
        public unsafe OnLine()
      {
         // The default-constructed line is owned by this wrapper and freed on dispose.
         m_bDoDelete = true;
         {
             ON_Line* ptr_temp = null;
             // Same allocate, construct and free-on-throw sequence as the two-point constructor,
             // with the same 48-byte size.
             ON_Line* raw_cptr = (ON_Line*)Module1.Allocate(48ul);
             bool success = false;
             try
             {
                 if (null != raw_cptr)
                 {
                     ptr_temp = Module1.ConstructLine(raw_cptr);
                     success = true;
                 }
                 else
                 {
                     ptr_temp = null;
                     success = true;
                 }
             }
             finally
             {
                 if (false == success && raw_cptr != null)
                 {
                     Module1.delete((void*)raw_cptr, 48ul);
                     raw_cptr = null;
                 }
             }
             m_ptr = ptr_temp;
             m_cptr = ptr_temp;
         }
         System.GC.KeepAlive(this);
      }

        /// <summary>
        /// obsolete - do not use
        /// </summary>
        protected unsafe OnLine(System.ValueType s)
      {
         // No native line is created and deleting stays off; a derived type attaches one later
         // through the protected setters.
         m_ptr = null;   
         m_cptr = null;
      }

      /// <summary>
      /// Read-only view: m_ptr is null, so this wrapper never frees the line, and the owner keeps
      /// it alive.
      /// </summary>
      internal unsafe OnLine( ON_Line* ptr, Object owner )
      {
         m_cptr = ptr;
         m_ptr = null;
         m_bDoDelete = false;
         m_pOwnerObject = owner;
      }

      /// <summary>
      /// handleDelete decides whether dispose destroys and frees the line.
      /// </summary>
      internal unsafe OnLine( ON_Line* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
      {
         m_bDoDelete = handleDelete;
         m_ptr = ptr;
         m_cptr = ptr;
         m_pOwnerObject = null;
      }

      internal unsafe OnLine( ON_Line* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner ) {
         m_bDoDelete = handleDelete;
         m_ptr = ptr;
         m_cptr = ptr;
         m_pOwnerObject = owner;
      }

      /// <summary>
      /// After this call, whoever took over the native line is responsible for destroying and
      /// freeing it.
      /// </summary>
      virtual internal void ReleaseOwnership()
      {
         m_bDoDelete = false;
      }

      /// <summary>
      /// The order is cptr, then ptr. A null ptr gives a read-only view that will not be deleted.
      /// </summary>
      internal unsafe void SetPointers( ON_Line* cptr, ON_Line* ptr )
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
            // IntPtr.Zero after dispose or after a failed allocation.
            var ptr = new IntPtr(m_cptr);
            return ptr;
         }
      }

      /// <summary>
      /// Unlike the event wrapper, the line is destroyed with DestructLine before its memory is
      /// freed. Nothing is released during shutdown or when not owned, and both pointers are always
      /// cleared.
      /// </summary>
      private unsafe void DisposeNested()
      {
         ON_Line* ptr0,temp;
         temp = ptr0 = m_ptr;
         if( null!=ptr0 )
         {
            if( m_bDoDelete && (false == Module1.g_InShutDown)){
               // Destroy first, then free: the two calls must stay in this order.
               Module1.DestructLine(ptr0);
               Module1.delete((void*)ptr0, 48ul);
            }
         }
         m_bDoDelete = false;
         m_ptr = null;
         m_cptr = null;
         GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Same release rules as DisposeNested without suppressing finalization; this is the path for
      /// Dispose(false).
      /// </summary>
      unsafe void TraditionalDestructor()
      {
         ON_Line* ptr0,temp;
         temp = ptr0 = m_ptr;
         if( null!=ptr0 )
         {
            if( m_bDoDelete && (false == Module1.g_InShutDown)){
               Module1.DestructLine(ptr0);
               Module1.delete((void*)ptr0, 48ul);
            }
         }
         m_bDoDelete = false;
         m_ptr = null;
         m_cptr = null;
         System.GC.KeepAlive(this);
      }

      /// <summary>
      /// Given a native ON_Line pointer, wrap it in an OnLine.
      /// </summary>
      public static unsafe OnLine WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                                                  [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
      {
         // A null native pointer gives a null wrapper.
         if (IntPtr.Zero == ptr)
            return null;
         // For const pointers, doDelete is ignored; the result never deletes.
         if (isConst)
            return new OnLine((ON_Line*)ptr.ToPointer(), owner);
         else
            return new OnLine((ON_Line*)ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>
      /// Given a native ON_Line pointer, wrap it in an OnLine.
      /// </summary>
      public static unsafe OnLine WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
                                                                  [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
         if (IntPtr.Zero == ptr)
            return null;
         // Same as the overload above, with no owner kept.
         if (isConst)
            return new OnLine((ON_Line*)ptr.ToPointer(), null);
         else
            return new OnLine((ON_Line*)ptr.ToPointer(), doDelete, null);
      }

      /// <summary>
      /// Reinterprets the line pointer as a point pointer. This relies on ON_Line storing its start
      /// point first. The returned point is a view into this line, registered with this wrapper as
      /// owner, not a copy.
      /// </summary>
      unsafe IOn3dPoint IOnLine.from
      {
         get {
            // no cleanup required so no try/finally block needed
            return new On3dPoint( (ON_3dPoint*)m_cptr, this);
         }
      }

      /// <summary>
      /// Returns True if the line is valid.
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsValid()
      {
         // Reads through m_cptr; it works on read-only wrappers and passes null after dispose.
         bool rc = Module1.LineIsValid((ON_Line*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Grows the bounding box to include the line.
      /// </summary>
      /// <param name="bbox">
      /// In/Out bounding box
      /// </param>
      /// <returns>
      /// true if successful.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool GetBoundingBox(ref OnBoundingBox bbox)
      {
         bool rc;
         // bbox must not be null; its m_ptr must be a writable box, since the result is written
         // there.
         ON_BoundingBox* pBbox = (ON_BoundingBox*)(bbox.m_ptr);
         // 0 means grow is off, so the box is replaced by the line's own bounds.
         rc = Module1.LineGetBoundingBox((ON_Line*)m_cptr, pBbox, 0);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Grows the bounding box to include the line.
      /// </summary>
      /// <param name="bbox">
      /// In/Out bounding box
      /// </param>
      /// <param name="bGrowBox">
      /// If true and the bounding box of the line is
      /// disjoint from the input bbox, then return the
      /// union of the input bbox and the geometry's
      /// bounding box.  Otherwise, return the bounding
      /// box of the geometry.
      /// </param>
      /// <returns>
      /// true if successful.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox)
      {
         bool rc;
         ON_BoundingBox* pBbox = (ON_BoundingBox*)(bbox.m_ptr);
         // Any nonzero bGrowBox asks for the union with the incoming box.
         rc = Module1.LineGetBoundingBox((ON_Line*)m_cptr, pBbox, bGrowBox);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Compute the bounding box of the line.
      /// </summary>
      /// <param name="tight_bbox">
      /// tight bounding box
      /// </param>
      /// <returns>
      /// true if successful.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox)
      {
         bool rc;
         ON_BoundingBox* pBbox = (ON_BoundingBox*)(tight_bbox.m_ptr);
         // Grow is off and there is no transform, so this gives the line's own tight bounds.
         rc = Module1.LineGetTightBoundingBox((ON_Line*)m_cptr, pBbox, false, null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Compute the bounding box of the line.
      /// </summary>
      /// <param name="tight_bbox">
      /// tight bounding box
      /// </param>
      /// <param name="bGrowBox">
      /// If true and the input bbox is valid, then returns
      /// the union of tight_bbox with the input value of tight_bbox.
      /// Otherwise returns the tight bound of the object.
      /// </param>
      /// <returns>
      /// true if successful.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox)
      {
         bool rc;
         ON_BoundingBox* pBbox = (ON_BoundingBox*)(tight_bbox.m_ptr);
    bool tempExtern;
         // The native call takes a bool: 0 maps to false and any other value to true, so 2 and -1
         // both grow.
         if( bGrowBox != 0)
            tempExtern = true;
         else
            tempExtern = false;
         rc = Module1.LineGetTightBoundingBox((ON_Line*)m_cptr, pBbox, tempExtern, null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Compute the bounding box of the line after it is transformed
      /// </summary>
      /// <param name="tight_bbox">
      /// tight bounding box
      /// </param>
      /// <param name="bGrowBox">
      /// If true and the input bbox is valid, then returns
      /// the union of tight_bbox with the input value of tight_bbox.
      /// Otherwise returns the tight bound of the object.
      /// </param>
      /// <param name="xform">
      /// if not nullptr, the bounding box is calculated for the transformed object.
      /// </param>
      /// <returns>
      /// true if successful.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform)
      {
            OnXform tempExtern1 = (OnXform)xform;
         bool rc;
         ON_BoundingBox* pBbox = (ON_BoundingBox*)(tight_bbox.m_ptr);
    bool tempExtern;
         if( bGrowBox != 0)
            tempExtern = true;
         else
            tempExtern = false;
         // A null xform is passed as a null pointer, giving bounds of the line as it stands.
         rc = Module1.LineGetTightBoundingBox((ON_Line*)m_cptr, pBbox, tempExtern, tempExtern1==null?null:tempExtern1.m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Compute the domain of the line in plane coordinates.
      /// When the line containing the line, these are the
      /// coordinates you should use to go from 2d points
      /// int the plane to 3d points in the line.
      /// </summary>
      /// <param name="plane">
      /// a plane that contains the line
      /// </param>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool InPlane(ref OnPlane plane)
      {
         bool rc;
         // plane is written through its m_ptr, so it must be a writable OnPlane.
         ON_Plane* tempExtern = ((ON_Plane*)plane.m_ptr);
         // A tolerance of 0 is passed here; the overload below lets the caller choose one.
         rc = Module1.LineInPlane((ON_Line*)m_cptr, tempExtern, 0);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Compute the domain of the line in plane coordinates.
      /// When the line containing the line, these are the
      /// coordinates you should use to go from 2d points
      /// int the plane to 3d points in the line.
      /// </summary>
      /// <param name="plane">
      /// a plane that contains the line
      /// </param>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool InPlane(ref OnPlane plane, double tolerance)
      {
         bool rc;
         ON_Plane* tempExtern = ((ON_Plane*)plane.m_ptr);
         rc = Module1.LineInPlane((ON_Line*)m_cptr, tempExtern, tolerance);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Returns the length of the line.
      /// </summary>
      /// <returns>
      /// The length of the line.
      /// </returns>
      public unsafe double Length()
      {
         double rc = Module1.LineLength((ON_Line*)m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Get distance from "this" to a test_point.
      /// </summary>
      /// <param name="test_point">
      /// point to test
      /// </param>
      /// <returns>
      /// distance from the point "this" to the test_point
      /// </returns>
      public unsafe double DistanceTo(IOn3dPoint test_point)
      {
         double rc;
         // test_point must be a non-null On3dPoint; its value is copied into the call.
         ON_3dPoint* temp3 = (((On3dPoint)test_point).m_cptr);
         rc = Module1.LineDistanceTo((ON_Line*)m_cptr, *temp3);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Returns the minimum distance to a line from this line
      /// </summary>
      /// <param name="L">
      /// line to test
      /// </param>
      /// <returns>
      /// Distance from "this" to particular point on L ((t = ?.? to 1)
      /// </returns>
      public unsafe double MinimumDistanceTo(IOnLine L)
      {
            OnLine tempExtern1 = (OnLine)L;
         double rc;
         // L must be a non-null OnLine; a null L throws when its m_cptr is read.
         ON_Line* temp2 = (tempExtern1.m_cptr);
         rc = Module1.LineMinimumDistanceTo((ON_Line*)m_cptr, temp2);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Returns the minimum distance to a point from this line
      /// </summary>
      /// <param name="P">
      /// point to test
      /// </param>
      /// <returns>
      /// Distance from this to particular point on "this" ((t = ?.? to 1)
      /// </returns>
      public unsafe double MinimumDistanceTo(IOn3dPoint P)
      {
         double rc;
         ON_3dPoint* temp3 = (((On3dPoint)P).m_cptr);
         // Passes the point by pointer, which picks the native point overload rather than the line
         // overload.
         rc = Module1.LineMinimumDistanceTo((ON_Line*)m_cptr, temp3);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Returns the maximum distance to a line from this line
      /// </summary>
      /// <param name="L">
      /// line to test
      /// </param>
      /// <returns>
      /// maximum distance. points on the lines are ON_3dPoint(t) = Start_Point() + t*Tangent(0),
      /// where 0.0 &lt;= t &lt;= 1.0.
      /// </returns>
      public unsafe double MaximumDistanceTo(IOnLine L)
      {
            OnLine tempExtern = (OnLine)L;
         double rc;
         // L must be a non-null OnLine, read through its const handle.
         ON_Line* tempExtern1 = (tempExtern.m_cptr);
         rc = Module1.LineMaximumDistanceTo((ON_Line*)m_cptr, tempExtern1);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Returns the maximum distance to a point from this line
      /// </summary>
      /// <param name="P">
      /// point to test
      /// </param>
      /// <returns>
      /// maximum distance. points on the line are ON_3dPoint(t) = Start_Point() + t*Tangent(0),
      /// where 0.0 &lt;= t &lt;= 1.0.
      /// </returns>
      public unsafe double MaximumDistanceTo(IOn3dPoint P)
      {
         double rc;
         ON_3dPoint* temp3 = (((On3dPoint)P).m_cptr);
         // P must be a non-null On3dPoint.
         rc = Module1.LineMaximumDistanceTo((ON_Line*)m_cptr, temp3);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Check whether a line is Farther than a certain distance from another
      /// line.
      /// </summary>
      /// <param name="d">
      /// distance to check
      /// </param>
      /// <param name="L">
      /// line to check distance from
      /// </param>
      /// <returns>
      /// True if the minimum distance between the two lines is greater
      /// than d.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsFartherThan(double d, IOnLine L)
      {
            OnLine tempExtern1 = (OnLine)L;
         bool rc;
         // L must be a non-null OnLine; a null L throws before the native call.
         ON_Line* tempExtern = (tempExtern1.m_cptr);
         rc = Module1.LineIsFartherThan((ON_Line*)m_cptr, d, tempExtern);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Check whether a line is Farther than a certain distance from a point.
      /// </summary>
      /// <param name="d">
      /// distance to check
      /// </param>
      /// <param name="P">
      /// point to check distance from
      /// </param>
      /// <returns>
      /// True if the minimum distance between the line and the point is
      /// greater than d.
      /// </returns>
      [return:MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsFartherThan(double d, IOn3dPoint P)
      {
         bool rc;
         // The point goes by pointer, which selects the native line-to-point test.
         ON_3dPoint* temp3 = (((On3dPoint)P).m_cptr);
         rc = Module1.LineIsFartherThan((ON_Line*)m_cptr, d, temp3);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <returns>
      /// x.m_ev_count &gt; 0 if intersection events were reported. The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
         int rc;
         // A null surfaceB becomes a null native pointer. x must be non-null, because its m_ptr
         // receives the events.
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // Both tolerances are 0 and every sub-domain is null, so the native defaults apply over
         // the whole line and surface.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, 0,0,null,null,null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <param name="intersection_tolerance">
      /// intersection_tolerance = tolerance to compute 3d intersection.
      /// If 0.0, ON::intersection_tolerance is used.
      /// </param>
      /// <returns>
      /// x.m_ev_count &gt; 0 if intersection events were reported. The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
         int rc;
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // overlap_tolerance is 0, so the native default applies; no sub-domains are given.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, intersection_tolerance,0,null,null,null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <param name="intersection_tolerance">
      /// intersection_tolerance = tolerance to compute 3d intersection.
      /// If 0.0, ON::intersection_tolerance is used.
      /// </param>
      /// <param name="overlap_tolerance">
      /// overlap_tolerance = distance at which two overlaping points are
      /// deemed to be the same.
      /// If 0.0, ON_SQRT_EPSILON is used.
      /// </param>
      /// <returns>
      /// Number of intersection events was recorded, zero of the line and surface
      /// don't intersect.
      /// The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
         int rc;
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // Both tolerances are passed through; a value of 0 selects the defaults described above.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, intersection_tolerance,overlap_tolerance,null,null,null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <param name="intersection_tolerance">
      /// intersection_tolerance = tolerance to compute 3d intersection.
      /// If 0.0, ON::intersection_tolerance is used.
      /// </param>
      /// <param name="overlap_tolerance">
      /// overlap_tolerance = distance at which two overlaping points are
      /// deemed to be the same.
      /// If 0.0, ON_SQRT_EPSILON is used.
      /// </param>
      /// <param name="line_domain">
      /// sub domain of the line to intersect.
      /// </param>
      /// <returns>
      /// Number of intersection events was recorded, zero of the line and surface
      /// don't intersect.
      /// The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,IOnInterval line_domain)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
            OnInterval tempExtern2 = (OnInterval)line_domain;
         int rc;
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // A null line_domain is passed as null, which intersects the whole line.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, intersection_tolerance,overlap_tolerance,(object)tempExtern2==null?null:tempExtern2.m_cptr,null,null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <param name="intersection_tolerance">
      /// intersection_tolerance = tolerance to compute 3d intersection.
      /// If 0.0, ON::intersection_tolerance is used.
      /// </param>
      /// <param name="overlap_tolerance">
      /// overlap_tolerance = distance at which two overlaping points are
      /// deemed to be the same.
      /// If 0.0, ON_SQRT_EPSILON is used.
      /// </param>
      /// <param name="line_domain">
      /// sub domain of the line to intersect.
      /// </param>
      /// <param name="surfaceB_udomain">
      /// sub domain of surfaceB's u domain to intersect.
      /// Domains with length &lt;= ON_ZERO_TOLERANCE are ignored.
      /// Valid domains must have finite endpoints.
      /// </param>
      /// <returns>
      /// Number of intersection events was recorded, zero of the line and surface
      /// don't intersect.
      /// The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,IOnInterval line_domain, IOnInterval surfaceB_udomain)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
            OnInterval tempExtern3 = (OnInterval)surfaceB_udomain;
            OnInterval tempExtern2 = (OnInterval)line_domain;
         int rc;
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // The surface v sub-domain is left null, so only u is restricted.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, intersection_tolerance,overlap_tolerance,(object)tempExtern2==null?null:tempExtern2.m_cptr,(object)tempExtern3==null?null:tempExtern3.m_cptr,null);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Intersect a line with a surface
      /// </summary>
      /// <param name="surfaceB">
      /// surface to intersect
      /// </param>
      /// <param name="x">
      /// intersection information
      /// </param>
      /// <param name="intersection_tolerance">
      /// intersection_tolerance = tolerance to compute 3d intersection.
      /// If 0.0, ON::intersection_tolerance is used.
      /// </param>
      /// <param name="overlap_tolerance">
      /// overlap_tolerance = distance at which two overlaping points are
      /// deemed to be the same.
      /// If 0.0, ON_SQRT_EPSILON is used.
      /// </param>
      /// <param name="line_domain">
      /// sub domain of the line to intersect.
      /// </param>
      /// <param name="surfaceB_udomain">
      /// sub domain of surfaceB's u domain to intersect.
      /// Domains with length &lt;= ON_ZERO_TOLERANCE are ignored.
      /// Valid domains must have finite endpoints.
      /// </param>
      /// <param name="surfaceB_vdomain">
      /// sub domain of surfaceB's v domain to intersect.
      /// Domains with length &lt;= ON_ZERO_TOLERANCE are ignored.
      /// Valid domains must have finite endpoints.
      /// </param>
      /// <returns>
      /// Number of intersection events was recorded, zero of the line and surface
      /// don't intersect.
      /// The events are
      /// located in x.m_ev[0,...,x.m_ev_count-1].
      /// Otherwise, the line and surface did not intersect.
      /// </returns>
      public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance,IOnInterval line_domain, IOnInterval surfaceB_udomain, IOnInterval surfaceB_vdomain)
      {
            OnSurface tempExtern1 = (OnSurface)surfaceB;
            OnInterval tempExtern3 = (OnInterval)surfaceB_udomain;
            OnInterval tempExtern4 = (OnInterval)surfaceB_vdomain;
            OnInterval tempExtern2 = (OnInterval)line_domain;
         int rc;
         ON_Surface* tempExtern = (tempExtern1==null?null:tempExtern1.NativeConstPointer);
         NativeIntersectionEvents* templress3 = (x.m_ptr);
         // Each omitted domain becomes null, leaving that parameter direction unrestricted.
         rc = Module1.LineIntersectSurface((ON_Line*)m_cptr, tempExtern, templress3, intersection_tolerance,overlap_tolerance,(object)tempExtern2==null?null:tempExtern2.m_cptr,(object)tempExtern3==null?null:tempExtern3.m_cptr,(object)tempExtern4==null?null:tempExtern4.m_cptr);
         System.GC.KeepAlive(this);
         return rc;
      }

      /// <summary>
      /// Lets a corrupted-state exception from the native release reach this method's callers
      /// instead of being skipped by the runtime.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
      {
         // true is an explicit Dispose, which suppresses finalization. false is the destructor
         // path.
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
        // Also done inside DisposeNested; repeating it is harmless.
        System.GC.SuppressFinalize(this);
     }
   } // class OnLine
} //namespace MIROZO.OpenNURBS
