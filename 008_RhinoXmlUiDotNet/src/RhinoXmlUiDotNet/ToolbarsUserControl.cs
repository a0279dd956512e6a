/*
 * Lets the user manage the open Rhino UI files and the toolbars and toolbar groups inside them.
 * The left list holds the files of RuiEnvironment.FileCollection. Selecting a file there loads its
 * groups and toolbars into the right list view, and most menu handlers act on whichever file or
 * list-view row is selected at that moment. Each context-menu click handler forwards to the
 * matching main-menu handler, and the DropDownOpening and Opening handlers enable or disable items
 * just before a menu appears. Setup happens in two steps: the constructor builds the controls,
 * then OnLoad localizes them and fills the lists, but only outside the designer. Handlers that
 * open dialogs call BringOptionsDialogToFront so the hosting window comes back on top afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;
using RhinoXmlUiDotNet.Menu_Editor;
using Rhino.UI.Controls.Internal;
using System.IO;
using ToolBar = Rhino.UI.ToolBar;

namespace RhinoXmlUiDotNet
{
  internal partial class ToolBarsUserControl : UserControl
  {
    /// <summary>
    /// Created in the constructor from the same container that holds the designer components, so
    /// both share the control's lifetime.
    /// </summary>
    protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    /// <summary>
    /// Assigned in InitializeComponentOutsideDesigner, so it stays null in design mode.
    /// </summary>
    private RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;

    /// <summary>
    /// InitializeComponent normally creates components; the null check makes sure a container
    /// exists before it is handed to the helper on the next line.
    /// </summary>
    public ToolBarsUserControl()
    {
      InitializeComponent();
      if (components == null)
        components = new System.ComponentModel.Container();
      m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(this.components, this);
    }

    /// <summary>
    /// Always returns 1 and changes nothing; file edits are applied immediately by the individual
    /// handlers rather than here.
    /// </summary>
    public int OnApply()
    {
      return 1;
    }

    /// <summary>
    /// A reset that is already pending only takes effect after a restart, so a second request just
    /// shows a warning and stops.
    /// </summary>
    public void OnDefaults()
    {
      if (RhinoXmlUiRuiManager.ToolbarResetPending)
      {
        MessageBox.Show(this, Localization.LocalizeString("Please close this dialog and restart Rhino to reset your toolbars.", 224),
                               Localization.LocalizeString("Reset To Default", 225), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      if (DialogResult.OK ==  MessageBox.Show(this, Localization.LocalizeString("Resetting the toolbars will close all currently open toolbar files and open the default Rhino toolbar. You will be asked to restart Rhino to complete the process.", 226),
              Localization.LocalizeString("Reset To Default", 227), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
      {
        // User clicked ok
        listBoxFiles.Items.Clear();
        // Both lists are cleared before the reset, so neither keeps showing files that the reset
        // closes; LoadCollections then refills the file list from the collection's new contents.
        listViewToolBars.Items.Clear();
        // The wait cursor is set on both the control and the global Cursor.Current, and both are
        // restored afterwards, because the reset command can take a while.
        Cursor.Current = this.Cursor = Cursors.WaitCursor;
        Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.ToolBarResetCommand(null);
        LoadCollections();
        Cursor.Current = Cursors.Default;
        this.Cursor = this.DefaultCursor;
      }
    }

    /// <summary>
    /// Localization and loading are skipped in design mode, so the designer never touches
    /// RuiEnvironment or the Rhino runtime.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Re-subscribes the background painter every time the pointer enters the menu strip, on top
      // of the subscription made in OnHandleCreated.
      menuStrip1.MouseEnter += new EventHandler(menuStrip1_MouseEnter);
      if (!this.DesignMode)
      {
        Localization.LocalizeForm(this);
        InitializeComponentOutsideDesigner();
      }
    }

    /// <summary>
    /// The painter is attached once the window handle exists and detached again in
    /// OnHandleDestroyed; removing a new delegate instance works because delegates compare equal by
    /// target and method.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      menuStrip1.Renderer.RenderToolStripBackground +=
        new ToolStripRenderEventHandler(Renderer_RenderToolStripBackground);
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      menuStrip1.Renderer.RenderToolStripBackground -=
        new ToolStripRenderEventHandler(Renderer_RenderToolStripBackground);
    }

    /// <summary>
    /// The renderer can be shared with tool strips outside this control, so only strips that are
    /// direct children of this control get their background painted.
    /// </summary>
    private bool ShouldRenderThisToolStrip(ToolStrip toolStrip)
    {
      return toolStrip != null && Controls.Contains(toolStrip);
    }

    void menuStrip1_MouseEnter(object sender, EventArgs e)
    {
      menuStrip1.Renderer.RenderToolStripBackground +=
        new ToolStripRenderEventHandler(Renderer_RenderToolStripBackground);
    }

    /// <summary>
    /// Paints the background with the plain system control color instead of the renderer's default
    /// background.
    /// </summary>
    void Renderer_RenderToolStripBackground(object sender, ToolStripRenderEventArgs e)
    {
      if (ShouldRenderThisToolStrip(e.ToolStrip))
        e.Graphics.Clear(SystemColors.Control);
    }

    /// <summary>
    /// Mouse presses on the split container, the file list, the list view and the control itself,
    /// plus size changes of the control, all route here and bring the hosting window forward.
    /// </summary>
    private void ChildControlMouseEvents(object sender, MouseEventArgs e)
    {
      ChildControlEvents(sender, e);
    }

    private void ChildControlEvents(object sender, EventArgs e)
    {
      BringOptionsDialogToFront();
    }

    /// <summary>
    /// Fills the file list first. Help topics are then registered on the labels and the file list,
    /// and finally the one-shot refresh timer is started.
    /// </summary>
    private void InitializeComponentOutsideDesigner()
    {
      if (!this.DesignMode)
      {
        LoadCollections();

        m_HelpComponent = HelpComponent.New(this, "IDH_TOOLBARS_COMMAND", true, components);
        m_HelpComponent.AddHelpRequest(this.labelCollection, "TOOLBARS_COMMAND_FILES");
        m_HelpComponent.AddHelpRequest(this.listBoxFiles, "TOOLBARS_COMMAND_FILES");
        m_HelpComponent.AddHelpRequest(this.labelToolBarGroups, "TOOLBARS_COMMAND_GROUPS");
        m_HelpComponent.AddHelpRequest(this.listBoxFiles, "TOOLBARS_COMMAND_GROUPS");

        timerRefresh.Enabled = true;
        timerRefresh.Start();
      }
    }

    /// <summary>
    /// Runs once: the timer stops itself on its first tick and repaints only the right-hand panel
    /// after the initial load.
    /// </summary>
    private void timerRefresh_Tick(object sender, EventArgs e)
    {
      timerRefresh.Stop();
      timerRefresh.Enabled = false;

      splitContainer1.Panel2.Refresh();
    }

    /// <summary>
    /// Walks up the window parent chain from this control and remembers the last window seen before
    /// the Rhino main window. For the chain control → panel → dialog → main, the loop ends with
    /// hWndParent set to the dialog, which is then raised. If the main window is never reached, the
    /// topmost ancestor found is raised instead; if this control's own handle is already the main
    /// window, nothing is raised.
    /// </summary>
    private void BringOptionsDialogToFront()
    {
      IntPtr hWndMain = RhinoApp.MainWindow().Handle;
      // default is to parent dlg onto the main window
      IntPtr hWndParent = IntPtr.Zero;

      // search for the parent window of this page
      // we want the window that has hWndMain as a parent
      IntPtr hWnd = this.Handle;
      while (hWnd != IntPtr.Zero)
      {
        if (hWnd == hWndMain)
          break;
        hWndParent = hWnd;

        hWnd = Toolbars.RhInteropServices.GetParent(hWnd);
      }

      if (IntPtr.Zero != hWndParent)
        Toolbars.RhInteropServices.BringWindowToTop(hWndParent);
    }


    /// <summary>
    /// Appends every file in the collection, in collection order, after whatever the list already
    /// holds. Selecting index 0 fires listBoxFiles_SelectedIndexChanged, which fills the list view
    /// for that file.
    /// </summary>
    private void LoadCollections()
    {
      if(RuiEnvironment.FileCollection.Count > 0)
      {
        foreach (var rf in RuiEnvironment.FileCollection)
          listBoxFiles.Items.Add(rf);
      }

      if (listBoxFiles.Items.Count > 0)
        listBoxFiles.SelectedIndex = 0;
    }

    /// <summary>
    /// Adds the group as a new row tagged with the group object, scrolls it into view, and makes it
    /// the selected and focused row so later commands act on it. A null group adds nothing.
    /// </summary>
    private void InsertInGroupList(ToolBarGroup group)
    {
      if (group == null)
        return;

      var lvi = listViewToolBars.Items.Add(group.TextString);
      lvi.Tag = group;
      listViewToolBars.EnsureVisible(listViewToolBars.Items.IndexOf(lvi));
      lvi.Selected = lvi.Focused = true;
    }

    /// <summary>
    /// The list view allows only one selection, so the first selected item is the only one. Group
    /// comes back null when nothing is selected or when the row's tag is not a ToolBarGroup, for
    /// example when it is a toolbar.
    /// </summary>
    private ListViewItem SelectedToolBarGroup(out ToolBarGroup group)
    {
      var lvi = listViewToolBars.SelectedItems.Count > 0 ? listViewToolBars.SelectedItems[0] : null;
      group = null == lvi ? null : lvi.Tag as ToolBarGroup;
      return lvi;
    }

    /// <summary>
    /// Same lookup as SelectedToolBarGroup, but the tag is cast to ToolBar. At most one of the two
    /// methods yields a non-null object for any given row.
    /// </summary>
    private ListViewItem SelectedToolBar(out ToolBar toolbar)
    {
      var lvi = listViewToolBars.SelectedItems.Count > 0 ? listViewToolBars.SelectedItems[0] : null;
      toolbar = null == lvi ? null : lvi.Tag as ToolBar;
      return lvi;
    }

    /// <summary>
    /// Linear scan that returns the first toolbar in the collection whose ImportedFromItem matches
    /// id, or null. The export uses it to find the copy made from a source toolbar.
    /// </summary>
    private ToolBar ToolBarFromImportID(ToolBarCollection coll, Guid id)
    {
      for (int i = 0; i < coll.Count; i++)
      {
        if (coll.InternalFastItemFrom(i).ImportedFromItem == id)
          return coll.InternalFastItemFrom(i);
      }
      return null;
    }

    /// <summary>
    /// Shows the form modally with this control as owner, then disposes it. Any exception is
    /// reported through HostUtils instead of being thrown to the menu click.
    /// </summary>
    private void DisplayModalForm(Form form)
    {
      try
      {
        if (null != form)
        {
          form.ShowDialog(this);
          form.Dispose();
        }
      }
      catch (Exception exc)
      {
        HostUtils.ExceptionReport(exc);
      }
    }

    /// <summary>
    /// Returns each group in the toolbar's own file that holds at least one item pointing at the
    /// toolbar. The break adds a group only once even if several of its items reference the
    /// toolbar. It returns null, never an empty list, when no group matches or when the toolbar or
    /// its file is null.
    /// </summary>
    private List<ToolBarGroup> GroupsReferencedByToolBar(ToolBar tb)
    {
      if (null == tb || null == tb.File)
        return null;

      List<ToolBarGroup> gvals = new List<ToolBarGroup>();

      for (int i = 0; i < tb.File.ToolBarGroups.Count; i++)
      {
        var group = tb.File.ToolBarGroups.InternalFastItemFrom(i);
        
        if (null != group)
        {
          for (int j = 0; j < group.Count; j++)
          {
            if (tb.ID == group.ItemFrom(j).ToolBarID)
            {
              gvals.Add(group);
              break;
            }
          }
        }
      }

      if (gvals.Count < 1)
        gvals = null;

      return gvals;
    }

    /// <summary>
    /// Rebuilds the right-hand list for the newly selected file. With no selection the path box is
    /// blanked and the list view stays empty.
    /// </summary>
    private void listBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
    {
      listViewToolBars.Items.Clear();

      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;

      textBoxFullPathToFile.Text = null == rf ? String.Empty : rf.FileName;

      if (null != rf && null != rf.ToolBarGroups)
        listViewToolBars.LoadShowFile(rf, false);
    }

    /// <summary>
    /// Close, Save, Save As and Properties need a selected file. Close All and Save All only need
    /// the list to hold at least one file.
    /// </summary>
    private void toolStripMenuItemFile_DropDownOpening(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      bool bEnableItemsForSelected = !(null == rf);
      toolStripMenuItemFileClose.Enabled = bEnableItemsForSelected;
      toolStripMenuItemFileSave.Enabled = bEnableItemsForSelected;
      toolStripMenuItemFileSaveAs.Enabled = bEnableItemsForSelected;
      toolStripMenuItemFileProperties.Enabled = bEnableItemsForSelected;
      toolStripMenuItemMenuEditor.Enabled = bEnableItemsForSelected;
      toolStripMenuItemMacroEditor.Enabled = bEnableItemsForSelected;

      bEnableItemsForSelected = listBoxFiles.Items.Count > 0;
      toolStripMenuItemFileCloseAll.Enabled = bEnableItemsForSelected;
      toolStripMenuItemFileSaveAll.Enabled = bEnableItemsForSelected;
    }

    /// <summary>
    /// A right-click first selects the file under the pointer, so the menu commands act on that
    /// file; IndexFromPoint returns a negative index over empty space, and then the current
    /// selection is kept.
    /// </summary>
    private void contextMenuStripFile_Opening(object sender, CancelEventArgs e)
    {
      int iIndex = listBoxFiles.IndexFromPoint(listBoxFiles.PointToClient(Cursor.Position));
      if (iIndex >= 0 && iIndex != listBoxFiles.SelectedIndex)
        listBoxFiles.SelectedIndex = iIndex;

      bool bEnableItemsForSelected = listBoxFiles.SelectedIndex >= 0;
      ToolStripMenuItemCFileClose.Enabled = bEnableItemsForSelected;
      ToolStripMenuItemCFileSave.Enabled = bEnableItemsForSelected;
      ToolStripMenuItemCFileSaveAs.Enabled = bEnableItemsForSelected;
      ToolStripMenuItemCFileProperties.Enabled = bEnableItemsForSelected;

      bEnableItemsForSelected = listBoxFiles.Items.Count > 0;
      ToolStripMenuItemCFileCloseAll.Enabled = bEnableItemsForSelected;
      ToolStripMenuItemCFileSaveAll.Enabled = bEnableItemsForSelected;
    }

    /// <summary>
    /// lvi is overwritten by the second lookup, but both lookups read the same selected row. Only
    /// the out values are used, and exactly one of them is non-null when the row holds a group or a
    /// toolbar.
    /// </summary>
    private void toolStripMenuItemToolbar_DropDownOpening(object sender, EventArgs e)
    {
      ToolBarGroup group;
      var lvi = SelectedToolBarGroup(out group);

      ToolBar tb;
      lvi = SelectedToolBar(out tb);

      toolStripMenuItemToolbarDelete.Enabled = null != group || null != tb;
      toolStripMenuItemToolbarProperties.Enabled = null != group || null != tb;
      
      // Import and Export are File menu items, but their state is set here based on whether a file
      // is selected.
      var rf = listBoxFiles.SelectedItem as RuiFile;
      toolStripMenuItemImportToolBars.Enabled = null != rf;
      toolStripMenuItemExportGroups.Enabled = null != rf;

      bool bEnableItemsForSelected = listBoxFiles.SelectedIndex >= 0;
      toolStripMenuItemToolbarNew.Enabled = bEnableItemsForSelected;
    }

    /// <summary>
    /// Like the file context menu, this selects the row under the pointer before the command states
    /// are computed. A click on empty space leaves the previous selection in place.
    /// </summary>
    private void contextMenuStripGroup_Opening(object sender, CancelEventArgs e)
    {
      ListViewHitTestInfo info = listViewToolBars.HitTest(listViewToolBars.PointToClient(Cursor.Position));
      if (null != info.Item)
        info.Item.Selected = true;

      ToolBarGroup group;
      var lvi = SelectedToolBarGroup(out group);

      ToolBar tb;
      lvi = SelectedToolBar(out tb);

      ToolStripMenuItemDeleteGroup.Enabled = null != group || null != tb;
      ToolStripMenuItemGroupProperties.Enabled = null != group || null != tb;
      
      bool bEnableItemsForSelected = listBoxFiles.SelectedIndex >= 0;
      ToolStripMenuItemNewGroup.Enabled = bEnableItemsForSelected;
    }

    /// <summary>
    /// Asks for a new file name, creates the file in the collection, then adds it to the list and
    /// selects it, which loads its empty group view. Any negative index or null file along the way
    /// stops the handler silently.
    /// </summary>
    private void toolStripMenuItemFileNew_Click(object sender, EventArgs e)
    {
      string strFileName;
      if (Result.Success == RuiFile.GetRuiFileName(false, this, true, String.Empty, out strFileName))
      {
        int i = RuiEnvironment.FileCollection.NewFile(strFileName, this);
        if (i >= 0)
        {
          RuiFile rf = RuiEnvironment.FileCollection.FileFrom(i);
          if (null != rf)
          {
            i = listBoxFiles.Items.Add(rf);
            if (i >= 0)
              listBoxFiles.SelectedIndex = i;

            BringOptionsDialogToFront();
          }
        }
      }
    }

    private void ToolStripMenuItemCFileNew_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileNew_Click(sender, e);
    }

    /// <summary>
    /// The collection count is recorded before loading. If LoadFile returns the index of an already
    /// open file, the count does not grow, so that case is told apart from a new load.
    /// </summary>
    private void toolStripMenuItemFileOpen_Click(object sender, EventArgs e)
    {
      string strFileName;
      if (Result.Success == RuiFile.GetRuiFileName(true, this, true, String.Empty, out strFileName))
      {
        this.Cursor = Cursors.WaitCursor;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          int iCount = RuiEnvironment.FileCollection.Count;
          int i = RuiEnvironment.FileCollection.LoadFile(strFileName, true, true, false);
          if (i >= 0)
          {
            RuiFile rf = RuiEnvironment.FileCollection.FileFrom(i);
            if (null != rf)
            {
              if (RuiEnvironment.FileCollection.Count > iCount)
              {
                i = listBoxFiles.Items.Add(rf);
                if (i >= 0)
                  listBoxFiles.SelectedIndex = i;
              }
              else
              {
                // The already open file is found in the list by ID, not by reference, and selected
                // before the warning is shown.
                foreach (object o in listBoxFiles.Items)
                {
                  var rfi = o as RuiFile;
                  if (null != rfi && rfi.ID == rf.ID)
                  {
                    listBoxFiles.SelectedItem = o;
                    break;
                  }
                }
                MessageBox.Show(this, Localization.LocalizeString("The toolbar file is already open.", 474),
                       Localization.LocalizeString("File Already Open", 475), MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }

              BringOptionsDialogToFront();
            }
          }
        }
        catch
        {          
        }

        this.Cursor = this.DefaultCursor;
        Cursor.Current = Cursors.Default;
      }

    }

    private void ToolStripMenuItemCFileOpen_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileOpen_Click(sender, e);
    }

    /// <summary>
    /// A modified file prompts Yes/No/Cancel, with No as the default button. A Yes whose save fails
    /// is turned into Cancel, so the file is not closed and the unsaved changes are kept.
    /// </summary>
    private void toolStripMenuItemFileClose_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf)
      {
        int iIndex = listBoxFiles.SelectedIndex;
        DialogResult drQuestion = DialogResult.Yes;
        if (rf.IsModified)
        {
          drQuestion = MessageBox.Show(this, String.Format(Localization.LocalizeString("File: \"{0}\"\n\nFile has changed, save the changes?", 228), rf.FileName),
                                                     Localization.LocalizeString("Save Rhino UI File", 229), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
          if (drQuestion == DialogResult.Yes && !rf.SaveFile(true))
          {
            drQuestion = DialogResult.Cancel;
            MessageBox.Show(this, String.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 230), rf.FileName),
                                 Localization.LocalizeString("Error Saving File", 231), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }

        if (drQuestion != DialogResult.Cancel)
        {
          // The collection index is looked up by file name, because the position in the list box
          // can differ from the position in the collection.
          int fi = RuiEnvironment.FileCollection.FileIndex(rf.FileName);
          if (RuiEnvironment.FileCollection.CloseFile(fi, false, true, false))
          {
            // Closing the last entry moves the selection one row up. For example, with 3 files,
            // closing index 2 leaves 2 rows and selects index 1. Closing the only file gives -1,
            // which clears the selection and the group view.
            listBoxFiles.Items.RemoveAt(iIndex);
            if(iIndex >= listBoxFiles.Items.Count)
              iIndex--;

            listBoxFiles.SelectedIndex = iIndex;
          }
        }
      }
    }

    private void ToolStripMenuItemCFileClose_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileClose_Click(sender, e);
    }

    /// <summary>
    /// Walks the collection from the end so that closing a file does not shift the indices of files
    /// not yet visited. The first Cancel, including a failed save, stops the loop and leaves the
    /// remaining files open.
    /// </summary>
    private void toolStripMenuItemFileCloseAll_Click(object sender, EventArgs e)
    {
      for (int i = RuiEnvironment.FileCollection.Count - 1; i >= 0; i--)
      {
        RuiFile rf = RuiEnvironment.FileCollection.FileFrom(i);
        if (null != rf)
        {
          int iIndex = listBoxFiles.Items.IndexOf(rf);
          DialogResult drQuestion = DialogResult.Yes;
          if (rf.IsModified)
          {
            drQuestion = MessageBox.Show(this, String.Format(Localization.LocalizeString("File: \"{0}\"\n\nFile has changed, save the changes?", 232), rf.FileName),
                                                     Localization.LocalizeString("Save Rhino UI File", 233), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (drQuestion == DialogResult.Yes && !rf.SaveFile(true))
            {
              drQuestion = DialogResult.Cancel;
              MessageBox.Show(this, String.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 234), rf.FileName),
                                   Localization.LocalizeString("Error Saving File", 235), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }

          if (drQuestion == DialogResult.Cancel)
          {
            if(listBoxFiles.SelectedIndex < 0 && listBoxFiles.Items.Count >= 0)
              listBoxFiles.SelectedIndex = 0;

            break;
          }
          else
          {
            if (drQuestion != DialogResult.Cancel)
            {
              int fi = RuiEnvironment.FileCollection.FileIndex(rf.FileName);
              if (RuiEnvironment.FileCollection.CloseFile(fi, false, true, false))
              {
                listBoxFiles.Items.RemoveAt(iIndex);
                if (iIndex >= listBoxFiles.Items.Count)
                  iIndex--;

                listBoxFiles.SelectedIndex = iIndex;
              }
            }
          }
        }
      }
    }

    private void ToolStripMenuItemCFileCloseAll_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileCloseAll_Click(sender, e);
    }

    /// <summary>
    /// Saves only the selected file and reports a failure by name. Save All below ignores the
    /// return value of SaveFile.
    /// </summary>
    private void toolStripMenuItemFileSave_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf && !rf.SaveFile(true))
      {
        MessageBox.Show(this, String.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 236), rf.FileName),
                                   Localization.LocalizeString("Error Saving File", 237), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void ToolStripMenuItemCFileSave_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileSave_Click(sender, e);
    }

    /// <summary>
    /// The current name is passed in as the dialog's default. When the save lands under a different
    /// name, the entry is removed and added again so the list shows the new name, and the index Add
    /// returns is selected.
    /// </summary>
    private void toolStripMenuItemFileSaveAs_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf)
      {
        string strFileName;
        string strSavedName = rf.FileName;
        if (Result.Success == RuiFile.GetRuiFileName(false, this, true, strSavedName, out strFileName))
        {
          if (rf.SaveFile(strFileName, true))
          {
            if (String.Compare(strSavedName, rf.FileName, false) != 0)
            {
              listBoxFiles.Items.RemoveAt(listBoxFiles.SelectedIndex);
              int i = listBoxFiles.Items.Add(rf);
              listBoxFiles.SelectedIndex = i;
            }
          }
          else
          {
            MessageBox.Show(this, String.Format(Localization.LocalizeString("Unable to save file:\n\t\"{0}\"", 238), rf.FileName),
                                 Localization.LocalizeString("Error Saving File", 239), MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
      for (int i = 0; i < RuiEnvironment.FileCollection.Count; i++)
      {
        RuiFile rf = RuiEnvironment.FileCollection.FileFrom(i);
        if (null != rf)
          rf.SaveFile(true);
      }
    }

    private void ToolStripMenuItemCFileSaveAll_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileSaveAll_Click(sender, e);
    }

    private void toolStripMenuItemFileProperties_Click(object sender, EventArgs e)
    {
       RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf)
      {
        DisplayModalForm(new RuiFilePropertiesForm(rf));
      }
    }

    private void ToolStripMenuItemCFileProperties_Click(object sender, EventArgs e)
    {
      toolStripMenuItemFileProperties_Click(sender, e);
    }

    /// <summary>
    /// NewToolBarAndGroup shows its own UI with this control as owner. The new group is appended to
    /// the list view only if the returned index yields a group.
    /// </summary>
    private void toolStripMenuItemToolbarNew_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf)
      {
        int index = rf.ToolBarGroups.NewToolBarAndGroup(this, true, true, true, false);
        var group = rf.ToolBarGroups.ItemFrom(index);
        if (null != group)
        {
          BringOptionsDialogToFront();
          InsertInGroupList(group);
        }
      }
    }

    /// <summary>
    /// Creates an empty toolbar, wraps it in a new group, and opens the item properties editor.
    /// Cancelling deletes both the group and the toolbar again; OK renames the group after the
    /// toolbar and makes it visible.
    /// </summary>
    private void toolbarToolStripMenuItemNewToolbar_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      if (null != rf)
      {
        int index = rf.ToolBars.CreateNewToolBar();
        var tb = rf.ToolBars.ItemFrom(index);

        bool bEdited = false;
        if (null != tb)
        {
          Guid idTB = tb.ID;

          List<ToolBar> lstOfToolBars = new List<ToolBar>();
          lstOfToolBars.Add(tb);
          index = rf.ToolBarGroups.NewToolBarGroup(true, false, lstOfToolBars, String.Empty, false);
          var group = rf.ToolBarGroups.ItemFrom(index);
          if (null != group)
          {
            Rhino.UI.Controls.ToolBarGroupDockBar tbgdb = group.DockBar;
            if (null != tbgdb)
            {
              // Widens the floating dock bar to three times its minimum width, for example 100
              // pixels to 300, so the new toolbar does not open cramped.
              Size szMinFloat = tbgdb.MinFloat;
              szMinFloat.Width = szMinFloat.Width * 3;
              tbgdb.ResizeFloating(szMinFloat);
            }
          
            Guid idGroup = group.ID;
            bEdited = DialogResult.OK == ToolBarGroupItemPropertiesForm.Edit(this, tb);
            
            if (!bEdited)
              rf.ToolBarGroups.DeleteItem(idGroup);    // oops, user canceled out
            else
            {
              // The toolbar is fetched again by ID after the editor closes, so the name read on
              // the following lines comes from the file's current entry.
              tb = rf.ToolBars.ItemFrom(idTB);    // get the current toolbar

              // The group is changed through a clone that is passed to ModifyItem, rather than by
              // setting properties on the stored group directly.
              var tbgToClone = rf.ToolBarGroups.ItemFrom(idGroup);
              ToolBarGroup newTBG = tbgToClone.Clone();
              newTBG.TextString = tb.TextString;
              newTBG.Visible = true;
              rf.ToolBarGroups.ModifyItem(idGroup, newTBG);
              BringOptionsDialogToFront();

              InsertInGroupList(rf.ToolBarGroups.ItemFrom(idGroup));
            }
          }

          // Reached when the group could not be created or the editor was cancelled; in both cases
          // the toolbar made above is removed.
          if (!bEdited)
            rf.ToolBars.DeleteItem(tb.ID);      // oops, user canceled out
        }
      }
    }

    /// <summary>
    /// The context menu's New Group entry creates a toolbar together with its group, the same as
    /// Toolbar &gt; New.
    /// </summary>
    private void ToolStripMenuItemNewGroup_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarNew_Click(sender, e);
    }


    /// <summary>
    /// A selected group row is deleted as a group; otherwise a toolbar row is deleted as a toolbar.
    /// Exceptions from either path are reported instead of thrown.
    /// </summary>
    private void toolStripMenuItemToolbarDelete_Click(object sender, EventArgs e)
    {
      try
      {
        Rhino.UI.ToolBarGroup group;
        ListViewItem item = SelectedToolBarGroup(out group);
        if (null != group)
        {
          DeleteGroup(item, group);
        }
        else
        {
          ToolBar tb;
          item = SelectedToolBar(out tb);
          if (null != tb)
            DeleteToolBar(item, tb);
        }
      }
      catch (Exception exc)
      {
        HostUtils.ExceptionReport(exc);
      }
    }

    private void ToolStripMenuItemDeleteGroup_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarDelete_Click(sender, e);
    }

    /// <summary>
    /// For a group, the active item is edited. If there is none, the first non-menu item is made
    /// active, and only if that also fails is the group's own property form shown.
    /// </summary>
    private void toolStripMenuItemToolbarProperties_Click(object sender, EventArgs e)
    {
      Rhino.UI.ToolBarGroup group;
      var item = SelectedToolBarGroup(out group);
      if (null != item && null != group)
      {
        var tbgi = group.ActiveGroupItemObject;

        if (null == tbgi)
        {
          group.MakeFirstNonMenuItemActive();
          tbgi = group.ActiveGroupItemObject;
        }

        string str = group.TextString;
        if (null == tbgi)
          ToolBarGroupPropertiesForm.Edit(this, group);
        else
          ToolBarGroupItemPropertiesForm.Edit(this.Parent, tbgi);

        // The row text is updated only when the name changed in more than letter case. For
        // example, "Main" renamed to "MAIN" keeps the old row text.
        if (!str.Equals(group.TextString, StringComparison.InvariantCultureIgnoreCase))
          item.Text = group.TextString;
      }
      else
      {
        ToolBar tb;
        item = SelectedToolBar(out tb);
        if (null != item && null != tb)
        {
          string str = tb.TextString;
          ToolBarGroupItemPropertiesForm.Edit(this.Parent, tb);

          if (!str.Equals(tb.TextString, StringComparison.InvariantCultureIgnoreCase))
            item.Text = tb.TextString;
        }
      }
    }

    private void ToolStripMenuItemGroupProperties_Click(object sender, EventArgs e)
    {
      toolStripMenuItemToolbarProperties_Click(sender, e);
    }

    /// <summary>
    /// Reads toolbars from another file into the selected file and puts every imported toolbar into
    /// one new floating group.
    /// </summary>
    private void toolStripMenuItemImportToolBars_Click(object sender, EventArgs e)
    {
      RuiFile destRF = listBoxFiles.SelectedItem as RuiFile;
      string strFileName;
      if (null != destRF && Result.Success == RuiFile.GetRuiFileName(true, this, true, "", out strFileName))
      {
        RuiFile rf = null;
        
        bool bAlreadyOpen = false;

        try
        {
          // See if this file is already open, if so no need to create it,
          // and other checks.
          string str = strFileName;
          // A legacy .tb file is looked up in the collection under its name plus ".rui"; for
          // example, "x.tb" is looked up as "x.tb.rui". If it is not open, it is converted; any
          // other file not already open is loaded into a temporary RuiFile.
          bool bToolBarFile = strFileName.EndsWith(".tb", StringComparison.OrdinalIgnoreCase);
          if (bToolBarFile)
            str += ".rui";
          rf = RuiEnvironment.FileCollection.File(str);
          bAlreadyOpen = null != rf;

          if(!bAlreadyOpen && bToolBarFile)  // very old 3.0 conversion file
            rf = ConvertToolBarsToRuiFile.Convert(strFileName, true, false, false);
          else if (!bAlreadyOpen)
          {
            rf = new RuiFile(false);
            rf.LoadFile(strFileName, false, false);
          }

          List<ToolBar> lstToImport;

          var result = SelectToolbarsToImportOrExport.GetImportToolBarList(rf, Path.GetFileNameWithoutExtension(strFileName), destRF.FileAlias, out lstToImport, this);

          if (DialogResult.OK == result)
          {
            // import the toolbars
            List<ToolBar> lstImported;
            // Receives the four Guid out values of the import call; they are not read afterwards.
            Guid[] ids = new Guid[4];

            destRF.ImportToolBarOrItemFromOtherFile(lstToImport, null, out lstImported, out ids[0], out ids[1], out ids[2], out ids[3]);

            if (null != lstImported && lstImported.Count > 0)
            {
              // create new group to put these into, then insert into the file.
              ToolBarGroup tbg = new ToolBarGroup();
              tbg.CreateID();
              // NewItemName is given "Imported From " plus the source file's base name to build
              // the new group's name.
              tbg.TextString = destRF.ToolBarGroups.NewItemName(Localization.LocalizeString("Imported From ", 240) + Path.GetFileNameWithoutExtension(rf.FileName));
              tbg.Visible = true;
              tbg.IsFloating = true;
              foreach (var tb in lstImported)
              {
                ToolBarGroupItem item = new ToolBarGroupItem();
                item.CreateID();
                item.TextString = tbg.NewItemName(tb.TextString);
                item.ToolBarID = tb.ID;
                // The item is added to the group and then disposed here. The first item that
                // AddItem accepts with a non-negative index becomes the group's active item.
                int ii = tbg.AddItem(item); // who knows, it may already exist.
                item.Dispose();

                if (ii >= 0 && tbg.ActiveGroupItem == Guid.Empty)
                  tbg.ActiveGroupItem = tbg.ItemFrom(ii).ID;
              }

              // AddItem's returned index is used to fetch the group stored in the file, and that
              // stored group, not the local object, is the one given a dock bar.
              tbg = destRF.ToolBarGroups.ItemFrom(destRF.ToolBarGroups.AddItem(tbg));
              if (null != tbg)
              {
                tbg.CreateDockBar();
                if (null != tbg.DockBar)
                {
                  // The dock bar is hidden and then shown again.
                  MIROZO.UI.MRhinoDockBarManager.ShowDockBar(tbg.DockBar.DockBarID, false, false);
                  MIROZO.UI.MRhinoDockBarManager.ShowDockBar(tbg.DockBar.DockBarID, true, false);
                  InsertInGroupList(tbg);
                }
              }
            }
          }
        }
        catch (Exception exc)
        {
          HostUtils.ExceptionReport(exc);
        }

        // Only a file created by this handler is disposed; a file that was already open in the
        // collection stays open.
        if (!bAlreadyOpen && null != rf)
          rf.Dispose();
      }
    }

    /// <summary>
    /// Writes the chosen groups, and the toolbars they use, into a new file saved under the chosen
    /// name. The selected file itself is not changed.
    /// </summary>
    private void toolStripMenuItemExportGroups_Click(object sender, EventArgs e)
    {
      RuiFile destRF = listBoxFiles.SelectedItem as RuiFile;
      string strFileName;
      List<ToolBarGroup> lstToExport;
      if (null != destRF && Result.Success == RuiFile.GetRuiFileName(false, this, true, "", out strFileName) &&
        DialogResult.OK == SelectToolbarsToImportOrExport.GetGroupExportList(destRF, destRF.FileAlias, Path.GetFileNameWithoutExtension(strFileName), out lstToExport)) 
      {
        RuiFile rf = null;

        try
        {
          rf = new RuiFile(false);

          // add toolbars
          Dictionary<Guid, ToolBar> dictTBars = new Dictionary<Guid, ToolBar>();
          // The dictionary keyed by toolbar ID collects each toolbar once, even when several
          // exported groups use it.
          foreach (ToolBarGroup group in lstToExport)
          {
            foreach (ToolBarGroupItem tbitem in group)
            {
              ToolBar tb = tbitem.ToolBar();
              if (null != tb)
              {
                if (!dictTBars.ContainsKey(tb.ID))
                  dictTBars.Add(tb.ID, tb);
              }
            }
          }

          if (dictTBars.Count > 0)
          {
            List<ToolBar> lstImport = new List<ToolBar>(dictTBars.Count);
            foreach (KeyValuePair<Guid, ToolBar> pair in dictTBars)
            {
              lstImport.Add(pair.Value);
            }
            List<ToolBar> lstImported;
            Guid[] ids = new Guid[4];
            // Copies the toolbars into the new file. ToolBarFromImportID later maps each source
            // toolbar to its copy through the copy's ImportedFromItem.
            rf.ImportToolBarOrItemFromOtherFile(lstImport, null, out lstImported, out ids[0], out ids[1], out ids[2], out ids[3]);

            if (null != lstImported && lstImported.Count > 0)
            {
              // add groups
              foreach (var group in lstToExport)
              {
                ToolBarGroup tbgClone = new ToolBarGroup();
                tbgClone.Text.CopyFrom(group.Text);
                tbgClone.Visible = true;
                tbgClone.IsFloating = true;
                tbgClone.HideSingleTab = group.HideSingleTab;
                tbgClone.m_ptFloating = group.m_ptFloating;
                // Placement is copied when the source group has one; otherwise it is built from
                // the live dock bar and forced to visible and floating. With neither, it stays
                // null.
                tbgClone.Placement = null;
                if (null != group.Placement)
                  tbgClone.Placement = group.Placement.Clone();
                else if (null != group.DockBar)
                {
                  ToolBarGroupPlacement placement = new ToolBarGroupPlacement();
                  group.FillInToolBarGroupPlacement(ref placement, ref tbgClone.m_ptFloating);
                  placement.m_bVisible = true;
                  placement.m_bFloating = true;
                  tbgClone.Placement = placement;
                }
                tbgClone.CreateID();

                for (int i = 0, iCount = group.Count; i < iCount; i++)
                {
                  ToolBarGroupItem item = group[i];
                  ToolBar tb = item.ToolBar();
                  if (null != tb)
                  {
                    ToolBar clone = ToolBarFromImportID(rf.ToolBars, tb.ID);
                    if (null != clone)
                    {
                      ToolBarGroupItem addItem = new ToolBarGroupItem();
                      addItem.Text.CopyFrom(item.Text);
                      addItem.ToolBarID = clone.ID;
                      addItem.CreateID();
                      // Only an item that AddItem places at index 0 becomes active, which makes
                      // the first copied item the group's active tab.
                      int ii = tbgClone.AddItem(addItem);
                      if(0 == ii)
                        tbgClone.ActiveGroupItem = tbgClone.ItemFrom(ii).ID;
                    }
                  }
                }
                // A group is written only if at least one of its toolbars was found in the copy.
                // The local clone is disposed in both cases.
                if (tbgClone.Count > 0)
                  rf.ToolBarGroups.AddItem(tbgClone);
                tbgClone.Dispose();
              }

              // The file is saved only when at least one toolbar was copied; otherwise nothing is
              // written. The temporary file is always disposed afterwards.
              rf.SaveFile(strFileName, true);
            }
          }
        }
        catch (Exception exc)
        {
          HostUtils.ExceptionReport(exc);
        }
        
        if (null != rf)
          rf.Dispose();
      }
    }

    


    /// <summary>
    /// When groups use the toolbar, the confirmation lists them. On Yes, the groups' references are
    /// removed first and the toolbar itself is deleted last.
    /// </summary>
    private void DeleteToolBar(ListViewItem lvi, ToolBar toolbar)
    {
      if (null != toolbar && null != toolbar.File)
      {
        var refGroups = GroupsReferencedByToolBar(toolbar);
      
        string strQuestion = String.Format(Localization.LocalizeString("Deleting cannot be undone, do you want to delete the \"{0}\" toolbar?", 241), toolbar.TextString);

        bool bQuestionChanged = null != refGroups && refGroups.Count > 0;
        if (bQuestionChanged)
        {
          strQuestion = String.Format(Localization.LocalizeString("The '{0}' toolbar is used by these groups:\n", 250), toolbar.TextString);
          foreach (var group in refGroups)
            strQuestion += "\t" + group.TextString + "\n";

          strQuestion += "\n" + Localization.LocalizeString("Deleting cannot be undone, do you still want to delete?", 264);
        }
        

        DialogResult result = MessageBox.Show(this, strQuestion, 
          Localization.LocalizeString("Delete Toolbar", 265), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (result == DialogResult.Yes)
        {
          listViewToolBars.Items.Remove(lvi);
          // Need to delete any reference to this toolbar in any group
          if(bQuestionChanged)
            DeleteGroupWithTBReferences(toolbar.File, refGroups, toolbar.ID);

          toolbar.File.ToolBars.DeleteItem(toolbar.ID);
        }
      }
    }

    /// <summary>
    /// A group holding exactly one toolbar is treated as owning it: deleting the group also deletes
    /// that toolbar. refGroups includes this group itself, so a count above 1 means other groups
    /// also use the toolbar and are listed in the question.
    /// </summary>
    private void DeleteGroup(ListViewItem lvi, ToolBarGroup group)
    {
      if (null != group && null != group.File)
      {
        string strQuestion = String.Format(Localization.LocalizeString("Deleting cannot be undone, do you want to delete the \"{0}\" toolbar group?", 368), group.TextString);

        List<ToolBarGroup> refGroups = null;

        // old 3.0 style statement
        bool bIsOnlyTBInGroup = group.Count == 1;
        ToolBar tbForRef = null;

        if (bIsOnlyTBInGroup)
        {
          tbForRef = group.ItemFrom(0) == null ? null : group.ItemFrom(0).ToolBar();
          refGroups = GroupsReferencedByToolBar(tbForRef);

          if (null != refGroups && refGroups.Count > 1)
          {
            strQuestion = String.Format(Localization.LocalizeString("The '{0}' toolbar is used by these groups:\n", 370), group.TextString);
            foreach (var tbg in refGroups)
              strQuestion += "\t" + tbg.TextString + "\n";

            strQuestion += "\n" + Localization.LocalizeString("Deleting cannot be undone, do you still want to delete?", 414);
          }
        }

        DialogResult result = MessageBox.Show(this, strQuestion,
          Localization.LocalizeString("Delete Toolbar Group", 415), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (result == DialogResult.Yes)
        {
          Guid idTB = null == tbForRef ? Guid.Empty : tbForRef.ID;
          listViewToolBars.Items.Remove(lvi);
          // The group's dock bar is hidden before the group is removed from the file.
          MIROZO.UI.MRhinoDockBarManager.ShowDockBar(group.DockBarID, false, false);
          Guid idTBG = group.ID;

          var rf = group.File;
          // With a multi-item group, refGroups is null and idTB is empty, so this call does
          // nothing and only the group itself is deleted.
          DeleteGroupWithTBReferences(rf, refGroups, idTB);

          rf.ToolBarGroups.DeleteItem(idTBG);

          if(Guid.Empty != idTB)
            rf.ToolBars.DeleteItem(idTB);
        }
      }
    }

    /// <summary>
    /// Groups that hold a single item are hidden and deleted whole. In larger groups, only the
    /// items pointing at idTB are removed, and only when idTB is not empty.
    /// </summary>
    private void DeleteGroupWithTBReferences(RuiFile file, IEnumerable<ToolBarGroup> groups, Guid idTB)
    {
      if (null != file && null != groups)
      {
        foreach (var tbg in groups)
        {
          if (tbg.Count == 1)
          {
            tbg.Visible = false;
            file.ToolBarGroups.DeleteItem(tbg.ID);
          }
          else if (Guid.Empty != idTB)
          {
            bool bWasActiveGItemDeleted = false;
            // Items are deleted from the end so that removing one does not shift the indices still
            // to be checked.
            for (int i = tbg.Count - 1; i >= 0; i--)
            {
              ToolBarGroupItem tbgi = tbg.ItemFrom(i);
              if (null != tbgi && tbgi.ToolBarID == idTB)
              {
                if (tbgi.ID == tbg.ActiveGroupItem)
                  bWasActiveGItemDeleted = true;

                tbg.DeleteItem(tbgi.ID);
              }
            }
            
            // When the active tab was removed, the first non-menu item becomes active, and a
            // visible dock bar recalculates its layout so the removed tab disappears.
            if (bWasActiveGItemDeleted)
            {
              tbg.MakeFirstNonMenuItemActive();
              if (tbg.Visible && null != tbg.DockBar)
                tbg.DockBar.GroupControl.RecalcLayout(true, false);
            }
          }
        }
      }
    }

    /// <summary>
    /// The edit form receives the selected file's name, or an empty string when no file is
    /// selected. The group view is rebuilt afterwards because the form may have changed the file.
    /// </summary>
    private void toolStripMenuItemEditCollection_Click(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      DisplayModalForm(new RuiFileEditForm(null == rf ? String.Empty : rf.FileName));
      listBoxFiles_SelectedIndexChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Opens the macro editor for the selected file's macros, owned by this control.
    /// </summary>
    private void toolStripMenuItemMacroEditor_Click(object sender, EventArgs e)
    {
      try
      {
        RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
        if (null != rf)
        {
          MacroEditor me = new MacroEditor(rf.Macros, Guid.Empty, Guid.Empty, String.Empty);
          me.ShowDialog(this);
          me.Dispose();
        }
      }
      catch (Exception exc)
      {
        HostUtils.ExceptionReport(exc);
      }
    }

    private void toolStripMenuItemMenuEditor_Click(object sender, EventArgs e)
    {
      try
      {
        RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
        if (null != rf)
        {
          MenuEditorFormEx.Edit(this, rf);
        }
      }
      catch (Exception exc)
      {
        HostUtils.ExceptionReport(exc);
      }
    }

    /// <summary>
    /// The Tools menu state also sets the macro and menu editor items of the file context menu,
    /// which have no handler of their own for this.
    /// </summary>
    private void toolStripMenuItemTools_DropDownOpening(object sender, EventArgs e)
    {
      RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
      bool bEnableItemsForSelected = !(null == rf);
      toolStripMenuItemMacroEditor.Enabled = bEnableItemsForSelected;
      toolStripMenuItemMenuEditor.Enabled = bEnableItemsForSelected;
      toolStripMenuItemMacroLibrary.Enabled = bEnableItemsForSelected;
    }

    /// <summary>
    /// Shows the same macro editor as the file context menu, but with the Rhino main window as
    /// owner instead of this control.
    /// </summary>
    private void toolStripMenuItemMacroLibrary_Click(object sender, EventArgs e)
    {
       RuiFile rf = listBoxFiles.SelectedItem as RuiFile;
       if (null != rf)
       {
          try
          {
             MacroEditor me = new MacroEditor(rf.Macros, Guid.Empty, Guid.Empty, String.Empty);
             me.ShowDialog(RhinoApp.MainWindow());
             me.Dispose();
          }
          catch (Exception exc)
          {
             HostUtils.ExceptionReport(exc);
          }
       }
    }

    /// <summary>
    /// Space toggles the visible state of the single selected row, the same action the list view
    /// runs on a mouse click. Only that row is redrawn, and only when the toggle reports a change.
    /// </summary>
    private void listViewToolBars_KeyDown(object sender, KeyEventArgs e)
    {
      if (Keys.Space == e.KeyCode && 1 == listViewToolBars.SelectedItems.Count)
      {
        ListViewItem item = listViewToolBars.SelectedItems[0];

        if (listViewToolBars.OnClickedOnToggleVisible(item,
                                                      listViewToolBars.ToolBarGroupFromItem(item),
                                                      listViewToolBars.ToolBarFromItem(item)))
        {
          listViewToolBars.RedrawItems(item.Index, item.Index, false);
          BringOptionsDialogToFront();
        }
      }
    }

    // each top level menu has its callbacks here
    // and they are all initially equal, but could be made
    // different in the future if required.
    private void Menu_MouseEnter(object sender, EventArgs e)
    {
      // Repaints the whole control whenever the pointer enters a top-level menu item, so the menu
      // strip background is drawn again.
      this.Refresh();
    }

    private void Menu_MouseLeave(object sender, EventArgs e)
    {
      this.Refresh();
    }

    private void Menu_DropDownClosed(object sender, EventArgs e)
    {
      this.Refresh();
    }

    /// <summary>
    /// Attached in InitializeComponent to the menu strip's MouseEnter; OnLoad attaches
    /// menuStrip1_MouseEnter to the same event as well.
    /// </summary>
    private void On_MouseEnter(object sender, EventArgs e)
    {
      this.Refresh();
    }

    /// <summary>
    /// Wired to the list view's selection event but does nothing; commands read the selection when
    /// they run.
    /// </summary>
    private void listViewToolBars_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
    }
  }
}
