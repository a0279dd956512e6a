/*
 * A wizard that shows one page at a time in m_PageHost. Following and Previous give the page order
 * from WizardData: a separator ends after the main page, and only a new macro adds the name, text
 * and bitmap pages. ShowPage swaps pages and calls the page's OnSetPageActive, and the pages call
 * back EnablePreviousAndNext to set the buttons. The form owns three bitmaps that BitmapEditor
 * edits and the bitmap page's buttons display. Finish runs AddButton, which picks, copies or
 * creates the macro and then inserts the item, and Dispose frees the bitmaps and the wizard's
 * item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;
using RhinoXmlUiDotNet;
using ToolBar = Rhino.UI.ToolBar;

namespace Toolbars.NewButtonWizard
{
  /// <summary>
  /// The new-button wizard: the button type, then where its macro comes from (an existing one, a new one, none); a
  /// new macro gets its name and script, its texts and its bitmaps on three more pages. Finish adds the button to
  /// the toolbar (a new macro to the file first).
  /// </summary>
  internal sealed class NewButtonWizardForm : Form
  {
    readonly ToolBar m_ToolBar;
    readonly int m_InsertAt;
    readonly Panel m_PageHost = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
    readonly Button m_Back = new Button(), m_Next = new Button(), m_Finish = new Button(), m_Cancel = new Button();
    readonly NewButtonWizardMainUserControl m_MainPage;
    readonly NewButtonWizardMacroUserControl m_MacroPage;
    readonly NewButtonWizardMacroNameUserControl m_NamePage;
    readonly NewButtonWizardMacroStringUserControl m_StringPage = new NewButtonWizardMacroStringUserControl();
    readonly NewButtonWizardMacroBitmapsUserControl m_BitmapsPage = new NewButtonWizardMacroBitmapsUserControl();
    /// <summary>
    /// Index 0, 1 and 2 are the small, normal and large bitmaps, each sized by BitmapCollections
    /// for its collection.
    /// </summary>
    readonly Bitmap[] m_Bitmaps = new Bitmap[3];
    /// <summary>
    /// The page shown now; ShowPage sets it at the end of the constructor.
    /// </summary>
    UserControl m_Page;

    /// <summary>Makes a new button for the toolbar, to be put at the position given.</summary>
    public NewButtonWizardForm(ToolBar toolBar, int insertAt)
    {
      m_ToolBar = toolBar;
      m_InsertAt = insertAt;
      // The new item gets its id and the default Bitmap type before any page reads it.
      WizardData.m_ToolBarItem.CreateID();
      WizardData.m_ToolBarItem.ButtonType = ToolBarItem.kButtonType.Bitmap;
      for (int i = 0; i < 3; i++)
      {
        Size size = BitmapCollections.BitmapSize(BitmapCollections.CollectionIdFromInt(i));
        m_Bitmaps[i] = new Bitmap(size.Width, size.Height);
      }

      Text = Localization.LocalizeString("New Button", 505);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = MaximizeBox = false;
      ClientSize = new Size(460, 360);
      m_Back.Text = Localization.LocalizeString("Back", 506);
      m_Next.Text = Localization.LocalizeString("Next", 507);
      m_Finish.Text = Localization.LocalizeString("Finish", 508);
      m_Cancel.Text = Localization.LocalizeString("Cancel", 509);
      m_Cancel.DialogResult = DialogResult.Cancel;
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
      // RightToLeft flow puts Cancel rightmost, then Finish, Next and Back to its left.
      buttons.Controls.AddRange(new Control[] { m_Cancel, m_Finish, m_Next, m_Back });
      Controls.Add(m_PageHost);
      Controls.Add(buttons);
      CancelButton = m_Cancel;
      // The neighbour page is worked out at click time, so a changed button type or macro source
      // reroutes the wizard; a null neighbour is ignored by ShowPage.
      m_Back.Click += (s, e) => ShowPage(Previous(m_Page));
      m_Next.Click += (s, e) => ShowPage(Following(m_Page));
      // When AddButton fails, the dialog stays open.
      m_Finish.Click += (s, e) =>
      {
        if (AddButton())
        {
          DialogResult = DialogResult.OK;
          Close();
        }
      };

      m_MainPage = new NewButtonWizardMainUserControl(this);
      m_MacroPage = new NewButtonWizardMacroUserControl(this);
      m_NamePage = new NewButtonWizardMacroNameUserControl(this);
      WireBitmapButtons();
      ShowPage(m_MainPage);
    }

    public NewButtonWizardData WizardData { get; } = new NewButtonWizardData();

    /// <summary>The file the button goes into.</summary>
    public RuiFile File { get { return m_ToolBar.File; } }

    /// <summary>The button added by Finish, or null.</summary>
    public ToolBarItem NewItem { get; private set; }

    /// <summary>Pages call this when they become active or change: Back and Next as the page allows; Finish on a last page.</summary>
    public void EnablePreviousAndNext(bool bPrevious, bool bNext)
    {
      // Finish is enabled only on a page with no following page, and there when the page allows
      // going on or when it is the main page. For example, a separator makes the main page last,
      // so Finish is enabled even with bNext false.
      bool bLast = null == Following(m_Page);
      m_Back.Enabled = bPrevious && null != Previous(m_Page);
      m_Next.Enabled = bNext && !bLast;
      m_Finish.Enabled = bLast && (bNext || m_Page == m_MainPage);
    }

    UserControl Following(UserControl page)
    {
      // Only these two choices change the page order; Previous, by contrast, is fixed.
      bool bSeparator = WizardData.m_ToolBarItem.ButtonType == ToolBarItem.kButtonType.Separator;
      bool bNewMacro = WizardData.MacroSource == NewButtonWizardData.kMacroSource.New;
      if (page == m_MainPage) return bSeparator ? null : m_MacroPage;
      if (page == m_MacroPage) return bNewMacro ? m_NamePage : null;
      if (page == m_NamePage) return m_StringPage;
      if (page == m_StringPage) return m_BitmapsPage;
      return null;
    }

    UserControl Previous(UserControl page)
    {
      if (page == m_MacroPage) return m_MainPage;
      if (page == m_NamePage) return m_MacroPage;
      if (page == m_StringPage) return m_NamePage;
      if (page == m_BitmapsPage) return m_StringPage;
      return null;
    }

    void ShowPage(UserControl page)
    {
      if (null == page)
        return;
      // Clear detaches without disposing, so the page objects kept in fields can be shown again
      // after Back.
      m_PageHost.Controls.Clear();
      m_Page = page;
      page.Dock = DockStyle.Fill;
      m_PageHost.Controls.Add(page);
      if (page == m_MainPage) m_MainPage.OnSetPageActive(this);
      else if (page == m_MacroPage) m_MacroPage.OnSetPageActive(this);
      else if (page == m_NamePage) m_NamePage.OnSetPageActive(this);
      else if (page == m_StringPage) m_StringPage.OnSetPageActive(this);
      else m_BitmapsPage.OnSetPageActive(this);
    }

    /// <summary>The text of a page's box, by the box's name.</summary>
    static string PageText(Control page, string name)
    {
      // Find searches all nested controls and the first match wins; a missing box reads as "".
      Control[] found = page.Controls.Find(name, true);
      return found.Length > 0 ? found[0].Text : string.Empty;
    }

    /// <summary>The bitmap page's buttons show the new macro's bitmaps; its edit buttons open the bitmap editor.</summary>
    void WireBitmapButtons()
    {
      string[] shows = { "buttonBitmapS", "buttonBitmapN", "buttonBitmapL" };
      string[] edits = { "buttonEditSmall", "buttonEditNormal", "buttonEditLarge" };
      for (int i = 0; i < 3; i++)
      {
        // The copy gives each handler its own size value; the lambdas would otherwise all share
        // the loop variable i and see 3.
        int size = i;
        foreach (string name in new[] { shows[i], edits[i] })
          foreach (Control c in m_BitmapsPage.Controls.Find(name, true))
            c.Click += (s, e) => EditBitmaps(size);
      }
      // The all-sizes button opens the editor on the small bitmap.
      foreach (Control c in m_BitmapsPage.Controls.Find("buttonAll", true))
        c.Click += (s, e) => EditBitmaps(0);
      ShowBitmaps();
    }

    void ShowBitmaps()
    {
      string[] shows = { "buttonBitmapS", "buttonBitmapN", "buttonBitmapL" };
      for (int i = 0; i < 3; i++)
        foreach (Control c in m_BitmapsPage.Controls.Find(shows[i], true))
          ((Button)c).Image = m_Bitmaps[i];
    }

    void EditBitmaps(int size)
    {
      using (var editor = new BitmapEditor())
      {
        // The bitmaps are added in array order, so GetBitmap(i) matches m_Bitmaps[i].
        foreach (Bitmap bitmap in m_Bitmaps)
          editor.AddBitmap(bitmap);
        editor.SetDefaultBitmapSizeToEdit(m_Bitmaps[size].Size);
        if (DialogResult.OK != editor.ShowDialog(this))
          return;
        for (int i = 0; i < 3; i++)
        {
          if (editor.GetBitmap(i).IsModified)
          {
            // The old bitmap is disposed and the edited one cloned, so the form's copy outlives
            // the editor that the using disposes.
            m_Bitmaps[i].Dispose();
            m_Bitmaps[i] = (Bitmap)editor.GetBitmap(i).Bitmap.Clone();
          }
        }
        // Without this refresh the buttons would keep showing the disposed bitmaps.
        ShowBitmaps();
      }
    }

    /// <summary>Adds the button (after its new macro, if any) to the toolbar; false when it can't be added.</summary>
    bool AddButton()
    {
      ToolBarItem item = WizardData.m_ToolBarItem;
      // A separator needs no macro and goes straight to insertion.
      if (item.ButtonType != ToolBarItem.kButtonType.Separator)
      {
        if (WizardData.MacroSource == NewButtonWizardData.kMacroSource.Existing)
        {
          Macro macro = File.Macros.ItemFrom(WizardData.SelectedMacro);
          if (null == macro)
            return false;
          // With the copy box checked, a clone gets a new id and name and is added to the file,
          // and the button points at the copy, not at the original.
          if (((CheckBox)m_MacroPage.Controls.Find("checkBoxCopy", true)[0]).Checked)
          {
            using (Macro copy = macro.Clone())
            {
              copy.CreateID();
              copy.TextString = File.Macros.NewItemName(macro.TextString);
              macro = File.Macros.ItemFrom(File.Macros.AddItem(copy));
            }
          }
          item.LeftMacroID = macro.ID;
        }
        else if (WizardData.MacroSource == NewButtonWizardData.kMacroSource.New)
        {
          using (var macro = new Macro())
          {
            macro.CreateID();
            // The name is trimmed before NewItemName is applied; the script is stored as typed.
            macro.TextString = File.Macros.NewItemName(PageText(m_NamePage, "textBoxName").Trim());
            macro.Script = PageText(m_NamePage, "textBoxScript");
            macro.ButtonTextString = PageText(m_StringPage, "textBoxButtonText");
            macro.MenuTextString = PageText(m_StringPage, "textBoxMenuText");
            macro.HelpTextString = PageText(m_StringPage, "textBoxHelpText");
            macro.ToolTipString = PageText(m_StringPage, "textBoxTooltip");
            // The three bitmaps go into the file's bitmap collection, and the macro keeps the id
            // returned.
            macro.BitmapID = File.Bitmaps.AddItem(m_Bitmaps[0], m_Bitmaps[1], m_Bitmaps[2]);
            // A negative result means the macro was not added, so Finish fails.
            if (File.Macros.AddItem(macro) < 0)
              return false;
            item.LeftMacroID = macro.ID;
          }
        }
      }
      // NewItem is looked up from the returned index; a negative index makes Finish fail.
      int index = m_ToolBar.AddItemAtIndex(item, m_InsertAt);
      NewItem = m_ToolBar.ItemFrom(index);
      return index >= 0;
    }

    /// <summary>
    /// The form owns the three bitmaps and the wizard's item, so it disposes them along with
    /// itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        foreach (Bitmap bitmap in m_Bitmaps)
          bitmap.Dispose();
        WizardData.m_ToolBarItem.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
