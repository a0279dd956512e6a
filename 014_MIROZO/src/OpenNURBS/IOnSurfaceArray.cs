/*
 * Read-only enumerable surface array exposing count and capacity as both properties and methods,
 * plus first, last and indexed access.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [ObsoleteAttribute()]
  public interface IOnSurfaceArray : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnSurface First();
    IOnSurface Last();

    // C# style indexed get properties
    IOnSurface this[int index] { get; }
}

}
