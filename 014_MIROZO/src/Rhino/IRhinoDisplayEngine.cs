using System;
using System.Linq;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;
using System.Drawing;

namespace MIROZO.Rhino
{
  /// <summary>
  /// Display engine for one viewport: its capabilities, stereo state and text measuring.
  /// </summary>
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public interface IRhinoDisplayEngine
  {
    /// <summary>
    /// Returns the viewport this engine draws.
    /// </summary>
    OnViewport Viewport();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAccelerated();

    /// <summary>
    /// Capability limits of the engine.
    /// </summary>
    int MaxLightsSupported();

    int MaxClipPlanesSupported();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SupportsShading();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SupportsMultiTexturing();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SupportsMultiSampling();

    /// <summary>
    /// Fills the caller's modes array through the ref parameter.
    /// </summary>
    void GetMultiSampleModes(ref Arrayint modes);

    /// <summary>
    /// Returns the multisample mode currently in use, as opposed to the list of supported modes.
    /// </summary>
    int GetMultiSampleMode();

    [return: MarshalAs(UnmanagedType.U1)]
    bool InStereoMode();

    /// <summary>
    /// The stereo values describe the engine's stereo setup and are read alongside InStereoMode.
    /// </summary>
    double GetStereoSeparation();

    double GetStereoParallax();

    int ActiveStereoProjection();

    /// <summary>
    /// Returns the count of lights in use, as opposed to MaxLightsSupported.
    /// </summary>
    int LightCount();

    /// <summary>
    ///   This checks if the text will fit inside the RECT specified
    /// </summary>
    /// <param name="rect">
    ///   Output The bounding rect of the string
    /// </param>
    /// <param name="text">
    ///   The string to test
    /// </param>
    /// <param name="point">
    ///   The string's insertion point
    /// </param>
    /// <returns>
    ///   TRUE/FALSE based on if it will fit
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point);

    /// <summary>
    /// This checks if the text will fit inside the RECT specified
    /// </summary>
    /// <param name="rect">    
    ///   Output The bounding rect of the string 
    /// </param>
    /// <param name="text">    
    ///   The string to test 
    /// </param>
    /// <param name="point">    
    ///   The string's insertion point 
    /// </param>
    /// <param name="bMiddle">    
    ///   Indicates where the point resides on the string 
    /// </param>
    /// <returns>
    ///   TRUE/FALSE based on if it will fit
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.U1)] bool bMiddle);

    /// <summary>
    /// This checks if the text will fit inside the RECT specified
    /// </summary>
    /// <param name="rect">    
    ///   Output The bounding rect of the string 
    /// </param>
    /// <param name="text">    
    ///   The string to test 
    /// </param>
    /// <param name="point">    
    ///   The string's insertion point 
    /// </param>
    /// <param name="bMiddle">    
    ///   Indicates where the point resides on the string 
    /// </param>
    /// <param name="rotation">
    ///   The rotated angle of the string (Degrees from X-axis)
    /// </param>
    /// <returns>
    ///   TRUE/FALSE based on if it will fit
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MeasureString(ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.U1)] bool bMiddle, int rotation);

    /// <summary>
    /// This checks if the text will fit inside the RECT specified
    /// </summary>
    /// <param name="rect">    
    ///   Output The bounding rect of the string 
    /// </param>
    /// <param name="text">    
    ///   The string to test 
    /// </param>
    /// <param name="point">    
    ///   The string's insertion point 
    /// </param>
    /// <param name="bMiddle">    
    ///   Indicates where the point resides on the string 
    /// </param>
    /// <param name="rotation">
    ///   The rotated angle of the string (Degrees from X-axis)
    /// </param>
    /// <param name="height">
    ///   The height of the font (based on what it is currently set to)
    /// </param>
    /// <returns>
    ///   TRUE/FALSE based on if it will fit
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MeasureString(
      ref Rectangle rect, string text, IOn2dPoint point, 
      [MarshalAs(UnmanagedType.U1)] bool bMiddle, int rotation, int height);

    /// <summary>
    /// This checks if the text will fit inside the RECT specified
    /// </summary>
    /// <param name="rect">    
    ///   Output The bounding rect of the string 
    /// </param>
    /// <param name="text">    
    ///   The string to test 
    /// </param>
    /// <param name="point">    
    ///   The string's insertion point 
    /// </param>
    /// <param name="bMiddle">    
    ///   Indicates where the point resides on the string 
    /// </param>
    /// <param name="rotation">
    ///   The rotated angle of the string (Degrees from X-axis)
    /// </param>
    /// <param name="height">
    ///   The height of the font (based on what it is currently set to)
    /// </param>
    /// <param name="fontface">
    ///   The name of the font (based on what it is currently set to)
    /// </param>
    /// <returns>
    ///   TRUE/FALSE based on if it will fit
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    bool MeasureString(
      ref Rectangle rect, string text, IOn2dPoint point, [MarshalAs(UnmanagedType.U1)] bool bMiddle,
      int rotation, int height, string fontface);

    /// <summary>
    ///   Retrieves the curve attributes set in the display engine.
    /// </summary>
    /// <param name="attributes">
    ///   The curve attributes structure.
    /// </param>
    void GetCurveAttributes(ref MRhCurveAttributes attributes);
  }
}
