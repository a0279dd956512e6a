/*
 * Declares an obsolete interface whose only member is a read-only property returning mesh object
 * attributes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete]
  public interface IRhinoObjectMesh
  {
    MIROZO.OpenNURBS.IOn3dmObjectAttributes m_mesh_attributes { get; }
  }
#pragma warning restore 1591
}
