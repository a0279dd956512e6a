// Stand-in for the CAD host's CommonObject (base of geometry; validity with a log).
using System;
namespace Rhino.Runtime
{
  [Serializable]
  public abstract class CommonObject : IDisposable
  {
    public virtual bool IsValid => IsValidWithLog(out _);
    public virtual bool IsValidWithLog(out string log) { log = string.Empty; return true; }
    public bool Disposed { get; private set; }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    protected virtual void Dispose(bool disposing) { Disposed = true; }
  }
}
