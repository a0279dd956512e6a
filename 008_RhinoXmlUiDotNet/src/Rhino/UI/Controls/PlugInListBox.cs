/*
 * A list box that lists installed Rhino plug-ins by name and maps the selection to a plug-in id.
 * The list is filled when the control is laid out at run time, and again whenever
 * IncludeSelectPlugInItem changes. An optional placeholder item with Guid.Empty can sit at the top
 * of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;

using Rhino.PlugIns;
using Rhino.UI.Forms;

using Rhino.UI;

namespace Rhino.UI.Controls
{
  internal class PlugInListBox : ListBox
  {
    #region statics
    #endregion

    #region members
    /// <summary>
    /// Backing field for IncludeSelectPlugInItem; when true, the first item is the placeholder
    /// whose id is Guid.Empty.
    /// </summary>
    protected bool m_bIncludeSelectPlugInItem;
    #endregion

    #region constructors
    public PlugInListBox()
    {
      this.Sorted = true;
      InitializeComponent();
    }

    #endregion

    #region event handlers
    protected override void InitLayout()
    {
      base.InitLayout();

      // Skipped in the designer so the plug-in lookup runs only in a live Rhino session.
      if (!this.DesignMode)
      {
        InitializePlugInList();
      }
    }
    #endregion

    #region methods

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public void InitializePlugInList()
    {
      Items.Clear();
      // Sorting is turned off, even though the constructor turned it on, so the placeholder stays
      // first. The names are already ordered by the OrderBy below.
      Sorted = false;

      if (this.IncludeSelectPlugInItem)
      {
        Items.Add(new PlugInListControlItem(Guid.Empty, "Select plug-in"));
      }

      // Ordered by display name, then wrapped as items that keep the plug-in id as the key.
      PlugInListControlItem[] items = PlugIn.GetInstalledPlugIns()
        .OrderBy(item => item.Value)
        .Select(item => new PlugInListControlItem(item.Key, item.Value))
        .ToArray();

      Items.AddRange(items);
    }
    #endregion

    #region properties
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid SelectedPlugInID
    {
      get
      {
        PlugInListControlItem item = this.SelectedItem as PlugInListControlItem;
        // Returns Guid.Empty both when nothing is selected and when the placeholder is selected.
        return item == null ? Guid.Empty : item.PlugInID;
      }
      set
      {
        // Linear search for the first item with a matching id. If nothing matches, the index stays
        // -1 and the selection is cleared. Guid.Empty selects the placeholder when it is present.
        int selectedIndex = -1;
        for (int itemIndex = 0; selectedIndex < 0 && itemIndex < Items.Count; itemIndex++)
        {
          PlugInListControlItem li = Items[itemIndex] as PlugInListControlItem;
          if (li != null && li.PlugInID == value)
            selectedIndex = itemIndex;          
        }
        this.SelectedIndex = selectedIndex;
      }
    }

    public bool IncludeSelectPlugInItem
    {
      get
      {
        return m_bIncludeSelectPlugInItem;
      }
      set 
      {
        // The list is rebuilt only on an actual change, which discards the current selection.
        if (m_bIncludeSelectPlugInItem != value)
        {
          m_bIncludeSelectPlugInItem = value;

          if (!this.DesignMode)
          {
            InitializePlugInList();
          }
        }
      }
    }
    #endregion

    #region overriden methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region private stuff
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Visual Component Designer
    // It can be modified using the Visual Component Designer.
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlugInListBox));
      this.SuspendLayout();
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "PlugInListBox";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
