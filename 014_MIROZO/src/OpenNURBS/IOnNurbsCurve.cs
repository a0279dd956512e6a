using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.OpenNURBS {
  /// <summary>
  /// Read-only NURBS curve. For a rational curve the control vertices are stored in homogeneous
  /// form, so m_cv_stride is at least m_dim + 1. For example, a rational 3D curve has a stride of 4
  /// or more. With the usual convention the knot count is order + cv_count - 2, so order 4 with 5
  /// control vertices gives 7 knots.
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.NurbsCurve for equivalent functionality")]
  public interface IOnNurbsCurve : IOnCurve {
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_dim/item' />
    int m_dim {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_is_rat/item' />
    int m_is_rat {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_order/item' />
    int m_order {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_cv_count/item' />
    int m_cv_count {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_knot_capacity/item' />
    int m_knot_capacity {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_cv_stride/item' />
    int m_cv_stride {get;}
    
    /// <include file='IOnNurbsCurve.xml' path='members/property_get_m_cv_capacity/item' />
    int m_cv_capacity {get;}


    /// <include file='IOnNurbsCurve.xml' path='members/method_IsDuplicate/overload[0]' />
    bool IsDuplicate(IOnNurbsCurve other, bool bIgnoreParameterization);

    /// <include file='IOnNurbsCurve.xml' path='members/method_IsDuplicate/overload[1]' />
    bool IsDuplicate(IOnNurbsCurve other, bool bIgnoreParameterization,
	      double tolerance);

    /// <include file='IOnNurbsCurve.xml' path='members/method_Dimension/item' />
    int Dimension();

    /// <include file='IOnNurbsCurve.xml' path='members/method_IsDeformable/item' />
    bool IsDeformable();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_IsMorphable/item' />
    bool IsMorphable();

    /// <include file='IOnNurbsCurve.xml' path='members/method_IsRational/item' />
    bool IsRational();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_CVSize/item' />
    int CVSize();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_Order/item' />
    int Order();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_CVCount/overload[0]' />
    int CVCount();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_KnotCount/item' />
    int KnotCount();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_CVStyle/item' />
    IOn.point_style CVStyle();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_Weight/item' />
    double Weight(int cv_index);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_GetCV/overload[0]' />
    bool GetCV (int cv_index, ref On4dPoint vertex_value);

    /// <include file='IOnNurbsCurve.xml' path='members/method_GetCV/overload[1]' />
    bool GetCV (int cv_index, ref On3dPoint vertex_value);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_GetCV/overload[2]' />
    bool GetCV (int cv_index, IOn.point_style style, ref double[] arg3);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_Knot/item' />
    double Knot(int knot_index);

    /// <include file='IOnNurbsCurve.xml' path='members/method_KnotMultiplicity/item' />
    int KnotMultiplicity(int knot_index);

    /// <include file='IOnNurbsCurve.xml' path='members/method_IsClamped/overload[0]' />
    bool IsClamped();
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_IsClamped/overload[1]' />
    bool IsClamped(int end);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_SuperfluousKnot/item' />
    double SuperfluousKnot(int end);

    /// <include file='IOnNurbsCurve.xml' path='members/method_GrevilleAbcissa/item' />
    double GrevilleAbcissa(int index);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_GetGrevilleAbcissae/item' />
    bool GetGrevilleAbcissae(ref double[] g);
    
    /// <include file='IOnNurbsCurve.xml' path='members/method_ControlPolygonLength/item' />
    double ControlPolygonLength();

    /// <include file='IOnNurbsCurve.xml' path='members/method_ConvertSpanToBezier/item' />
	bool ConvertSpanToBezier(int span_index, ref OnBezierCurve bezier);
	
	/// <include file='IOnNurbsCurve.xml' path='members/method_HasBezierSpans/item' />
	bool HasBezierSpans();

  }

}
