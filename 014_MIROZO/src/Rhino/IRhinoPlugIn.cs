/*
 * Declares an obsolete plug-in interface that gives the owning assembly, name, version, ID and
 * type. Nested enums list the load times, the license limit and the plug-in kinds.
 */
using System;
using System.Reflection;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.PlugIns.PlugIn for equivalent functionality")]
  public interface IRhinoPlugIn
  {
    enum plugin_load_time
    {
      load_plugin_when_needed = 2,
      load_plugin_at_startup = 1
    };

    enum plugin_max_serial_number
    {
      MAX_PLUGIN_LICENSE = 31
    };

    enum plugin_type
    {
      /// <summary>
      /// The nonzero values are distinct powers of two, so they can be combined as bit flags, and
      /// zero means unknown.
      /// </summary>
      unknown_plugin_type  = 0,
      render_plugin        = 1,
      file_export_plugin   = 2,
      file_import_plugin   = 4,
      digitizer_plugin     = 8,
      utility_plugin       = 16
    };

    Assembly OwnerAssembly { get; }

    string PlugInName();

    string PlugInVersion();

    Guid PlugInID();

    plugin_type PlugInType();
    
  }
#pragma warning restore 1591
}
