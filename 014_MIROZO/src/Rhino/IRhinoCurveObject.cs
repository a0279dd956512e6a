using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
	/// <summary>
	/// Legacy curve document object.
	/// </summary>
	[Obsolete("See Rhino.DocObjects.CurveObject for equivalent functionality")]
	public interface IRhinoCurveObject : IRhinoObject
	{
		/// <summary>
		/// The Curve() function returns a copy of the curve geometry and
		/// attributes associated with this object.

		/// </summary>
		MIROZO.OpenNURBS.IOnCurve Curve();

		/// <summary>
		/// The DeleteCurveDisplay() function deletes any curve attributes that
		/// are associated with the object.

		/// </summary>
		void DeleteCurveDisplay();	
	}	
}
