/*
 * Read-only list of Guid and index entries with a count, lookups by Guid and an array of its
 * Guids.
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
  public interface IOnUuidIndexList
  {
    int Count();
    /// <summary>
    /// FindUuid returns the matching index through ref, while FindUuidIndex tests a given Guid and
    /// index together.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool FindUuid(Guid uuid, ref int index);
    [return: MarshalAs(UnmanagedType.U1)]
    bool FindUuidIndex(Guid uuid, int index);
    Guid[] GetUuids();
  }
}
