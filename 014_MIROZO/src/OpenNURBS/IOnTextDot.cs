/*
 * Read-only view of a text dot: its point, integer height, text, font face and an integer display
 * value. TextString and FontFace are offered as methods alongside the m_text and m_fontface
 * properties.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.TextDot for equivalent functionality")]
  public interface IOnTextDot : IOnGeometry
  {
    IOn3dPoint m_point { get; }
    int m_height { get; }
    string m_text { get; }
    string m_fontface { get; }
    int m_display { get; }
    string TextString();
    string FontFace();
  }
}
