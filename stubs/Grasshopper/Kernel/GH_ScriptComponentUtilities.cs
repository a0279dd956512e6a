// Stand-in for the node-editor host's GH_ScriptComponentUtilities: the namespaces an assembly exports.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace Grasshopper.Kernel
{
  public static class GH_ScriptComponentUtilities
  {
    public static List<string> FindAllNameSpaces(Assembly assembly)
      => assembly.GetExportedTypes().Select(t => t.Namespace).Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(n => n).ToList();
  }
}
