/*
 * Declares four obsolete interfaces that expose display state only through get-only properties and
 * query methods: drawing attributes for a channel, a display material that extends an OpenNURBS
 * material, and an indexed, enumerable list of display-mode descriptors. Callers can read values
 * through these interfaces but never set them. The list's indexer, First and Last return
 * IDisplayAttrsMgrListDesc items, and each descriptor reaches its IDisplayPipelineAttributes
 * through m_pAttrs.
 */
using System;

namespace MIROZO
{
  namespace Rhino
  {
    /// <summary>
    /// Obsolete with no message means any use compiles with a plain deprecation warning.
    /// </summary>
    [Obsolete]
    public interface IChannelAttributes
    {
      uint m_nActiveChannel { get; }
      uint m_nRenderPass { get; }
      bool m_bFramebufferCleared { get; }
      FrameBufferFillMode m_eFrameBufferFillMode { get; }
      uint m_SolidColor { get; }
      uint m_GradTopLeft { get; }
      uint m_GradBotLeft { get; }
      uint m_GradTopRight { get; }
      uint m_GradBotRight { get; }
      UI.IRhinoUiDib m_pBgBitmap { get; }
      bool m_bUseExclusiveBBox { get; }
      OpenNURBS.IOnBoundingBox m_BoundingBox { get; }
      double m_dNear { get; }
      double FarDistance { get; }
      OpenNURBS.IArrayOnClippingPlaneInfo m_ClippingPlanes { get; }
      double m_dLeft { get; }
      double m_dRight { get; }
      double m_dTop { get; }
      double m_dBottom { get; }
      bool m_bDrawConstructionGridOnTop { get; }
      bool m_bDrawConstructionGrid { get; }
      bool m_bDrawZAxis { get; }
      bool m_bGridDrawn { get; }
      bool m_bDrawConstructionAxes { get; }
      bool m_bAxesDrawn { get; }
      bool m_bDrawWallpaper { get; }
      bool m_bDrawBackgroundBitmap { get; }
      bool m_bWallpaperDrawn { get; }
      bool m_bBgBitmapDrawn { get; }
      LightingScheme m_eLightingScheme { get; }
      OpenNURBS.IArrayOnLight m_Lights { get; }
      bool m_bSortByDistance { get; }
      bool m_bHiddenLineRemoval { get; }
      bool m_bDrawObject { get; }
      bool m_bObjectReplaced { get; }
      bool m_bObjectColorOverridden { get; }
      int m_nObjectIndex { get; }
      IRhinoObject m_pObject { get; }
      bool m_bWorldAxesDrawn { get; }
      bool m_bDrawWorldAxes { get; }
      bool m_bUseMeshingParms { get; }
      OpenNURBS.IOnMeshParameters m_MeshingParms { get; }
      bool m_bFrameBufferModified { get; }
      UI.IRhinoUiDib m_pFrameBuffer { get; }
    }

    /// <summary>
    /// Because it extends IOnMaterial, every implementer must also supply all IOnMaterial members
    /// alongside these display-specific ones.
    /// </summary>
    [Obsolete]
    public interface IDisplayAttributeMaterial : OpenNURBS.IOnMaterial
    {
      bool m_bOverrideObjectColor { get; }
      bool m_bUseVertexColors { get; }
      bool m_bFlatShaded { get; }
      int m_nShineIntensity { get; }
      int m_nLuminosity { get; }
      OpenNURBS.IArrayint m_nTextureUnit { get; }
      int m_nEmapUnit { get; }
      int m_nBumpUnit { get; }
      int m_nTransUnit { get; }
      /// <summary>
      /// Returns the concrete ArrayOnColor type rather than an interface, and its length is
      /// reported separately by VertexColorCount.
      /// </summary>
      OpenNURBS.ArrayOnColor VertexColors();
      int VertexColorCount();
    }

    /// <summary>
    /// The message is shown in the compiler warning wherever this interface is used.
    /// </summary>
    [Obsolete("See Rhino.Display.DisplayModeDescription for equivalent functionality")]
    public interface IDisplayAttrsMgrList : System.Collections.IEnumerable
    {
      /// <summary>
      /// The count and capacity appear both as properties and as Count() and Capacity() methods,
      /// and nothing here requires the two forms to agree.
      /// </summary>
      int m_count { get; }
      int m_capacity { get; }
      int Count();
      int Capacity();
      uint SizeOfArray();
      IDisplayAttrsMgrListDesc First();
      IDisplayAttrsMgrListDesc Last();

      /// <summary>
      /// The indexer is read-only, and the interface leaves out-of-range behavior to the
      /// implementer.
      /// </summary>
      IDisplayAttrsMgrListDesc this[int index] { get; }
    }

    [Obsolete("See Rhino.Display.DisplayModeDescription for equivalent functionality")]
    public interface IDisplayAttrsMgrListDesc
    {
      bool m_bSupportsShadeCmd { get; }
      bool m_bSupportsShading { get; }
      bool m_bAddToMenu { get; }
      bool m_bAllowObjectAssignment { get; }
      bool m_bShadedPipelineRequired { get; }
      bool m_bWireframePipelineRequired { get; }
      bool m_bPipelineLocked { get; }
      /// <summary>
      /// This is the only member that links a descriptor to its pipeline attributes.
      /// </summary>
      IDisplayPipelineAttributes m_pAttrs { get; }
    }
  }
}
