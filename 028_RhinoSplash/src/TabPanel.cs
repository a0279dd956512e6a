using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RhinoSplash
{
  internal partial class TabPanel : UserControl
  {
    private readonly Color activeTabColor = UiColors.ActiveTabColor;
    private readonly Color inactiveTabColor = UiColors.InactiveTabColor;
    private readonly Color hoverTabColor = UiColors.TabHoverColor;
    private Tabs m_activeTab;
    
    // Events
    public event EventHandler<TabActivatedEventArgs> TabActivated;
    public event EventHandler<TabDeactivatedEventArgs> TabDeactivated;

    /// <summary>
    /// The panel's own activate and deactivate handlers are subscribed here, before any outside
    /// subscriber, so the label colours are updated before outside handlers run. The loop also
    /// overrides the designer back colours, so every label, including OpenTab, starts with the
    /// inactive colour.
    /// </summary>
    public TabPanel()
    {
      InitializeComponent();

      // add event hooks
      TabActivated += TabPanel_TabActivated;
      TabDeactivated += TabPanel_TabDeactivated;

      foreach (var item in this.Controls)
      {
        if (item is Label)
        {
          Label l = (Label)item;
          l.BackColor = this.inactiveTabColor;
        }
      }
    }

    /// <summary>
    /// Called when a tab has been deactivated.
    /// </summary>
    void TabPanel_TabDeactivated(object sender, TabDeactivatedEventArgs e)
    {
      Label tabLabel = GetTabLabel(e.tab);
      tabLabel.BackColor = inactiveTabColor;
    }

    /// <summary>
    /// Called when a tab has been activated.
    /// </summary>
    void TabPanel_TabActivated(object sender, TabActivatedEventArgs e)
    {
      Label tabLabel = GetTabLabel(e.tab);
      tabLabel.BackColor = activeTabColor;
    }

    //Mouse over
    private void TabMouseOver(object sender, EventArgs e)
    {
      Label tb = sender as Label;
      if (null == tb)
        return;

      // If active tab don't do any changes
      if (ActiveTab != Tabs.null_tab && tb == GetTabLabel(ActiveTab))
        return;

      tb.BackColor = this.hoverTabColor;
    }

    /// <summary>
    /// The old tab is deactivated before the new value is stored, so the old tab goes back to the
    /// inactive colour first. Setting the same tab again raises both events and leaves it active.
    /// null_tab raises no event because GetTabLabel throws for it.
    /// </summary>
    public Tabs ActiveTab
    {
      get { return m_activeTab; }
      set
      {
        // When changing the tab current tab need to unlight
        if (m_activeTab != Tabs.null_tab)
        {
          if (this.TabDeactivated != null)
          {
            TabDeactivatedEventArgs args = new TabDeactivatedEventArgs();
            args.tab = m_activeTab;
            this.TabDeactivated(this, args);
          }
        }
        // When toggle tab highlight new tab
        m_activeTab = value;
        if (m_activeTab != Tabs.null_tab)
        {
          if (this.TabActivated != null)
          {
            TabActivatedEventArgs args = new TabActivatedEventArgs();
            args.tab = this.ActiveTab;
            this.TabActivated(this, args);
          }
        }

        // Repaint so the underline and side borders move to the new tab.
        this.Invalidate();
      }
    }

    /// <summary>
    /// Throws for any value other than New, Recent and License. The hover and leave handlers call
    /// this with ActiveTab only once a tab is active.
    /// </summary>
    Label GetTabLabel(Tabs tab)
    {
      switch (tab)
      {
        case Tabs.New:
          return this.NewTab;
        case Tabs.Recent:
          return this.RecentTab;
        case Tabs.License:
          return this.LicenseTab;
        default:
          throw new Exception("Unexpected tab: " + tab.ToString());
      }
    }

    /// <summary>
    /// OpenTab is not wired to this handler; it uses m_OpenButton_Click. A click from any other
    /// sender throws.
    /// </summary>
    private void TabClick(object sender, EventArgs e)
    {
      Label tb = sender as Label;
      if (tb == this.NewTab)
        ActiveTab = Tabs.New;
      else if (tb == this.RecentTab)
        ActiveTab = Tabs.Recent;
      else if (tb == this.LicenseTab)
        ActiveTab = Tabs.License;
      else if (tb == null)
        throw new Exception("Unexpected TabClick");
      else
        throw new Exception("Unexpected TabClick: " + tb.Name);
    }

    private void TabMouseLeave(object sender, EventArgs e)
    {
      Label tb = sender as Label;
      if (null == tb)
        return;
      if (ActiveTab == Tabs.null_tab || tb != GetTabLabel(ActiveTab))
        tb.BackColor = this.inactiveTabColor;
    }

    private void m_OpenButton_Click(object sender, EventArgs e)
    {
      SplashController.ShowFileOpenDialog();
    }

    private void OpenButtonMouseDown(object sender, MouseEventArgs e)
    {
      Label tb = sender as Label;
      if (null == tb)
        return;
      tb.BackColor = this.activeTabColor;
    }

    private void OpenButtonMouseUp(object sender, MouseEventArgs e)
    {
      Label tb = sender as Label;
      if (null == tb)
        return;
      // On release the pointer is still over the button, so it returns to the hover colour.
      // MouseLeave later resets it to the inactive colour.
      tb.BackColor = this.hoverTabColor;
    }

    /// <summary>
    /// Localization runs first because it can change label text and sizes from resources. The
    /// layout below is then built from those sizes.
    /// </summary>
    private void TabPanel_Load(object sender, EventArgs e)
    {

      RhinoWindows.Localization.WinFormExtensions.LocalizeControl(this);

      // One pixel less than the panel height leaves the bottom row free for the border line drawn
      // in Paint.
      this.RecentTab.Height = this.Height - 1;
      this.NewTab.Height = this.Height - 1;
      this.OpenTab.Height = this.Height - 1;
      this.LicenseTab.Height = this.Height - 1;

      // Tabs sit left to right with a one-pixel gap for the vertical borders. For example,
      // NewTab.Right 80 gives RecentTab.Left 81.
      this.RecentTab.Left = this.NewTab.Right + 1;
      this.OpenTab.Left = this.RecentTab.Right + 1;
      this.LicenseTab.Left = this.OpenTab.Right + 1;
    }

    /// <summary>
    /// Nothing is drawn when no tab is active. Otherwise the bottom border runs under the other
    /// tabs, and the selected tab gets a line in its own colour so it looks joined to the page
    /// below.
    /// </summary>
    private void TabPanel_Paint(object sender, PaintEventArgs e)
    {
      Rectangle rect = this.ClientRectangle;

      // Find out what tab is active
      Label selected = null;
      switch (this.ActiveTab)
      {
        case Tabs.New:
          selected = this.NewTab;
          break;

        case Tabs.Recent:
          selected = this.RecentTab;
          break;

        case Tabs.License:
          selected = this.LicenseTab;
          break;

        default:
          return;
      }

      // Get tabs client rectangle
      Rectangle tabRect = selected.ClientRectangle;
      // ClientRectangle starts at the origin, so it is shifted into panel coordinates.
      tabRect.Offset(selected.Location);
      Pen borderPen = new Pen(UiColors.Border, 1.0f);
      Pen activePen = new Pen(UiColors.ActiveTabColor, 1.0f);
      // Bottom Line for selected tab
      e.Graphics.DrawLine(activePen, tabRect.Left, rect.Bottom - 1, tabRect.Right - 1, rect.Bottom - 1);

      // Bottom line for not selected tab
      e.Graphics.DrawLine(borderPen, rect.Left, rect.Bottom - 1, tabRect.Left - 1, rect.Bottom - 1);
      // Rectangle.Right is one past the last pixel column, so this line starts just after the
      // selected tab.
      e.Graphics.DrawLine(borderPen, tabRect.Right, rect.Bottom - 1, rect.Right, rect.Bottom - 1);

      // Left/Top/Right/Bottom Line
      e.Graphics.DrawLine(borderPen, tabRect.Left - 1, rect.Top, tabRect.Left - 1, rect.Bottom);
      e.Graphics.DrawLine(borderPen, tabRect.Right, rect.Top, tabRect.Right, rect.Bottom);

      // Left/Top/Right/Bottom Line
      e.Graphics.DrawLine(borderPen, rect.Left, rect.Top, rect.Left, rect.Bottom);
    }
  }

  /// <summary>
  /// Class for tab activate event.
  /// </summary>
  internal class TabActivatedEventArgs : EventArgs
  {
    /// <summary>
    /// Tab that has been activated.
    /// </summary>
    public Tabs tab;
  }

  /// <summary>
  /// Class for tab deactivate event.
  /// </summary>
  internal class TabDeactivatedEventArgs : EventArgs
  {
    /// <summary>
    /// Tab that has been deactivated.
    /// </summary>
    public Tabs tab;
  }
}
