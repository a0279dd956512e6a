namespace RhinoSplash
{
  partial class TabPanel
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.Label NewTab;
    public System.Windows.Forms.Label RecentTab;
    public System.Windows.Forms.Label OpenTab;
    public System.Windows.Forms.Label LicenseTab;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPanel));
      this.NewTab = new System.Windows.Forms.Label();
      this.RecentTab = new System.Windows.Forms.Label();
      this.OpenTab = new System.Windows.Forms.Label();
      this.LicenseTab = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // NewTab
      // 
      resources.ApplyResources(this.NewTab, "NewTab");
      this.NewTab.BackColor = System.Drawing.Color.WhiteSmoke;
      this.NewTab.Name = "NewTab";
      this.NewTab.Click += new System.EventHandler(this.TabClick);
      this.NewTab.MouseEnter += new System.EventHandler(this.TabMouseOver);
      this.NewTab.MouseLeave += new System.EventHandler(this.TabMouseLeave);
      // 
      // RecentTab
      // 
      resources.ApplyResources(this.RecentTab, "RecentTab");
      this.RecentTab.BackColor = System.Drawing.Color.White;
      this.RecentTab.Name = "RecentTab";
      this.RecentTab.Click += new System.EventHandler(this.TabClick);
      this.RecentTab.MouseEnter += new System.EventHandler(this.TabMouseOver);
      this.RecentTab.MouseLeave += new System.EventHandler(this.TabMouseLeave);
      // 
      // OpenTab
      // 
      resources.ApplyResources(this.OpenTab, "OpenTab");
      this.OpenTab.BackColor = System.Drawing.Color.WhiteSmoke;
      this.OpenTab.Name = "OpenTab";
      this.OpenTab.Click += new System.EventHandler(this.m_OpenButton_Click);
      this.OpenTab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OpenButtonMouseDown);
      this.OpenTab.MouseEnter += new System.EventHandler(this.TabMouseOver);
      this.OpenTab.MouseLeave += new System.EventHandler(this.TabMouseLeave);
      this.OpenTab.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OpenButtonMouseUp);
      // 
      // LicenseTab
      // 
      resources.ApplyResources(this.LicenseTab, "LicenseTab");
      this.LicenseTab.BackColor = System.Drawing.Color.WhiteSmoke;
      this.LicenseTab.Name = "LicenseTab";
      this.LicenseTab.Click += new System.EventHandler(this.TabClick);
      this.LicenseTab.MouseEnter += new System.EventHandler(this.TabMouseOver);
      this.LicenseTab.MouseLeave += new System.EventHandler(this.TabMouseLeave);
      // 
      // TabPanel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.LicenseTab);
      this.Controls.Add(this.OpenTab);
      this.Controls.Add(this.RecentTab);
      this.Controls.Add(this.NewTab);
      this.Name = "TabPanel";
      this.Load += new System.EventHandler(this.TabPanel_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPanel_Paint);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
