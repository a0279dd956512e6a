/*
 * Exposes a morph control on top of IOnGeometry that holds NURBS curve, surface and cage members,
 * plus sporh tolerance and flag settings. Its queries cover rationality, CV count with or without
 * a direction, order by direction, a cage morph filled through ref, morphing one point, and an
 * identity test over a bounding box.
 */
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {
    [System.Obsolete("See Rhino.Geometry.MorphControl for equivalent functionality")]
	public interface IOnMorphControl : IOnGeometry {
		int m_varient {get;}
		
		IOnNurbsCurve m_nurbs_curve0 {get;}
		IOnNurbsCurve m_nurbs_curve {get;}
		IOnNurbsSurface m_nurbs_surface0 {get;}
		IOnNurbsSurface m_nurbs_surface {get;}
    
		IOnXform m_nurbs_cage0 {get;}
		IOnNurbsCage m_nurbs_cage {get;}
		
		double m_sporh_tolerance {get;}
		bool m_sporh_bQuickPreview {get;}
		bool m_sporh_bPreserveStructure {get;}

		bool IsRational();
		
		int CVCount(int dir);
		int CVCount();

		int Order(int dir);

		bool GetCageMorph(ref OnCageMorph cage_morph);

		On3dPoint MorphPoint(IOn3dPoint point);

		bool IsIdentity(IOnBoundingBox bbox);

	}
}
