/*
 * Read-only view of a unit system: an IOn.unit_system value plus a custom scale and a custom name.
 * It offers IsValid, Write into a binary archive passed by ref, and Dump into a text log passed by
 * ref.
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
  public interface IOnUnitSystem
  {
    IOn.unit_system m_unit_system { get; }
    double m_custom_unit_scale { get; }
    string m_custom_unit_name { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);
    void Dump(ref OnTextLog arg1);
  }
}
