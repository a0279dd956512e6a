/*
 * Declares an obsolete object interface that adds one geometry-deleting call returning bool.
 */
using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoProxyObject : IRhinoObject
  {
    bool DeleteGeometry();
  }
}
