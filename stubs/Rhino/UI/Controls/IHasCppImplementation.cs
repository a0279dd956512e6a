// Stand-in for the CAD host's "has a native counterpart" contract.
using System;
namespace Rhino.UI.Controls
{
  public interface IHasCppImplementation
  {
    IntPtr CppPointer { get; }
  }
}
