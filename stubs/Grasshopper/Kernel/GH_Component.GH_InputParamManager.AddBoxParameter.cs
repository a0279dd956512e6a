// Stand-in for the node-editor host's GH_InputParamManager: box and rectangle inputs with a default value.
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public partial class GH_InputParamManager
    {
      public int AddBoxParameter(string name, string nickname, string description, GH_ParamAccess access, Box @default) { int i = AddBoxParameter(name, nickname, description, access); ((Param_Box)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddRectangleParameter(string name, string nickname, string description, GH_ParamAccess access, Rectangle3d @default) { int i = AddRectangleParameter(name, nickname, description, access); ((Param_Rectangle)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
    }
  }
}
