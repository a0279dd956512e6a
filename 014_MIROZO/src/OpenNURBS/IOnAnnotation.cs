/*
 * Obsolete read-only contract for an annotation. Its type, display mode, plane, 2D points and
 * texts appear both as m_ fields and as accessor methods.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public interface IOnAnnotation : IOnGeometry
	{
		IOn.eAnnotationType m_type
		{
			get;
		}

		IOn.eTextDisplayMode m_textdisplaymode
		{
			get;
		}

		IOnPlane m_plane
		{
			get;
		}

		IArrayOn2dPoint m_points
		{
			get;
		}

		string m_usertext
		{
			get;
		}

		string m_defaulttext
		{
			get;
		}

		/// <summary>
		/// Every bool result in this interface is marshaled as a single byte (U1) rather than a
		/// four-byte BOOL.
		/// </summary>
		bool m_userpositionedtext
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsRealObject();

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsText();

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsLeader();

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsDimension();

		double NumericValue();

		IOn.eAnnotationType Type();

		IOn.eTextDisplayMode TextDisplayMode();

		OnPlane Plane();

		int PointCount();

		IArrayOn2dPoint Points();

		On2dPoint Point(int idx);

		string UserText();

		string DefaultText();

		[return: MarshalAs(UnmanagedType.U1)]
		bool UserPositionedText();

		/// <summary>
		/// Both transform getters fill the caller's xform through ref and return a bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetECStoWCSXform(ref OnXform xform);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GeWCStoECSXform(ref OnXform xform);

		/// <summary>
		/// Each member carries an explicit code, so reordering the members does not change their
		/// values.
		/// </summary>
		public enum SYMBOLS
		{
			degreesym = 176,
			radiussym = 82,
			diametersym = 216,
			plusminussym = 177
		}
	}
}
