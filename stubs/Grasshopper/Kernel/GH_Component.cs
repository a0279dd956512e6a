// Stand-in for the node-editor host's GH_Component: registers parameters, then solves once per
// branch and item of its inputs (longest list; shorter inputs repeat their last item); writes and reads its parameters.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component : GH_ActiveObject, IGH_Component
  {
    protected GH_Component(string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory)
    {
      Params = new GH_ComponentParamServer(this);
      RegisterInputParams(new GH_InputParamManager(this));
      RegisterOutputParams(new GH_OutputParamManager(this));
    }
    public GH_ComponentParamServer Params { get; }
    public string Message { get; set; }
    public bool Hidden { get; set; }
    protected abstract void RegisterInputParams(GH_InputParamManager pManager);
    protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
    protected abstract void SolveInstance(IGH_DataAccess DA);
    protected virtual void BeforeSolveInstance() { }
    protected virtual void AfterSolveInstance() { }
    public override void CreateAttributes() { m_attributes = new GH_ComponentAttributes(this); }

    /// <summary>Writes the inputs and outputs, each in its own chunk, after their count.</summary>
    public override bool Write(GH_IWriter writer)
    {
      foreach (var side in new[] { Tuple.Create("param_input", Params.Input), Tuple.Create("param_output", Params.Output) })
      {
        var chunk = writer.CreateChunk(side.Item1);
        chunk.SetInt32("Count", side.Item2.Count);
        for (int i = 0; i < side.Item2.Count; i++) (side.Item2[i] as GH_DocumentObject)?.Write(chunk.CreateChunk("param_" + i));
      }
      return base.Write(writer);
    }
    /// <summary>Reads the parameters back; a variable-parameter component first creates or destroys parameters to
    /// match the written count.</summary>
    public override bool Read(GH_IReader reader)
    {
      ReadParams(reader.FindChunk("param_input"), Params.Input, GH_ParameterSide.Input);
      ReadParams(reader.FindChunk("param_output"), Params.Output, GH_ParameterSide.Output);
      return base.Read(reader);
    }
    void ReadParams(GH_IReader chunk, List<IGH_Param> list, GH_ParameterSide side)
    {
      if (chunk == null) return;
      int count = chunk.GetInt32("Count");
      if (this is IGH_VariableParameterComponent variable)
      {
        while (list.Count > count && variable.DestroyParameter(side, list.Count - 1)) list.RemoveAt(list.Count - 1);
        while (list.Count < count) list.Add(variable.CreateParameter(side, list.Count));
        variable.VariableParameterMaintenance();
      }
      for (int i = 0; i < Math.Min(count, list.Count); i++) (list[i] as GH_DocumentObject)?.Read(chunk.FindChunk("param_" + i));
    }
    public static double DocumentTolerance() => Rhino.RhinoDoc.ActiveDoc?.ModelAbsoluteTolerance ?? 0.001;
    public static double DocumentAngleTolerance() => Rhino.RhinoDoc.ActiveDoc?.ModelAngleToleranceRadians ?? Rhino.RhinoMath.ToRadians(1);
    /// <summary>
    /// These are fixed values in this stub: the clipping box is always empty and the component
    /// never reports itself as preview-capable. The host's GH_Component works out both from its
    /// previewable output parameters.
    /// </summary>
    public virtual BoundingBox ClippingBox => BoundingBox.Empty;
    public bool IsPreviewCapable => false;

    public override void CollectData()
    {
      foreach (var p in Params.Input) p.CollectData();
    }
    public override void ClearData()
    {
      base.ClearData();
      foreach (var p in Params.Output) p.ClearData();
    }

    public override void ComputeData()
    {
      foreach (var p in Params.Output) p.ClearData();
      foreach (var p in Params.Input)
        foreach (var m in new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning })
          foreach (var text in p.RuntimeMessages(m)) AddRuntimeMessage(m, $"{p.NickName}: {text}");
      var missing = Params.Input.FirstOrDefault(p => !p.Optional && p.VolatileDataCount == 0);
      if (missing != null)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"Input parameter {missing.NickName} failed to collect data");
        Phase = GH_SolutionPhase.Failed;
        return;
      }
      Phase = GH_SolutionPhase.Computing;
      BeforeSolveInstance();
      var looped = Params.Input.Where(p => p.Access != GH_ParamAccess.tree).ToList();
      var master = looped.OrderByDescending(p => p.VolatileData.PathCount).FirstOrDefault();
      int branches = Math.Max(1, master?.VolatileData.PathCount ?? 1), iteration = 0;
      for (int b = 0; b < branches; b++)
      {
        var path = master != null && master.VolatileData.PathCount > 0 ? master.VolatileData.get_Path(b) : new GH_Path(0);
        var items = Params.Input.Where(p => p.Access == GH_ParamAccess.item).Select(p => GH_DataAccess.Branch(p, b).Count).DefaultIfEmpty(1).Max();
        items = Math.Max(1, items);
        for (int i = 0; i < items; i++)
        {
          var da = new GH_DataAccess(this, iteration++, b, i, path, items > 1);
          try { SolveInstance(da); }
          catch (Exception e) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception:" + e.Message); }
          if (da.Aborted) break;
        }
      }
      AfterSolveInstance();
      Phase = GH_SolutionPhase.Computed;
    }
  }
}
