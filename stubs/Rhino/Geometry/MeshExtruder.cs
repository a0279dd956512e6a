// Stand-in for the CAD host's MeshExtruder: extrusion is kernel work, so this one records what it is handed and extrudes nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshExtruder
  {
    readonly Mesh _mesh;
    readonly ComponentIndex[] _components;

    public MeshExtruder(Mesh inputMesh, IEnumerable<ComponentIndex> componentIndices)
    {
      _mesh = inputMesh;
      _components = componentIndices.ToArray();
    }

    public Transform Transform { get; set; } = Transform.Identity;
    public bool UVN { get; set; }
    public Line[] PreviewLines => new Line[0];

    /// <summary>Prints the hand-off and gives no mesh, as the host does when it can't extrude.</summary>
    public bool ExtrudedMesh(out Mesh extrudedMesh)
    {
      extrudedMesh = null;
      var t = Transform;
      Console.WriteLine(FormattableString.Invariant(
        $"MeshExtruder (not in this host): {_components.Length} component(s) [{string.Join(" ", _components)}], move {t.M03},{t.M13},{t.M23}, UVN {UVN}"));
      return false;
    }
  }
}
