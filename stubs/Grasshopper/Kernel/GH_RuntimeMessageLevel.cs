// Stand-in for the node-editor host's GH_RuntimeMessageLevel.
namespace Grasshopper.Kernel
{
  public enum GH_RuntimeMessageLevel { Blank = 0, Remark = 1, Warning = 10, Error = 20 }
}
