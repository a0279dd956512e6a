/*
 * Describes one search as a value whose properties are set only in the constructor. The With*
 * methods return the same instance when nothing changes and a new one otherwise. GetRegex turns
 * the settings into a pattern and RegexOptions and fetches the Regex from RegexCache. In Text mode
 * the pattern is escaped and, for whole words, wrapped in \b; in Regex mode it is used as given.
 * Case handling maps to IgnoreCase, and Up maps to RightToLeft.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FindReplace
{
	[Serializable]
	public class SearchSettings : IEquatable<SearchSettings>
	{
		internal SearchSettings() : this(string.Empty, SearchMode.Text, SearchDirection.Down, false, true, string.Empty) { }
		public SearchSettings(string pattern, SearchMode mode, SearchDirection dir,
			bool matchWord, bool matchCase, string replace)
			: this(pattern, mode, dir, matchWord, CasingToComparison(matchCase), replace)
		{
		}
		/// <summary>
		/// Null strings and undefined enum values are rejected. Any defined StringComparison is
		/// accepted, but only OrdinalIgnoreCase adds IgnoreCase to the regex.
		/// </summary>
		internal SearchSettings(string pattern, SearchMode mode, SearchDirection dir,
			bool matchWord, StringComparison comparison, string replace)
		{
			if (pattern == null) { throw new ArgumentNullException("pattern"); }
			if (!Enum.IsDefined(typeof(SearchMode), mode)) { throw new ArgumentOutOfRangeException("mode"); }
			if (!Enum.IsDefined(typeof(SearchDirection), dir)) { throw new ArgumentOutOfRangeException("dir"); }
			if (!Enum.IsDefined(typeof(StringComparison), comparison)) { throw new ArgumentOutOfRangeException("comparison"); }
			if (replace == null) { throw new ArgumentNullException("replace"); }
			this.Pattern = pattern;
			this.Mode = mode;
			this.Direction = dir;
			this.MatchWord = matchWord;
			this.ComparisonRules = comparison;
			this.Replace = replace;
		}

		public string Pattern { get; private set; }
		public SearchMode Mode { get; private set; }
		public SearchDirection Direction { get; private set; }
		public bool MatchWord { get; private set; }
		public StringComparison ComparisonRules { get; private set; }
		public string Replace { get; private set; }

		#region Static Methods
		private static StringComparison CasingToComparison(bool matchCase) // match case (true) -> ordinal comparison
		{
			return matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		}
		#endregion

		#region Storage Functions
		public bool IsPatternEmpty { get { return string.IsNullOrEmpty(Pattern); } }
		public SearchSettings WithNewTextualPattern(string text)
		{
			return WithNewDirectionAndTexualPattern(Direction, text);
		}
		public SearchSettings WithNewCaseMatching(bool match)
		{
			// Returns this when the requested case matching is already in effect.
			if ((ComparisonRules == StringComparison.Ordinal) == match) { return this; }
			return new SearchSettings(Pattern, Mode, Direction, MatchWord, match, Replace);
		}
		/// <summary>
		/// In Regex mode the incoming text is escaped, so a selection "a.b" becomes the pattern
		/// "a\.b" and matches only literally. Returns this when neither direction nor the resulting
		/// pattern changes.
		/// </summary>
		public SearchSettings WithNewDirectionAndTexualPattern(SearchDirection dir, string text)
		{
			if (Mode == SearchMode.Regex)
			{
				// Allow user to see his or her metacharacter set chars in the regex search box:
				text = Regex.Escape(text);
			}
			if (Direction == dir && text == Pattern) { return this; }
			return new SearchSettings(text, Mode, dir, MatchWord, ComparisonRules, Replace);
		}
		public SearchSettings WithNewDirection(SearchDirection dir)
		{
			if (Direction == dir) { return this; }
			return new SearchSettings(Pattern, Mode, dir, MatchWord, ComparisonRules, Replace);
		}
		#endregion

		#region Regex
		/// <summary>
		/// Direction is part of the options, so Up and Down get separate cache entries. An invalid
		/// Regex-mode pattern surfaces as UnrecognizableRegexException.
		/// </summary>
		internal Regex GetRegex()
		{
			string regexString = MakeRegexString();
			RegexOptions options = RegexOptionsFromComparison(ComparisonRules, Direction);
			return RegexCache.InstantiateOrGetRegex(regexString, options);
		}
		/// <summary>
		/// Example: Text mode, pattern "a.b", MatchWord on gives \ba\.b\b.
		/// </summary>
		private string MakeRegexString()
		{
			string regexString = Pattern;
			switch (Mode)
			{
				case SearchMode.Text:
					regexString = Regex.Escape(regexString);
					if (MatchWord) // doubling of "\" characters takes place inside
					{
						regexString = string.Format(@"\b{0}\b", regexString);
					}
					break;
				case SearchMode.Regex:
					break;
			}
			return regexString;
		}
		/// <summary>
		/// Example: OrdinalIgnoreCase with Up gives Multiline | CultureInvariant | IgnoreCase |
		/// RightToLeft.
		/// </summary>
		private static RegexOptions RegexOptionsFromComparison(StringComparison comp, SearchDirection dir)
		{
			RegexOptions options = RegexOptions.Multiline | RegexOptions.CultureInvariant;
			if (comp == StringComparison.OrdinalIgnoreCase) { options |= RegexOptions.IgnoreCase; }
			if (dir == SearchDirection.Up) { options |= RegexOptions.RightToLeft; }
			return options;
		}
		#endregion

		/// <summary>
		/// In Regex mode, substitutions such as $1 remain active; in Text mode each "$" is doubled
		/// so it is inserted literally.
		/// </summary>
		internal string GetReplacementStringForRegex()
		{
			// provides a meta character escape for the rhs of the regex.Replace(string, target)
			//                                                                   ~~~~~~~~~~~~~~~
			// so if the user wants to replace a pattern with "$" in it, he or she can
			// actually do that when not in regex mode.
			return this.Mode == SearchMode.Regex ? this.Replace : StringUtils.LiteralToReplacementString(this.Replace);
		}

		/// <summary>
		/// MarkHighlight uses this to choose string search; whole-word matching needs \b, so it
		/// always goes through a regex.
		/// </summary>
		public bool IsRegexAvoidable
		{
			get { return !this.MatchWord && this.Mode == SearchMode.Text; }
		}

		#region Standard Functions
		public override bool Equals(object obj) { return obj is SearchSettings && Equals((SearchSettings)obj); }
		/// <summary>
		/// Hashes only Pattern and Mode, which equal instances always share.
		/// </summary>
		public override int GetHashCode() { return Pattern.GetHashCode() ^ ((int)Mode); }
		/// <summary>
		/// Two settings are equal only when all six properties match.
		/// </summary>
		public bool Equals(SearchSettings other)
		{
			return ComparisonRules == other.ComparisonRules
				&& Direction == other.Direction
				&& MatchWord == other.MatchWord
				&& Mode == other.Mode
				&& Pattern == other.Pattern
				&& Replace == other.Replace;
		}
		#endregion
	}

	#region UnrecognizableRegexException

	[Serializable]
	public class UnrecognizableRegexException : ArgumentException
	{
		public UnrecognizableRegexException() : base("The provided regular exception is not recognizable.") { }
		protected UnrecognizableRegexException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
		/// <summary>
		/// RegexCache wraps the ArgumentException from the Regex constructor here, reusing its
		/// message.
		/// </summary>
		public UnrecognizableRegexException(Exception innerException) : base(innerException.Message, innerException) { }
	}

	#endregion
}
