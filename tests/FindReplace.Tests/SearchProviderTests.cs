/*
 * Drives SearchProvider against a WinForms TextBox holding "abcabc". Each provider action goes
 * through a delegate: select a range, mark a match (its offset is recorded in marks), clear marks,
 * read the selection and replace the selection. The tests check dialog find, F3 and Shift+F3
 * stepping, highlight counts, Replace and ReplaceAll within a selection. They also check how
 * SearchSettings builds and caches its Regex.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace FindReplace.Tests
{
	public class SearchProviderTests
	{
		readonly TextBox box = new TextBox { Text = "abcabc" };
		readonly List<int> marks = new List<int>();
		readonly SearchProvider provider;

		public SearchProviderTests()
		{
			// The delegates are, in order: select, mark one match (only the offset is kept), clear
			// marks (returns 0), get selected text, and set selected text.
			provider = new SearchProvider(box, (c, o, l) => box.Select(o, l), (c, o, l, k) => marks.Add(o),
				c => { marks.Clear(); return 0; }, c => box.SelectedText, (c, t) => box.SelectedText = t);
		}

		/// <summary>
		/// The defaults are plain text mode, downward search, case-sensitive, and not whole word.
		/// </summary>
		static SearchSettings S(string pattern, string replace = "", bool word = false, bool matchCase = true, SearchMode mode = SearchMode.Text)
		{
			return new SearchSettings(pattern, mode, SearchDirection.Down, word, matchCase, replace);
		}

		void AssertSelected(int start, int length)
		{
			Assert.Equal(new[] { start, length }, new[] { box.SelectionStart, box.SelectionLength });
		}

		[Fact]
		public void ShowOpensSeededDialogWhoseFindButtonSearches()
		{
			Form form = null;
			provider.FormOpened += (s, e) => form = (Form)s;
			provider.Show("bc");
			var control = (FindReplaceControl)form.Controls[0];
			Assert.True(form.Visible);
			Assert.Equal("Find and Replace", form.Text);
			Assert.Equal("bc", control.patternBox.Text);
			control.findButton.PerformClick();
			AssertSelected(1, 2);
			Assert.Equal("Found.", control.infoLabel.Text);
			// An empty pattern leaves the selection where it was and blanks the info label.
			control.patternBox.Text = "";
			control.findButton.PerformClick();
			AssertSelected(1, 2);
			Assert.Equal("", control.infoLabel.Text);
			form.Close();
		}

		[Fact]
		public void F3FindsNextAndStartsOverAfterTheLast()
		{
			provider.Find(S("abc"));
			AssertSelected(0, 3);
			Assert.True(provider.OnDialogKeyPressed(Keys.F3));
			AssertSelected(3, 3);
			provider.OnDialogKeyPressed(Keys.F3);
			// After the last match, F3 finds nothing and selects (0,0). The next F3 starts over
			// from the top and finds the first match again.
			AssertSelected(0, 0);
			provider.OnDialogKeyPressed(Keys.F3);
			AssertSelected(0, 3);
		}

		[Fact]
		public void ShiftF3FindsTheMatchRightBefore()
		{
			provider.Find(S("abc"));
			provider.FindNext(SearchDirection.Down);
			provider.OnDialogKeyPressed(Keys.F3 | Keys.Shift);
			AssertSelected(0, 3);
		}

		[Fact]
		public void MarkHighlightMarksEveryMatch()
		{
			box.Text = "ab xab AB";
			// In "ab xab AB", case-sensitive matches are at 0 and 4. Ignoring case adds 7, for
			// three. Whole-word drops the "ab" inside "xab", leaving 0 and 7.
			Assert.Equal(2, provider.MarkHighlight(S("ab"), Color.Yellow));
			Assert.Equal(new[] { 0, 4 }, marks);
			Assert.Equal(3, provider.MarkHighlight(S("ab", matchCase: false), Color.Yellow));
			Assert.Equal(2, provider.MarkHighlight(S("ab", word: true, matchCase: false), Color.Yellow));
			Assert.Equal(new[] { 0, 7 }, marks);
		}

		[Fact]
		public void ReplaceSwapsMatchingSelectionAndReplaceAllStaysInSelection()
		{
			box.Text = "a.c abc a.c";
			provider.Find(S("a.c"));
			// In text mode "$1" is inserted literally and "a.c" does not match "abc". After the
			// replace, the next match is selected at 7 in "$1 abc a.c".
			provider.Replace(S("a.c", "$1"));
			Assert.Equal("$1 abc a.c", box.Text);
			AssertSelected(7, 3);
			// Only the selected "$1 abc" is searched, so the final "a.c" keeps its letters.
			box.Select(0, 6);
			provider.ReplaceAll(S("[a-c]", "x", mode: SearchMode.Regex));
			Assert.Equal("$1 xxx a.c", box.Text);
		}

		[Fact]
		public void ReplaceAllWithoutSelectionReplacesWholeText()
		{
			// An empty selection makes ReplaceAll cover the whole text, so "abcabc" becomes "XX".
			box.Select(6, 0);
			provider.ReplaceAll(S("abc", "X"));
			Assert.Equal("XX", box.Text);
		}

		[Fact]
		public void SettingsGiveCachedRegexes()
		{
			var up = new SearchSettings("a.b", SearchMode.Text, SearchDirection.Up, true, false, "");
			Regex regex = up.GetRegex();
			// Text mode escapes the dot, whole-word adds \b on each side, ignoring case adds
			// IgnoreCase and the Up direction adds RightToLeft.
			Assert.Equal(@"\ba\.b\b", regex.ToString());
			Assert.Equal(RegexOptions.Multiline | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.RightToLeft, regex.Options);
			// Equal settings reached another way return the very same Regex instance, so regexes
			// are cached by their settings.
			Assert.Same(regex, S("a.b", word: true, matchCase: false).WithNewDirection(SearchDirection.Up).GetRegex());
			// WithNewTextualPattern escapes the text even in regex mode, so "a.b" becomes a\.b.
			Assert.Equal(@"a\.b", S("", mode: SearchMode.Regex).WithNewTextualPattern("a.b").Pattern);
			// An unparsable regex pattern surfaces as UnrecognizableRegexException.
			Assert.Throws<UnrecognizableRegexException>(() => S("(", mode: SearchMode.Regex).GetRegex());
		}
	}
}
