// Stand-in for the CAD host's holder of collapsible sections (RDK UI).
using System;
namespace Rhino.UI.Controls
{
  public interface ICollapsibleSectionHolder : IHasCppImplementation
  {
    IntPtr Parent { set; }
  }
}
