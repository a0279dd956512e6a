/*
 * Runs find, highlight and replace on a text control it knows only through the delegates it is
 * given, which select, mark, clear marks, read the selection and set text. Show builds the dialog
 * lazily and wires its control to the SearchPerformed and HighlightExpired events. DisposeControl
 * unwires them when the form goes away. LastFind holds the current settings, and every change to
 * it is pushed into the open form. m_found_start and m_found_length form a cursor that successive
 * Find calls step through. Two reentrancy flags let the text and selection handlers ignore changes
 * that the provider itself causes.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rhino;

namespace FindReplace
{
	internal class SearchProvider
	{
		#region Step #1: Orchestration

		/// <summary>
		/// Every delegate is required and is called with Target as its first argument.
		/// ColorHighlight starts with a default that callers may overwrite.
		/// </summary>
		public SearchProvider(Control target,
			Action<Control, int, int> selectOffsetLength,
			Action<Control, int, int, Color> markOffsetLength,
			Func<Control, int> clearAllHighlights,
			Func<Control, string> getCurrentSelection,
			Action<Control, string> setText)
		{
			if (target == null) { throw new ArgumentNullException("target"); }
			if (selectOffsetLength == null) { throw new ArgumentNullException("selectOffsetLength"); }
			if (markOffsetLength == null) { throw new ArgumentNullException("markOffsetLength"); }
			if (clearAllHighlights == null) { throw new ArgumentNullException("clearAllHighlights"); }
			if (getCurrentSelection == null) { throw new ArgumentNullException("getCurrentSelection"); }
			if (setText == null) { throw new ArgumentNullException("setText"); }

			this.Target = target;
			this.ActionSelect = selectOffsetLength;
			this.ActionMark = markOffsetLength;
			this.ActionClearAllMarks = clearAllHighlights;
			this.ActionGetCurrentSelection = getCurrentSelection;
			this.ActionSetText = setText;

			this.ColorHighlight = Color.FromArgb(255, 250, 150);
		}

		private FindReplaceForm m_frf;
		/// <summary>
		/// FormOpened fires only when a new form is built. On each call the form's fields are
		/// refilled with defaultSearch. An already visible form is only focused; otherwise the form
		/// is shown owned by RhinoApp.MainWindow().
		/// </summary>
		public void Show(string defaultSearch)
		{
			if (m_frf == null)
			{
				m_frf = new FindReplaceForm(this);
				m_frf.FormClosed += FormClosed;
				var control = m_frf.findReplaceControl;
				this.SearchPerformed += control.HideShowInform;
				this.HighlightExpired += control.OnHighlightExpired;
				m_frf.Disposed += this.DisposeControl;
				if (this.FormOpened != null) { this.FormOpened(m_frf, EventArgs.Empty); }
			}
			// Only the form is updated here; LastFind itself keeps its previous pattern until a
			// search or highlight runs.
			m_frf.findReplaceControl.SetSettings(
				LastFind.WithNewTextualPattern(defaultSearch), ReplaceEveryMatch);

			if (m_frf.Visible)
			{
				m_frf.Focus();
				return;
			}

			m_frf.Show(RhinoApp.MainWindow());
		}

		/// <summary>
		/// Runs when the form is disposed. m_frf is cleared before LastFind is assigned, so SetForm
		/// skips the dead form. The following MarkHighlight with an empty pattern clears all marks
		/// and reports NothingPerformed.
		/// </summary>
		private void DisposeControl(object o, EventArgs e)
		{
			m_frf.FormClosed -= FormClosed;
			this.SearchPerformed -= m_frf.findReplaceControl.HideShowInform;
			this.HighlightExpired -= m_frf.findReplaceControl.OnHighlightExpired;
			m_frf.Disposed -= this.DisposeControl;
			this.m_frf = null;
			LastFind = LastFind.WithNewTextualPattern(string.Empty);
			MarkHighlight(LastFind, ColorHighlight);
		}

		/// <summary>
		/// Starts with an empty pattern, Text mode, Down, whole-word off and case matching on.
		/// </summary>
		private SearchSettings m_last_find = new SearchSettings();
		private SearchSettings LastFind
		{
			get { return m_last_find; }
			set
			{
				if (m_last_find == null) { throw new ArgumentNullException("value"); }
				this.m_last_find = value;
				this.SetForm();
			}
		}

		#endregion

		#region Step #2: The Searching

		/// <summary>
		/// The regex comes from RegexCache, so repeating a search does not recompile it. LastFind
		/// is stored after the search, which also refreshes the form.
		/// </summary>
		public void Find(SearchSettings settings)
		{
			if (string.IsNullOrEmpty(settings.Pattern) && SearchPerformed != null)
			{
				SearchPerformed(SearchJourney.NothingPerformed, -1);
				return;
			}
			Regex regex = settings.GetRegex();
			FindRegex(regex, settings.Direction);
			Target.Refresh();
			LastFind = settings;
		}
		public void FindNext(SearchDirection dir)
		{
			// Without a pattern there is nothing to repeat, so the dialog opens seeded with the
			// current selection.
			if (LastFind.IsPatternEmpty)
			{
				Show(ActionGetCurrentSelection(Target));
				return;
			}
			Find(LastFind.WithNewDirection(dir));
		}

		/// <summary>
		/// For Up the regex carries RightToLeft (see SearchSettings.GetRegex), so Match(text, 0,
		/// end) returns the last match before the cursor. Down example: text "abcabc", pattern
		/// "bc". Start 0 finds 1, selects (1,2) and leaves the cursor at 3. The next call finds 4
		/// and leaves 6. The call after that fails; since it did not start at 0 it reports
		/// ConcludedAndIsReset and sets the cursor to -1, which the next call resets to 0, so the
		/// search wraps.
		/// </summary>
		private void FindRegex(Regex regex, SearchDirection dir)
		{
			string text = Target.Text;
			bool meetFirstAgain;
			if (dir == SearchDirection.Up)
			{
				// m_found_start sits just past the last match. For example, a match at 10 of
				// length 3 leaves 13, and stepping up gives 10, so the next search covers text[0,
				// 10).
				m_found_start -= m_found_length;
				if (m_found_start < 0 || m_found_start > text.Length)
				{
					m_found_start = text.Length;
				}
				// True when this pass covered the whole text, so a miss means the pattern does not
				// occur anywhere (NewAndNoAvail).
				meetFirstAgain = (m_found_start == text.Length);
				Match match = regex.Match(text, 0, m_found_start);
				this.m_found_start = match.Success ? match.Index : -1;
				this.m_found_length = match.Length;
			}
			else
			{
				if (m_found_start < 0 || m_found_start > text.Length)
				{
					m_found_start = 0;
				}
				meetFirstAgain = (m_found_start == 0);
				Match match = regex.Match(text, m_found_start);
				this.m_found_start = match.Success ? match.Index : -1;
				this.m_found_length = match.Length;
			}

			if (m_found_start == -1)
			{
				if (meetFirstAgain)
				{
					if (SearchPerformed != null)
					{
						SearchPerformed(SearchJourney.NewAndNoAvail, -1);
					}
				}
				else
				{
					if (SearchPerformed != null)
					{
						SearchPerformed(SearchJourney.ConcludedAndIsReset, -1);
					}
				}
				// A miss clears the selection to an empty range at 0.
				RaiseActionSelectNonReentrant(0, 0);
				return;
			}
			if (SearchPerformed != null)
			{
				SearchPerformed(SearchJourney.Effective, -1);
			}
			RaiseActionSelectNonReentrant(m_found_start, m_found_length);
			// The cursor is always kept just past the match, which the Up branch undoes before
			// searching.
			m_found_start += m_found_length;
		}

		/// <summary>
		/// Storing settings in LastFind also updates the form. All previous marks are cleared
		/// first. The count returned is the number of marks made, and it is 0 for an empty pattern.
		/// </summary>
		public int MarkHighlight(SearchSettings settings, Color color)
		{
			this.LastFind = settings;
			ActionClearAllMarks(Target);
			if (settings.IsPatternEmpty)
			{
				if (SearchPerformed != null)
				{
					SearchPerformed(SearchJourney.NothingPerformed, -1);
				}
				Target.Refresh();
				return 0;
			}
			int numberOfHighlights;
			// Plain text without whole-word matching goes through string search with the same
			// Ordinal or OrdinalIgnoreCase rules instead of a regex.
			if (settings.IsRegexAvoidable)
			{
				numberOfHighlights = DetermineHighlightsText(
					settings.Pattern, settings.ComparisonRules, settings.Direction, color);
			}
			else
			{
				Regex regex = settings.GetRegex();
				numberOfHighlights = DetermineHighlightsRegex(regex, color);
			}
			Target.Refresh();
			return numberOfHighlights;
		}

		/// <summary>
		/// Cursor for the next Find: start just past the last match and that match's length; -1
		/// after a miss.
		/// </summary>
		private int m_found_start, m_found_length;
		private bool m_is_text_change_reentrant;
		private bool m_is_selection_change_reentrant;
		public void HighlightInvalidate()
		{
			if (HighlightExpired != null)
			{
				HighlightExpired(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Marks every match that the enumeration yields; with a RightToLeft regex the enumeration
		/// runs from the end backwards. The count is sent with the event.
		/// </summary>
		private int DetermineHighlightsRegex(Regex regex, Color color)
		{
			string text = Target.Text;
			int numberOfHighlights = 0;
			Match match = regex.Match(text);
			while (match.Success)
			{
				ActionMark(Target, match.Index, match.Length, color);
				match = match.NextMatch();
				++numberOfHighlights;
			}
			if (numberOfHighlights == 0)
			{
				if (SearchPerformed != null)
				{
					SearchPerformed(SearchJourney.NewAndNoAvail, 0);
				}
			}
			else
			{
				if (SearchPerformed != null)
				{
					SearchPerformed(SearchJourney.Effective, numberOfHighlights);
				}
			}
			return numberOfHighlights;
		}
		/// <summary>
		/// Down advances by the pattern length, so marks never overlap: "aaaa" with "aa" marks 0
		/// and 2. Up walks backwards with LastIndexOf, moving one index before each found start,
		/// and stops once that step passes index 0.
		/// </summary>
		private int DetermineHighlightsText(string text, StringComparison comp, SearchDirection dir, Color color)
		{
			string all = Target.Text;
			int length = text.Length;
			int numberOfHighlights = 0;
			if (dir == SearchDirection.Down)
			{
				int start = 0;
				while ((start = all.IndexOf(text, start, comp)) != -1)
				{
					ActionMark(Target, start, length, color);
					start += length;
					++numberOfHighlights;
				}
			}
			else
			{
				int start = all.Length; // backwards
				while ((start = all.LastIndexOf(text, start, comp)) != -1)
				{
					ActionMark(Target, start, length, color);
					--start;
					++numberOfHighlights;
					if (start == -1) { break; }
				}
			}
			if (numberOfHighlights == 0)
			{
				if (SearchPerformed != null)
				{
					SearchPerformed(SearchJourney.NewAndNoAvail, 0);
				}
			}
			else
			{
				if (SearchPerformed != null)
				{
					SearchPerformed(SearchJourney.Effective, numberOfHighlights);
				}
			}

			return numberOfHighlights;
		}

		internal Control Target { get; set; }

		private Action<Control, int, int> ActionSelect { get; set; }
		/// <summary>
		/// The flag is up while the delegate runs, so OnSelectionChanged ignores the selection
		/// event this causes. The finally block resets it even if the delegate throws.
		/// </summary>
		internal void RaiseActionSelectNonReentrant(int offset, int length)
		{
			m_is_selection_change_reentrant = true;
			try
			{
				ActionSelect(Target, offset, length);
			}
			finally
			{
				m_is_selection_change_reentrant = false;
			}
		}
		internal Action<Control, int, int, Color> ActionMark { get; private set; }
		internal Func<Control, int> ActionClearAllMarks { get; private set; }
		internal Func<Control, string> ActionGetCurrentSelection { get; private set; }
		private Action<Control, string> ActionSetText { get; set; }
		/// <summary>
		/// Same guard for text: OnControlTextChanged ignores the change event raised by writing
		/// replaced text.
		/// </summary>
		internal void RaiseActionSetTextNonReentrant(string text)
		{
			m_is_text_change_reentrant = true;
			try
			{
				ActionSetText(Target, text);
			}
			finally
			{
				m_is_text_change_reentrant = false;
			}
		}

		#endregion

		#region Step #3: The Higher-Level Functions As Well As Events
		/// <summary>
		/// Carries the outcome and the number of highlights; finds, and outcomes with nothing
		/// counted, pass -1.
		/// </summary>
		internal event Action<SearchJourney, int> SearchPerformed;
		public event EventHandler FormOpened;
		public event FormClosedEventHandler FormClosed;
		public event EventHandler HighlightExpired;

		public Color ColorHighlight { get; set; }

		/// <summary>
		/// Case matching is true only for StringComparison.Ordinal. The setter writes the field
		/// directly and then syncs the form, as the LastFind setter would.
		/// </summary>
		public bool MatchCase
		{
			get { return this.m_last_find.ComparisonRules == StringComparison.Ordinal; }
			set
			{
				this.m_last_find = this.m_last_find.WithNewCaseMatching(value);
				this.SetForm();
			}
		}
		public bool ReplaceEveryMatch
		{
			get { return this.m_replace_every_match; }
			set
			{
				this.m_replace_every_match = value;
				SetForm();
			}
		}
		private bool m_replace_every_match;

		private void SetForm()
		{
			if (m_frf != null)
			{
				this.m_frf.findReplaceControl.SetSettings(this.m_last_find, this.ReplaceEveryMatch);
			}
		}

		internal void Close(object o, EventArgs e)
		{
			if (m_frf != null && !m_frf.IsDisposed)
			{
				m_frf.Close();
			}
		}

		/// <summary>
		/// F3 finds down and Shift+F3 finds up, and both are reported as handled; Ctrl+F3 is
		/// ignored. Ctrl+F without Shift opens the dialog with the selection but still returns
		/// false.
		/// </summary>
		public bool OnDialogKeyPressed(Keys keyData)
		{
			bool control = (keyData & Keys.Control) != 0;
			bool shift = (keyData & Keys.Shift) != 0;
			bool keyf3 = (keyData & Keys.KeyCode) == Keys.F3;
			bool keyf = (keyData & Keys.KeyCode) == Keys.F;
			if (keyf3 && !control)
			{
				FindNext(shift ? SearchDirection.Up : SearchDirection.Down);
				return true;
			}
			if (keyf)
			{
				if (control && !shift)
				{
					Show(ActionGetCurrentSelection(Target));
				}
			}
			return false;
		}

		/// <summary>
		/// Text changes invalidate the highlights only when a pattern exists and the change did not
		/// come from RaiseActionSetTextNonReentrant.
		/// </summary>
		public void OnControlTextChanged(object sender, EventArgs e)
		{
			if (m_is_text_change_reentrant) { return; }
			if (m_last_find.IsPatternEmpty) { return; }
			HighlightInvalidate();
		}
		/// <summary>
		/// The new selection becomes the pattern, and every occurrence of it is marked.
		/// m_last_selection skips the work when the selection text has not changed, for example
		/// when only the caret moved within an empty selection.
		/// </summary>
		public void OnSelectionChanged(object sender, EventArgs e)
		{
			if (m_is_selection_change_reentrant) { return; }
			string text = ActionGetCurrentSelection(Target);
			if (m_last_selection == text) { return; }
			LastFind = LastFind.WithNewTextualPattern(text);
			MarkHighlight(LastFind, ColorHighlight);
			HighlightInvalidate();
			this.m_last_selection = text;
		}
		private string m_last_selection;
		#endregion

		#region Step #4: Replacements
		/// <summary>
		/// When the selection matches, every match inside the selected text is replaced and written
		/// back over the selection. Then, or directly for an empty selection, Find moves to the
		/// next match.
		/// </summary>
		public void Replace(SearchSettings settings)
		{
			string text = ActionGetCurrentSelection(Target);
			Regex regex = settings.GetRegex();
			if (!string.IsNullOrEmpty(text) && regex.IsMatch(text))
			{
				string replacement = regex.Replace(text, settings.GetReplacementStringForRegex());
				this.RaiseActionSetTextNonReentrant(replacement);
			}
			Find(settings);
		}
		/// <summary>
		/// With a selection, only the selected text is rewritten and no search follows. With no
		/// selection, the whole text is selected and rewritten, and isEmpty becomes false, which is
		/// the only case that runs Find afterwards.
		/// </summary>
		public void ReplaceAll(SearchSettings settings)
		{
			if (settings.IsPatternEmpty) { return; }
			bool isEmpty = true;
			string selected = ActionGetCurrentSelection(Target);
			if (string.IsNullOrEmpty(selected))
			{
				selected = Target.Text;
				isEmpty = false;
				// setText replaces the selection, so the whole text is selected first.
				RaiseActionSelectNonReentrant(0, selected.Length);
			}

			Regex regex = settings.GetRegex();
			string replaced = regex.Replace(selected, settings.GetReplacementStringForRegex());
			RaiseActionSetTextNonReentrant(replaced);
			if (!isEmpty)
			{
				Find(settings);
			}
		}
		#endregion
	}
}
