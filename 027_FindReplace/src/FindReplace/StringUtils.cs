namespace FindReplace
{
	internal static class StringUtils
	{
		/// <summary>
		///		Replaces special characters such as "$" with their string equivalents such as
		///		"$$" so that no interference occurs. Only call this method if the search option
		///		"Pattern is a regular expression" is not selected, naturally.
		/// </summary>
		/// <param name="replacement">
		///		The string that is key to the prescribed transformation. Usually trivial to do if
		///		one uses the .Replace method on strings, though still arguably a duty
		///		for the mechanics, such that input like '$$$' doesn't cause an exception. The logic
		///		was encapsulated this way primarily for modularity though. 
		/// </param>
		/// <returns>A string that protects the input from the Regex.Replace function's
		///          semantics thus bearing different semantics in non-special cases.</returns>
		public static string LiteralToReplacementString(string replacement)
		{
			// Regex.Replace treats "$" as a substitution marker, and doubling it yields a literal
			// dollar. For example, "$1" becomes "$$1" and is inserted as "$1".
			return replacement.Replace("$", "$$");
		}
	}
}
