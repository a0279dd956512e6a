// Stand-in for the node-editor host's IGH_Goo: the wrapper every data item travels in.
namespace Grasshopper.Kernel.Types
{
  public interface IGH_Goo
  {
    bool IsValid { get; }
    string IsValidWhyNot { get; }
    string TypeName { get; }
    string TypeDescription { get; }
    IGH_Goo Duplicate();
    bool CastFrom(object source);
    bool CastTo<Q>(ref Q target);
    object ScriptVariable();
    string ToString();
  }
}
