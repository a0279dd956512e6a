// Stand-in for the node-editor host's GH_InputParamManager.AddSurfaceParameter.
using Grasshopper.Kernel.Parameters;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public partial class GH_InputParamManager
    {
      public int AddSurfaceParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Surface(), name, nickname, description, access);
    }
  }
}
