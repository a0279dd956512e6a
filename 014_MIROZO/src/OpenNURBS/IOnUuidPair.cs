/*
 * Exposes its Guids through an int-indexed getter, which IndexerName publishes as m_uuid for
 * languages without indexer syntax.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnUuidPair
  {
    [System.Runtime.CompilerServices.IndexerName("m_uuid")]
    Guid this[int index1] { get; }
  }
}
