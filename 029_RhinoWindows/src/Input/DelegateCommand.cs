using System;
using System.Windows.Input;

namespace RhinoWindows.Input
{
  /// <summary>
  /// This class wraps simple delegates into a WPF ICommand.
  /// </summary>
  public class DelegateCommand : ICommand
  {
    /// <summary>
    /// The callback type used to invoke the internal command execution handler.
    /// </summary>
    public delegate void ExecuteCallback();

    /// <summary>
    /// The callback type used to invoke the internal can command execution
    /// handler.
    /// </summary>
    public delegate bool CanExecuteCallback();

    /// <summary>
    /// The method that is meant to implement the ICommand.Execute method.
    /// </summary>
    private readonly ExecuteCallback _executeMethod;

    /// <summary>
    /// The method that it meant to implement the ICommand.CanExecute method.
    /// </summary>
    private readonly CanExecuteCallback _canExecuteMethod;

    /// <summary>
    /// The enabled state of the command.
    /// </summary>
    private bool _enabled = true;

    /// <summary>
    /// Constructor that takes an execution and a query delegate to wrap into 
    /// this command instance.
    /// </summary>
    /// <param name="executeMethod">The execute delegate callback.</param>
    /// <param name="canExecuteMethod">The query delegate callback.</param>
    public DelegateCommand(ExecuteCallback executeMethod, CanExecuteCallback canExecuteMethod)
    {
      if (executeMethod == null)
      {
        throw new ArgumentException("The executeMethod delegate can not be null.", "executeMethod");
      }

      this._executeMethod = executeMethod;
      this._canExecuteMethod = canExecuteMethod;

      // Query initial enabled status ...
      if (this._canExecuteMethod != null)
      {
        // The enabled state is read only once here. Afterwards CanExecute calls the delegate and
        // ignores Enabled.
        this._enabled = this._canExecuteMethod();
      }
    }

    /// <summary>
    /// Constructor that takes an execution delegate to wrap into this command 
    /// delegate. To make this command always enabled, no query delegate is 
    /// defined.
    /// </summary>
    /// <param name="executeMethod">The execute delegate callback.</param>
    public DelegateCommand(ExecuteCallback executeMethod)
    {
      if (executeMethod == null)
      {
        throw new ArgumentException("The executeMethod delegate can not be null.", "executeMethod");
      }

      this._executeMethod = executeMethod;
      this._canExecuteMethod = null;
    }

    /// <summary>
    /// Executes this command assuming that command is in an enabled state.
    /// </summary>
    /// <param name="parameter">A parameter (unused with this implementation of 
    /// ICommand).</param>
    public void Execute(object parameter)
    {
      // The enabled state is not checked here, so callers must check CanExecute first.
      _executeMethod();
    }

    /// <summary>
    /// Called from the event invocation to find out if this command can be 
    /// invoked at this point.
    /// </summary>
    /// <param name="parameter">A parameter (unused with this implementation of 
    /// ICommand).</param>
    /// <returns><code>true</code> if the command is considered enabled, 
    /// <code>false</code> otherwise.</returns>
    public bool CanExecute(object parameter)
    {
      if (_canExecuteMethod != null)
        return _canExecuteMethod();
      return Enabled;
    }

    /// <summary>
    /// Member required by ICommand interface, registers external listeners
    /// for the query delegate callback.
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Sets or gets the current enabled state of this command.
    /// </summary>
    public bool Enabled
    {
      get
      {
        return _enabled;
      }
      set
      {
        // The event is raised only on an actual change. With a query delegate present it has no
        // effect on what CanExecute returns.
        if (_enabled != value)
        {
          _enabled = value;
          if (CanExecuteChanged != null)
            CanExecuteChanged(this, EventArgs.Empty);
        }
      }
    }
  }
}
