// Stand-in for the node-editor host's GH_Component.GH_OutputParamManager: adds parameters to a component.
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public partial class GH_OutputParamManager
    {
      readonly GH_Component m_owner;
      internal GH_OutputParamManager(GH_Component owner) { m_owner = owner; }
      public int ParamCount => m_owner.Params.Output.Count;
      public IGH_Param this[int index] => m_owner.Params.Output[index];
      public IGH_Param get_Param(int index) => this[index];
      public int AddParameter(IGH_Param parameter) { m_owner.Params.RegisterOutputParam(parameter); return ParamCount - 1; }
      public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
      {
        parameter.Name = name; parameter.NickName = nickname; parameter.Description = description; parameter.Access = access;
        return AddParameter(parameter);
      }
      /// <summary>
      /// An empty body in this stub, so nothing is hidden; the host's HideParameter turns off the
      /// preview of the output at that index.
      /// </summary>
      public void HideParameter(int index) { }
      public int AddAngleParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Number(); p.AngleParameter = true; return AddParameter(p, name, nickname, description, access); }
      public int AddArcParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Arc(); return AddParameter(p, name, nickname, description, access); }
      public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Boolean(); return AddParameter(p, name, nickname, description, access); }
      public int AddBoxParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Box(); return AddParameter(p, name, nickname, description, access); }
      public int AddBrepParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Brep(); return AddParameter(p, name, nickname, description, access); }
      public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Curve(); return AddParameter(p, name, nickname, description, access); }
      public int AddGeometryParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Geometry(); return AddParameter(p, name, nickname, description, access); }
      public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_GenericObject(); return AddParameter(p, name, nickname, description, access); }
      public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Integer(); return AddParameter(p, name, nickname, description, access); }
      public int AddIntervalParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Interval(); return AddParameter(p, name, nickname, description, access); }
      public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Line(); return AddParameter(p, name, nickname, description, access); }
      public int AddMeshParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Mesh(); return AddParameter(p, name, nickname, description, access); }
      public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Number(); return AddParameter(p, name, nickname, description, access); }
      public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Plane(); return AddParameter(p, name, nickname, description, access); }
      public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Point(); return AddParameter(p, name, nickname, description, access); }
      public int AddRectangleParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Rectangle(); return AddParameter(p, name, nickname, description, access); }
      public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_String(); return AddParameter(p, name, nickname, description, access); }
      public int AddTransformParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Transform(); return AddParameter(p, name, nickname, description, access); }
      public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Vector(); return AddParameter(p, name, nickname, description, access); }
    }
  }
}
