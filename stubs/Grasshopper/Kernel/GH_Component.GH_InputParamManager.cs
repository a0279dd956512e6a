// Stand-in for the node-editor host's GH_Component.GH_InputParamManager: adds parameters to a component.
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public partial class GH_InputParamManager
    {
      readonly GH_Component m_owner;
      internal GH_InputParamManager(GH_Component owner) { m_owner = owner; }
      public int ParamCount => m_owner.Params.Input.Count;
      public IGH_Param this[int index] => m_owner.Params.Input[index];
      public IGH_Param get_Param(int index) => this[index];
      public int AddParameter(IGH_Param parameter) { m_owner.Params.RegisterInputParam(parameter); return ParamCount - 1; }
      public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
      {
        parameter.Name = name; parameter.NickName = nickname; parameter.Description = description; parameter.Access = access;
        return AddParameter(parameter);
      }
      /// <summary>
      /// Does nothing in this stub, unlike the host, where it turns off the viewport preview of the
      /// parameter at that index.
      /// </summary>
      public void HideParameter(int index) { }
      public int AddAngleParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Number(); p.AngleParameter = true; return AddParameter(p, name, nickname, description, access); }
      public int AddAngleParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) { int i = AddAngleParameter(name, nickname, description, access); ((Param_Number)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddArcParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Arc(); return AddParameter(p, name, nickname, description, access); }
      public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Boolean(); return AddParameter(p, name, nickname, description, access); }
      public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default) { int i = AddBooleanParameter(name, nickname, description, access); ((Param_Boolean)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddBoxParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Box(); return AddParameter(p, name, nickname, description, access); }
      public int AddBrepParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Brep(); return AddParameter(p, name, nickname, description, access); }
      public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Curve(); return AddParameter(p, name, nickname, description, access); }
      public int AddGeometryParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Geometry(); return AddParameter(p, name, nickname, description, access); }
      public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_GenericObject(); return AddParameter(p, name, nickname, description, access); }
      public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Integer(); return AddParameter(p, name, nickname, description, access); }
      public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int @default) { int i = AddIntegerParameter(name, nickname, description, access); ((Param_Integer)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddIntervalParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Interval(); return AddParameter(p, name, nickname, description, access); }
      public int AddIntervalParameter(string name, string nickname, string description, GH_ParamAccess access, Interval @default) { int i = AddIntervalParameter(name, nickname, description, access); ((Param_Interval)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Line(); return AddParameter(p, name, nickname, description, access); }
      public int AddMeshParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Mesh(); return AddParameter(p, name, nickname, description, access); }
      public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Number(); return AddParameter(p, name, nickname, description, access); }
      public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) { int i = AddNumberParameter(name, nickname, description, access); ((Param_Number)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Plane(); return AddParameter(p, name, nickname, description, access); }
      public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access, Plane @default) { int i = AddPlaneParameter(name, nickname, description, access); ((Param_Plane)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Point(); return AddParameter(p, name, nickname, description, access); }
      public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access, Point3d @default) { int i = AddPointParameter(name, nickname, description, access); ((Param_Point)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddRectangleParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Rectangle(); return AddParameter(p, name, nickname, description, access); }
      public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_String(); return AddParameter(p, name, nickname, description, access); }
      public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, string @default) { int i = AddTextParameter(name, nickname, description, access); ((Param_String)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
      public int AddTransformParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Transform(); return AddParameter(p, name, nickname, description, access); }
      public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) { var p = new Param_Vector(); return AddParameter(p, name, nickname, description, access); }
      public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access, Vector3d @default) { int i = AddVectorParameter(name, nickname, description, access); ((Param_Vector)m_owner.Params.Input[i]).SetPersistentData(@default); return i; }
    }
  }
}
