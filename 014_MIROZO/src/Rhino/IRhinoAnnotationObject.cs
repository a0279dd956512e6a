/*
 * Obsolete base contract for Rhino annotation objects. It covers text and style lookup,
 * viewport-dependent text boxes and transforms, arrowhead drawing and geometry, and formatting of
 * dimension strings. Callers get geometry back through ref or out arguments, and bool results are
 * marshaled as one byte.
 */
using MIROZO.OpenNURBS;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
	[Obsolete("See Rhino.DocObjects.AnnotationObjectBase for equivalent functionality")]
	public interface IRhinoAnnotationObject : IRhinoObject
	{
		IRhinoText m_text
		{
			get;
		}

		/// <summary>
		/// bGrowBox is also marshaled as one byte; text_box comes back through ref.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetTextBoundingBox(IOnViewport vp, ref OnBoundingBox text_box, [MarshalAs(UnmanagedType.U1)] bool bGrowBox);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetTextXform(IOnViewport vp, ref OnXform gdi_to_world);

		double DimScale();

		IOn.eAnnotationType Type();

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsVisibleInViewport(IOnViewport vp);

		void DrawArrowHead(IOn2dVector dir, IOn2dPoint tip, MRhinoDisplayPipeline dp);

		/// <summary>
		/// The two overloads differ only in whether the corners come back as 2D or 3D points.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadCorners(IOn2dVector dir, IOn2dPoint tip, ref ArrayOn2dPoint corners);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadCorners(IOn2dVector dir, IOn2dPoint tip, ref ArrayOn3dPoint corners);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadMesh(ref ArrayOn3dPoint corners, ref OnMesh mesh);

		IOnPlane Plane();

		On2dPoint Point(int index);

		IRhinoDimStyle Style();

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetDimStyle(ref OnDimStyle style);

		int StyleIndex();

		int FontIndex();

		[return: MarshalAs(UnmanagedType.U1)]
		bool UserPositionedText();

		string UserText();

		string TextString();

		IOnAnnotation2 Annotation();

		IRhinoText Text();

		IOn.eTextDisplayMode TextDisplayMode();

		double TextHeight();

		/// <summary>
		/// Both formatters write their text into the caller's string through ref.
		/// </summary>
		void FormatDimensionDistanceString(double measured_length, ref string formatted_string);

		void FormatDimensionAngleString(double measured_angle, ref string formatted_string);

		[return: MarshalAs(UnmanagedType.U1)]
		bool ExplodeArrow(IOn2dPoint tip, IOn2dVector dir, out OnCurve[] curves);

		OnTextEntity2 TextEntity(IOnViewport pVp);
	}
}
