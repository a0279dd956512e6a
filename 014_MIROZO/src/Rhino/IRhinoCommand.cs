using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  	/// <summary>
  	/// Legacy command interface. Every predicate marshals its result as a one-byte native bool.
  	/// </summary>
  	[Obsolete("Rhino.Commands.Command for equivalent functionality")]
	public interface IRhinoCommand
	{
		/// <summary>
		/// Gets the command name (in English).

		/// </summary>
		string EnglishCommandName();
		/// <summary>
		/// Gets the localized form of command name.

		/// </summary>
		string LocalCommandName();
		
		/// <summary>
		/// Determines if the command is transparent or not.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsTransparent();
		/// <summary>
		/// Determines if the command is repeatable.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsRepeatable();
		/// <summary>
		/// Determines if the command is a system command or not.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsSystem();
		/// <summary>
		/// Determines if the command is a test command or not.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsTestCommand();
		/// <summary>
		/// Determines if the command is undoable.
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsUndoable();
		/// <summary>
		/// Determines if the command name starts with a letter
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsAlphaCommand();
		/// <summary>
		/// Determines if the command is one of those that runs a script.

		///  (Called by RunScript, RunPythonScript/RunIronPython, or RunIronRuby).
		///
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsScriptRunnerCommand();
		
		/// <summary>
		/// The values must match the native codes numerically, so none may be renumbered.
		/// </summary>
		enum result : int
		{
			success=             0, /* command finished successfully */
			cancel=              1, /* user canceled command */
			nothing=             2, /* user performed an undoable action that does not need to be saved */
			failure=             3, /* command failed */
			unknown_command=     4, /* MRhinoInterface::RunCommandString() does not recognize the command string */
			/// <summary>
			/// 0xFFFFFFF has seven F digits, so it fits in a positive int without overflow.
			/// </summary>
			exit_rhino=          0xFFFFFFF /* immediatlely exit RunCommandString() - command is probably file/new, file/exit, or something that crashes Rhino */
       }
	}
}
