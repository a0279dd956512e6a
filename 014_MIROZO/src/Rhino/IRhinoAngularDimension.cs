/*
 * Obsolete Rhino angular dimension object that wraps an IOnAngularDimension2 and can explode into
 * text entities and curves through out arrays.
 */
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[Obsolete("See Rhino.DocObjects.AngularDimension for equivalent functionality")]
	public interface IRhinoAngularDimension : IRhinoAnnotationObject
	{
		IOnAngularDimension2 m_angular_dimension
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool Explode(out OnTextEntity2[] output_text, out OnCurve[] output_curves);
	}
}
