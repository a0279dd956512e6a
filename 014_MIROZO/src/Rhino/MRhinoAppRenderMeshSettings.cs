/*
 * Exposes an empty settings class with a constructor and no members.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [System.Obsolete("Not in Rhino 6")]
  public class MRhinoAppRenderMeshSettings : MIROZO.Rhino.IRhinoAppRenderMeshSettings
  {
    public MRhinoAppRenderMeshSettings()
    {
    }
  }
}
