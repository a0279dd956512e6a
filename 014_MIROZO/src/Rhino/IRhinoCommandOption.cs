/*
 * Describes one command-line option, read-only. It exposes the option's index, type, English and
 * local names, accelerator, prompt, and value members for simple, number, toggle, color and list
 * options. The only methods are ValidNumber and SetDisplayString.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
   	[Obsolete]
	public interface IRhinoCommandOption
	{
		
		/// <summary>
		/// Backed by uint, where force_32bit_enum = 0xFFFFFFFF is the largest uint value.
		/// </summary>
		enum COMMAND_OPTION_TYPE : uint
		{
			simple_option  = 0,
			number_option  = 1,
			toggle_option  = 2,
			color_option   = 3,
			list_option    = 4,
			hidden_option  = 5,      // hidden options and option values
			force_32bit_enum = 0xFFFFFFFF
      }
		
		int m_option_index { get; }
		
		string m_option_value { get; }
		
		IRhinoCommandOption.COMMAND_OPTION_TYPE m_type { get; }
		
		string m_local_option_name { get; }
		
		string m_english_option_name { get; }
		
		/// <summary>
		/// Marshaled as a two-byte unit, which matches the size of a .NET char.
		/// </summary>
		char m_option_accelerator_char { [return: MarshalAs(UnmanagedType.U2)] get; }
		
		int m_option_accelerator_index { get; }
		
		string m_option_prompt { get; }
		
		string m_local_simple_option_value  { get; }
		
		string m_english_simple_option_value  { get; }
		
		double m_number_option_value { get; }
		
		int m_number_option_format { get; }
		
		MIROZO.OpenNURBS.IOnColor m_color_option_value { get; }
		
		bool m_bIntegerNumberValue { [return: MarshalAs(UnmanagedType.U1)] get; }
		
		double m_number_lower_limit { get; }
		
		double m_number_upper_limit { get; }
		
		int m_toggle_option_value { get; }
		
		int m_list_option_current { get; }
		
		string m_display_string { get; }
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool ValidNumber(double value);
		
		/// <summary>
		/// Takes a count as an int and returns nothing, so any effect shows only through the
		/// members.
		/// </summary>
		void SetDisplayString(int nUniqueChars);
	}
}
