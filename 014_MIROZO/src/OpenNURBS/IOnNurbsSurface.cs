using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {
  /// <summary>
  /// Read-only NURBS surface. Per-direction values are read with an index of 0 or 1, and the
  /// m_cv_stride indexer works the same way. The control vertex count in each direction and the
  /// order in each direction set the knot count, in the same way as for a curve, separately per
  /// direction. For example, order 4 with 6 control vertices in one direction gives 8 knots in that
  /// direction.
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.NurbsSurface for equivalent functionality")]
  public interface IOnNurbsSurface :IOnSurface {

    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_dim/item' />
    int m_dim {get;}
    
    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_is_rat/item' />
    int m_is_rat {get;}
    
    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_order/item' />
    int get_m_order (int index1);
    
    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_cv_count/item' />
    int get_m_cv_count (int index1);
    
    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_knot_capacity/item' />
    int get_m_knot_capacity (int index1);

    /// <include file='IOnNurbsSurface.xml' path='members/indexer_get_m_cv_stride/item' />
    [System.Runtime.CompilerServices.IndexerName("m_cv_stride")]
    int this [int index1] {get;}
  
    /// <include file='IOnNurbsSurface.xml' path='members/property_get_m_cv_capacity/item' />
    int m_cv_capacity {get;}


    /// <include file='IOnNurbsSurface.xml' path='members/method_IsDuplicate/overload[0]' />
    bool IsDuplicate(IOnNurbsSurface other, bool bIgnoreParameterization);

    /// <include file='IOnNurbsSurface.xml' path='members/method_IsDuplicate/overload[1]' />
    bool IsDuplicate(IOnNurbsSurface other, bool bIgnoreParameterization,
	      double tolerance);

    /// <include file='IOnNurbsSurface.xml' path='members/method_Dimension/item' />
    int Dimension();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_IsDeformable/item' />
    bool IsDeformable();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_IsMorphable/item' />
    bool IsMorphable();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_ControlPolygonLength/item' />
    double ControlPolygonLength(int dir);

    /// <include file='IOnNurbsSurface.xml' path='members/method_IsRational/item' />
    bool IsRational();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_CVSize/item' />
    int CVSize();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_Order/overload[1]' />
    int Order(int dir);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_CVCount/overload[0]' />
    int CVCount();

    /// <include file='IOnNurbsSurface.xml' path='members/method_CVCount/overload[1]' />
    int CVCount(int dir);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_KnotCount/item' />
    int KnotCount(int dir);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_CVStyle/item' />
    IOn.point_style CVStyle();
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_Weight/item' />
    double Weight(int i, int j);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_GetCV/overload[0]' />
    bool GetCV (int i, int j, ref On4dPoint cv);

    /// <include file='IOnNurbsSurface.xml' path='members/method_GetCV/overload[1]' />
    bool GetCV (int i, int j, ref On3dPoint cv);

    /// <include file='IOnNurbsSurface.xml' path='members/method_Knot/item' />
    double Knot(int dir, int knot_index);

    /// <include file='IOnNurbsSurface.xml' path='members/method_KnotMultiplicity/item' />
    int KnotMultiplicity(int dir, int knot_index);

    /// <include file='IOnNurbsSurface.xml' path='members/method_IsClamped/overload[0]' />
    bool IsClamped(int dir);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_IsClamped/overload[1]' />
    bool IsClamped(int dir, int end);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_SuperfluousKnot/item' />
    double SuperfluousKnot(int dir, int end);

    /// <include file='IOnNurbsSurface.xml' path='members/method_GrevilleAbcissa/item' />
    double GrevilleAbcissa(int dir, int cv_index);
    
    /// <include file='IOnNurbsSurface.xml' path='members/method_GetGrevilleAbcissae/item' />
    bool GetGrevilleAbcissae(int dir, ref double[] g);

    /// <include file='IOnNurbsSurface.xml' path='members/method_ConvertSpanToBezier/item' />
	bool ConvertSpanToBezier (int span_index0, int span_index1,
		ref OnBezierSurface bezier_surface);
  }
}
