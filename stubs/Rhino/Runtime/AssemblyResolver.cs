// Stand-in for the CAD host's AssemblyResolver: assembly files the host loads when a loaded assembly asks for them
// by name and the runtime finds them nowhere else.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
namespace Rhino.Runtime
{
  public static class AssemblyResolver
  {
    static readonly List<string> s_files = new List<string>();
    public static void AddSearchFile(string file)
    {
      if (s_files.Count == 0) AppDomain.CurrentDomain.AssemblyResolve += Resolve;
      if (!s_files.Contains(file)) s_files.Add(file);
    }
    static Assembly Resolve(object sender, ResolveEventArgs args)
    {
      var name = new AssemblyName(args.Name).Name;
      var file = s_files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase) && File.Exists(f));
      return file == null ? null : Assembly.LoadFrom(file);
    }
  }
}
