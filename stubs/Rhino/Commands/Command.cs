// Stand-in for the CAD host's command base class; the host registers each command by its English name.
using Rhino.PlugIns;
namespace Rhino.Commands
{
  public abstract partial class Command
  {
    public abstract string EnglishName { get; }
    public virtual string LocalName => EnglishName;
    public PlugIn PlugIn { get; internal set; }
    /// <summary>The plug-in whose commands the host is creating; a command's constructor belongs to it.</summary>
    internal static PlugIn Creating;
    internal static readonly System.Collections.Generic.List<Command> Created = new System.Collections.Generic.List<Command>();
    PersistentSettings m_settings;
    protected Command() { PlugIn = Creating; Created.Add(this); }
    public PersistentSettings Settings => m_settings ?? (m_settings = PlugIn != null ? PlugIn.Settings.AddChild(EnglishName) : new PersistentSettings());
    public static bool InCommand() { return s_running.Count > 0; }
    public virtual System.Guid Id => GetType().GUID;
    protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

    internal Result Run(RhinoDoc doc, RunMode mode) { s_running.Add(this); try { return RunCommand(doc, mode); } finally { s_running.Remove(this); } }
    static readonly System.Collections.Generic.List<Command> s_running = new System.Collections.Generic.List<Command>();
    /// <summary>The ids of the commands running now, the first started first.</summary>
    public static System.Guid[] GetCommandStack() { return s_running.ConvertAll(c => c.Id).ToArray(); }
    public static bool InScriptRunnerCommand() { return s_running.Exists(c => (c.Styles & Style.ScriptRunner) != 0); }
    internal Style Styles => ((CommandStyleAttribute)System.Attribute.GetCustomAttribute(GetType(), typeof(CommandStyleAttribute)))?.Styles ?? Style.None;
  }
}
