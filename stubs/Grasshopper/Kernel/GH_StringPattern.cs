// Stand-in for the node-editor host's GH_StringPattern: names made from a character pool.
namespace Grasshopper.Kernel
{
  public class GH_StringPattern
  {
    string m_pool = "";
    public int StackDepth { get; set; } = 1;
    public void SetCharPool(string pool) { m_pool = pool ?? ""; }
  }
}
