// A short plug-in written against the legacy SDK (MIROZO), loaded by the host start:
//   mono stubs/Host/bin/Debug/Host.exe examples/LegacyPlugIn/bin/Debug/LegacyPlugIn.dll
// then type LegacyHello (or -LegacyHello scripted) and Render.
using System;
using MIROZO.Rhino;

namespace LegacyPlugIn
{
  // The host's part: the loader wraps each legacy plug-in in the legacy SDK's host adapter.
  public class SampleHostPlugIn : InternalUtilityPlugIn { public SampleHostPlugIn() { m_rhdn_plugin = new SamplePlugIn(); } }
  public class SampleHostRenderPlugIn : InternalRenderPlugIn { public SampleHostRenderPlugIn() { m_rhdn_plugin = new SampleRenderPlugIn(); } }

  // The library's caller: a legacy plug-in, a legacy render plug-in and one legacy command.
  public class SamplePlugIn : MRhinoUtilityPlugIn
  {
    public override string PlugInName() { return "Legacy sample"; }
    public override string PlugInVersion() { return "1.0"; }
    public override Guid PlugInID() { return new Guid("6a1f3c52-93d4-4f0e-9b4e-2f4f8e1d7a10"); }
    public override IRhinoPlugIn.plugin_load_time PlugInLoadTime() { return IRhinoPlugIn.plugin_load_time.load_plugin_at_startup; }
    public override int OnLoadPlugIn() { Console.WriteLine("Legacy sample loaded"); return 1; }
  }

  public class SampleRenderPlugIn : MRhinoRenderPlugIn
  {
    public override string PlugInName() { return "Legacy renderer"; }
    public override string PlugInVersion() { return "1.0"; }
    public override Guid PlugInID() { return new Guid("6a1f3c52-93d4-4f0e-9b4e-2f4f8e1d7a11"); }
    public override IRhinoCommand.result Render(IRhinoCommandContext context, bool render_preview) { return IRhinoCommand.result.nothing; }
  }

  public class HelloCommand : MRhinoCommand
  {
    public override Guid CommandUUID() { return new Guid("6a1f3c52-93d4-4f0e-9b4e-2f4f8e1d7a12"); }
    public override string EnglishCommandName() { return "LegacyHello"; }
    public override IRhinoCommand.result RunCommand(IRhinoCommandContext context)
    {
      Console.WriteLine("Hello from a legacy command ({0})", context.m_style);
      return context.IsInteractive() ? IRhinoCommand.result.success : IRhinoCommand.result.cancel;
    }
  }
}
