/*
 * Declares an obsolete object reference that also yields the referenced mesh.
 */
using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete]
public unsafe interface IRhinoMeshRef : IRhinoObjRef
{
#region methods
IOnMesh Mesh();
#endregion
}
}
