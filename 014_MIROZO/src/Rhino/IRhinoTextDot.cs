/*
 * Declares an obsolete text-dot object interface that reports point, text, font and height, and
 * writes its screen size into a ref 2D point.
 */
using MIROZO.OpenNURBS;


using System;

namespace MIROZO.Rhino
{
  /// <summary>
  /// See Rhino.DocObjects.TextDot for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.DocObjects.TextDot for equivalent functionality")]
  public interface IRhinoTextDot : IRhinoObject
  {
    On3dPoint Point();
    string TextString();
    string FontFace();
    int TextHeight();
    bool GetScreenRectangleSize(ref On2dPoint rect);
  };
}
