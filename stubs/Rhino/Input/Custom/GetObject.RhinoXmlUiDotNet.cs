// Stand-in for the CAD host's picking in inactive layout details (documents made here have no layouts).
namespace Rhino.Input.Custom
{
  public partial class GetObject
  {
    public bool InactiveDetailPickEnabled { get; set; }
  }
}
