// Stand-in for the common part of the node-editor host's legacy-SDK type hints: the input is declared as a type of
// the legacy geometry SDK. The stand-in converts no host geometry into the legacy SDK's wrappers (their native
// half is absent); data that already is the hinted legacy type passes unchanged.
using System;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public abstract class LS_OnHint : IGH_TypeHint
  {
    public Guid HintID => GetType().GUID;
    public abstract string TypeName { get; }
    public bool Cast(object data, out object target)
    {
      target = data != null && data.GetType().Name == TypeName ? data : null;
      return target != null;
    }
  }
}
