/*
 * A tool window that searches every open script document for the typed text and lists each match
 * in a details ListView, with toolbar buttons to step through and restore those matches. A search
 * clears the list and walks each open document, adding one row per match. The navigation buttons
 * move the single selection, and then the selected row's FindInFilesResultItem, taken from its
 * Tag, restores that result. FixActiveStates enables the result buttons only while the list holds
 * rows. The search box fakes a placeholder by swapping in the "<Search>" text and a grey colour
 * whenever focus changes.
 */
using System;
using System.Collections.Generic;
using RhinoWindows.Forms;
using ScriptEditor.GUI;
using ScriptEditor.Model;
using Keys = System.Windows.Forms.Keys;

namespace ScriptEditor.Forms
{
  internal class FindInFilesResults : System.Windows.Forms.Form
  {
    public FindInFilesResults()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // Simulate transparent text field
      txtNewSearch.GotFocus += NewSearchTextBoxGotFocus;
      txtNewSearch.LostFocus += NewSearchTextBoxLostFocus;

      // Localize the form
      FormUtilities.InitializeForm(this, EditScriptPlugIn.LoalizeWinForms);
    }
    #region Functions
    /// <summary>
    /// Called after load, after each search and after clearing, so the four result buttons stay
    /// disabled whenever the list is empty.
    /// </summary>
    private void FixActiveStates()
    {
      var bResults = lstResults.Items.Count > 0;
      btnClearResults.Enabled = bResults;
      btnHighlightCurrent.Enabled = bResults;
      btnHighlightNext.Enabled = bResults;
      btnHighlightPrev.Enabled = bResults;
    }
    /// <summary>
    /// Search history for the autocomplete box; it is static, so every instance of the window
    /// shares it, and each search appends its text even when that text is already listed.
    /// </summary>
    protected static List<string> m_AutoCompleteSource = new List<string>();
    /// <summary>
    /// If nothing is selected, the first row is selected and restored, so "restore current" on
    /// fresh results jumps to the first match; rows without a Tag are ignored.
    /// </summary>
    private void RestoreActiveItem()
    {
      if (lstResults.Items.Count == 0)
        return;

      if (lstResults.SelectedIndices.Count == 0)
        lstResults.SelectedIndices.Add(0);

      var item = lstResults.SelectedItems[0];
      if (item.Tag == null)
        return;

      var src = (FindInFilesResultItem)item.Tag;
      src.RestoreResult();
    }
    /// <summary>
    /// Moves the selection by one and clamps it to the list instead of wrapping: with 3 rows, going
    /// forward from index 2 gives 3, which is clamped back to 2. If nothing is selected, it selects
    /// row 0 and does not move.
    /// </summary>
    private void SelectAdjacentItem(bool bForward)
    {
      if (lstResults.Items.Count == 0)
        return;

      if (lstResults.SelectedIndices.Count == 0)
      {
        lstResults.SelectedIndices.Add(0);
        return;
      }

      var nIndex = lstResults.SelectedIndices[0];
      if (bForward)
        nIndex += 1;
      else
        nIndex -= 1;
      nIndex = Math.Max(nIndex, 0);
      nIndex = Math.Min(nIndex, lstResults.Items.Count - 1);

      // Clearing first leaves exactly one selected row, because RestoreActiveItem reads only the
      // first selected item.
      lstResults.SelectedIndices.Clear();
      lstResults.SelectedIndices.Add(nIndex);
    }
    #endregion
    #region Events
    private void LoadEvent(object sender, EventArgs e)
    {
      FixActiveStates();
    }
    private void HighlightCurrentButtonClick(object sender, EventArgs e)
    {
      if (lstResults.Items.Count == 0)
        return;

      RestoreActiveItem();
    }
    private void HighlightPrevButtonClick(object sender, EventArgs e)
    {
      if (lstResults.Items.Count == 0)
        return;

      SelectAdjacentItem(false);
      RestoreActiveItem();
    }
    private void HighlightNextButtonClick(object sender, EventArgs e)
    {
      if (lstResults.Items.Count == 0)
        return;

      SelectAdjacentItem(true);
      RestoreActiveItem();
    }
    private void ListResultsDoubleClick(object sender, EventArgs e)
    {
      RestoreActiveItem();
    }
    private void NewSearchButtonClick(object sender, EventArgs e)
    {
      // Neither empty text nor the placeholder text is ever searched.
      if (txtNewSearch.Text.Length == 0)
        return;

      if (txtNewSearch.Text == "<Search>")
        return;

      // Add the search text to autocomplete
      m_AutoCompleteSource.Add(txtNewSearch.Text);
      // Add the source to the autocomplete box
      txtNewSearch.AutoCompleteCustomSource.Clear();
      txtNewSearch.AutoCompleteCustomSource.AddRange(m_AutoCompleteSource.ToArray());

      lstResults.Items.Clear();

      if (ScriptEditor.Model.Documents.DocumentCount > 0)
      {
        FindInFilesResultItem src = new FindInFilesResultItem();

        var text = txtNewSearch.Text;
        // True when the ignore-case button is unchecked; it is passed to FindNext.
        var comparison = !btnIgnoreCase.Checked;

        foreach (var doc in ScriptEditor.Model.Documents.OpenDocuments)
        {
          // Reset for each document, since character offsets are counted per document.
          int nCharIndex = 0;
          // The search resumes after the end of each match, so matches never overlap: "aa" in
          // "aaaa" is found at 0 and 2 only. After each append, src is replaced so that the next
          // FindNext fills a new object and not the one just listed.
          while (src.FindNext(doc, nCharIndex, text, comparison))
          {
            // Add the result to the list box
            src.AppendToList(lstResults);

            // Continue searching from the end of this match
            nCharIndex = src.CharIndex + text.Length;
            src = new FindInFilesResultItem();
          }
        }
      }
      FixActiveStates();
    }
    private void ClearResultsButtonClick(object sender, EventArgs e)
    {
      lstResults.Items.Clear();
      FixActiveStates();
    }
    private void NewSearchTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
      // Enter and End both run the search through the button's Click handler.
      case Keys.Enter:
      case Keys.End:
        btnNewSearch.PerformClick();
        break;
      case Keys.Cancel:
      case Keys.Escape:
        txtNewSearch.Text = "";
        break;
      default:
        break;
      }
    }
    /// <summary>
    /// Clears the placeholder only if it is still showing, so text the user typed survives a change
    /// of focus.
    /// </summary>
    private void NewSearchTextBoxGotFocus(object sender, EventArgs e)
    {
      txtNewSearch.ForeColor = System.Drawing.SystemColors.WindowText;
      if (txtNewSearch.Text == "<Search>")
        txtNewSearch.Text = "";
    }
    /// <summary>
    /// An empty box gets the placeholder back, shown in grey.
    /// </summary>
    private void NewSearchTextBoxLostFocus(object sender, EventArgs e)
    {
      txtNewSearch.ForeColor = System.Drawing.SystemColors.ControlDark;
      if (txtNewSearch.Text.Length == 0)
        txtNewSearch.Text = "<Search>";
    }
    #endregion
    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FindInFilesResults));
      FindInFilesToolbar = new System.Windows.Forms.ToolStrip();
      btnHighlightCurrent = new System.Windows.Forms.ToolStripButton();
      ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      btnHighlightPrev = new System.Windows.Forms.ToolStripButton();
      btnHighlightNext = new System.Windows.Forms.ToolStripButton();
      ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      btnClearResults = new System.Windows.Forms.ToolStripButton();
      ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      btnIgnoreCase = new System.Windows.Forms.ToolStripButton();
      txtNewSearch = new System.Windows.Forms.ToolStripTextBox();
      btnNewSearch = new System.Windows.Forms.ToolStripButton();
      ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      lstResults = new System.Windows.Forms.ListView();
      colFileName = new System.Windows.Forms.ColumnHeader();
      colLine = new System.Windows.Forms.ColumnHeader();
      FindInFilesToolbar.SuspendLayout();
      SuspendLayout();
      //
      // FindInFilesToolbar
      //
      FindInFilesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      FindInFilesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnHighlightCurrent, ToolStripSeparator1, btnHighlightPrev, btnHighlightNext, ToolStripSeparator2, btnClearResults, ToolStripSeparator3, btnIgnoreCase, txtNewSearch, btnNewSearch, ToolStripSeparator4 });
      FindInFilesToolbar.Location = new System.Drawing.Point(0, 0);
      FindInFilesToolbar.Name = "FindInFilesToolbar";
      FindInFilesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      FindInFilesToolbar.Size = new System.Drawing.Size(603, 31);
      FindInFilesToolbar.TabIndex = 0;
      FindInFilesToolbar.Text = "ToolStrip1";
      //
      // btnHighlightCurrent
      //
      btnHighlightCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnHighlightCurrent.Image = (System.Drawing.Image)resources.GetObject("btnHighlightCurrent.Image");
      btnHighlightCurrent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnHighlightCurrent.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnHighlightCurrent.Name = "btnHighlightCurrent";
      btnHighlightCurrent.Size = new System.Drawing.Size(28, 28);
      btnHighlightCurrent.Text = "ToolStripButton1";
      btnHighlightCurrent.ToolTipText = "Restore current result";
      btnHighlightCurrent.Click += HighlightCurrentButtonClick;
      //
      // ToolStripSeparator1
      //
      ToolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      ToolStripSeparator1.Name = "ToolStripSeparator1";
      ToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
      //
      // btnHighlightPrev
      //
      btnHighlightPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnHighlightPrev.Image = (System.Drawing.Image)resources.GetObject("btnHighlightPrev.Image");
      btnHighlightPrev.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnHighlightPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnHighlightPrev.Name = "btnHighlightPrev";
      btnHighlightPrev.Size = new System.Drawing.Size(28, 28);
      btnHighlightPrev.Text = "ToolStripButton2";
      btnHighlightPrev.ToolTipText = "Restore previous result";
      btnHighlightPrev.Click += HighlightPrevButtonClick;
      //
      // btnHighlightNext
      //
      btnHighlightNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnHighlightNext.Image = (System.Drawing.Image)resources.GetObject("btnHighlightNext.Image");
      btnHighlightNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnHighlightNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnHighlightNext.Name = "btnHighlightNext";
      btnHighlightNext.Size = new System.Drawing.Size(28, 28);
      btnHighlightNext.Text = "ToolStripButton3";
      btnHighlightNext.ToolTipText = "Restore next result";
      btnHighlightNext.Click += HighlightNextButtonClick;
      //
      // ToolStripSeparator2
      //
      ToolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      ToolStripSeparator2.Name = "ToolStripSeparator2";
      ToolStripSeparator2.Size = new System.Drawing.Size(6, 31);
      //
      // btnClearResults
      //
      btnClearResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnClearResults.Image = (System.Drawing.Image)resources.GetObject("btnClearResults.Image");
      btnClearResults.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnClearResults.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnClearResults.Name = "btnClearResults";
      btnClearResults.Size = new System.Drawing.Size(28, 28);
      btnClearResults.Text = "ToolStripButton4";
      btnClearResults.ToolTipText = "Clear all results";
      btnClearResults.Click += ClearResultsButtonClick;
      //
      // ToolStripSeparator3
      //
      ToolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      ToolStripSeparator3.Name = "ToolStripSeparator3";
      ToolStripSeparator3.Size = new System.Drawing.Size(6, 31);
      //
      // btnIgnoreCase
      //
      btnIgnoreCase.Checked = true;
      btnIgnoreCase.CheckOnClick = true;
      btnIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
      btnIgnoreCase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnIgnoreCase.Image = (System.Drawing.Image)resources.GetObject("btnIgnoreCase.Image");
      btnIgnoreCase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnIgnoreCase.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnIgnoreCase.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
      btnIgnoreCase.Name = "btnIgnoreCase";
      btnIgnoreCase.Size = new System.Drawing.Size(28, 28);
      btnIgnoreCase.Text = "ToolStripButton1";
      btnIgnoreCase.ToolTipText = "Case sensitive search";
      //
      // txtNewSearch
      //
      txtNewSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      txtNewSearch.AutoSize = false;
      txtNewSearch.ForeColor = System.Drawing.SystemColors.ControlDark;
      txtNewSearch.Name = "txtNewSearch";
      txtNewSearch.Size = new System.Drawing.Size(150, 21);
      txtNewSearch.Text = "<Search>";
      txtNewSearch.KeyDown += NewSearchTextBoxKeyDown;
      //
      // btnNewSearch
      //
      btnNewSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      btnNewSearch.Image = (System.Drawing.Image)resources.GetObject("btnNewSearch.Image");
      btnNewSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      btnNewSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnNewSearch.Name = "btnNewSearch";
      btnNewSearch.Size = new System.Drawing.Size(28, 28);
      btnNewSearch.Text = "ToolStripButton5";
      btnNewSearch.ToolTipText = "Search all files";
      btnNewSearch.Click += NewSearchButtonClick;
      //
      // ToolStripSeparator4
      //
      ToolStripSeparator4.Name = "ToolStripSeparator4";
      ToolStripSeparator4.Size = new System.Drawing.Size(6, 31);
      //
      // lstResults
      //
      lstResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colFileName, colLine });
      lstResults.Dock = System.Windows.Forms.DockStyle.Fill;
      lstResults.GridLines = true;
      lstResults.Location = new System.Drawing.Point(0, 31);
      lstResults.Name = "lstResults";
      lstResults.Size = new System.Drawing.Size(603, 195);
      lstResults.TabIndex = 1;
      lstResults.UseCompatibleStateImageBehavior = false;
      lstResults.View = System.Windows.Forms.View.Details;
      lstResults.DoubleClick += ListResultsDoubleClick;
      //
      // colFileName
      //
      colFileName.Text = "File";
      colFileName.Width = 151;
      //
      // colLine
      //
      colLine.Text = "Line";
      colLine.Width = 1000;
      //
      // FindInFilesResults
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(603, 226);
      Controls.Add(lstResults);
      Controls.Add(FindInFilesToolbar);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FindInFilesResults";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      Text = "Find Results";
      Load += LoadEvent;
      FindInFilesToolbar.ResumeLayout(false);
      FindInFilesToolbar.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    private System.Windows.Forms.ToolStrip FindInFilesToolbar;
    private System.Windows.Forms.ToolStripButton btnHighlightCurrent;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btnHighlightPrev;
    private System.Windows.Forms.ToolStripButton btnHighlightNext;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
    private System.Windows.Forms.ToolStripButton btnClearResults;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
    private System.Windows.Forms.ToolStripButton btnNewSearch;
    private System.Windows.Forms.ToolStripTextBox txtNewSearch;
    private System.Windows.Forms.ToolStripButton btnIgnoreCase;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
    private System.Windows.Forms.ListView lstResults;
    private System.Windows.Forms.ColumnHeader colFileName;
    private System.Windows.Forms.ColumnHeader colLine;
    #endregion
  }
}
