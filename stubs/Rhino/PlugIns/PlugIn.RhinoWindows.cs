// Stand-in for the CAD host's plug-in lookup, id and window-position settings.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace Rhino.PlugIns
{
  public abstract partial class PlugIn
  {
    PersistentSettings _window_positions;
    // Without an assembly Guid the id comes from the class name (Mono gives classes without a Guid attribute an empty one).
    public Guid Id { get { var a = GetType().Assembly.GetCustomAttribute<GuidAttribute>(); return a == null ? new Guid(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(GetType().FullName))) : new Guid(a.Value); } }
    static readonly System.Collections.Generic.Dictionary<Guid, PersistentSettings> s_settings = new System.Collections.Generic.Dictionary<Guid, PersistentSettings>();
    /// <summary>The plug-in's settings, kept by id for the life of the host.</summary>
    public PersistentSettings Settings => s_settings.TryGetValue(Id, out var s) ? s : (s_settings[Id] = new PersistentSettings());
    public PersistentSettings WindowPositionSettings => _window_positions ?? (_window_positions = new PersistentSettings());
    /// <summary>The loaded plug-in whose class lives in the assembly; null when none does.</summary>
    public static PlugIn Find(Assembly pluginAssembly) { return Loaded.Find(p => p.GetType().Assembly == pluginAssembly); }
    internal static readonly System.Collections.Generic.List<PlugIn> Loaded = new System.Collections.Generic.List<PlugIn>();
  }
}
