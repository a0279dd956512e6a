/*
 * A modal WinForms dialog edits the tabs of a toolbar group, or a single toolbar, working on
 * clones so the file changes only after OK. The static Edit overloads wrap items in EditGroupItem,
 * show the form, and on OK write each cloned toolbar and group item back to its collection,
 * tearing off any bare toolbar picked as a sidebar. Inside the form, comboBoxTabs picks the
 * wrapper shown; each change first commits the controls into the previous wrapper through
 * UpdateGroupItem, then loads the new one with InitializeGroupItem. Bitmap edits go straight into
 * the file, so the constructor backs them up and FormClosed drops or restores that backup.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;
using ToolBar = Rhino.UI.ToolBar;

namespace RhinoXmlUiDotNet
{
  sealed class ToolBarGroupItemPropertiesForm : Form
  {
#region members
    /// <summary>
    /// Set around selection changes made in code, so that comboBoxTabs_SelectedIndexChanged returns
    /// early instead of committing and reloading the controls a second time.
    /// </summary>
    bool DisableComboBoxTabs_SelectedIndexChanged;

    readonly List<EditGroupItem> m_Items;

    /// <summary>
    /// ID of the group item whose values are currently in the controls; Guid.Empty until a tab with
    /// an Item is loaded, and in the toolbar-only path.
    /// </summary>
    Guid m_SelectedGroupItem = Guid.Empty;

    /// <summary>
    /// Cleared in FormClosed once the bitmap backup has been settled.
    /// </summary>
    RuiFile m_File;

    readonly HelpComponent m_HelpComponent;
    readonly ComboBoxKeySearchHelper m_ComboBoxSidebarSearcer;
    readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
#endregion

#region methods
    /// <summary>
    /// Edits every tab of the item's parent group, with the passed item preselected; throws for a
    /// null item, and reports any other exception and returns Abort.
    /// </summary>
    public static DialogResult Edit(IWin32Window owner, ToolBarGroupItem item)
    {
      if( null == item )
        throw new ArgumentNullException( "item" );
      try
      {
        if( null == owner )
          owner = RhinoApp.MainWindow();

        // Make a copy of item before edits.
        ToolBarGroupItem original_item = item.Clone();
        if( null == original_item )
          return DialogResult.Abort;

        ToolBarGroup group = item.ParentItem;
        Guid original_groupId = group.ID;
        // One wrapper per tab in the group; each wrapper clones its item and toolbar, so nothing
        // in the file changes while the dialog is open.
        List<EditGroupItem> items = new List<EditGroupItem>( group.Count );

        foreach( ToolBarGroupItem i in group )
          items.Add( new EditGroupItem( i ) );

        using( ToolBarGroupItemPropertiesForm form = new ToolBarGroupItemPropertiesForm( items, item.ID ) )
        {
          form.ShowDialog( owner );
          if( DialogResult.OK == form.DialogResult )
          {
            if( original_item.SidebarGuid != item.SidebarGuid )
            {
              // Tell the Sidebar1 to show the ToolBarGroup
              RhinoXmlUiRuiManager.Sidebar1.GroupControl.EmbeddedToolBarGroup = item.File.ToolBarGroups.ItemFrom( original_item.SidebarGuid );
            }

            // Order matters per tab: the toolbar is written first, then any bare toolbar chosen as
            // a sidebar is torn off into a new group whose ID is set on the cloned item, and only
            // then is the item stored, so the stored item carries that new sidebar ID.
            foreach( EditGroupItem i in items )
            {
              if( null != i.ToolBar )
                i.ToolBar.Collection.ModifyItem( i.ToolBar.ID, i.ToolBar );

              if( null != i.SidebarToolBar )
              {
                ToolBarGroup torn = group.File.ToolBarGroups.TearOffToolBar( i.SidebarToolBar.ID );
                if( null != torn )
                  i.Item.SidebarGuid = torn.ID;
              }

              i.Item.ParentItem.ModifyItem( i.Item.ID, i.Item );

              // GroupName stays null when the group name box was disabled, so this rename is
              // skipped for the toolbar-only case.
              if( !string.IsNullOrWhiteSpace( form.GroupName ) && !form.GroupName.Equals( group.TextString ) )
              {
                ToolBarGroup cm = group.Clone();
                cm.TextString = form.GroupName;
                cm.File.ToolBarGroups.ModifyItem( group.ID, cm );
              }
            }
            // The group is read again by its saved ID, so the sidebar setup below uses the group
            // now held in the file's collection after the ModifyItem calls.
            group = group.File.ToolBarGroups.ItemFrom( original_groupId );

            if( null != group )
            {
              ToolBarGroupItem groupItem = group.ActiveGroupItemObject;
              // ActiveGroupItemObject can be null if we are creating a currently empty group.
              if( null != groupItem )
                ToolBarGroupControl.SetSidebars( groupItem, RhinoXmlUiRuiManager.Sidebar1, groupItem.SidebarGuid );
            }
          }
          return form.DialogResult;
        }
      }
      catch( Exception ex )
      {
        HostUtils.ExceptionReport( ex );
      }
      return DialogResult.Abort;
    }


    /// <summary>
    /// Edits a single toolbar with no group: the wrapper has only a ToolBar, so the constructor
    /// disables the sidebar and group controls, and on OK only the toolbar clone is written back.
    /// </summary>
    public static DialogResult Edit( IWin32Window owner, ToolBar toolbar )
    {
      if( null == toolbar )
        throw new ArgumentNullException( "toolbar" );

      try
      {
        if( null == owner )
          owner = RhinoApp.MainWindow();

        List<EditGroupItem> items = new List<EditGroupItem>();
        items.Add( new EditGroupItem( toolbar ) );

        // Guid.Empty means no tab is chosen by ID; the constructor falls back to index 0, the only
        // entry.
        using( ToolBarGroupItemPropertiesForm form = new ToolBarGroupItemPropertiesForm( items, Guid.Empty ) )
        {
          form.ShowDialog( owner );
          if( DialogResult.OK == form.DialogResult )
          {
            EditGroupItem item_toolbar = items[0];
            item_toolbar.ToolBar.Collection.ModifyItem( toolbar.ID, item_toolbar.ToolBar );
          }
          return form.DialogResult;
        }
      }
      catch( Exception ex )
      {
        HostUtils.ExceptionReport( ex );
      }
      return DialogResult.Abort;
    }
#endregion

    ToolBarGroupItemPropertiesForm()
    {
      InitializeComponent();
    }


    /// <summary>
    /// The scan keeps the first file, the first parent group and the first toolbar found among the
    /// wrappers, stopping once all three are set.
    /// </summary>
    ToolBarGroupItemPropertiesForm( List<EditGroupItem> items, Guid groupIdToSelect )
    {
      m_Items = items;
      // Get the RuiFile and ToolBarGroup containing items.
      ToolBar toolbar = null;
      foreach( EditGroupItem editGroupItem in m_Items )
      {
        if( null == m_File )
        {
          if( null != editGroupItem.Item )
            m_File = editGroupItem.Item.File;
          else if( null != editGroupItem.ToolBar )
            m_File = editGroupItem.ToolBar.File;
        }
        if( null == Group && null != editGroupItem.Item )
          Group = editGroupItem.Item.ParentItem;

        if( null == toolbar )
          toolbar = editGroupItem.ToolBar;

        if( null != Group && null != m_File && null != toolbar )
          break;
      }

      InitializeComponent();

      // The backup is made before any bitmap can be edited; FormClosed later deletes it on OK or
      // restores it otherwise.
      if( null != m_File )
        m_File.Bitmaps.MakeBackup();

      m_ComboBoxSidebarSearcer = new ComboBoxKeySearchHelper( components );
      m_ComboBoxSidebarSearcer.ComboBox = comboBoxSidebar;

      if( null == Group || null == m_File )
      {
        labelSidebar.Enabled = comboBoxSidebar.Enabled = false;
      }
      else
      {
        // A "None" entry at index 0 exists only when the file has groups; UpdateGroupItem treats
        // any entry that is not a group as no sidebar group.
        if( m_File.ToolBarGroups.Count > 0 )
        {
          comboBoxSidebar.Items.Add( Rhino.UI.Localization.LocalizeString( "None", this, 170 ) );
          comboBoxSidebar.SelectedIndex = 0;
        }

        List<Object> sortedToolbarAndGroupList = m_File.GetSortedToolbarAndGroupList();
        foreach( Object o in sortedToolbarAndGroupList )
        {
          // The edited group itself is left out of the sidebar choices.
          if( o == Group )
            continue;
          comboBoxSidebar.Items.Add( o );
        }
      }

      foreach( EditGroupItem editGroupItem in items )
      {
        // The combo shows each wrapper through EditGroupItem.ToString. Setting SelectedIndex here
        // fires comboBoxTabs_SelectedIndexChanged; m_SelectedGroupItem is still Empty, so nothing
        // is committed and the chosen tab is loaded into the controls.
        int i = comboBoxTabs.Items.Add( editGroupItem );

        // The Guid.Empty test comes first, so toolbar-only wrappers, whose Item is null, never
        // have Item.ID read here.
        if( Guid.Empty != groupIdToSelect && i >= 0 && editGroupItem.Item.ID == groupIdToSelect )
          comboBoxTabs.SelectedIndex = i;
      }

      if( comboBoxTabs.Items.Count > 0 && comboBoxTabs.SelectedIndex < 0 )
        comboBoxTabs.SelectedIndex = 0;

      // Without a group the group name box is disabled, which also makes buttonOK_Click skip the
      // group name check and leave GroupName null.
      if( null == Group )
      {
        comboBoxTabs.Enabled = labelGroup.Enabled = textBoxGroupName.Enabled = false;
        comboBoxTabs.Visible = labelGroup.Visible = textBoxGroupName.Visible = false;
        groupBoxTabs.Text = Rhino.UI.Localization.LocalizeString( "Toolbar", 460 );
      }
      else
      {
        textBoxGroupName.Text = Group.TextString;
      }

      if( components == null )
        components = new System.ComponentModel.Container();

      // The help component and its per-control requests are attached to components, so Dispose
      // releases them with the form.
      m_HelpComponent = HelpComponent.New( this, "IDH_LAYOUTWORKSPACE_GROUP_TABPROPERTIES", true, components );
      m_HelpComponent.AddHelpRequest( labelTabText, "LAYOUTWORKSPACE_GROUP_TABPROPERTIES_NAME" );
      m_HelpComponent.AddHelpRequest( textBoxName, "LAYOUTWORKSPACE_GROUP_TABPROPERTIES_NAME" );
      m_HelpComponent.AddHelpRequest( labelBitmap, "LAYOUTWORKSPACE_GROUP_TABPROPERTIES_BITMAPS" );
      m_HelpComponent.AddHelpRequest( buttonBitmap, "LAYOUTWORKSPACE_GROUP_TABPROPERTIES_BITMAPS" );
      m_HelpComponent.AddHelpRequest( this, "LAYOUTWORKSPACE_GROUP_TABPROPERTIES" );

      string toolTipMessage = Rhino.UI.Localization.LocalizeString( "Click to edit tab bitmap", 461 );

      toolTip1.SetToolTip( buttonBitmap, toolTipMessage );
      toolTip1.SetToolTip( labelBitmap, toolTipMessage );

      m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent( components, this );
    }


    /// <summary>
    /// OK validates the group name, then commits the tab still shown, since only switching tabs has
    /// committed the others. DialogResult is set only after both checks pass, so a failed check
    /// leaves the dialog open.
    /// </summary>
    void buttonOK_Click( object sender, EventArgs e )
    {
      if( textBoxGroupName.Enabled && string.IsNullOrWhiteSpace( textBoxGroupName.Text ) )
      {
        MessageBox.Show( this,
          Rhino.UI.Localization.LocalizeString( "Group name can not be empty", 462 ),
          Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
        textBoxGroupName.SelectAll();
        textBoxGroupName.Focus();
        return;
      }

      // closingForm is true, so the tabs combo is not refreshed for a form that is about to close.
      if( UpdateGroupItem( SelectedEditGroupItem, true ) )
      {
        if( textBoxGroupName.Enabled )
          GroupName = textBoxGroupName.Text;
        DialogResult = DialogResult.OK;
        this.Close();
      }
    }


    /// <summary>
    /// Copies the controls into the wrapper's clones and returns false, after showing a message and
    /// focusing the name box, on an empty name or a toolbar name used by another toolbar. A null
    /// wrapper returns true so a change from no selection goes ahead.
    /// </summary>
    bool UpdateGroupItem( EditGroupItem editGroupItem, bool closingForm )
    {
      if( null == editGroupItem )
        return true;

      if( string.IsNullOrWhiteSpace( textBoxName.Text ) )
      {
        MessageBox.Show( this,
          Rhino.UI.Localization.LocalizeString( "Name can not be empty", 246 ),
          Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
        textBoxName.SelectAll();
        textBoxName.Focus();
        return false;
      }

      // Make certain toolbar name is is not in use by another toolbar
      if( null != editGroupItem.ToolBar && null != m_File )
      {
        ToolBar t = m_File.ToolBars.ItemFrom( textBoxName.Text );
        // A match with the same ID is the toolbar itself, so keeping its current name passes.
        if( null != t && t.ID != editGroupItem.ToolBar.ID )
        {
          MessageBox.Show( this,
            Rhino.UI.Localization.LocalizeString( "Toolbar name is in use by another toolbar, use a different name.", 463 ),
            Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
          textBoxName.SelectAll();
          textBoxName.Focus();
          return false;
        }
      }

      if( null != editGroupItem.Item )
      {
        editGroupItem.Item.TextString = textBoxName.Text;

        if( null != comboBoxSidebar.SelectedItem )
          comboBoxSidebar.SelectedItem.GetType();

        // A group choice stores its ID directly; a bare toolbar is kept in SidebarToolBar and
        // SidebarGuid is set to Empty here until Edit's tear-off supplies the new group ID. "None"
        // clears both.
        ToolBarGroup sidebar = comboBoxSidebar.SelectedItem as ToolBarGroup;
        editGroupItem.SidebarToolBar = null;
        if( null == sidebar )
        {
          ToolBar toolbar = comboBoxSidebar.SelectedItem as ToolBar;
          if (toolbar != null)
          {
            // Picking a bare toolbar is remembered here; Edit calls TearOffToolBar after OK, and the
            // returned group's ID becomes the sidebar.
            editGroupItem.SidebarToolBar = toolbar;
          }
        }
        editGroupItem.Item.SidebarGuid = null == sidebar ? Guid.Empty : sidebar.ID;
      }

      if( null != editGroupItem.ToolBar )
      {
        editGroupItem.ToolBar.TextString = textBoxName.Text;
        // The three radio buttons map to the display style, with image-only as the fallback when
        // neither of the other two is checked.
        if( m_radio_image_and_text.Checked )
          editGroupItem.ToolBar.ToolBarItemItemDisplayStyle = RuiSettings.ItemDisplayStyle.BitmapAndText;
        else if( m_radio_text_only.Checked )
          editGroupItem.ToolBar.ToolBarItemItemDisplayStyle = RuiSettings.ItemDisplayStyle.Text;
        else
          editGroupItem.ToolBar.ToolBarItemItemDisplayStyle = RuiSettings.ItemDisplayStyle.Bitmap;
      }

      if( !closingForm )
        RefreshComboBoxTabsItem( editGroupItem );

      return true;
    }


    /// <summary>
    /// The combo keeps the text it read from ToString when an item was added, so a renamed wrapper
    /// is removed and put back to refresh its label. For example, oldIndex 2 of 3 items: after
    /// removal the count is 2, so Add puts it back at index 2; otherwise Insert keeps its place.
    /// </summary>
    void RefreshComboBoxTabsItem( EditGroupItem item )
    {
      try
      {
        if( null != item )
        {
          int oldIndex = comboBoxTabs.Items.IndexOf( item );
          if( oldIndex >= 0 )
          {
            // The index might change if the name changes.
            // In order to handle that, remove the item and add it back.
            bool selectItme = (oldIndex == comboBoxTabs.SelectedIndex);
            comboBoxTabs.Items.RemoveAt( oldIndex );
            if( oldIndex >= comboBoxTabs.Items.Count )
              comboBoxTabs.Items.Add( item );
            else
              comboBoxTabs.Items.Insert( oldIndex, item );

            // The flag stops the reselection from committing and reloading the same wrapper again.
            if( selectItme )
            {
              DisableComboBoxTabs_SelectedIndexChanged = true;
              comboBoxTabs.SelectedIndex = oldIndex;
              DisableComboBoxTabs_SelectedIndexChanged = false;
            }
          }
        }
      }
      catch( Exception ex )
      {
        HostUtils.ExceptionReport( ex );
      }
    }


    /// <summary>
    /// Setting the result before Close makes FormClosed restore the bitmap backup.
    /// </summary>
    void buttonCancel_Click( object sender, EventArgs e )
    {
      DialogResult = DialogResult.Cancel;
      this.Close();
    }


    /// <summary>
    /// The button image comes from the file's bitmap cache, so it is detached before the backup is
    /// deleted or restored.
    /// </summary>
    void ToolBarGroupItemPropertiesForm_FormClosed( object sender, FormClosedEventArgs e )
    {
      buttonBitmap.Image = null;
      if( null != m_File )
      {
        // Because this form is used to edit both Groups and Toolbars
        // We have to handle cleanup of bitmaps for both types of form
        // edits here.
        if( DialogResult == DialogResult.OK )
          m_File.Bitmaps.DeleteBackup();
        else
          m_File.Bitmaps.RestoreBackup();
      }
      m_File = null;
    }


    /// <summary>
    /// Both the bitmap button and its link label use this handler. The editor writes into the
    /// file's bitmaps, not into the clone, which is why the constructor backs them up.
    /// </summary>
    private void ButtonImage_Click( object sender, EventArgs e )
    {
      EditGroupItem g = SelectedEditGroupItem;
      if( null != g && null != g.ToolBar && null != m_File )
      {
        // When the toolbar's bitmap ID does not resolve to a bitmap, a blank one is added and its
        // ID given to the cloned toolbar before editing.
        if( null == m_File.Bitmaps.CachedExtractedBitmap( RuiSettings.TabBitmap, g.ToolBar.BitmapID, false ) )
          g.ToolBar.BitmapID = m_File.Bitmaps.AddBlankItem();

        if( DialogResult.OK == BitmapEditor.EditBitmap( this, m_File, g.ToolBar.BitmapID, RuiSettings.TabBitmap ) )
        {
          buttonBitmap.Image = m_File.Bitmaps.CachedExtractedBitmap( RuiSettings.TabBitmap, g.ToolBar.BitmapID, false );
          buttonBitmap.Refresh();
        }
      }
    }


    private void buttonHelp_Click( object sender, EventArgs e )
    {
      HelpDictionary.Dictionary.DoHelp( "IDH_LAYOUTWORKSPACE_GROUP_TABPROPERTIES" );
    }


    /// <summary>
    /// Loads a wrapper into the controls; null clears them and disables the sidebar and bitmap
    /// controls. It also records the item's ID so the next tab change knows which wrapper to
    /// commit.
    /// </summary>
    void InitializeGroupItem( EditGroupItem groupItem )
    {
      ToolBarGroupItem item = null;
      ToolBar toolbar = null;

      m_SelectedGroupItem = Guid.Empty;

      if( null == groupItem )
      {
        m_radio_image_only.Checked = m_radio_text_only.Checked = m_radio_image_and_text.Checked = false;
        textBoxName.Text = string.Empty;
        comboBoxSidebar.Enabled = labelBitmap.Enabled = buttonBitmap.Enabled = false;
        buttonBitmap.Image = null;
        return;
      }

      item = groupItem.Item;
      toolbar = groupItem.ToolBar;

      if( null != item )
        m_SelectedGroupItem = item.ID;

      if( null == toolbar )
      {
        m_radio_image_only.Checked = true;
      }
      else if( toolbar.ToolBarItemItemDisplayStyle == default( RuiSettings.ItemDisplayStyle ) )
      {
        m_radio_image_only.Checked = true;
      }
      else if( toolbar.ToolBarItemItemDisplayStyle == RuiSettings.ItemDisplayStyle.Text )
      {
        m_radio_text_only.Checked = true;
      }
      else if( toolbar.ToolBarItemItemDisplayStyle == RuiSettings.ItemDisplayStyle.BitmapAndText )
      {
        m_radio_image_and_text.Checked = true;
      }
      // The toolbar's name takes precedence over the group item's text, the same order as
      // EditGroupItem.ToString.
      if( null != toolbar )
      {
        textBoxName.Text = toolbar.TextString;
      }
      else if( null != item )
      {
        textBoxName.Text = item.TextString;
      }
      
      if( null == toolbar )
      {
        labelBitmap.Enabled = buttonBitmap.Enabled = false;
      }
      else
      {
        labelBitmap.Enabled = buttonBitmap.Enabled = true;
        // The button is sized to the tab bitmap size plus a 10 by 10 margin around the image.
        buttonBitmap.Image = m_File.Bitmaps.CachedExtractedBitmap( RuiSettings.TabBitmap, toolbar.BitmapID, false );
        buttonBitmap.Size = BitmapCollections.BitmapSize( RuiSettings.TabBitmap ) + new Size( 10, 10 );
      }

      // May need to populate the SelectedItem
      if( null != item && comboBoxSidebar.Items.Count > 0 )
      {
        comboBoxSidebar.Enabled = true;
        comboBoxSidebar.SelectedIndex = 0;
        foreach( Object o in comboBoxSidebar.Items )
        {
          ToolBarGroup g = o as ToolBarGroup;
          if( null != g && g.ID == item.SidebarGuid )
          {
            comboBoxSidebar.SelectedItem = o;
            break;
          }
        }
      }
    }


    /// <summary>
    /// Commits the previously shown wrapper, found by m_SelectedGroupItem, before loading the newly
    /// selected one.
    /// </summary>
    private void comboBoxTabs_SelectedIndexChanged( object sender, EventArgs e )
    {
      // If we programmatically cause comboBoxTabs.SelectedIndex to be set, skip
      if( DisableComboBoxTabs_SelectedIndexChanged )
        return;

      EditGroupItem oldSelection = EditGroupItemFromId( m_SelectedGroupItem );

      // UpdateGroupItem returns false if at it detects error in input
      if( !UpdateGroupItem( oldSelection, false ) )
      {
        // Restore selection to pre-selection state
        DisableComboBoxTabs_SelectedIndexChanged = true;
        // Invalid input puts the selection back on the wrapper still shown in the controls, with
        // the flag set so this handler does not run again.
        SetSelectedGroupItem( m_SelectedGroupItem );
        DisableComboBoxTabs_SelectedIndexChanged = false;
        return;
      }

      EditGroupItem newSelection = SelectedEditGroupItem;
      InitializeGroupItem( newSelection );
    }


    /// <summary>
    /// Linear search by group item ID; wrappers without an Item are skipped, and Guid.Empty returns
    /// null.
    /// </summary>
    EditGroupItem EditGroupItemFromId( Guid id )
    {
      if( Guid.Empty == id )
        return null;

      foreach( EditGroupItem item in m_Items )
      {
        if( null == item.Item )
          continue;

        if( item.Item.ID == id )
          return item;
      }

      return null;
    }


    /// <summary>
    /// Selects the tab whose item ID matches; with no match the selection is cleared.
    /// </summary>
    void SetSelectedGroupItem( Guid itemId )
    {
      if( Guid.Empty == itemId )
        comboBoxTabs.SelectedIndex = -1;

      foreach( Object o in comboBoxTabs.Items )
      {
        EditGroupItem item = o as EditGroupItem;
        if( null != item && itemId == item.Item.ID )
        {
          comboBoxTabs.SelectedItem = o;
          return;
        }
      }

      comboBoxTabs.SelectedIndex = -1;
    }
#region properties
    EditGroupItem SelectedEditGroupItem { get { return comboBoxTabs.SelectedItem as EditGroupItem; } }

    ToolBarGroup Group { get; set; }

    public string GroupName { get; private set; }
#endregion

    #region EditItem
    /// <summary>
    /// Holds clones of a tab's group item and toolbar so edits stay off the file until Edit writes
    /// them back; SidebarToolBar is a pending tear-off chosen in the sidebar combo.
    /// </summary>
    class EditGroupItem
    {
      public EditGroupItem( ToolBarGroupItem item )
      {
        // The toolbar is looked up from the cloned item, and only the copy is kept.
        Item = item.Clone();
        ToolBar toolbar = Item.ToolBar();
        if( null != toolbar )
          ToolBar = toolbar.Clone();
      }

      public EditGroupItem( ToolBar toolbar )
      {
        ToolBar = toolbar.Clone();
      }

      /// <summary>
      /// Supplies the text the tabs combo displays, preferring the toolbar's name.
      /// </summary>
      public override string ToString()
      {
        if( null != ToolBar )
          return ToolBar.TextString;
        return Item.TextString;
      }

      public ToolBarGroupItem Item { get; private set; }
      public ToolBar ToolBar { get; private set; }
      public ToolBar SidebarToolBar { get; set; }
    }
    #endregion

    #region InitializeComponent

    /// <summary>
    /// Disposing the container also disposes the tooltip, the help component and other parts
    /// registered with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls from the form's resources; labelBitmap and buttonBitmap share
    /// ButtonImage_Click, CancelButton maps Esc to buttonCancel, and comboBoxTabs and FormClosed
    /// events are wired here, so code after this call that sets the tabs selection runs the
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBarGroupItemPropertiesForm));
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.buttonBitmap = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.buttonHelp = new System.Windows.Forms.Button();
      this.m_radio_text_only = new System.Windows.Forms.RadioButton();
      this.m_radio_image_and_text = new System.Windows.Forms.RadioButton();
      this.m_radio_image_only = new System.Windows.Forms.RadioButton();
      this.labelBitmap = new System.Windows.Forms.LinkLabel();
      this.comboBoxSidebar = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.labelGroup = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.groupBoxTabs = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelTabText = new System.Windows.Forms.Label();
      this.labelSidebar = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.comboBoxTabs = new System.Windows.Forms.ComboBox();
      this.labelAppearance = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.textBoxGroupName = new System.Windows.Forms.TextBox();
      this.tableLayoutPanelMain.SuspendLayout();
      this.groupBoxTabs.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // textBoxName
      // 
      resources.ApplyResources(this.textBoxName, "textBoxName");
      this.textBoxName.Name = "textBoxName";
      // 
      // buttonBitmap
      // 
      resources.ApplyResources(this.buttonBitmap, "buttonBitmap");
      this.buttonBitmap.Name = "buttonBitmap";
      this.buttonBitmap.UseVisualStyleBackColor = true;
      this.buttonBitmap.Click += new System.EventHandler(this.ButtonImage_Click);
      // 
      // toolTip1
      // 
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ShowAlways = true;
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // m_radio_text_only
      // 
      resources.ApplyResources(this.m_radio_text_only, "m_radio_text_only");
      this.tableLayoutPanel1.SetColumnSpan(this.m_radio_text_only, 2);
      this.m_radio_text_only.Name = "m_radio_text_only";
      this.m_radio_text_only.TabStop = true;
      this.m_radio_text_only.UseVisualStyleBackColor = true;
      // 
      // m_radio_image_and_text
      // 
      resources.ApplyResources(this.m_radio_image_and_text, "m_radio_image_and_text");
      this.tableLayoutPanel1.SetColumnSpan(this.m_radio_image_and_text, 2);
      this.m_radio_image_and_text.Name = "m_radio_image_and_text";
      this.m_radio_image_and_text.TabStop = true;
      this.m_radio_image_and_text.UseVisualStyleBackColor = true;
      // 
      // m_radio_image_only
      // 
      resources.ApplyResources(this.m_radio_image_only, "m_radio_image_only");
      this.tableLayoutPanel1.SetColumnSpan(this.m_radio_image_only, 2);
      this.m_radio_image_only.Name = "m_radio_image_only";
      this.m_radio_image_only.TabStop = true;
      this.m_radio_image_only.UseVisualStyleBackColor = true;
      // 
      // labelBitmap
      // 
      resources.ApplyResources(this.labelBitmap, "labelBitmap");
      this.labelBitmap.LinkColor = System.Drawing.SystemColors.HotTrack;
      this.labelBitmap.Name = "labelBitmap";
      this.labelBitmap.TabStop = true;
      this.labelBitmap.Click += new System.EventHandler(this.ButtonImage_Click);
      // 
      // comboBoxSidebar
      // 
      resources.ApplyResources(this.comboBoxSidebar, "comboBoxSidebar");
      this.tableLayoutPanel1.SetColumnSpan(this.comboBoxSidebar, 2);
      this.comboBoxSidebar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSidebar.FormattingEnabled = true;
      this.comboBoxSidebar.Name = "comboBoxSidebar";
      // 
      // tableLayoutPanelMain
      // 
      resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
      this.tableLayoutPanelMain.Controls.Add(this.buttonHelp, 4, 4);
      this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 3, 4);
      this.tableLayoutPanelMain.Controls.Add(this.buttonOK, 2, 4);
      this.tableLayoutPanelMain.Controls.Add(this.labelGroup, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.groupBoxTabs, 0, 2);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxGroupName, 0, 1);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      // 
      // labelGroup
      // 
      resources.ApplyResources(this.labelGroup, "labelGroup");
      this.labelGroup.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelGroup, 5);
      this.labelGroup.Name = "labelGroup";
      this.labelGroup.RMAUI_UseSpecialColor = false;
      // 
      // groupBoxTabs
      // 
      resources.ApplyResources(this.groupBoxTabs, "groupBoxTabs");
      this.tableLayoutPanelMain.SetColumnSpan(this.groupBoxTabs, 5);
      this.groupBoxTabs.Controls.Add(this.tableLayoutPanel1);
      this.groupBoxTabs.Name = "groupBoxTabs";
      this.groupBoxTabs.TabStop = false;
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.buttonBitmap, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelTabText, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelBitmap, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelSidebar, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.comboBoxTabs, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.comboBoxSidebar, 0, 8);
      this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.m_radio_image_and_text, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.labelAppearance, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.m_radio_text_only, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.m_radio_image_only, 0, 4);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // labelTabText
      // 
      resources.ApplyResources(this.labelTabText, "labelTabText");
      this.labelTabText.Name = "labelTabText";
      // 
      // labelSidebar
      // 
      resources.ApplyResources(this.labelSidebar, "labelSidebar");
      this.labelSidebar.AutoSizeMinimumWidth = true;
      this.tableLayoutPanel1.SetColumnSpan(this.labelSidebar, 2);
      this.labelSidebar.Name = "labelSidebar";
      this.labelSidebar.RMAUI_UseSpecialColor = false;
      // 
      // comboBoxTabs
      // 
      resources.ApplyResources(this.comboBoxTabs, "comboBoxTabs");
      this.tableLayoutPanel1.SetColumnSpan(this.comboBoxTabs, 2);
      this.comboBoxTabs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTabs.FormattingEnabled = true;
      this.comboBoxTabs.Name = "comboBoxTabs";
      this.comboBoxTabs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTabs_SelectedIndexChanged);
      // 
      // labelAppearance
      // 
      resources.ApplyResources(this.labelAppearance, "labelAppearance");
      this.labelAppearance.AutoSizeMinimumWidth = true;
      this.tableLayoutPanel1.SetColumnSpan(this.labelAppearance, 2);
      this.labelAppearance.Name = "labelAppearance";
      this.labelAppearance.RMAUI_UseSpecialColor = false;
      // 
      // textBoxGroupName
      // 
      resources.ApplyResources(this.textBoxGroupName, "textBoxGroupName");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxGroupName, 5);
      this.textBoxGroupName.Name = "textBoxGroupName";
      // 
      // ToolBarGroupItemPropertiesForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ToolBarGroupItemPropertiesForm";
      this.ShowInTaskbar = false;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ToolBarGroupItemPropertiesForm_FormClosed);
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      this.groupBoxTabs.ResumeLayout(false);
      this.groupBoxTabs.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    /// <summary>
    /// Created in InitializeComponent and used by the constructor to register the sidebar searcher,
    /// help and form components.
    /// </summary>
    private System.ComponentModel.IContainer components;
    System.Windows.Forms.Button buttonCancel;
    System.Windows.Forms.Button buttonOK;
    System.Windows.Forms.TextBox textBoxName;
    System.Windows.Forms.Button buttonBitmap;
    System.Windows.Forms.ToolTip toolTip1;
    System.Windows.Forms.Button buttonHelp;
    System.Windows.Forms.RadioButton m_radio_text_only;
    System.Windows.Forms.RadioButton m_radio_image_and_text;
    System.Windows.Forms.RadioButton m_radio_image_only;
    MIROZO.WinForms.RMAUISeparatorLabel labelAppearance;
    System.Windows.Forms.LinkLabel labelBitmap;
    MIROZO.WinForms.RMAUISeparatorLabel labelSidebar;
    System.Windows.Forms.ComboBox comboBoxSidebar;
    System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    MIROZO.WinForms.RMAUISeparatorLabel labelGroup;
    System.Windows.Forms.TextBox textBoxGroupName;
    System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    System.Windows.Forms.Label labelTabText;
    /// <summary>
    /// Lists the EditGroupItem wrappers; its selection decides which wrapper the controls show and
    /// commit.
    /// </summary>
    System.Windows.Forms.ComboBox comboBoxTabs;
    System.Windows.Forms.GroupBox groupBoxTabs;
  }
}
