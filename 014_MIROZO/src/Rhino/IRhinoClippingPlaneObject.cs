using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{   
  	/// <summary>
  	/// Legacy clipping plane object. ClippingPlane and ClippingPlaneInfo return value types, while
  	/// PlaneSurface returns an interface.
  	/// </summary>
  	[Obsolete("Rhino.DocObjects.ClippingPlaneObject for equivalent functionality")]
  	public interface IRhinoClippingPlaneObject : IRhinoObject
	{
		/// <summary>
		/// Returns a clipping plane for this object.

		/// </summary>
		MIROZO.OpenNURBS.OnClippingPlane ClippingPlane();
		/// <summary>
		/// Returns a clipping plane information for this object.

		/// </summary>
		MIROZO.OpenNURBS.OnClippingPlaneInfo ClippingPlaneInfo();
		/// <summary>
		/// Returns a plane surface of the clippig plane for this object.
		///
		/// </summary>
		MIROZO.OpenNURBS.IOnPlaneSurface PlaneSurface();
		/// <summary>
		/// Returns true if the clipping plane object is clipping the specified
		/// viewport, otherwise false.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ClipsViewport(System.Guid viewport_id);
	}

}
