using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  /// <summary>
  /// Base of the legacy plug-ins; the host adapters (InternalUtilityPlugIn, InternalRenderPlugIn)
  /// forward load time, load, shutdown and plug-in object requests to it.
  /// </summary>
  [Obsolete("See Rhino.PlugIns.PlugIn for equivalent functionality")]
  public abstract class MRhinoPlugIn : IRhinoPlugIn, IDisposable
  {
    public Assembly OwnerAssembly { get { return GetType().Assembly; } }
    public abstract string PlugInName();
    public abstract string PlugInVersion();
    public abstract Guid PlugInID();
    public virtual IRhinoPlugIn.plugin_type PlugInType() { return IRhinoPlugIn.plugin_type.utility_plugin; }
    public virtual IRhinoPlugIn.plugin_load_time PlugInLoadTime() { return IRhinoPlugIn.plugin_load_time.load_plugin_when_needed; }
    /// <summary>1 = loaded, 0 = failed with a message (OnLoadPlugInErrorString), -1 = failed silently.</summary>
    public virtual int OnLoadPlugIn() { return 1; }
    public virtual void OnLoadPlugInErrorString(ref string error) { }
    public virtual void OnSaveAllSettings() { }
    public virtual object GetPlugInObjectInterface(ref Guid iid) { return null; }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  }

  /// <summary>
  /// Base of the legacy render plug-ins; the host's render request arrives at Render.
  /// </summary>
  [Obsolete("See Rhino.PlugIns.RenderPlugIn for equivalent functionality")]
  public abstract partial class MRhinoRenderPlugIn : MRhinoPlugIn
  {
    public override IRhinoPlugIn.plugin_type PlugInType() { return IRhinoPlugIn.plugin_type.render_plugin; }
    public abstract IRhinoCommand.result Render(IRhinoCommandContext context, [MarshalAs(UnmanagedType.U1)] bool render_preview);
  }

  /// <summary>
  /// Base of the legacy commands; InternalCommand registers each one with the host.
  /// </summary>
  [Obsolete("Rhino.Commands.Command for equivalent functionality")]
  public abstract class MRhinoCommand : IRhinoCommand
  {
    public abstract Guid CommandUUID();
    public abstract string EnglishCommandName();
    public virtual string LocalCommandName() { return EnglishCommandName(); }
    public abstract IRhinoCommand.result RunCommand(IRhinoCommandContext context);
    public virtual bool IsTransparent() { return false; }
    public virtual bool IsRepeatable() { return true; }
    public virtual bool IsSystem() { return false; }
    public virtual bool IsTestCommand() { return false; }
    public virtual bool IsUndoable() { return true; }
    public virtual bool IsAlphaCommand() { return false; }
    public virtual bool IsScriptRunnerCommand() { return false; }
  }

  internal partial class MConstRhinoCommand
  {
    private unsafe CRhinoCommand* m_cptr;
    internal unsafe MConstRhinoCommand(CRhinoCommand* ptr, Guid id) { m_cptr = ptr; m_id = id; }
    internal unsafe CRhinoCommand* NativePointer() { return m_cptr; }
    public string EnglishCommandName() { unsafe { return new string(MRhinoCppCommand.MRhinoCppCommand_EnglishCommandName(m_cptr)); } }
    public string LocalCommandName() { unsafe { return new string(MRhinoCppCommand.MRhinoCppCommand_LocalCommandName(m_cptr)); } }
  }
}
