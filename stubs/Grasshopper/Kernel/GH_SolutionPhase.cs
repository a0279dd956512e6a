// Stand-in for the node-editor host's GH_SolutionPhase.
namespace Grasshopper.Kernel
{
  public enum GH_SolutionPhase { Blank = 0, Collecting = 1, Collected = 2, Computing = 3, Computed = 4, Failed = 5 }
}
