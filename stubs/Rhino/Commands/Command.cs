// Stand-in for the CAD host's command base class; the host registers each command by its English name.
using Rhino.PlugIns;
namespace Rhino.Commands
{
  public abstract partial class Command
  {
    public abstract string EnglishName { get; }
    public virtual string LocalName => EnglishName;
    public PlugIn PlugIn { get; internal set; }
    public virtual System.Guid Id => GetType().GUID;
    protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

    internal Result Run(RhinoDoc doc, RunMode mode) { return RunCommand(doc, mode); }
    internal Style Styles => ((CommandStyleAttribute)System.Attribute.GetCustomAttribute(GetType(), typeof(CommandStyleAttribute)))?.Styles ?? Style.None;
  }
}
