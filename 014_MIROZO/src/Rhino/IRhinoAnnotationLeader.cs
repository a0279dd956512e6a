/*
 * Obsolete Rhino leader object that wraps an IOnLeader2 and can explode into text entities and
 * curves.
 */
using MIROZO.OpenNURBS;
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[Obsolete("See Rhino.DocObjects.Leader for equivalent functionality")]
	public interface IRhinoAnnotationLeader : IRhinoAnnotationObject
	{
		IOnLeader2 m_leader
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool Explode(out OnTextEntity2[] output_text, out OnCurve[] output_curves);
	}
}
