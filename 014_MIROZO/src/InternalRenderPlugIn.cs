/*
 * Adapts a wrapped render plug-in object to RhinoCommon's RenderPlugIn base class, so
 * m_rhdn_plugin must be assigned before any override runs. Each override forwards to the wrapped
 * object: load time and load results are translated into RhinoCommon enums, shutdown saves its
 * settings, and the plug-in object comes from its interface lookup. Render builds a command
 * context from the document's runtime serial number and run mode, calls the wrapped renderer and
 * maps its result code.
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
using Rhino.Render;

#pragma warning disable 1591

public class InternalRenderPlugIn : Rhino.PlugIns.RenderPlugIn
{
  public MRhinoRenderPlugIn m_rhdn_plugin;

  public override PlugInLoadTime LoadTime
  {
    get
    {
      PlugInLoadTime rc;
      // Only load-plugin-when-needed maps to WhenNeeded; every other value maps to AtStartup.
      if (m_rhdn_plugin.PlugInLoadTime() != IRhinoPlugIn.plugin_load_time.load_plugin_when_needed)
        rc = PlugInLoadTime.AtStartup;
      else
        rc = PlugInLoadTime.WhenNeeded;
      // Keeps this instance reachable until the call into the wrapped plug-in has returned.
      GC.KeepAlive(this);
      return rc;
    }
  }

  protected override LoadReturnCode OnLoad(ref string errorMessage)
  {
    LoadReturnCode rc;

      MRhinoPlugIn plugin = m_rhdn_plugin;
      // A direct cast, so the wrapped plug-in's codes must share numeric values with
      // LoadReturnCode.
      rc = (LoadReturnCode)plugin.OnLoadPlugIn();
      // The error text is requested only when the code asks for a dialog; otherwise errorMessage
      // is left as passed in.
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
    // An empty interface id is passed by reference to the lookup.
    Guid iid = Guid.Empty;
    
    return m_rhdn_plugin.GetPlugInObjectInterface(ref iid);
  }
  protected override Result Render(RhinoDoc doc, RunMode mode, bool fastPreview)
  {
    Result result;

    // fill out the command context information
    MRhinoCommandContext context = new MRhinoCommandContext(doc.RuntimeSerialNumber, mode);

    IRhinoCommand.result rc = m_rhdn_plugin.Render(context, fastPreview);
    // Each listed code maps to the RhinoCommon result of the same meaning; any other value is
    // reported as Success.
    switch (rc)
    {
    case IRhinoCommand.result.success:
        result = Result.Success;
        break;
    case IRhinoCommand.result.cancel:
        result = Result.Cancel;
        break;
    case IRhinoCommand.result.nothing:
        result = Result.Nothing;
        break;
    case IRhinoCommand.result.failure:
        result = Result.Failure;
        break;
    case IRhinoCommand.result.unknown_command:
        result = Result.UnknownCommand;
        break;
    case IRhinoCommand.result.exit_rhino:
        result = Result.ExitRhino;
        break;
    default:
        result = Result.Success;
        break;
    }
    GC.KeepAlive(this);
    return result;
  }
}
