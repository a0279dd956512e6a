/*
 * Read-only Guid list offering a count, its Guids as an array, a membership test by Guid and Write
 * into a binary archive passed by ref.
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
  public interface IOnUuidList
  {
    int Count();
    Guid[] Array();
    [return: MarshalAs(UnmanagedType.U1)]
    bool FindUuid(Guid uuid);
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);
  }
}
