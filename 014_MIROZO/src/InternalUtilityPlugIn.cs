/*
 * Wraps an MRhinoUtilityPlugIn as a RhinoCommon PlugIn, forwarding load time, loading, shutdown
 * and plug-in object requests to it in the same way as the render wrapper. CreateCommands scans
 * the public types of the wrapped plug-in's owning assembly and registers a command wrapper for
 * each concrete command type it finds.
 */
using MIROZO.Rhino;
using MIROZO.OpenNURBS;
using System;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects;
using Rhino.DocObjects.Custom;
using Rhino.PlugIns;

#pragma warning disable 1591

public class InternalUtilityPlugIn : Rhino.PlugIns.PlugIn
{
  public MRhinoUtilityPlugIn m_rhdn_plugin;

  public override PlugInLoadTime LoadTime
  {
    get
    {
      PlugInLoadTime rc;
      if (m_rhdn_plugin.PlugInLoadTime() != IRhinoPlugIn.plugin_load_time.load_plugin_when_needed)
        rc = PlugInLoadTime.AtStartup;
      else
        rc = PlugInLoadTime.WhenNeeded;
      GC.KeepAlive(this);
      return rc;
    }
  }

  protected override LoadReturnCode OnLoad(ref string errorMessage)
  {
    LoadReturnCode rc;
    
    MRhinoPlugIn plugin = m_rhdn_plugin;
    rc = (LoadReturnCode)plugin.OnLoadPlugIn();
    if (LoadReturnCode.ErrorShowDialog == rc)
      plugin.OnLoadPlugInErrorString(ref errorMessage);

    GC.KeepAlive(this);
    return rc;
  }
  protected override void OnShutdown()
  {
    m_rhdn_plugin.OnSaveAllSettings();
  }
  public override object GetPlugInObject()
  {
    Guid iid = Guid.Empty;
    var ret = m_rhdn_plugin.GetPlugInObjectInterface(ref iid);
    
    return ret;
  }
  protected override void CreateCommands()
  {
    // Only exported (public) types are scanned.
    Type[] t = m_rhdn_plugin.OwnerAssembly.GetExportedTypes();
    if (0 < t.Length)
    {
      for (int i = 0; i < t.Length; i++)
      {
        // Abstract types are skipped because Activator cannot create them.
        if (t[i].IsAbstract)
          continue;

        Command cmd = null;
        // Script-command types are tested first so they get the ScriptRunner-styled wrapper;
        // CreateInstance with true also accepts non-public parameterless constructors.
        if (typeof(MRhinoScriptCommand).IsAssignableFrom(t[i]))
          cmd = new InternalScriptCommand(Activator.CreateInstance(t[i], true) as MRhinoScriptCommand);
        else if (typeof(MRhinoCommand).IsAssignableFrom(t[i]))
          cmd = new InternalCommand(Activator.CreateInstance(t[i], true) as MRhinoCommand);

        // Types that match neither command base type leave cmd null and are not registered.
        if (cmd != null)
        {
          RegisterCommand(cmd);
        }
      }
    }
  }
}
