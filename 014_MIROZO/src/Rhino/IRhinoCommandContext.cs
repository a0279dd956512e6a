using System;
namespace MIROZO.Rhino
{
  	/// <summary>
  	/// Legacy context handed to a command; m_style decides whether dialogs are allowed.
  	/// </summary>
  	[Obsolete]
	public interface IRhinoCommandContext
	{
		enum COMMAND_STYLE : uint
		{
			interactive_ui = 0, /* It's OK to put up OK-Cancel dialog boxes */
			script_ui      = 1, /* OK-Cancel dialog boxes are not allowed */
			batch_ui       = 2, /* The command is running inside a batch file.  All prompts for input must come from the batch file. */
			/// <summary>
			/// Forces the enum to occupy 32 bits so its size matches the native layout. It is not a
			/// real style.
			/// </summary>
			force_32bit_size = 0xFFFFFFFF
       }
		
		IRhinoCommandContext.COMMAND_STYLE m_style
		{
			get;
		}
		MRhinoDoc m_doc
		{
			get;
		}
		
		/// <summary>
		/// The result is marshalled as a one-byte native bool.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsInteractive();
	}
}
