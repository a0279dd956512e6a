/*
 * Declares a read-only snapshot of tracking settings: one bool per feature toggle, two int values,
 * and four colors exposed through IOnColor. The m_-prefixed members are getter-only properties, so
 * callers can read them but not set them through this interface. SaveProfile takes its context by
 * ref, so the implementation may replace the caller's variable.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
   	[Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
	public interface IRhinoAppSmartTrackSettings
	{
		/// <summary>
		/// Each bool getter's result is marshaled as one byte.
		/// </summary>
		bool m_bUseSmartTrack { [return: MarshalAs( UnmanagedType.U1 )] get; }

		int m_smartpoint_wait_ms { get; }

		int m_max_smart_points { get; }

		MIROZO.OpenNURBS.IOnColor m_line_color { get; }

		MIROZO.OpenNURBS.IOnColor m_tanperp_line_color { get; }

		MIROZO.OpenNURBS.IOnColor m_point_color { get; }

		MIROZO.OpenNURBS.IOnColor m_active_point_color { get; }

		bool m_bDottedLines { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bSmartOrtho { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bMarkerSmartPoint { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bSmartTangents { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bSmartSuppress { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bStrongOrtho { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bSemiPermanentPoints { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bShowMultipleTypes { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bParallels { [return: MarshalAs( UnmanagedType.U1 )] get; }

		bool m_bSmartBasePoint { [return: MarshalAs( UnmanagedType.U1 )] get; }

		void SaveProfile(ref MRhinoProfileContext arg1);
	};
}
