using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FindReplace
{
	/// <summary>
	/// Caches Regexes based on their Pattern string and RegexOptions.
	/// </summary>
	internal static class RegexCache
	{
		#region Parameters
		/// <summary>
		/// Empties itself when the given threshold is surpassed by the number of cached Regexes.
		/// The class itself starts with an internal number of 16 to limit its memory consumption;
		/// good practice might suggest that the user should give this number as a parameter.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// The value supplied must be greater than 0.
		/// </exception>
		public static int MinumumSize
		{
			get { return m_minimum_size; }
			set
			{
				if (value < 1) { throw new ArgumentOutOfRangeException("value"); }
				m_minimum_size = value;
			}
		}
		private static int m_minimum_size = 16;
		#endregion

		#region Instantiation
		/// <summary>
		/// Initializes a new instance of the regular expression with the specified options.
		/// </summary>
		/// <param name="text">The regular expression pattern to match.</param>
		/// <param name="commonOpt">A bitwise combination of the enumeration values
		/// that provide options for matching.</param>
		/// <exception cref="UnrecognizableRegexException">A regular expression parsing error
		/// occurred.</exception>
		/// <returns>A regular expression object that is constructed from the argument options,
		/// either by looking it up from the respective dictionary (preferred) or by instantiating it
		/// from scratch (if this is the first time that this combination of parameters is used).</returns>
		/// <remarks>
		/// This Regex function supplemented with memoization techniques is important
		/// because performance suffers decisively without it.</remarks>
		public static Regex InstantiateOrGetRegex(string text, RegexOptions commonOpt)
		{
			RegexCharacteristics characteristics = new RegexCharacteristics(text, commonOpt);
			// Keyed by pattern and options together, since the same pattern with other options
			// compiles to a different Regex.
			if (_regexCache.ContainsKey(characteristics))
			{
				return _regexCache[characteristics];
			}
			// With the default of 16 the cache grows to 17 entries. The next new key empties it
			// before being added, so it never holds more than MinumumSize + 1.
			if (_regexCache.Count > MinumumSize)
			{
				_regexCache.Clear();
			}
			Regex regex;
			try
			{
				regex = new Regex(text, commonOpt);
			}
			catch (ArgumentException ex)
			{
				// Parsing failures surface as UnrecognizableRegexException, and nothing is cached
				// for them.
				throw new UnrecognizableRegexException(ex);
			}
			_regexCache.Add(characteristics, regex);
			return regex;
		}

		/// <summary>
		/// Options are stored as int so equality and hashing compare plain numbers. CompareTo
		/// orders by pattern text, then options.
		/// </summary>
		private struct RegexCharacteristics : IEquatable<RegexCharacteristics>, IComparable<RegexCharacteristics>
		{
			private readonly string m_text;
			private readonly int m_options;
			public RegexCharacteristics(string text, RegexOptions options)
			{
				m_text = text;
				m_options = (int)options;
			}
			public override int GetHashCode() { return m_text.GetHashCode() ^ m_options; }
			public override bool Equals(object obj) { return obj is RegexCharacteristics && Equals((RegexCharacteristics)obj); }
			public bool Equals(RegexCharacteristics other) { return m_text == other.m_text && m_options == other.m_options; }
			public int CompareTo(RegexCharacteristics other)
			{
				int cmp = m_text.CompareTo(other.m_text);
				if (cmp == 0) { cmp = m_options.CompareTo(other.m_options); }
				return cmp;
			}
		}
		private static readonly Dictionary<RegexCharacteristics, Regex> _regexCache = new Dictionary<RegexCharacteristics, Regex>();
		#endregion
	}
}
