using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using MIROZO.Rhino;
using MIROZO.UI;
using MIROZO.WinForms;
using Rhino;
using Rhino.UI;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;
using Rhino.Commands;
using Rhino.Runtime;
using RhinoXmlUiDotNet.Menu_Editor;
using RhinoXmlUiDotNet.Properties;
using ToolBar = Rhino.UI.ToolBar;

namespace RhinoXmlUiDotNet
{
  internal partial class ToolBarsForm : Form
  {
    #region member variables

    protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    private HelpComponent m_HelpComponent;

    #endregion

    #region constructors/destructors and initialization

    public ToolBarsForm()
    {
      InitializeComponent();
      if (components == null)
        components = new System.ComponentModel.Container();
      m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);
      
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Files and help topics are loaded here rather than in the constructor, and this step is
      // skipped in the designer.
      if (!DesignMode)
        InitializeComponentOutsideDesigner();
    }
    #endregion

    /// <summary>
    /// Handles mouse events on controls with the object sender and event object e.
    /// </summary>
    /// <param name="sender">Control being clicked</param>
    /// <param name="e">MouseEventArgs</param>
    private void ChildControlMouseEvents(object sender, MouseEventArgs e)
    {
      ChildControlEvents(sender, e);
    }

    /// <summary>
    /// This method can be called by interface controls that don't otherwise
    /// have specialized handling. It should be called when the child control
    /// needs the UI to pop to the top in screen space. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ChildControlEvents(object sender, EventArgs e)
    {
      // This is wired to Activated, Move, SizeChanged and the mouse events of the form and its
      // main controls.
      this.BringToFront();
    }

    #region methods that can be overridden

    private void InitializeComponentOutsideDesigner()
    {
      if (!DesignMode)
      {
        LoadCollections();

        m_HelpComponent = HelpComponent.New(this, "IDH_TOOLBARS_COMMAND", true, components);
        m_HelpComponent.AddHelpRequest(labelCollection, "TOOLBARS_COMMAND_FILES");
        m_HelpComponent.AddHelpRequest(listBoxFiles, "TOOLBARS_COMMAND_FILES");
        m_HelpComponent.AddHelpRequest(labelToolBarGroups, "TOOLBARS_COMMAND_GROUPS");
        m_HelpComponent.AddHelpRequest(listViewToolBars, "TOOLBARS_COMMAND_GROUPS");
      }
    }

    private void LoadCollections()
    {
      // Load toolbars and toolbar groups
      if (RuiEnvironment.FileCollection.Count > 0)
      {
        foreach (RuiFile rf in RuiEnvironment.FileCollection)
          listBoxFiles.Items.Add(rf);
      }
      // Moving SelectedIndex from -1 to 0 raises SelectedIndexChanged, which fills the group list
      // for the first file.
      if (listBoxFiles.Items.Count > 0)
        listBoxFiles.SelectedIndex = 0;
    }

    #endregion

    # region Utility functions

    /// <summary>
    /// Inserts the specified toolbar group (assumed to be visible) into the listviewtoolbars control and selects it.
    /// </summary>
    /// <param name="group"></param>
    private void InsertInGroupList(ToolBarGroup group)
    {
      // A null group adds nothing and leaves the selection as it was.
      if (group == null)
        return;
      ListViewItem item = listViewToolBars.Items.Add(group.TextString);
      item.Tag = group;

      // The list view sorts ascending, so the new item need not be last. Its actual index is
      // looked up before scrolling to it.
      listViewToolBars.EnsureVisible(listViewToolBars.Items.IndexOf(item));   // make sure the item is visible in control
      item.Selected = item.Focused = true;            // mark it as focused and selected
    }

    /// <summary>
    /// Returns the selected toolbar group that is visible.
    /// </summary>
    /// <param name="group"></param>
    /// <returns></returns>
    private ListViewItem SelectedToolBarGroup(out ToolBarGroup group)
    {
      ListViewItem item = listViewToolBars.SelectedItems.Count > 0 ? listViewToolBars.SelectedItems[0] : null;
      // A row's Tag holds either a ToolBarGroup or a ToolBar, and the "as" cast yields null for
      // the other kind. The item is returned even when its Tag is neither.
      group = (item == null) ? null : item.Tag as ToolBarGroup;
      return item;
    }

    /// <summary>
    /// Returns the selected toolbar that is NOT visible. One without a corresponding visibility group
    /// </summary>
    /// <param name="toolbar"></param>
    /// <returns></returns>
    private ListViewItem SelectedToolBar(out ToolBar toolbar)
    {
      ListViewItem item = listViewToolBars.SelectedItems.Count > 0 ? listViewToolBars.SelectedItems[0] : null;
      // For any one row, at most one of SelectedToolBarGroup and SelectedToolBar gives a non-null
      // object.
      toolbar = (item == null) ? null : item.Tag as ToolBar;
      return item;
    }

    /// <summary>
    /// Used by import. Returns null if no matching toolbar exists in the collection
    /// </summary>
    /// <param name="coll"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private ToolBar ToolBarFromImportID(ToolBarCollection coll, Guid id)
    {
      for (int i = 0; i < coll.Count; i++)
      {
        // The first toolbar whose ImportedFromItem equals id wins. The scan is linear in
        // coll.Count.
        if (coll.InternalFastItemFrom(i).ImportedFromItem == id)
          return coll.InternalFastItemFrom(i);
      }
      return null;
    }

    /// <summary>
    /// Displays a modal form and cleans it up when it closes
    /// </summary>
    /// <param name="form"></param>
    private void DisplayModalForm(Form form)
    {
      // The form is disposed here, so callers pass a new instance and must not use it afterwards.
      // A null form does nothing.
      try
      {
        if (form != null)
        {
          form.ShowDialog(this);
          form.Dispose();
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    /// <summary>
    /// Returns a list of all the groups using the given Toolbar. If no groups are found, null is returned.
    /// </summary>
    /// <param name="tb"></param>
    /// <returns></returns>
    private List<ToolBarGroup> GroupsReferencedByToolBar(ToolBar tb)
    {
      if ((tb == null) || (tb.File == null))
        return null;

      List<ToolBarGroup> groups = new List<ToolBarGroup>();
      ToolBarGroup group;
      for (int i = 0; i < tb.File.ToolBarGroups.Count; i++)
      {
        group = tb.File.ToolBarGroups.InternalFastItemFrom(i);
        if (group != null)
        {
          // The scan stops at the first matching item, so a group that holds the toolbar in
          // several items is listed once.
          for (int j = 0; j < group.Count; j++)
          {
            if (tb.ID == group.ItemFrom(j).ToolBarID)
            {
              groups.Add(group);
              break;
            }
          }
        }
      }
      // An empty result is returned as null, so callers must test for null, not only for Count.
      if (groups.Count < 1)
        groups = null;
      return groups;
    }

    # endregion

    #region control events

    private void ToolBarsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Only the group rows are cleared. The files stay in RuiEnvironment.FileCollection.
      listViewToolBars.Items.Clear();
    }

    private void listBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The list is cleared first, so an empty selection, such as after the last file is closed,
      // leaves the group list empty.
      listViewToolBars.Items.Clear();
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null && file.ToolBarGroups != null)
        listViewToolBars.LoadShowFile(file, false);
    }

    private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
    {
      // Exit closes with OK. The Close button returns Cancel, as set in the designer.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    private void toolStripMenuItemFile_DropDownOpening(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      bool bOKToEnableSelected = !(null == file);
      toolStripMenuItemFileClose.Enabled = bOKToEnableSelected;   // Close
      toolStripMenuItemFileSave.Enabled = bOKToEnableSelected;   // Save
      toolStripMenuItemFileSaveAs.Enabled = bOKToEnableSelected;   // Save As
      toolStripMenuItemFileProperties.Enabled = bOKToEnableSelected;   // Properties
      toolStripMenuItemMenuEditor.Enabled = bOKToEnableSelected;   // Menu Editor
      toolStripMenuItemMacroEditor.Enabled = bOKToEnableSelected;   // Macro Editor
      bOKToEnableSelected = listBoxFiles.Items.Count > 0;
      toolStripMenuItemFileCloseAll.Enabled = bOKToEnableSelected;   // Close All
      toolStripMenuItemFileSaveAll.Enabled = bOKToEnableSelected;    // Save All
    }

    private void contextMenuStripFile_Opening(object sender, CancelEventArgs e)
    {
      // The entry under the cursor is selected before the menu opens, so the commands act on the
      // clicked file. Changing the selection also reloads the group list.
      int index = listBoxFiles.IndexFromPoint(listBoxFiles.PointToClient(Cursor.Position));
      if (index >= 0 && index != listBoxFiles.SelectedIndex)
        listBoxFiles.SelectedIndex = index;

      bool bOKToEnableSelected = listBoxFiles.SelectedIndex >= 0;
      ToolStripMenuItemCFileClose.Enabled = bOKToEnableSelected;   // Close
      ToolStripMenuItemCFileSave.Enabled = bOKToEnableSelected;   // Save
      ToolStripMenuItemCFileSaveAs.Enabled = bOKToEnableSelected;   // Save As
      ToolStripMenuItemCFileProperties.Enabled = bOKToEnableSelected;   // Properties

      bOKToEnableSelected = listBoxFiles.Items.Count > 0;
      ToolStripMenuItemCFileCloseAll.Enabled = bOKToEnableSelected;   // Close All
      ToolStripMenuItemCFileSaveAll.Enabled = bOKToEnableSelected;    // Save All
    }

    private void toolStripMenuItemToolbar_DropDownOpening(object sender, EventArgs e)
    {
      ToolBarGroup group;
      SelectedToolBarGroup(out group);
      ToolBar toolbar;
      SelectedToolBar(out toolbar);
      bool bOKToEnableSelected = !(null == group);

      // Delete           can delete a toolbar group or toolbar
      toolStripMenuItemToolbarDelete.Enabled = (group != null) || !(null == toolbar);   // Delete
      // Properties       Can only edit toolbar groups properties
      toolStripMenuItemToolbarProperties.Enabled = bOKToEnableSelected;  // Properties

      // Import and Export need a selected file, which is the target of an import and the source of
      // an export.
      toolStripMenuItemImportToolBars.Enabled = !(null == listBoxFiles.SelectedItem as RuiFile);  // Import
      toolStripMenuItemExportGroups.Enabled = !(null == listBoxFiles.SelectedItem as RuiFile);  // Export

      bOKToEnableSelected = listBoxFiles.SelectedIndex >= 0;
      toolStripMenuItemToolbarNew.Enabled = bOKToEnableSelected;  // New
    }

    /// <summary>
    /// Enables/Displables selected/all options for commands
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void contextMenuStripGroup_Opening(object sender, CancelEventArgs e)
    {
      // The row under the cursor is selected first, so the enable states below match the clicked
      // row. With MultiSelect off, this replaces any earlier selection.
      ListViewHitTestInfo lvinfo = listViewToolBars.HitTest(listViewToolBars.PointToClient(Cursor.Position));
      if (lvinfo.Item != null)
        lvinfo.Item.Selected = true;

      ToolBarGroup group;
      SelectedToolBarGroup(out group);
      ToolBar toolbar;
      SelectedToolBar(out toolbar);

      bool bOKToEnableSelected = !(group == null);

      // Delete           can delete a toolbar group or toolbar
      ToolStripMenuItemDeleteGroup.Enabled = (group != null) || !(null == toolbar);   // Delete
      // Properties       Can only edit toolbar groups properties
      ToolStripMenuItemGroupProperties.Enabled = bOKToEnableSelected;  // Properties

       bOKToEnableSelected = listBoxFiles.SelectedIndex >= 0;
     ToolStripMenuItemNewGroup.Enabled = bOKToEnableSelected;  // New
    }

    private void toolStripMenuItemFileNew_Click(object sender, EventArgs e)
    {
      string fileName;
      if (RuiFile.GetRuiFileName(false, this, true, string.Empty, out fileName) == Result.Success)
      {
        // A negative index means no file was added, and the list stays unchanged.
        int nNdx = RuiEnvironment.FileCollection.NewFile(fileName, this);
        if (nNdx >= 0)
        {
          RuiFile file = RuiEnvironment.FileCollection.FileFrom(nNdx);
          if (file != null)
          {
            nNdx = listBoxFiles.Items.Add(file);
            if (nNdx >= 0)
              listBoxFiles.SelectedIndex = nNdx;
            this.BringToFront();
          }
        }
      }
    }

    private void ToolStripMenuItemCFileNew_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileNew_Click(sender, e);
    }

    private void toolStripMenuItemFileOpen_Click(object sender, EventArgs e)
    {
      string fileName;
      if (RuiFile.GetRuiFileName(true, this, true, string.Empty, out fileName) == Result.Success)
      {
        // Both the form cursor and Cursor.Current are set, so the wait cursor shows during the
        // load. The catch keeps the reset below reachable when loading throws.
        Cursor = Cursors.WaitCursor;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          int nNdx = RuiEnvironment.FileCollection.LoadFile(fileName, true, true, false);
          if (nNdx >= 0)
          {
            RuiFile file = RuiEnvironment.FileCollection.FileFrom(nNdx);
            if (file != null)
            {
              nNdx = listBoxFiles.Items.Add(file);
              if (nNdx >= 0)
                listBoxFiles.SelectedIndex = nNdx;
              BringToFront();
            }
          }
        }
        catch (Exception ex)
        {
          HostUtils.ExceptionReport(ex);
        }
        Cursor = DefaultCursor;
        Cursor.Current = Cursors.Default;
      }
    }

    private void ToolStripMenuItemCFileOpen_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileOpen_Click(sender, e);
    }

    private void toolStripMenuItemFileClose_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        int nNdx = listBoxFiles.SelectedIndex;

        // If the file has been modified, ask if the user wants to save the changes
        DialogResult result = DialogResult.Yes;
        if (file.IsModified)
        {
          // Button2 makes "No" the default, so pressing Enter closes without saving.
          result = MessageBox.Show(this, 
                                   string.Format(Localization.LocalizeString("File: \"{0}\"\n\nFile has changed, save the changes?", 266),file.FileName),
                                   Localization.LocalizeString("Save Rhino UI File", 267),
                                   MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2); 
          if (result == DialogResult.Yes)
          {
            if (!file.SaveFile(true))
            {
              // A failed save is treated as Cancel, which keeps the file open so the close below
              // does not drop unsaved changes.
              result = DialogResult.Cancel; // set this to catch the failure
              MessageBox.Show(this,
                              string.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 268),file.FileName),
                              Localization.LocalizeString("Error Saving File", 269),
                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
          }
        }

        // close the file
        if (result != DialogResult.Cancel && RuiEnvironment.FileCollection.CloseFile(RuiEnvironment.FileCollection.FileIndex(file.FileName), 
                                                                                     false, true,       // Don't reload, save if Modified
                                                                                     false))
        {
          // The collection is addressed by file name while the list box is addressed by the
          // selected position. The two orders need not match.
          listBoxFiles.Items.RemoveAt(nNdx);  // remove the item
          // This clamps the selection after removal. Closing the last of three entries (index 2)
          // selects index 1. Closing the only entry gives -1, which clears the selection and
          // empties the group list.
          if (nNdx >= listBoxFiles.Items.Count)
            nNdx--;
          listBoxFiles.SelectedIndex = nNdx;  // select another
        }
      }
    }

    private void ToolStripMenuItemCFileClose_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileClose_Click(sender, e);
    }

    private void toolStripMenuItemFileCloseAll_Click(object sender, EventArgs e)
    {
      // The loop runs backwards so that closing a file does not shift the collection indexes still
      // to be visited.
      for (int fileIndex = RuiEnvironment.FileCollection.Count - 1; fileIndex >= 0; fileIndex--)
      {
        RuiFile file = RuiEnvironment.FileCollection.FileFrom(fileIndex);
        if (file != null)
        {
          int nNdx = listBoxFiles.Items.IndexOf(file);

          // If the file has been modified, ask if the user wants to save the changes
          DialogResult result = DialogResult.Yes;
          // Any Cancel, including one from a failed save, ends the whole Close All. Files closed
          // earlier in the loop stay closed.
          if (file.IsModified)
          {
            result = MessageBox.Show(this,
                                     string.Format(Localization.LocalizeString("File: \"{0}\"\n\nFile has changed, save the changes?", 270),file.FileName),
                                     Localization.LocalizeString("Save Rhino UI File", 271),
                                     MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2); 
            if (result == DialogResult.Yes)
            {
              if (!file.SaveFile(true))
              {
                result = DialogResult.Cancel; // set this to catch the failure
                MessageBox.Show(this,
                                string.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 272),file.FileName),
                                Localization.LocalizeString("Error Saving File", 273),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
          }

          // Cancel the close all operation
          if (result == DialogResult.Cancel)
          {
            // make sure if we're cancelling that we have a selected file (in case the user selected yes to
            // "saving modified" message
            if (listBoxFiles.SelectedIndex >= 0 || listBoxFiles.Items.Count < 0)
              break;
            // we no longer have a selected file - select the first one.
            listBoxFiles.SelectedIndex = 0;
            return;
          }

          // close the file
          if (result != DialogResult.Cancel && RuiEnvironment.FileCollection.CloseFile(RuiEnvironment.FileCollection.FileIndex(file.FileName), 
                                                                                       false, true,       // Don't reload, save if Modified
                                                                                       false))
          {
            listBoxFiles.Items.RemoveAt(nNdx);
            if (nNdx >= listBoxFiles.Items.Count)
              nNdx--;
            listBoxFiles.SelectedIndex = nNdx;
          }
        }
      }
    }

    private void ToolStripMenuItemCFileCloseAll_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileCloseAll_Click(sender, e);
    }

    private void toolStripMenuItemFileSave_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        // save with overwrite prompt
        if (!file.SaveFile(true))
        {
          MessageBox.Show(this,
                          string.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 274),file.FileName),
                          Localization.LocalizeString("Error Saving File", 275),
                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    private void ToolStripMenuItemCFileSave_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileSave_Click(sender, e);
    }

    private void toolStripMenuItemFileSaveAs_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        string fileName;
        string currentFileName = file.FileName;

        // get name to save the file as
        if (RuiFile.GetRuiFileName(false, this, true, currentFileName, out fileName) == Result.Success)
        {
          // save with overwrite prompt
          if (file.SaveFile(fileName, true))
          {
            // Remap to new file name in collection?
            if (String.Compare(currentFileName, file.FileName) != 0)
            {
              // remove from the list control
              listBoxFiles.Items.RemoveAt(listBoxFiles.SelectedIndex);

              // add it
              int nNdx =  listBoxFiles.Items.Add(file);
              // Removing and re-adding the entry makes the list box show the new name, since it
              // does not re-read an entry's text by itself. The entry ends up selected again. The
              // name comparison is case-sensitive, so a change of case alone also refreshes the
              // entry.
              listBoxFiles.SelectedIndex = nNdx;
            }
          }
          else
          {
            MessageBox.Show(this,
                            string.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 276),file.FileName),
                            Localization.LocalizeString("Error Saving File", 277),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
        }
      }
    }

    private void ToolStripMenuItemCFileSaveAs_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileSaveAs_Click(sender, e);
    }

    private void toolStripMenuItemFileSaveAll_Click(object sender, EventArgs e)
    {
      // save all of the open files
      for (int fileIndex = 0; fileIndex < RuiEnvironment.FileCollection.Count; fileIndex++)
      {
        RuiFile file = RuiEnvironment.FileCollection.FileFrom(fileIndex);
        // Save results are ignored here. Unlike Save, a file that fails to save gives no message.
        if (file != null)
          file.SaveFile(true);
      }
    }

    private void ToolStripMenuItemCFileSaveAll_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileSaveAll_Click(sender, e);
    }

    private void toolStripMenuItemFileProperties_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        DisplayModalForm(new RuiFilePropertiesForm(file));
      }
    }

    private void ToolStripMenuItemCFileProperties_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileProperties_Click(sender, e);
    }

    private void toolStripMenuItemToolbarNew_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        ToolBarGroup group = file.ToolBarGroups.ItemFrom(file.ToolBarGroups.NewToolBarAndGroup(this, true, true, true, false));
        if (group != null)
        {
          this.BringToFront();
          InsertInGroupList(group);
        }
      }
    }

    private void toolbarToolStripMenuItemNewToolbar_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        // Create a new toolbar and a new group for this toolbar.
        ToolBar tb = file.ToolBars.ItemFrom(file.ToolBars.CreateNewToolBar());
        bool bCreated = false;
        if (tb != null)
        {
          // Create a new group to edit the button properties
          Guid idTB = tb.ID;
          List<ToolBar> tbs = new List<ToolBar>();
          tbs.Add(tb);
          ToolBarGroup newGroup = file.ToolBarGroups.ItemFrom(file.ToolBarGroups.NewToolBarGroup(true, false, tbs, string.Empty, false));
          if (newGroup != null)
          {
            Guid idGroup = newGroup.ID;

            // show them a dialog for the group and button properties
            bCreated = ToolBarGroupItemPropertiesForm.Edit(this, tb) == DialogResult.OK;

            // delete the group - we want the user to create groups explicitly
            if (!bCreated)
            {
              // Only the temporary group goes here. The toolbar is deleted below.
              file.ToolBarGroups.DeleteItem(idGroup);
            }
            else
            {
              // Get a new toolbar that has the modified properties
              tb = file.ToolBars.ItemFrom(idTB);

              // Use name information from the toolbar to rename the group
              ToolBarGroup replacementGroup = file.ToolBarGroups.ItemFrom(idGroup).Clone();
              replacementGroup.TextString = tb.TextString;
              replacementGroup.Visible = true;
              file.ToolBarGroups.ModifyItem(idGroup, replacementGroup);
              BringToFront();
              InsertInGroupList(file.ToolBarGroups.ItemFrom(idGroup));
            }
          }
          // This covers both a cancelled dialog and a failed group creation, so no toolbar created
          // here is left without a group.
          if (!bCreated)
            file.ToolBars.DeleteItem(tb.ID);
        }
      }
    }

    private void ToolStripMenuItemNewGroup_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarNew_Click(sender, e);
    }

    private void toolStripMenuItemToolbarDelete_Click(object sender, EventArgs e)
    {
      try
      {
        ToolBarGroup group;
        ListViewItem item = SelectedToolBarGroup(out group);
        // A selected group takes precedence. Otherwise the row is treated as a toolbar, and
        // DeleteToolBar does nothing when there is none.
        if (group != null)
        {
          DeleteGroup(item, group);
          return;
        }
        ToolBar toolbar;
        item = SelectedToolBar(out toolbar);
        DeleteToolBar(item, toolbar);
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    private void ToolStripMenuItemDeleteGroup_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarDelete_Click(sender, e);
    }

    private void toolStripMenuItemToolbarProperties_Click(object sender, EventArgs e)
    {
      ToolBarGroup group;
      ListViewItem item = SelectedToolBarGroup(out group);
      if (item != null && group != null)
      {
        string strOldName = group.TextString;
        // Edit changes the group object itself. The row text is updated only when the name differs
        // afterwards.
        ToolBarGroupPropertiesForm.Edit(this, group);
        // if they changed the name, update controls
        if (string.Compare(strOldName, group.TextString) != 0)
          item.Text = group.TextString;
      }
    }

    private void ToolStripMenuItemGroupProperties_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarProperties_Click(sender, e);
    }
    
    private void toolStripMenuItemImportToolBars_Click(object sender, EventArgs e)
    {
      RuiFile srcFile = listBoxFiles.SelectedItem as RuiFile;
      string fileName;
      if (srcFile != null && RuiFile.GetRuiFileName(true, this, true, string.Empty, out fileName) == Result.Success)
      {
        RuiFile movedFile = null;
        bool bLoadingRui = false;
        try
        {
          // Ok - if the user had selected a .rui, then get the associated .tb.rui file
          // and use that file instead. Otherwise, we're fine in that the user selected
          string tbRuiFileName = fileName;
          // A name ending in ".tb" (any case) gets "_tb.rui" appended for the lookup, so
          // "Custom.tb" is searched for as "Custom.tb_tb.rui". Any other name is looked up
          // unchanged.
          if (fileName.ToUpper().EndsWith(".TB"))
            tbRuiFileName += "_tb.rui";

          // See if the .tb.rui is already loaded
          movedFile = RuiEnvironment.FileCollection.File(tbRuiFileName);
          // This is true only when this method creates movedFile, and only then is it disposed at
          // the end. A file already in the collection is owned there and stays open.
          bLoadingRui = (null == movedFile);
          if (bLoadingRui)
          {
            // Treat the selected file as an independent file that will 
            // be checked by user for toolbars and also serve
            // as a potential source of toolbar groups/toolbars
            movedFile = new RuiFile(false);
            // A fresh load reads the name the user picked, not the derived lookup name.
            movedFile.LoadFile(fileName, false, false);
          }

          List<ToolBar> movedToolBars;
          if (DialogResult.OK == SelectToolbarsToImportOrExport.GetImportToolBarList(movedFile, Path.GetFileNameWithoutExtension(fileName), srcFile.FileAlias, out movedToolBars, this))
          {
            // Now, move or copy any referenced toolbars or buttons to the target. This method
            // determines whether a source toolbar or toolbaritem is a duplicate and adjusts its IDs
            // for COW copies.
            List<ToolBar> targetToolBars;
            Guid toolBarIDTarget, toolBarItemIDTarget, toolBarGroupIDTarget, groupPlacementIDTarget;
            srcFile.ImportToolBarOrItemFromOtherFile(movedToolBars, null, out targetToolBars, out toolBarIDTarget, out toolBarItemIDTarget,
                                                                          out toolBarGroupIDTarget, out groupPlacementIDTarget);
            if (targetToolBars != null && targetToolBars.Count > 0)
            {
              // Create a new toolbar group that references the new toolbars, and select the new group it's the active one
              ToolBarGroup groupTarget = new ToolBarGroup();
              groupTarget.CreateID();
              // The label is the localized "Imported From " plus the source name without
              // extension, for example "Imported From Custom". It is passed through NewItemName of
              // the target collection.
              groupTarget.TextString = srcFile.ToolBarGroups.NewItemName(Localization.LocalizeString("Imported From ", 371) + Path.GetFileNameWithoutExtension(movedFile.FileName));
              groupTarget.Visible = true;       // set the group as visible
              groupTarget.IsFloating = true;
              foreach (ToolBar tb in targetToolBars)
              {
                ToolBarGroupItem item = new ToolBarGroupItem();
                item.CreateID();
                item.TextString = groupTarget.NewItemName(tb.TextString);
                item.ToolBarID = tb.ID;
                // Rename the group items because who knows if we're already created a group with the
                // same toolbar target in it and we don't want to pass that collision check
                int addItemIndex = groupTarget.AddItem(item);
                item.Dispose();
                // Make new groups from this import active. It makes sense as this
                // is a new group in the file and the first item should be the active one
                if (addItemIndex >= 0 && groupTarget.ActiveGroupItem == System.Guid.Empty)
                  groupTarget.ActiveGroupItem = groupTarget.ItemFrom(addItemIndex).ID;
              }
              // From here on groupTarget is the instance held by the collection, so the dock bar
              // is created for the stored group rather than the local one.
              groupTarget = srcFile.ToolBarGroups.ItemFrom(srcFile.ToolBarGroups.AddItem(groupTarget));
              if (groupTarget != null)
              {
                groupTarget.CreateDockBar();
                // The group is listed only when a dock bar exists. Without one it is still added
                // to the file but gets no row here.
                if (groupTarget.DockBar != null)
                {
                  // perform same actions we would on a collection load. 
                  MRhinoDockBarManager.ShowDockBar(groupTarget.DockBar.DockBarID, false, false);
                  MRhinoDockBarManager.ShowDockBar(groupTarget.DockBar.DockBarID, true, false);
                  InsertInGroupList(groupTarget);
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          HostUtils.ExceptionReport(ex);
        }

        // This runs after the catch, so a temporary file is released even when the import throws.
        if (bLoadingRui && movedFile != null)
          movedFile.Dispose();
      }
    }

    private void toolStripMenuItemExportGroups_Click(object sender, EventArgs e)
    {
      RuiFile srcFile = listBoxFiles.SelectedItem as RuiFile;
      string fileName;
      List<ToolBarGroup> groupsToExport;
      if (srcFile != null && RuiFile.GetRuiFileName(false, this, true, string.Empty, out fileName) == Result.Success)
      {
        if (DialogResult.OK == SelectToolbarsToImportOrExport.GetGroupExportList(srcFile, srcFile.FileAlias, Path.GetFileNameWithoutExtension(fileName), out groupsToExport))
        {
          RuiFile dupFile = null;
          try
          {
            // This is a scratch file that holds the copies. It is disposed below whether or not
            // the export succeeds.
            dupFile = new RuiFile(false);

            // Use this set as a clearning house for toolbar collection
            Dictionary<Guid, ToolBar> referencedTBs = new Dictionary<Guid, ToolBar>();

            // Use a dictionary to track TBs and avoid duplication of ToolBars per file
            foreach (ToolBarGroup tbg in groupsToExport)
            {
              foreach(ToolBarGroupItem tbi in tbg)
              {
                ToolBar tb = tbi.ToolBar();
                if (null != tb)
                {
                  // The dictionary is keyed by toolbar ID, so a toolbar shared by several exported
                  // groups is copied into dupFile only once.
                  if (!referencedTBs.ContainsKey(tb.ID))
                    referencedTBs.Add(tb.ID, tb);
                }
              }
            }

            List<ToolBar> exportTBs;
            Guid tbTarget;
            Guid tbiTarget;
            Guid grpTarget, gpiTarget;
            if (referencedTBs.Count > 0)
            {
              List<ToolBar> toolbars = new List<ToolBar>(referencedTBs.Count);
              foreach (KeyValuePair<Guid, ToolBar> kvPair in referencedTBs)
              {
                toolbars.Add(kvPair.Value);
              }
              dupFile.ImportToolBarOrItemFromOtherFile(toolbars, null, out exportTBs, out tbTarget, out tbiTarget, out grpTarget, out gpiTarget);

              // Now add all of the toolbars to the file and create all of the necessary groups referencing them.
              if (null != exportTBs && exportTBs.Count > 0)
              {
                foreach (ToolBarGroup group in groupsToExport)
                {
                  ToolBarGroup bubbaGump = new ToolBarGroup();
                  bubbaGump.Text.CopyFrom(group.Text);
                  bubbaGump.Visible = true;
                  bubbaGump.IsFloating = true;
                  bubbaGump.HideSingleTab = group.HideSingleTab;
                  bubbaGump.m_ptFloating = group.m_ptFloating;

                  bubbaGump.Placement = null;					// Group Placement (include Dock stuff)
                  // A stored placement is cloned as is. Failing that, one is built from the live
                  // dock bar and forced visible and floating. With neither, the copy has no
                  // placement.
                  if (null != group.Placement)
                  {
                    bubbaGump.Placement = group.Placement.Clone();
                  }
                  else if (null != group.DockBar)
                  {
                    ToolBarGroupPlacement placement = new ToolBarGroupPlacement();
                    group.FillInToolBarGroupPlacement(ref placement, ref bubbaGump.m_ptFloating);
                    placement.m_bVisible = true;
                    placement.m_bFloating = true;
                    bubbaGump.Placement = placement;
                  }
                  // The copy gets an ID of its own before any item is added.
                  bubbaGump.CreateID();

                  // Add each ToolBar
                  for (int i = 0, iCount = group.Count; i < iCount; i++)
                  {
                    ToolBarGroupItem oldTBI = group[i];
                    ToolBar tbGroup = oldTBI.ToolBar();
                    if (null != tbGroup)
                    {
                      // This maps the source toolbar to its copy in dupFile through
                      // ImportedFromItem. An item whose toolbar has no copy is skipped, so the
                      // exported group can have fewer items than the source.
                      ToolBar tbDupItem = ToolBarFromImportID(dupFile.ToolBars, tbGroup.ID);
                      if (null != tbDupItem)
                      {
                        ToolBarGroupItem newItem = new ToolBarGroupItem();
                        newItem.Text.CopyFrom(oldTBI.Text);				// Copy old text string and make a new item
                        newItem.ToolBarID = tbDupItem.ID;	// reference the new toolbar
                        newItem.CreateID();
                        int index = bubbaGump.AddItem(newItem);
                        // Index 0 is the first item that got in, and it becomes the active item.
                        // Later items do not change it.
                        if (index == 0)
                          bubbaGump.ActiveGroupItem = bubbaGump.ItemFrom(index).ID;
                      }
                    }
                  }

                  // A group whose items all failed to resolve is left out of the export. The local
                  // group is disposed in either case.
                  if (bubbaGump.Count > 0)
                    dupFile.ToolBarGroups.AddItem(bubbaGump);
                  bubbaGump.Dispose();
                }

                // Save them to the specified file
                dupFile.SaveFile(fileName, true);
              }
            }
          }
          catch (Exception ex)
          {
            HostUtils.ExceptionReport(ex);
          }
          if (dupFile != null)
            dupFile.Dispose();
        }
      }
    }

    private void DeleteToolBar(ListViewItem lvi, ToolBar toolbar)
    {
      if (toolbar != null && toolbar.File != null)
      {
        // It's ok to delete a toolbar only if none of the groups use it, so scan here to see if it's outstanding
        // and suggest the user delete the associated group
        List<ToolBarGroup> groups = GroupsReferencedByToolBar(toolbar);
        string strMessage = string.Format(Localization.LocalizeString("Deleting cannot be undone, do you want to delete the \"{0}\" toolbar?", 278),
                                          toolbar.TextString);
        bool bTBInUse = (groups != null && groups.Count > 0);
        if (bTBInUse)
        {
          strMessage = string.Format(Localization.LocalizeString("The '{0}' toolbar is used by these groups:\n", 279), toolbar.TextString);
          foreach(ToolBarGroup referencedGroup in groups)
          {
            strMessage += "\t" + referencedGroup.TextString + "\n";
          }
          strMessage += "\n";
          strMessage += Localization.LocalizeString("Deleting cannot be undone, do you still want to delete?", 280);
        }

        // Button2 makes "No" the default, so Enter keeps the toolbar.
        DialogResult result = MessageBox.Show(this, strMessage, Localization.LocalizeString("Delete Toolbar", 281), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (result == DialogResult.Yes)
        {
          // If the user wanted to force delete the toolbar, remove all references to it
          
          // remove the toolbar/group
          listViewToolBars.Items.Remove(lvi);

          if (bTBInUse)
          {
            // References are removed before the toolbar itself, so no remaining group points at a
            // deleted toolbar ID.
            DeleteGroupWithTBReferences(toolbar.File, groups, toolbar.ID);
          }
          toolbar.File.ToolBars.DeleteItem(toolbar.ID);
        }
      }
    }

    private void DeleteGroup(ListViewItem lvi, ToolBarGroup group)
    {
      if (group != null && group.File != null)
      {
        string strMessage = string.Format(Localization.LocalizeString("Deleting cannot be undone, do you want to delete the \"{0}\" toolbar group?", 282), group.TextString);

        // It's ok to delete a toolbar only if none of the groups use it, so scan here to see if it's outstanding
        // and suggest the user delete the associated group
        List<ToolBarGroup> groups = null;
        // Only a group with exactly one item can take its toolbar with it. For any other count, tb
        // stays null, idTB stays empty and only the group is deleted.
        bool bSingleTBInUse = (group.Count == 1);
        ToolBar tb = null;
        if (bSingleTBInUse)
        {
          tb = (group.ItemFrom(0) == null) ? null : group.ItemFrom(0).ToolBar();
          groups = GroupsReferencedByToolBar(tb);
          // The group being deleted is itself in this list, so the warning appears only when at
          // least one other group also uses the toolbar.
          if (groups != null && groups.Count > 1)
          {
            strMessage = string.Format(Localization.LocalizeString("The '{0}' toolbar is used by these groups:\n", 283), group.TextString);
            foreach(ToolBarGroup referencedGroup in groups)
            {
              strMessage += "\t" + referencedGroup.TextString + "\n";
            }
            strMessage += "\n";
            strMessage += Localization.LocalizeString("Deleting cannot be undone, do you still want to delete?", 284);
          }
        }

        DialogResult result = MessageBox.Show(this,strMessage,Localization.LocalizeString("Delete Toolbar Group", 285),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
        if (result == DialogResult.Yes)
        {
          // remove the toolbar/group
          Guid idTB = (tb == null) ? System.Guid.Empty : tb.ID;
          listViewToolBars.Items.Remove(lvi);

          // remove from the dock bar manager. We just want it hidden but the dock bar manager doesn't
          // deal well with Show(false), then Delete(), as it asserts that the item is showing
          MRhinoDockBarManager.ShowDockBar(group.DockBarID, false, false);

            // The ID and file are read before the deletions below remove the group from its
            // collection. With groups null, DeleteGroupWithTBReferences does nothing.
            Guid idGroup = group.ID;
            RuiFile file = group.File;

            // If the user wanted to force delete the toolbar, remove all references to it
            DeleteGroupWithTBReferences(file, groups, idTB);

            // delete the group
            file.ToolBarGroups.DeleteItem(idGroup);

            // delete the toolbar
            if (System.Guid.Empty != idTB)
              file.ToolBars.DeleteItem(idTB);

        }
      }
    }

    private void DeleteGroupWithTBReferences(RuiFile file, IEnumerable<ToolBarGroup> groups, Guid idTB)
    {
      if (file != null && groups != null)
      {
        foreach (ToolBarGroup g in groups)
        {
          // Callers pass only groups that reference the toolbar, so a single-item group holds
          // nothing else. It is deleted whole rather than left empty.
          if (g.Count == 1)
          {
            // Hide the group before deleting it
            g.Visible = false;
            file.ToolBarGroups.DeleteItem(g.ID);
          }
          else if (System.Guid.Empty != idTB)
          {
            // With an empty toolbar ID, groups with several items are left untouched.
            bool bActiveRemoved = false;
            // The loop runs backwards so that deleting an item does not shift the indexes still to
            // be checked.
            for (int groupItemIndex = g.Count - 1; groupItemIndex >= 0; groupItemIndex--)
            {
              ToolBarGroupItem item = g.ItemFrom(groupItemIndex);
              if (item != null && item.ToolBarID == idTB)
              {
                if (item.ID == g.ActiveGroupItem)
                  bActiveRemoved = true;
                g.DeleteItem(item.ID);
              }
            }
            // When the active item was removed, another item is made active. A visible group with
            // a dock bar then recomputes its layout.
            if (bActiveRemoved)
            {
              g.MakeFirstNonMenuItemActive();
              if (g.Visible && null != g.DockBar)
              {
                g.DockBar.GroupControl.RecalcLayout(true, false);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Handles editing of current toolbar's set of toolbars
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolStripMenuItemEditCollection_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      // With no file selected, the editor receives an empty file name.
      DisplayModalForm(new RuiFileEditForm((file == null) ? string.Empty : file.FileName));

      // forces update of any modified toolbars
      listBoxFiles_SelectedIndexChanged(this, EventArgs.Empty);
    }

    private void toolStripMenuItemMacroEditor_Click(object sender, EventArgs e)
    {
      try
      {
        RuiFile file = listBoxFiles.SelectedItem as RuiFile;
        if (file != null)
        {
          MacroEditor dlg = new MacroEditor(file.Macros, System.Guid.Empty, System.Guid.Empty, string.Empty);
          dlg.ShowDialog(this);
          dlg.Dispose();
          return;
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    private void toolStripMenuItemMenuEditor_Click(object sender, EventArgs e)
    {
      try
      {
        RuiFile file = listBoxFiles.SelectedItem as RuiFile;
        if (file != null)
        {
          MenuEditorFormEx.Edit(this, file);
          return;
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    private void toolStripMenuItemReset_Click(object sender, EventArgs e)
    {
      // While a reset is pending, a second one is refused. The pending reset completes only after
      // a restart.
      if (RhinoXmlUiRuiManager.ToolbarResetPending)
      {
        MessageBox.Show(this, Localization.LocalizeString("Please close this dialog and restart Rhino to reset your toolbars.", 220),
                        Localization.LocalizeString("Reset To Default", 221), MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
        return;
      }
      // Confirm with user - it's destructive and cannot be undone
      if (DialogResult.OK == MessageBox.Show(this,
                                   Localization.LocalizeString("Resetting the toolbars will close all currently open toolbar files and open the default Rhino toolbar. You will be asked to restart Rhino to complete the process.", 286),
                                   Localization.LocalizeString("Reset To Default", 287),MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation))
      {
        // The dialog is hidden before the reset call, which closes the open toolbar files this
        // dialog lists.
        Hide();
        Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.ToolBarResetCommand(null);    // This is a destructive call, engage in this operation
                                                                                   // last minute and make the pending files dirty.
        DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void toolStripMenuItemTools_DropDownOpening(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      bool bOKToEnableSelected = !(null == file);
      toolStripMenuItemMacroEditor.Enabled = bOKToEnableSelected;      // Macro Editor
      toolStripMenuItemMenuEditor.Enabled = bOKToEnableSelected;      // Menu Editor
      toolStripMenuItemMacroLibrary.Enabled = bOKToEnableSelected;      // Macro Library
    }

    /// <summary>
    /// Show all macros like in the Macro Editor, but without Edit capabilities. This serves as
    /// a good quick reference to the available macros.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolStripMenuItemMacroLibrary_Click(object sender, EventArgs e)
    {
      RuiFile file = listBoxFiles.SelectedItem as RuiFile;
      if (file != null)
      {
        try
        {
          MacroEditor dlg = new MacroEditor(file.Macros, Guid.Empty, Guid.Empty, String.Empty);
          // The library dialog is owned by the main window, not by this form as in the Macro
          // Editor command.
          dlg.ShowDialog(RhinoApp.MainWindow());
          dlg.Dispose();
        }
        catch (Exception ex)
        {
          HostUtils.ExceptionReport(ex);
        }
      }
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      HelpDictionary.Dictionary.DoHelp("IDH_TOOLBARS_COMMAND");
    }

    private void listViewToolBars_KeyDown(object sender, KeyEventArgs e)
    {
      // Space toggles visibility as a click does. MultiSelect is off, so at most one row is
      // selected.
      if (e.KeyCode == Keys.Space)
      {
        // only one item at a time:
        if (listViewToolBars.SelectedItems.Count == 1)
        {
          ListViewItem item = listViewToolBars.SelectedItems[0];

          // toggle the visibility state
          if (listViewToolBars.OnClickedOnToggleVisible(item, listViewToolBars.ToolBarGroupFromItem(item), listViewToolBars.ToolBarFromItem(item)))
          {
            // Only the toggled row is redrawn, and only when the toggle reports a change.
            listViewToolBars.RedrawItems(item.Index, item.Index, false);

            // Bring the toolbars window to the top
            this.BringToFront();
          }
        }
      }
    }

    private void sidebarsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      toolStripMenuItemSideBar1.Enabled = !(null == RhinoXmlUiRuiManager.Sidebar1);
      // Checked is refreshed only for an enabled item. A disabled item keeps its last check mark.
      if (toolStripMenuItemSideBar1.Enabled)
        toolStripMenuItemSideBar1.Checked = RhinoXmlUiRuiManager.Sidebar1 != null && RhinoXmlUiRuiManager.Sidebar1.IsVisible();

      toolStripMenuItemSideBarMRU.Enabled = !(null == RhinoXmlUiRuiManager.SidebarMRU);
      if (toolStripMenuItemSideBarMRU.Enabled)
        toolStripMenuItemSideBarMRU.Checked = RhinoXmlUiRuiManager.SidebarMRU != null && RhinoXmlUiRuiManager.SidebarMRU.IsVisible();
    }

    private void toolStripMenuItemSideBar1_Click(object sender, EventArgs e)
    {
     if (RhinoXmlUiRuiManager.Sidebar1 != null)
        MRhinoDockBarManager.ShowDockBar(RhinoXmlUiRuiManager.Sidebar1.DockBarID, !RhinoXmlUiRuiManager.Sidebar1.IsVisible(), false);
    }

    private void toolStripMenuItemSideBarMRU_Click(object sender, EventArgs e)
    {
      if (RhinoXmlUiRuiManager.SidebarMRU != null)
        MRhinoDockBarManager.ShowDockBar(RhinoXmlUiRuiManager.SidebarMRU.DockBarID, !RhinoXmlUiRuiManager.SidebarMRU.IsVisible(), false);
    }
    #endregion
  }
}
