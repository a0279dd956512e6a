/*
 * Declares a read-only set of display settings for a drawing pipeline. Every setting is a getter
 * with no setter, so code holding only this interface can read the values but cannot change them.
 * Most values are plain bool, int, uint, float or double. A few use richer types: an enum fill
 * mode, PointStyle values, a background image object and one color object. Each bool getter
 * carries a one-byte marshaling rule so the interface can cross an unmanaged boundary. Five
 * methods at the end return identity values and names rather than settings.
 */
using MIROZO.OpenNURBS;
using MIROZO.UI;
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    /// <summary>
    /// The Obsolete attribute flags every use of this interface and names
    /// Rhino.Display.DisplayPipelineAttributes as the replacement, but existing implementations and
    /// callers still build and run.
    /// </summary>
    [Obsolete("See Rhino.Display.DisplayPipelineAttributes for equivalent functionality")]
    public interface IDisplayPipelineAttributes
    {
        /// <summary>
        /// The return-value MarshalAs(UnmanagedType.U1) makes the bool cross interop as a single
        /// byte instead of the default four-byte BOOL. Every bool getter in this interface carries
        /// it, so a new bool getter should carry it too to keep the layout consistent.
        /// </summary>
        bool m_bXrayAllObjects { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bIgnoreHighlights { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDisableConduits { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDisableTransparency { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bIsSurface { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// Unlike the neighbouring flags, m_IsHighlighted is an int, so it can hold more than two
        /// states and is marshaled as a plain four-byte integer.
        /// </summary>
        int m_IsHighlighted { get; }
        /// <summary>
        /// Colors in this interface are raw uint values, and no channel order or packing is fixed
        /// here. Read them with the same layout the implementer uses to write them.
        /// </summary>
        uint m_ObjectColor { get; }
        bool m_bShowGrips { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nLineThickness { get; }
        uint m_nLinePattern { get; }
        bool m_bUseDefaultGrid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDocumentGrid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDrawGrid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDrawAxes { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDrawZAxis { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDrawWorldAxes { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowGridOnTop { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowTransGrid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bBlendGrid { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nGridTrans { get; }
        bool m_bDrawTransGridPlane { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nGridPlaneTrans { get; }
        int m_nAxesPercentage { get; }
        bool m_bPlaneUsesGridColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_GridPlaneColor { get; }
        int m_nPlaneVisibility { get; }
        int m_nWorldAxesColor { get; }
        uint m_WxColor { get; }
        uint m_WyColor { get; }
        uint m_WzColor { get; }
        bool m_bUseDefaultBg { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// The background is described by several separate values: an enum fill mode, a solid
        /// color, an image given both by name and as an object, and four corner colors. The
        /// interface does not say which of these a given mode uses.
        /// </summary>
        FrameBufferFillMode m_eFillMode { get; }
        uint m_SolidColor { get; }
        /// <summary>
        /// Both m_sBgBitmap and m_pBgBitmap are reference types, and nothing here requires a value,
        /// so callers must allow for null on either.
        /// </summary>
        String m_sBgBitmap { get; }
        IRhinoUiDib m_pBgBitmap { get; }
        uint m_GradTopLeft { get; }
        uint m_GradBotLeft { get; }
        uint m_GradTopRight { get; }
        uint m_GradBotRight { get; }
        int m_nStereoModeEnabled { get; }
        /// <summary>
        /// The stereo values are single-precision floats, while the scale factors further down
        /// (m_dHorzScale, m_dVertScale) are doubles.
        /// </summary>
        float m_fStereoSeparation { get; }
        float m_fStereoParallax { get; }
        int m_nAGColorMode { get; }
        int m_nAGViewingMode { get; }
        bool m_bUseDefaultScale { [return: MarshalAs(UnmanagedType.U1)] get; }
        double m_dHorzScale { get; }
        double m_dVertScale { get; }
        bool m_bUseLineSmoothing { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_eAAMode { get; }
        bool m_bShowCurves { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDefaultCurve { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nCurveThickness { get; }
        int m_nCurveTrans { get; }
        uint m_nCurvePattern { get; }
        bool m_bCurveKappaHair { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bSingleCurveColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_CurveColor { get; }
        bool m_bUseDefaultShading { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShadeSurface { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseObjectMaterial { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bSingleWireColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_WireColor { get; }
        uint m_ShadedColor { get; }
        bool m_bUseDefaultBackface { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseObjectBFMaterial { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCullBackfaces { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDefaultSurface { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bSurfaceKappaHair { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bHighlightSurfaces { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDefaultIso { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowIsocurves { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// Isocurve thickness, color and pattern each come as one overall value plus separate U, V
        /// and W values. Each group also has its own bool: m_bIsoThicknessUsed, m_bIsoColorsUsed
        /// and m_bIsoPatternUsed. The interface itself does not decide which value takes effect.
        /// </summary>
        bool m_bIsoThicknessUsed { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nIsocurveThickness { get; }
        int m_nIsoUThickness { get; }
        int m_nIsoVThickness { get; }
        int m_nIsoWThickness { get; }
        bool m_bSingleIsoColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_IsoColor { get; }
        bool m_bIsoColorsUsed { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_IsoUColor { get; }
        uint m_IsoVColor { get; }
        uint m_IsoWColor { get; }
        bool m_bIsoPatternUsed { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_nIsocurvePattern { get; }
        uint m_nIsoUPattern { get; }
        uint m_nIsoVPattern { get; }
        uint m_nIsoWPattern { get; }
        bool m_bUseDefaultEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowNakedEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowEdgeEndpoints { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nEdgeThickness { get; }
        /// <summary>
        /// The edge and naked-edge usage, override and reduction settings are plain ints, and no
        /// range or set of allowed values is enforced here.
        /// </summary>
        int m_nEdgeColorUsage { get; }
        int m_nNakedEdgeOverride { get; }
        int m_nNakedEdgeColorUsage { get; }
        int m_nNakedEdgeThickness { get; }
        int m_nEdgeColorReduction { get; }
        int m_nNakedEdgeColorReduction { get; }
        uint m_EdgeColor { get; }
        uint m_NakedEdgeColor { get; }
        uint m_nEdgePattern { get; }
        uint m_nNakedEdgePattern { get; }
        bool m_bUseDefaultObjectLocking { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nLockedUsage { get; }
        bool m_bGhostLockedObjects { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nLockedTrans { get; }
        uint m_LockedColor { get; }
        bool m_bLockedObjectsBehind { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bDegradeIsoDensity { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nWireDensity { get; }
        bool m_bUseDefaultMesh { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bHighlightMeshes { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bSingleMeshWireColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_MeshWireColor { get; }
        int m_nMeshWireThickness { get; }
        uint m_nMeshWirePattern { get; }
        bool m_bShowMeshWires { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowMeshVertices { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nVertexCountTolerance { get; }
        /// <summary>
        /// Mesh vertices, points, control vertices, point clouds and point-cloud grips all use the
        /// same PointStyle type, each paired with an int size.
        /// </summary>
        PointStyle m_eMeshVertexStyle { get; }
        int m_nMeshVertexSize { get; }
        bool m_bUseDefaultMeshEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowMeshEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowMeshNakedEdges { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nMeshEdgeThickness { get; }
        bool m_bMeshNakedEdgeOverride { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nMeshNakedEdgeThickness { get; }
        int m_nMeshEdgeColorReduction { get; }
        int m_nMeshNakedEdgeColorReduction { get; }
        uint m_MeshEdgeColor { get; }
        uint m_MeshNakedEdgeColor { get; }
        bool m_bUseDefaultText { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowText { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowAnnotations { [return: MarshalAs(UnmanagedType.U1)] get; }
        uint m_DotTextColor { get; }
        uint m_DotBorderColor { get; }
        bool m_bUseDefaultLights { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bShowLights { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseHiddenLights { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseLightColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDefaultLightingScheme { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bUseDefaultEnvironment { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nLuminosity { get; }
        uint m_AmbientColor { get; }
        bool m_bUseDefaultPoints { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nPointSize { get; }
        PointStyle m_ePointStyle { get; }
        bool m_bUseDefaultControlPolygon { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPSolidLines { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPSingleColor { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPHidePoints { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPHideSurface { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPHighlight { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool m_bCPHidden { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nCPWireThickness { get; }
        int m_nCVSize { get; }
        PointStyle m_eCVStyle { get; }
        /// <summary>
        /// m_CPColor is the only color given as an IOnColor object rather than a uint. As a
        /// reference it may be null, and it must be read through that interface instead of as a
        /// packed number.
        /// </summary>
        IOnColor m_CPColor { get; }
        bool m_bUseDefaultPointCloud { [return: MarshalAs(UnmanagedType.U1)] get; }
        int m_nPCSize { get; }
        PointStyle m_ePCStyle { get; }
        int m_nPCGripSize { get; }
        PointStyle m_ePCGripStyle { get; }

        /// <summary>
        /// Identity and naming are methods rather than properties, so each call may compute its
        /// result fresh. Id and PipelineId are two separate Guid values, and the interface defines
        /// no link between them or among the three name forms.
        /// </summary>
        Guid Id();
        String Name();
        String EnglishName();
        String LocalName();
        Guid PipelineId();
    }
}
