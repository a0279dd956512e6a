/*
 * Provides command flag queries and disposable base classes for the legacy managed command API.
 * MConstRhinoCommand answers each flag query by passing its native pointer to the matching
 * MRhinoCppCommand function and returning that result. The three obsolete abstract bases share one
 * IDisposable pattern: the public Dispose calls the virtual Dispose(true) and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  internal partial class MConstRhinoCommand : IRhinoCommand
  {
    private Guid m_id; 

    /// <summary>
    /// The result is marshaled as a one-byte bool; every flag query below has this same shape and
    /// differs only in which native function it calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsTransparent()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsTransparent(NativePointer());
        // The native call receives only a raw pointer, so GC.KeepAlive holds this wrapper
        // reachable until that call has returned, keeping it from being collected while native
        // code may still be using the pointer.
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsRepeatable()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsRepeatable(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsSystem()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsSystem(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsTestCommand()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsTestCommand(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsUndoable()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsUndoable(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsAlphaCommand()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsAlphaCommand(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsScriptRunnerCommand()
    {
      unsafe {
        bool rc = MRhinoCppCommand.MRhinoCppCommand_IsScriptRunnerCommand(NativePointer());
        GC.KeepAlive(this);
        return rc;
      }
    }
  }

  [Obsolete("Rhino.Commands.SelCommand for equivalent functionality")]
  abstract public class MRhinoSelCommand : IDisposable
  {
    /// <summary>
    /// Called by the system when objects are being selected. Your implementation
    /// of this function must return <b>true</b> if you want the selection to continue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool SelFilter(IRhinoObject obj);

    private void ReleaseManaged()
    {
    }

    /// <summary>
    /// Managed state is released only when disposing is true; a false argument returns without
    /// doing anything.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseManaged();
        return;
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Finalization is suppressed after Dispose(true), so the runtime does not finalize an object
      // whose cleanup has already run.
      GC.SuppressFinalize(this);
    }
  }

  [Obsolete("Rhino.Commands.Command for equivalent functionality")]
  public abstract class MRhinoScriptCommand : MRhinoCommand, IRhinoScriptCommand, IDisposable
  {
    private void ReleaseManaged()
    {
    }

    /// <summary>
    /// Same pattern as MRhinoSelCommand: only a true argument reaches ReleaseManaged.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseManaged();
        return;
      }
    }

    public void Dispose()
    {
      // Calls the virtual overload first, so a subclass override runs before finalization is
      // suppressed.
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  [Obsolete("Rhino.Commands.Command for equivalent functionality")]
  public abstract class MRhinoTestCommand : MRhinoCommand, IRhinoTestCommand, IDisposable
  {
    private void ReleaseManaged()
    {
    }

    /// <summary>
    /// Same pattern as MRhinoSelCommand: only a true argument reaches ReleaseManaged.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseManaged();
        return;
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
