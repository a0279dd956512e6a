/*
 * Shows a dialog that finds macros in the first RUI file whose scripts match after normalizing,
 * and lets the user merge each matching group into one macro. A background worker groups the
 * file's macros by a key built from each script, and groups with two or more macros become list
 * box items. Selecting a group stacks one user control per macro that has not been deleted yet.
 * Choosing a macro to keep removes the other controls not marked Keep, points menu items and
 * toolbar buttons that used the removed macros at the kept one, and deletes those macros from the
 * file. The dictionaries are written only by the worker and read only after it completes, while
 * m_DeletedMacroIds lives for the whole dialog so deleted macros stay hidden when a group is shown
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Rhino;
using Rhino.UI;

namespace RhinoXmlUiDotNet.Commands.FindDuplicateMacros
{
  /// <summary>
  /// Dialog that lists macros with duplicate scripts and lets the user merge them
  /// </summary>
  class FindDuplicateMacrosForm : Form
  {
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent = null;

    // Help Impelment
    RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;

    /// <summary>
    /// Maps each normalized script key to the first macro seen with that key, so later macros with
    /// the same key can be recognized as duplicates.
    /// </summary>
    private readonly Dictionary<string, Macro> m_Macros = new Dictionary<string, Macro>();
    /// <summary>
    /// Per key, holds that first macro followed by every later macro with the same key, so each
    /// list has at least two entries.
    /// </summary>
    private readonly Dictionary<string, List<Macro>> m_DuplicateMacros = new Dictionary<string, List<Macro>>();
    /// <summary>
    /// List box items keep their original macro lists, so this set is what hides already deleted
    /// macros when a group is redisplayed.
    /// </summary>
    private readonly HashSet<Guid> m_DeletedMacroIds = new HashSet<Guid>();

    private BackgroundWorker m_worker;

    const int Offset = 2; // spacing around controls
    const int ShrinkWidth = 4; // width to shrink controls by when resizing to account for the panel's border

    /// <summary>
    /// Shows the dialog modally
    /// </summary>
    static public Rhino.Commands.Result DoModal(IWin32Window owner)
    {
      try
      {
        // If this yields null, OnLoad skips processing and the list stays empty.
        RuiFile file = Rhino.UI.RuiEnvironment.FileCollection.File(0);

        using (FindDuplicateMacrosForm window = new FindDuplicateMacrosForm(file))
        {
          if (null == owner)
            owner = RhinoApp.MainWindow();

          // The Close button returns OK and is also the cancel button, so Close and Escape give
          // Success, while the title bar close gives Cancel; any other result falls through to
          // Failure.
          DialogResult rc = window.ShowDialog(owner);
          if (DialogResult.Cancel == rc)
            return Rhino.Commands.Result.Cancel;
          else
            if (DialogResult.OK == rc)
              return Rhino.Commands.Result.Success;
        }
      }
      catch (Exception ex)
      {
        // Any exception is reported here and the command ends with Failure.
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
      }
      return Rhino.Commands.Result.Failure;
    }

    private readonly RuiFile m_File;

    /// <summary>
    /// Constructor
    /// </summary>
    FindDuplicateMacrosForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    protected FindDuplicateMacrosForm(RuiFile file)
    {
      m_File = file;

      InitializeComponent();

      // Initialize from outside the generated code.
      m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);

      // HelpBtn
      m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_RUI_FIND_DUPLICATE_MACROS", true, components);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (!DesignMode)
      {
        if (null != File)
        {
          // Placeholder text, replaced by the groups once the worker completes.
          listBox1.Items.Add("Processing macro list");
          m_worker = new BackgroundWorker();
          m_worker.DoWork += Worker_DoWork;
          m_worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
          m_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// Raised after DoWork finishes; it disposes the worker and fills the list with one item per
    /// duplicate group.
    /// </summary>
    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      m_worker.Dispose();
      m_worker = null;

      listBox1.Items.Clear();
      foreach (KeyValuePair<string, List<Macro>> kvp in m_DuplicateMacros)
        listBox1.Items.Add(new DuplicateMacroListBoxItem(kvp.Key, kvp.Value));
    }

    /// <summary>
    /// Runs off the UI thread and touches no controls, only the two dictionaries. For example,
    /// scripts "_Line" and "!Line" both give "LINE", so they form one group, and a third "-Line" is
    /// appended to it.
    /// </summary>
    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
      foreach (Macro macro in File.Macros)
      {
        string key = KeyFromScript(macro.Script);
        if (m_Macros.ContainsKey(key))
        {
          if (m_DuplicateMacros.ContainsKey(key))
          {
            m_DuplicateMacros[key].Add(macro);
          }
          else
          {
            List<Macro> list = new List<Macro>();
            list.Add(m_Macros[key]);
            list.Add(macro);
            m_DuplicateMacros.Add(key, list);
          }
        }
        else
        {
          m_Macros.Add(key, macro);
        }
      }
    }

    /// <summary>
    /// Newlines become spaces, then underscores, hyphens, exclamation marks, carriage returns and
    /// apostrophes are dropped, and the result is uppercased with the current culture. For example,
    /// "_-Line\r\n" becomes "_-Line\r ", then "Line ", then "LINE ".
    /// </summary>
    private string KeyFromScript(string s)
    {
      // Remove special characters from macro scripts before comparing to the macro scripts in the file
      string key = "";
      // A macro without a script compares as an empty one.
      s = (s ?? string.Empty).Replace('\n', ' ');
      foreach (char c in s)
        if (c != '_' && c != '-' && c != '!' && c != '\r' && c != '\'')
          key += c;

      return key.ToUpper();
    }

    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      foreach (Control control in panelDuplicateMacros.Controls)
        control.Dispose();
      panelDuplicateMacros.Controls.Clear();

      DuplicateMacroListBoxItem item = listBox1.SelectedItem as DuplicateMacroListBoxItem;
      if (null != item)
      {
        // Every control gets the panel's inner width minus ShrinkWidth.
        int width = panelDuplicateMacros.ClientRectangle.Width - ShrinkWidth;

        Point p = new Point(Offset, Offset);
        int shown = 0;
        for (int i = 0; i < item.Macros.Count; i++)
        {
          // Deleted macros are skipped, and because position uses shown rather than i, they leave
          // no gap.
          if (m_DeletedMacroIds.Contains(item.Macros[i].ID))
            continue;
          DuplicateMacroUserControl ctrl = new DuplicateMacroUserControl(new DuplicateMacroItem(item.Macros[i]), new EventHandler(OnUseThisMacro));
          // Stacks controls vertically. For a control 60 high, shown = 2 gives Y = 2 + 2 * 62 = 126.
          p.Y = Offset + shown * (ctrl.Height + Offset);
          shown++;
          ctrl.Location = p;
          ctrl.Width = width;
          ctrl.Visible = true;
          ctrl.BackColor = SystemColors.Control;

          panelDuplicateMacros.Controls.Add(ctrl);
        }

        ResizeDuplicateMacroUserControls();
      }
    }

    /// <summary>
    /// sender is the control whose macro the user chose to keep.
    /// </summary>
    private void OnUseThisMacro(object sender, EventArgs e)
    {
      DuplicateMacroUserControl ctrl = sender as DuplicateMacroUserControl;
      if (null != ctrl)
      {
        List<Guid> duplicateMacrosIds = new List<Guid>();

        panelDuplicateMacros.SuspendLayout();

        // Loop through all the duplicate macros and remove them
        // Loop from the end forwards so that all the locations move up a smaller amount
        for (int i = panelDuplicateMacros.Controls.Count - 1; i >= 0; i--)
        {
          DuplicateMacroUserControl ctrl2 = panelDuplicateMacros.Controls[i] as DuplicateMacroUserControl;
          // The chosen control and any control whose item is marked Keep are left in place.
          if (null != ctrl2 && ctrl2 != ctrl && !ctrl2.MacroItem.Keep)
          {
            // Get all the controls following this one and move them up by the height of this one
            for (int j = i + 1; j < panelDuplicateMacros.Controls.Count; j++)
            {
              DuplicateMacroUserControl ctrl3 = panelDuplicateMacros.Controls[j] as DuplicateMacroUserControl;
              if (null != ctrl3)
              {
                // Each control below the removed one moves up by its height plus Offset, which
                // matches the spacing used when the panel was built.
                ctrl3.Location = new Point(ctrl3.Location.X, ctrl3.Top - (ctrl2.Height + Offset));
              }
            }
            panelDuplicateMacros.Controls.RemoveAt(i);
            duplicateMacrosIds.Add(ctrl2.Macro.ID);
            ctrl2.Dispose();
          }
        }

        panelDuplicateMacros.ResumeLayout(true);

        Guid macroId = ctrl.Macro.ID;

        // Having removed the duplicates, find all the places they were used and replace them with the macro we are keeping
        foreach (Guid Id in duplicateMacrosIds)
        {
          List<Rhino.UI.MenuItem> menuItems = new List<Rhino.UI.MenuItem>();
          List<ToolBarItem> buttons1Items = new List<ToolBarItem>();
          List<ToolBarItem> buttons2Items = new List<ToolBarItem>();

          // Collects the menu items and the two lists of toolbar items that reference this removed
          // macro.
          ctrl.Macro.File.Macros.MacroReferenceCount(Guid.Empty, Id, ref menuItems, ref buttons1Items, ref buttons2Items);

          // k = 0 walks the first toolbar list and k = 1 walks the second.
          for (int k = 0; k < 2; k++)
          {
            foreach (ToolBarItem toolBarItem in k < 1 ? buttons1Items : buttons2Items)
            {
              // Both sides are checked against every removed ID, so one pass repoints a button
              // even if it used two different removed macros.
              bool left = duplicateMacrosIds.Contains(toolBarItem.LeftMacroID);
              bool right = duplicateMacrosIds.Contains(toolBarItem.RightMacroID);
              if (left || right)
              {
                // A copy of the item is edited and passed to ModifyItem, and then the copy is
                // disposed.
                ToolBarItem button = new ToolBarItem(toolBarItem);
                if (left)
                  button.LeftMacroID = macroId;
                if (right)
                  button.RightMacroID = macroId;

                toolBarItem.ParentItem.ModifyItem(toolBarItem.ID, button);

                button.Dispose();
              }
            }
          }

          foreach (Rhino.UI.MenuItem item in menuItems)
          {
            if (item.MacroID == Id)
            {
              var menuItem = new Rhino.UI.MenuItem(item)
              {
                MacroID = macroId
              };
              item.ParentItem.ModifyItem(item.ID, menuItem);
            }
          }

          // Delete the macro from the file
          ctrl.Macro.File.Macros.DeleteItem(Id);
          // Recorded so that redisplaying the group skips this macro.
          m_DeletedMacroIds.Add(Id);
        }


        // With fewer than two controls left, the group has no duplicates remaining, so it is
        // removed from the list.
        if (panelDuplicateMacros.Controls.Count < 2)
          if (listBox1.SelectedIndex >= 0)
            listBox1.Items.RemoveAt(listBox1.SelectedIndex);
        
      }
    }

    private void panelDuplicateMacros_Resize(object sender, EventArgs e)
    {
      ResizeDuplicateMacroUserControls();
    }

    /// <summary>
    /// Called both when the panel resizes and after a group is shown, so the controls always track
    /// the panel's width.
    /// </summary>
    private void ResizeDuplicateMacroUserControls()
    {
      int width = panelDuplicateMacros.ClientRectangle.Width - ShrinkWidth;

      foreach (Control control in panelDuplicateMacros.Controls)
      {
        control.Width = width;
      }
    }

    /// <summary>
    /// Gets a reference to the open RUI file.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rhino.UI.RuiFile File
    {
      get
      {
        return m_File;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the container created in InitializeComponent along with the components it holds.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindDuplicateMacrosForm));
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.panelDuplicateMacros = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.buttonClose = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.label1);
      this.splitContainer1.Panel1.Controls.Add(this.listBox1);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.label2);
      this.splitContainer1.Panel2.Controls.Add(this.panelDuplicateMacros);
      // 
      // listBox1
      // 
      resources.ApplyResources(this.listBox1, "listBox1");
      this.listBox1.FormattingEnabled = true;
      this.listBox1.Name = "listBox1";
      this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
      // 
      // panelDuplicateMacros
      // 
      resources.ApplyResources(this.panelDuplicateMacros, "panelDuplicateMacros");
      this.panelDuplicateMacros.BackColor = System.Drawing.SystemColors.Window;
      this.panelDuplicateMacros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelDuplicateMacros.Name = "panelDuplicateMacros";
      this.panelDuplicateMacros.SizeChanged += new System.EventHandler(this.panelDuplicateMacros_Resize);
      this.panelDuplicateMacros.Resize += new System.EventHandler(this.panelDuplicateMacros_Resize);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      // 
      // FindDuplicateMacrosForm
      // 
      this.AcceptButton = this.buttonClose;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonClose;
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.splitContainer1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FindDuplicateMacrosForm";
      this.ShowInTaskbar = false;
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    private System.Windows.Forms.ToolTip toolTip;
    private SplitContainer splitContainer1;
    private ListBox listBox1;
    private Panel panelDuplicateMacros;
    private Label label1;
    private Label label2;
    private Button buttonClose;
  }
}
