// Stand-in for the node-editor host's GH_PersistentParam<T> prompts ("set one/many" values): no prompting here.
using System.Collections.Generic;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_PersistentParam<T>
  {
    protected virtual GH_GetterResult Prompt_Plural(ref List<T> values) => GH_GetterResult.cancel;
    protected virtual GH_GetterResult Prompt_Singular(ref T value) => GH_GetterResult.cancel;
  }
}
