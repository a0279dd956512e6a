// Stand-in for the CAD host's native holder creation hook.
using System;
namespace Rhino.UI.Controls
{
  public static class CollapsibleSectionHolderImpl
  {
    public delegate IntPtr CREATEFROMCPPPROC(IntPtr hwndParent);
  }
}
