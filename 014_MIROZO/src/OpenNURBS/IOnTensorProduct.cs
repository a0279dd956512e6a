/*
 * Declares three integer dimension queries, A, B and C, and nothing else; the interface is marked
 * obsolete.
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
  [System.Obsolete]
  public interface IOnTensorProduct
  {
    int DimensionA();
    int DimensionB();
    int DimensionC();
  }
}
