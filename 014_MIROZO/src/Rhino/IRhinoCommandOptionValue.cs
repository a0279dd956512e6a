/*
 * Read-only pair of English and local strings for one option value.
 */
using System;

namespace MIROZO.Rhino
{
    [Obsolete]
    public interface IRhinoCommandOptionValue
    {
        string m_english_option_value { get; }
        string m_local_option_value { get; }
	}
}
