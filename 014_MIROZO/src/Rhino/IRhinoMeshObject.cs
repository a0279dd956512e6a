/*
 * Declares an obsolete document mesh object that exposes its OpenNURBS mesh.
 */
using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
[Obsolete("See Rhino.DocObjects.MeshObject for equivalent functionality")]
public unsafe interface IRhinoMeshObject : IRhinoObject
{
#region methods

IOnMesh Mesh();

#endregion
}
}
