// Stand-in for the node-editor host's IGH_TypeHint: the type a script input is declared as, and the cast into it.
using System;
namespace Grasshopper.Kernel.Parameters
{
  public interface IGH_TypeHint
  {
    Guid HintID { get; }
    string TypeName { get; }
    bool Cast(object data, out object target);
  }
}
