// Stand-in for the CAD host's ComponentIndex (a sub-object kind and index).
namespace Rhino.Geometry
{
  public struct ComponentIndex
  {
    public ComponentIndex(ComponentIndexType type, int index)
    {
      ComponentIndexType = type;
      Index = index;
    }

    public ComponentIndexType ComponentIndexType { get; private set; }
    public int Index { get; private set; }

    public static ComponentIndex Unset => new ComponentIndex(ComponentIndexType.InvalidType, -1);
    public bool IsUnset() => ComponentIndexType == ComponentIndexType.InvalidType && Index == -1;
    public override string ToString() => ComponentIndexType + " " + Index;
  }
}
