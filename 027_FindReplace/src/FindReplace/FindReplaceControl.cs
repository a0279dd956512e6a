using System;
using System.Drawing;
using System.Windows.Forms;

namespace FindReplace
{
	/// <summary>
	/// The dialog's fields and buttons: pattern, replacement, search options, Find, Mark All,
	/// Replace, Replace All and a line that tells the result of the last search.
	/// </summary>
	internal class FindReplaceControl : UserControl
	{
		private readonly SearchProvider m_provider;
		internal readonly TextBox patternBox = new TextBox();
		internal readonly TextBox replaceBox = new TextBox();
		internal readonly CheckBox caseCheck = new CheckBox { Text = "Match case" };
		internal readonly CheckBox wordCheck = new CheckBox { Text = "Whole word" };
		internal readonly CheckBox regexCheck = new CheckBox { Text = "Regex" };
		internal readonly CheckBox upCheck = new CheckBox { Text = "Search up" };
		internal readonly CheckBox everyCheck = new CheckBox { Text = "Replace: every match" };
		internal readonly Button findButton = new Button { Text = "Find" };
		internal readonly Button markButton = new Button { Text = "Mark All" };
		internal readonly Button replaceButton = new Button { Text = "Replace" };
		internal readonly Button replaceAllButton = new Button { Text = "Replace All" };
		internal readonly Label infoLabel = new Label { AutoSize = true };

		public FindReplaceControl(SearchProvider provider)
		{
			m_provider = provider;
			Place(new Label { Text = "Find:" }, 6, 8, 60);
			Place(patternBox, 70, 6, 220);
			Place(findButton, 300, 4, 96);
			Place(new Label { Text = "Replace:" }, 6, 34, 60);
			Place(replaceBox, 70, 32, 220);
			Place(replaceButton, 300, 30, 96);
			Place(caseCheck, 6, 58, 90);
			Place(wordCheck, 100, 58, 90);
			Place(regexCheck, 194, 58, 60);
			Place(replaceAllButton, 300, 56, 96);
			Place(upCheck, 6, 82, 90);
			Place(everyCheck, 100, 82, 150);
			Place(markButton, 300, 82, 96);
			Place(infoLabel, 6, 108, 380);
			findButton.Click += (s, e) => Run(() => m_provider.Find(CurrentSettings()));
			markButton.Click += (s, e) => Run(() => m_provider.MarkHighlight(CurrentSettings(), m_provider.ColorHighlight));
			replaceButton.Click += (s, e) => Run(() =>
			{
				if (everyCheck.Checked) { m_provider.ReplaceAll(CurrentSettings()); }
				else { m_provider.Replace(CurrentSettings()); }
			});
			replaceAllButton.Click += (s, e) => Run(() => m_provider.ReplaceAll(CurrentSettings()));
		}

		private void Place(Control control, int x, int y, int width)
		{
			control.Location = new Point(x, y);
			control.Width = width;
			this.Controls.Add(control);
		}

		/// <summary>
		/// An unreadable regular expression is told in the info line instead of searching.
		/// </summary>
		private void Run(Action action)
		{
			try { action(); }
			catch (UnrecognizableRegexException ex) { infoLabel.Text = ex.Message; }
		}

		internal SearchSettings CurrentSettings()
		{
			return new SearchSettings(patternBox.Text,
				regexCheck.Checked ? SearchMode.Regex : SearchMode.Text,
				upCheck.Checked ? SearchDirection.Up : SearchDirection.Down,
				wordCheck.Checked, caseCheck.Checked, replaceBox.Text);
		}

		public void SetSettings(SearchSettings settings, bool replaceEvery)
		{
			patternBox.Text = settings.Pattern;
			replaceBox.Text = settings.Replace;
			regexCheck.Checked = settings.Mode == SearchMode.Regex;
			upCheck.Checked = settings.Direction == SearchDirection.Up;
			wordCheck.Checked = settings.MatchWord;
			caseCheck.Checked = settings.ComparisonRules == StringComparison.Ordinal;
			everyCheck.Checked = replaceEvery;
		}

		public void HideShowInform(SearchJourney journey, int count)
		{
			switch (journey)
			{
				case SearchJourney.Effective:
					infoLabel.Text = count < 0 ? "Found." : count + " matches.";
					break;
				case SearchJourney.NewAndNoAvail:
					infoLabel.Text = "No matches.";
					break;
				case SearchJourney.ConcludedAndIsReset:
					infoLabel.Text = "No more matches; the next search starts over.";
					break;
				default:
					infoLabel.Text = string.Empty;
					break;
			}
		}

		/// <summary>
		/// The text or selection changed, so the last count no longer holds.
		/// </summary>
		public void OnHighlightExpired(object sender, EventArgs e)
		{
			infoLabel.Text = string.Empty;
		}
	}
}
