/*
 * A text box stands in for the editor: a SearchProvider is wired to it through delegates, and once
 * the form is shown the dialog is opened, matches are marked and counted, one is found, and all of
 * them are replaced. A timer then closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FindReplace;

// Shows the find and replace dialog on a made-up text. It closes after the milliseconds given as the
// first argument (2000 by default).
static class Example
{
	[STAThread]
	static void Main(string[] args)
	{
		// With HideSelection off, the found text stays highlighted while the dialog has the focus.
		var box = new TextBox { Multiline = true, Dock = DockStyle.Fill, HideSelection = false,
			Text = "alpha beta gamma\r\nbeta delta beta\r\nepsilon Beta" };
		var editor = new Form { Text = "Editor", ClientSize = new Size(400, 200) };
		editor.Controls.Add(box);
		// The delegates select a range in the box, print the marked ranges instead of colouring
		// them, always return 0, read the selected text and replace the selected text, in that
		// order.
		var provider = new SearchProvider(box,
			(c, offset, length) => box.Select(offset, length),
			(c, offset, length, color) => Console.WriteLine("marked {0}+{1}", offset, length),
			c => 0,
			c => box.SelectedText,
			(c, text) => box.SelectedText = text);
		box.TextChanged += provider.OnControlTextChanged;
		// The provider's return value decides whether the key press is taken as handled.
		box.KeyDown += (s, e) => e.Handled = provider.OnDialogKeyPressed(e.KeyData);
		// WinForms timers reject intervals below 1, so the argument is clamped to at least 1
		// millisecond.
		var timer = new Timer { Interval = args.Length > 0 ? Math.Max(1, int.Parse(args[0])) : 2000 };
		timer.Tick += (s, e) => editor.Close();
		editor.Shown += (s, e) =>
		{
			provider.Show("beta");
			Console.WriteLine("{0} matches of beta", provider.MarkHighlight(new SearchSettings("beta", SearchMode.Text, SearchDirection.Down, false, false, "BETA"), provider.ColorHighlight));
			provider.FindNext(SearchDirection.Down);
			Console.WriteLine("selected '{0}' at {1}", box.SelectedText, box.SelectionStart);
			// Clears the selection left by FindNext and puts the caret at the start before the
			// replace-all call.
			box.Select(0, 0);
			provider.ReplaceAll(new SearchSettings("beta", SearchMode.Text, SearchDirection.Down, true, true, "BETA"));
			Console.WriteLine(box.Text);
			timer.Start();
		};
		Application.Run(editor);
	}
}
