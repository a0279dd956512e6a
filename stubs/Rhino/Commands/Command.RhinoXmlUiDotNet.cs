// Stand-in for the CAD host's per-command help request.
namespace Rhino.Commands
{
  public abstract partial class Command
  {
    protected virtual void OnHelp() { }
  }
}
