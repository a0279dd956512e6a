/*
 * Shows the open scripts as tabs and syncs both ways: document events rebuild all tabs from
 * Documents, and a tab the user picks becomes Documents.ActiveDocument.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ScriptEditor.Model;

namespace ScriptEditor.Controls
{
  /// <summary>
  /// One tab per open script (its name, with "*" while modified); picking a tab activates the script.
  /// </summary>
  class FileTabControl : TabControl
  {
    bool m_updating;

    public FileTabControl()
    {
      DocumentEvents.OnSetActiveDocument += id => UpdateTabs();
      DocumentEvents.OnDocumentModifiedStateChange += id => UpdateTabs();
    }

    void UpdateTabs()
    {
      // Rebuilding changes the selection, and without this flag that change would set
      // ActiveDocument, whose event calls this method again and recurses.
      m_updating = true;
      TabPages.Clear();
      foreach (var doc in Documents.OpenDocuments)
        TabPages.Add(new TabPage(doc.Name + (doc.m_source.Modified ? "*" : "")) { Tag = doc });
      SelectedTab = TabPages.Cast<TabPage>().FirstOrDefault(t => t.Tag == Documents.ActiveDocument);
      m_updating = false;
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      base.OnSelectedIndexChanged(e);
      if (!m_updating && SelectedTab != null)
        Documents.ActiveDocument = (ScriptDocument)SelectedTab.Tag;
    }
  }
}
