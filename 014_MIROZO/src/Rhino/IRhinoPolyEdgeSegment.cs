/*
 * Declares an obsolete interface extending IOnCurveProxy that links one curve segment to its brep,
 * face, surface, edge and trim. It also covers selection and highlight state and converts
 * parameters between the segment and those objects.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoPolyEdgeSegment : IOnCurveProxy
  {
    void Highlight();
    void Highlight(bool bHighlight);
    bool IsHighlighted();
    void Select();
    void Select(bool bSelect);
    void Select(bool bSelect, bool bSynchHighlight);
    bool IsSelected();

    IRhinoObject RhinoObject();

    IOnBrepEdge Edge();
    IOnBrepTrim Trim();

    IOnBrep Brep();
    IOnBrepFace Face();
    IOnSurface Surface();

    IOnSurface.ISO IsoType();

    double EdgeParameter(double t);
    double TrimParameter(double t);
    On2dPoint SurfaceParameter(double t);

    bool ReversedEdgeDir();
    bool ReversedTrimDir();

    OnInterval EdgeDomain();
    OnInterval TrimDomain();
  }
}
