// Stand-in for the CAD host's object modes.
namespace Rhino.DocObjects
{
  public enum ObjectMode { Normal = 0, Hidden = 1, Locked = 2 }
}
