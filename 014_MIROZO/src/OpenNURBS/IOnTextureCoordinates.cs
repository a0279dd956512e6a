/*
 * Read-only view of texture coordinates: a mapping tag, an integer dimension and the m_T array,
 * typed as IArrayOn3fPoint, so each entry is a three-float point.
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
  [System.Obsolete("See Rhino.Geometry.Collections.MeshTextureCoordinateList for equivalent functionality")]
  public interface IOnTextureCoordinates
  {
    IOnMappingTag m_tag { get; }
    int m_dim { get; }
    IArrayOn3fPoint m_T { get; }
  }
}
