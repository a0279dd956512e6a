// Stand-in for the CAD host's marker of render content classes a plug-in registers.
using System;
namespace Rhino.Render
{
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CustomRenderContentAttribute : Attribute
  {
    public CustomRenderContentAttribute(string renderEngineGuid = "", bool imageBased = false, string category = "General", bool is_elevated = false, bool is_built_in = false, bool is_private = false)
    {
      RenderEngineId = renderEngineGuid;
      ImageBased = imageBased;
      Category = category;
      IsElevated = is_elevated;
      IsBuiltIn = is_built_in;
      IsPrivate = is_private;
    }
    public string RenderEngineId { get; }
    public bool ImageBased { get; set; }
    public string Category { get; set; }
    public bool IsElevated { get; set; }
    public bool IsBuiltIn { get; set; }
    public bool IsPrivate { get; set; }
  }
}
