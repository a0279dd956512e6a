// Stand-in for the node-editor host's colour parameter registration on GH_Component's parameter managers.
using System.Drawing;
using Grasshopper.Kernel.Parameters;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public partial class GH_InputParamManager
    {
      public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Colour(), name, nickname, description, access);
      public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access, Color @default) { int i = AddColourParameter(name, nickname, description, access); ((Param_Colour)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
    }
    public partial class GH_OutputParamManager
    {
      public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Colour(), name, nickname, description, access);
    }
  }
}
