// Stand-in for the CAD host's unit systems (those the project names).
namespace Rhino
{
  public enum UnitSystem { None = 0, Millimeters = 2, Centimeters = 3, Inches = 8 }
}
