// Stand-in for the CAD host's per-command settings (kept in memory) and help request.
namespace Rhino.Commands
{
  public abstract partial class Command
  {
    PersistentSettings _settings;
    public PersistentSettings Settings => _settings ?? (_settings = new PersistentSettings());
    protected virtual void OnHelp() { }
  }
}
