/*
 * Answers assembly resolve requests. If the requested name and its major, minor and build numbers
 * match the executing assembly, that assembly is returned. Otherwise, a request for a name
 * starting with "RhinoCommon" loads RhinoCommon.dll from the executing assembly's folder. Anything
 * else returns null.
 */
using System;
using System.IO;
using System.Reflection;

internal abstract class AssemblyResolver
{
  public static Assembly ResolveHandler(object sender, ResolveEventArgs args)
  {
    Assembly rc = null;
    Assembly rhcommon_assembly = Assembly.GetExecutingAssembly();
    AssemblyName assembly_name = new AssemblyName(args.Name);
    if( rhcommon_assembly!=null )
    {
      AssemblyName rhcommon_assembly_name = rhcommon_assembly.GetName();
      // Revision is not compared, so a request for 5.1.30000.9 matches an executing 5.1.30000.4. A
      // request without a version never matches here.
      if (assembly_name.Name.Equals(rhcommon_assembly_name.Name,StringComparison.OrdinalIgnoreCase) && assembly_name.Version != null &&
        assembly_name.Version.Major == rhcommon_assembly_name.Version.Major &&
        assembly_name.Version.Build == rhcommon_assembly_name.Version.Build &&
        assembly_name.Version.Minor == rhcommon_assembly_name.Version.Minor )
      {
        rc = rhcommon_assembly;
      }
    }
    // Names starting with "RhinoCommon.resources" are excluded, so they fall through and return
    // null.
    if (null == rc && assembly_name.Name.StartsWith("RhinoCommon", StringComparison.OrdinalIgnoreCase) && !assembly_name.Name.StartsWith("RhinoCommon.resources", StringComparison.OrdinalIgnoreCase))
    {
      // Load assembly that matches name.
      string rhino_path = Path.GetDirectoryName(rhcommon_assembly.Location);
      rhino_path = Path.Combine(rhino_path, "RhinoCommon.dll");
      if (File.Exists(rhino_path))
        rc = Assembly.LoadFrom(rhino_path);
    }
    return rc;
  }
}
