/*
 * Declares a hidden, obsolete type that implements IRhinoAdvDisplaySettings with nothing beyond an
 * empty public constructor.
 */
using System;
using Rhino;
using Rhino.Geometry;
using Rhino.ApplicationSettings;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects.Custom;
using Rhino.Render;

#pragma warning disable 1591

namespace MIROZO.Rhino
{
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  [System.Obsolete()]
  public class MRhinoAdvDisplaySettings : IRhinoAdvDisplaySettings
  {
    public MRhinoAdvDisplaySettings() { }
  }
}
