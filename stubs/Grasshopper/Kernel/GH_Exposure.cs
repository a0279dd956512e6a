// Stand-in for the node-editor host's GH_Exposure flags (toolbar placement).
using System;
namespace Grasshopper.Kernel
{
  [Flags]
  public enum GH_Exposure
  {
    hidden = 1, primary = 2, secondary = 4, tertiary = 8, quarternary = 16, quinary = 32, senary = 64, septenary = 128,
    obscure = 65536
  }
}
