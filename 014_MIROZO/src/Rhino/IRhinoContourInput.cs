/*
 * Read-only inputs for a contour operation: base and end points, an interval, bool toggles
 * marshaled as single bytes, and int-valued layer, joining and count settings.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{   
    [Obsolete]
    public interface IRhinoContourInput
    {
        MIROZO.OpenNURBS.IOn3dPoint m_basept { get; }
        
        MIROZO.OpenNURBS.IOn3dPoint m_endpt { get; }
        
        double m_interval { get; }
        
        bool m_limit_range { [return: MarshalAs(UnmanagedType.U1)] get; }
        
        /// <summary>
        /// This is an int rather than a bool, so, as with m_JoinCurves, it can hold more than two
        /// values.
        /// </summary>
        int m_AssignLayerBy { get; }
        
        int m_JoinCurves { get; }
        
        bool m_bAddOutputToDocument { [return: MarshalAs(UnmanagedType.U1)] get; }
        
        bool m_bGroupByContourPlane { [return: MarshalAs(UnmanagedType.U1)] get; }
        
        bool m_bShowCount { [return: MarshalAs(UnmanagedType.U1)] get; }
        
        int m_CountIncrement { get; }
    }
}
