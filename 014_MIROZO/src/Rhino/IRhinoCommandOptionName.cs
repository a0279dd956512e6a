/*
 * Read-only pair of English and local names for one option.
 */
using System;

namespace MIROZO.Rhino
{
    [Obsolete]
    public interface IRhinoCommandOptionName
    {
        string m_english_option_name { get; }
        string m_local_option_name { get; }
	}
}
