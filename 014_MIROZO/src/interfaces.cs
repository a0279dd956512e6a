/*
 * Declares read-only interfaces for revision history, units and tolerances, float point and vector
 * arrays, arcs and arc curves, a Bezier cage and a morph that uses it. All of them are marked
 * obsolete. Every bool-returning method or getter carries a U1 attribute, so its value is
 * marshaled as one byte. Properties have only getters, so results come back through return values
 * or ref parameters such as archives, text logs, bounding boxes and points. IOnArc extends
 * IOnCircle, IOnArcCurve extends IOnCurve and IOnBezierCageMorph extends IOnSpaceMorph, so their
 * members add to those base contracts.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MIROZO
{
  namespace OpenNURBS
  {
    [System.Obsolete]
    public interface IOn3dmRevisionHistory
    {
      [return: MarshalAs(UnmanagedType.U1)]
      bool IsValid();

      [return: MarshalAs(UnmanagedType.U1)]
      bool Write(ref OnBinaryArchive arg1);
      void Dump(ref OnTextLog arg1);

      string m_sCreatedBy { get; }
      string m_sLastEditedBy { get; }
      
      int m_revision_count { get; }
    }

    // C# interface definition for class OnUnitAndTolerances
    [System.Obsolete]
    public interface IOn3dmUnitsAndTolerances
    {
      IOnUnitSystem m_unit_system { get; }

      double m_absolute_tolerance { get; }
      double m_angle_tolerance { get; }
      double m_relative_tolerance { get; }

      IOn.distance_display_mode m_distance_display_mode { get; }
      int m_distance_display_precision { get; }

      [return:MarshalAs(UnmanagedType.U1)]
      bool Write(ref OnBinaryArchive arg1);

      void Dump(ref OnTextLog arg1);

      double Scale(IOn.unit_system arg1);
    }
    
    // C# interface definition for class On3fPointArray
    [System.Obsolete]
    [DefaultMember("Item")]
    public interface IOn3fPointArray : IArrayOn3fPoint
    {
      /// <summary>
      /// The DefaultMember attribute on this interface names Item as its default member for
      /// languages that use default members. GetBBox takes caller-allocated boxmin and boxmax
      /// arrays, and an implementation can write into them because arrays are reference types.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBBox(float[] boxmin, float[] boxmax);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBBox(float[] boxmin, float[] boxmax, int bGrowBox);
    }
    
    // C# interface definition for class On3fVectorArray
    [System.Obsolete]
    [DefaultMember("Item")]
    public interface IOn3fVectorArray : IArrayOn3fVector
    {
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBBox(float[] boxmin, float[] boxmax);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBBox(float[] boxmin, float[] boxmax, int bGrowBox);
    }

    // C# interface definition for class OnArc
    [System.Obsolete("See Rhino.Geometry.Arc for equivalent functionality")]
    public interface IOnArc : IOnCircle
    {
      #region methods
      void Dump(ref OnTextLog dump);
      [return: MarshalAs(UnmanagedType.U1)]
      bool IsValid();
      OnBoundingBox BoundingBox();

      /// <summary>
      /// Both GetBoundingBox and GetTightBoundingBox pass the box by ref, so the caller's
      /// OnBoundingBox variable can be reassigned by the implementation while the bool is the
      /// return value. The extra bGrowBox argument is a plain int, not a bool.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBoundingBox(ref OnBoundingBox bbox);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox);

      [return: MarshalAs(UnmanagedType.U1)]
      bool GetTightBoundingBox(ref OnBoundingBox tight_bbox);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform);

      [return: MarshalAs(UnmanagedType.U1)]
      bool IsCircle();
      double AngleRadians();

      double AngleDegrees();

      OnInterval Domain();
      OnInterval DomainRadians();
      OnInterval DomainDegrees();

      On3dPoint StartPoint();

      On3dPoint MidPoint();

      On3dPoint EndPoint();

      /// <summary>
      /// ClosestPointTo comes in two forms: one returns the point itself, and the other returns a
      /// bool and writes a parameter into the caller's double through ref t.
      /// </summary>
      On3dPoint ClosestPointTo(IOn3dPoint test_point);
      [return: MarshalAs(UnmanagedType.U1)]
      bool ClosestPointTo(IOn3dPoint test_point, ref double t);

      double Length();
      int GetNurbForm(ref OnNurbsCurve nurbs_curve);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetRadianFromNurbFormParameter(double nurbs_parameter, ref double arc_radians_parameter);
      [return: MarshalAs(UnmanagedType.U1)]
      bool GetNurbFormParameterFromRadian(double arc_radians_parameter, ref double nurbs_parameter);
      #endregion
    }

    // C# interface definition for class OnArcCurve
    [System.Obsolete("See Rhino.Geometry.ArcCurve for equivalent functionality")]
    public interface IOnArcCurve : IOnCurve
    {
      IOnArc m_arc { get; }
      IOnInterval m_t { get; }
      int m_dim { get; }

      #region methods
      int Dimension();
      [return: MarshalAs(UnmanagedType.U1)]
      bool IsShort(double tolerance);
      [return: MarshalAs(UnmanagedType.U1)]
      bool IsShort(double tolerance, IOnInterval sub_domain);
      [return: MarshalAs(UnmanagedType.U1)]
      bool IsCircle();
      double Radius();
      double AngleRadians();
      double AngleDegrees();
      #endregion
    }
    [System.Obsolete]
    public interface IOnBezierCage
    {
      #region parameters
      int m_dim { get; }
      bool m_is_rat { [return:MarshalAs(UnmanagedType.U1)] get; }

      /// <summary>
      /// IndexerName makes other .NET languages see this get-only indexer as m_cv_stride instead of
      /// Item. C# callers still write cage[index].
      /// </summary>
      [IndexerName("m_cv_stride")]
      int this[int index1]
      {
        get;
      }

      /// <summary>
      /// This is a method rather than a second indexer because C# allows only one indexer per
      /// parameter list, and the indexer above already takes a single int.
      /// </summary>
      int get_m_order(int index1);

      int m_cv_capacity { get; }

      #endregion
      #region methods
      [return:MarshalAs(UnmanagedType.U1)]
      bool IsValid();
      void Dump( ref OnTextLog text_log );
      int Dimension();
      [return:MarshalAs(UnmanagedType.U1)]
      bool Write( ref OnBinaryArchive archive );
      OnInterval Domain( int arg1 );
      On3dPoint PointAt( IOn3dPoint rst );
      On3dPoint PointAt( double r, double s, double t );
      [return:MarshalAs(UnmanagedType.U1)]
      bool IsRational();
      [return:MarshalAs(UnmanagedType.U1)]
      bool IsSingular( int side );
      int CVSize();
      int Order( int dir );
      int Degree( int dir );
      IOn.point_style CVStyle();
      double Weight( int i, int j, int k );
      /// <summary>
      /// The two GetCV overloads differ only in the type of the ref point, so the declared type of
      /// the caller's variable (On4dPoint or On3dPoint) picks the overload.
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      bool GetCV( int i, int j, int k, ref On4dPoint arg4 );
      [return:MarshalAs(UnmanagedType.U1)]
      bool GetCV( int i, int j, int k, ref On3dPoint arg4 );

      #endregion
    }
    [System.Obsolete]
    public interface IOnBezierCageMorph : IOnSpaceMorph
    {
      On3dPoint MorphPoint(IOn3dPoint point);
      IOnXform WorldToUnitCube();
      IOnBezierCage BezierCage();
      [return:MarshalAs(UnmanagedType.U1)]
      bool Write( ref OnBinaryArchive archive );
    }
  }
}
