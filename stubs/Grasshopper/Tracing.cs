// Stand-in for the node-editor host's Tracing: debug assertions of the host (plain: nothing is logged).
using System;
namespace Grasshopper
{
  public static class Tracing
  {
    public static void Assert(Guid id, string message) { }
  }
}
