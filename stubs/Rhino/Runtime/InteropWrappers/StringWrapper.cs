// Stand-in for the CAD host's native string writer.
using System;
namespace Rhino.Runtime.InteropWrappers
{
  public partial class StringWrapper
  {
    /// <summary>Sets the string held behind a string-holder pointer; unknown pointers are ignored.</summary>
    public static void SetStringOnPointer(IntPtr pointerToStringHolder, string s)
    {
      StringHolder holder;
      if (StringHolder.Live.TryGetValue(pointerToStringHolder, out holder)) holder.Value = s;
    }
  }
}
