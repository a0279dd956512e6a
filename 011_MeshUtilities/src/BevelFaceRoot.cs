/*
 * Pairs a mesh component index, built from a component type and number, with an optional integer
 * array that stays null unless supplied.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Geometry;

namespace MeshUtilities
{
  internal class BevelFaceRoot
  {
    public Rhino.Geometry.ComponentIndex _ci;
    public int[] _data;
    public BevelFaceRoot(ComponentIndexType componentType, int componentIndex, int[] data = null)
    {
      _ci = new ComponentIndex(componentType, componentIndex);
      _data = data;
    }
  }
}
