/*
 * Reads a text log's double and float format strings into caller-supplied ref string arguments,
 * and returns its indent size as an int.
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
  [System.Obsolete("See Rhino.FileIO.TextLog for equivalent functionality")]
  public interface IOnTextLog
  {
    void GetDoubleFormat(ref string arg1);
    void GetFloatFormat(ref string arg1);
    int IndentSize();
  }
}
