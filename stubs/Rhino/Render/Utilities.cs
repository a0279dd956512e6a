// Stand-in for the CAD host's render utilities: the id of the current render plug-in (the host's own renderer here).
using System;
namespace Rhino.Render
{
  public static class Utilities
  {
    public static Guid DefaultRenderPlugInId => Guid.Empty;
  }
}
