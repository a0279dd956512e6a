/*
 * Pairs a Guid with an int index as two read-only properties; the Obsolete attribute names no
 * replacement.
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
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnUuidIndex
  {
    Guid Uuid { get; }
    int Index { get; }
  }
}
