// Stand-in for the node-editor host's GH_TypeLib: the type ids of the goo types (their class GUIDs).
using System;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  public static class GH_TypeLib
  {
    public static readonly Guid id_gh_mesh = typeof(GH_Mesh).GUID;
    public static readonly Guid id_gh_surface = typeof(GH_Surface).GUID;
    public static readonly Guid id_gh_brep = typeof(GH_Brep).GUID;
    public static readonly Guid id_gh_box = typeof(GH_Box).GUID;
  }
}
