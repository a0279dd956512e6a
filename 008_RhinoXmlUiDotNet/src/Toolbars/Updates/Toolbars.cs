/*
 * Builds the Rhino options page that controls automatic updates and usage statistics, and adds a
 * hidden command and a native-mode lookup beside it. When the page loads, it reads the update
 * settings from CheckForUpdates and from the registry and shows them. It then calls
 * UpdateStabilityLevel and UpdateStatus to set the combo selection and the status labels. Event
 * handlers write each later user change straight back to CheckForUpdates or to the registry.
 * UpdatesAndStatisticsOptions keeps one instance of the control and hands it to Rhino's options
 * dialog.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TelteRaUpdateClient;
using Microsoft.Win32;
using Rhino;
using Rhino.Commands;
using Rhino.ApplicationSettings;
using Rhino.Runtime;
using Rhino.UI;
using RhinoWindows.WindowsLocalization;
using Toolbars;
using Toolbars.Properties;
using Toolbars.RhinoExpired;
using Toolbars.Updates;
using DialogResult = System.Windows.Forms.DialogResult;
using Image = System.Drawing.Image;

namespace Toolbars.Updates
{
  public sealed class TelteRaUpdateOptionsPageControl : UserControl
  {
    /// <summary>
    /// Pairs a stability level with its localized label; ToString returns the label because the
    /// combo box shows each item through ToString when it has no DisplayMember.
    /// </summary>
    private class StabilityLevelDescription
    {
      public StabilityLevelDescription(StabilityLevel level, string description)
      {
        StabilityLevel = level;
        Description = description;
      }

      public StabilityLevel StabilityLevel { get; }

      private string Description { get; }

      public override string ToString()
      {
        return Description;
      }
    }

    /// <summary>
    /// Designer container; Dispose releases it along with the control.
    /// </summary>
    private IContainer components;

    private CheckBox checkbox_UseNewSystem;
    private Panel panel1;
    private TextBox textEmailAddress;
    private Label label1;
    private Label lblUpdateStatus;
    private Label lblAvailableVersion;
    private Label lblDownloading;
    private Label lblPercentDownloaded;
    private Label lblInstallInstructions;
    private Panel panelDownloading;
    private Label lblInstallerFilename;
    private Label lblDownloadHost;
    private Label label2;
    private ComboBox comboStabilityLevel;
    private Panel panel2;
    private PictureBox imgUpdate;
    private Panel panelUpdateFrequency;
    private Label label3;
    private PictureBox pictureBox1;
    private TextBox textHostId;
    private Label label5;
    private Label lblLastCheckDate;
    private Label label4;
    private RhinoWindows.Controls.LinkLabel linklabel2;
    private TableLayoutPanel tblUpdateFrequency;
    private TableLayoutPanel tableContent;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panelUsage;
    private Panel panel3;
    private TableLayoutPanel tableUsageStats;
    private TableLayoutPanel tableBody;
    private Label lblInstalledVersion;
    private Label lblVersionInfo;
    private RhinoWindows.Controls.LinkLabel linklabelCheckNow;
    private TableLayoutPanel tableLayoutPanel3;

    public TelteRaUpdateOptionsPageControl()
    {
      // Fonts are set after InitializeComponent, because the designer's ApplyResources calls would
      // otherwise overwrite them.
      InitializeComponent();
      Font = Fonts.NormalFont;
      // Main control area fonts
      linklabelCheckNow.Font = Fonts.NormalFont;
      linklabel2.Font = Fonts.NormalFont;
      lblUpdateStatus.Font = Fonts.BoldHeadingFont;
      lblInstallInstructions.Font = Fonts.NormalFont;
      checkbox_UseNewSystem.Font = Fonts.NormalFont;
    }

    /// <summary>
    /// Per-user email stored under HKCU; the getter returns null when the key or its "email" value
    /// is missing.
    /// </summary>
    private static string UserEmailAddress
    {
      get
      {
        const string keyname = @"Software\TelteRa";
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyname))
        {
          return (string)key?.GetValue("email");
        }
      }
      set
      {
        const string keyname = @"Software\TelteRa";
        // CreateSubKey opens the key, or creates it if it is absent, so the first write succeeds
        // on a fresh profile.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyname))
        {
          if (key == null)
            return;
          // Blank or whitespace-only input is stored as an empty string rather than deleting the
          // value.
          if (string.IsNullOrWhiteSpace(value))
            value = "";
          key.SetValue("email", value);
        }
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      // base.OnLoad raises the Load event, so LocalizeControl runs first and the explicit texts
      // below replace whatever it set.
      base.OnLoad(e);
      // Check for updates controls
      lblInstalledVersion.Text = Localization.LocalizeString("Installed Version:", 340);
      lblVersionInfo.Text = GetRhinoVersion();
      linklabelCheckNow.Text = Localization.LocalizeString("Check Now...", 278);
      // Usage statistics controls
      linklabel2.Text = Localization.LocalizeString("Learn more about usage statistics", 279);

      // Setting Checked fires CheckedChanged only when the value actually changes; the handler
      // then writes the same value back and enables panel1.
      checkbox_UseNewSystem.Checked = CheckForUpdates.UseNewUpdateSystem;
      if (!RhinoApp.IsInternetAccessAllowed)
      {
        checkbox_UseNewSystem.Enabled = false;
      }
      // A status value of 2 also locks the checkbox; the stored choice stays visible but cannot be
      // changed.
      if (RhinoApp.UpdatesAndStatisticsStatus == 2)
      {
        checkbox_UseNewSystem.Enabled = false;
      }
      panel1.Enabled = checkbox_UseNewSystem.Checked;

      textEmailAddress.Text = UserEmailAddress;

      Installation ins = Rhino.RhinoApp.InstallationType;
      // Non-beta installs get the two service-release levels, and daily-build mode adds two more.
      // A beta without daily builds gets an empty combo and a hidden panel.
      if (ins != Installation.Beta && ins != Installation.BetaLab)
      {
        comboStabilityLevel.Items.Add(new StabilityLevelDescription(StabilityLevel.ServiceRelease, Localization.LocalizeString("Service Release", 75)));
        comboStabilityLevel.Items.Add(new StabilityLevelDescription(StabilityLevel.ServiceReleaseCandidate, Localization.LocalizeString("Service Release Candidate", 28)));
        panelUpdateFrequency.Visible = true;
      }
      else
      {
        // When not Service Release version show the update freqency only if daily builds are enabled
        panelUpdateFrequency.Visible = CheckForUpdates.DailyBuildsEnabled;
      }
      if (CheckForUpdates.DailyBuildsEnabled)
      {
        comboStabilityLevel.Items.Add(new StabilityLevelDescription(StabilityLevel.ServiceReleaseDaily, Localization.LocalizeString("Service Release (Daily)", 112)));
        comboStabilityLevel.Items.Add(new StabilityLevelDescription(StabilityLevel.TrunkDaily, Localization.LocalizeString("Trunk (Daily)", 277)));
      }

      const string registryRoot = @"Software\TelteRa\";
      // A 64-bit process reads the Wow6432Node branch of HKLM and a 32-bit process reads
      // Software\TelteRa\ directly.
      string keyname = Environment.Is64BitProcess
        ? @"Software\Wow6432Node\TelteRa"
        : registryRoot;
      RegistryKey key = Registry.LocalMachine.OpenSubKey(keyname);
      if (key?.GetValue("Instance") is string instance && !string.IsNullOrEmpty(instance))
      {
        textHostId.Text = instance;
      }

      // Items must be added before this call, because it selects by searching the items already in
      // the list.
      UpdateStabilityLevel();
      UpdateStatus();

      // Docking and refreshing run last, so the table lays out with every label and combo item in
      // place.
      tblUpdateFrequency.Dock = DockStyle.Fill;
      tblUpdateFrequency.Refresh();
    }

    /// <summary>
    /// Shows one of four states: unavailable (null status), update ready, downloading, or up to
    /// date. Each state sets its own text, icon and panel visibility.
    /// </summary>
    void SetLabelsFromStatus(ProductUpdateStatus status)
    {
      lblInstallInstructions.Visible = false;
      lblPercentDownloaded.Visible = false;
      string strVersionPrepend = Localization.LocalizeString("Version ", 406);
      // Re-syncs panel enablement with the stored setting each time the status is shown.
      panel1.Enabled = CheckForUpdates.UseNewUpdateSystem;
      if (status == null)
      {
        lblUpdateStatus.Text = Localization.LocalizeString("The TelteRa Update Service is unavailable", 251);
        imgUpdate.Image = ResizeImage(Resources.UpdateError);
        panelDownloading.Visible = false;
        // Returning early leaves the last-check, version and host labels as they were.
        return;
      }

      if (status.IsUpdateAvailable)
      {
        lblUpdateStatus.Text = Localization.LocalizeString("A new version of Rhino is ready to install.", 252);
        lblInstallInstructions.Visible = true;
        lblDownloading.Text = Localization.LocalizeString("Downloaded:", 253);
        imgUpdate.Image = ResizeImage(Resources.UpdateAvailable);
      }
      else if (status.IsUpdateDownloading && status.DownloadPercentComplete > 0)
      {
        lblUpdateStatus.Text = Localization.LocalizeString("Downloading a new version of Rhino now.", 254);
        panelDownloading.Visible = true;
        lblPercentDownloaded.Visible = true;
        if (status.DownloadingVersion != null)
          lblAvailableVersion.Text = strVersionPrepend + status.DownloadingVersion;
        lblDownloading.Text = Localization.LocalizeString("Downloading:", 255);
        imgUpdate.Image = ResizeImage(Resources.UpdateDownloading);
      }
      else
      {
        lblUpdateStatus.Text = Localization.LocalizeString("This Rhino is up-to-date", 256);
        panelDownloading.Visible = false;
        imgUpdate.Image = ResizeImage(Resources.UpToDate);
      }

      // DateTime.MinValue marks a check that has never run, so it shows "Never" instead of the
      // default date.
      lblLastCheckDate.Text = status.LastCheckDate == DateTime.MinValue ? Localization.LocalizeString("Never", 453) : status.LastCheckDate.ToString();
      if (status.AvailableVersion != null)
        lblAvailableVersion.Text = strVersionPrepend + status.AvailableVersion;
      if (!string.IsNullOrEmpty(status.InstallerPath))
        lblInstallerFilename.Text = Path.GetFileName(status.InstallerPath);
      // The {0:0.0} format keeps one decimal place; a value of 42.37 becomes "42.4% downloaded".
      // The label is shown only in the downloading branch.
      lblPercentDownloaded.Text = string.Format(Localization.LocalizeString("{0:0.0}% downloaded", 407), status.DownloadPercentComplete);
      if (status.LastCheckUri != null)
      {
        lblDownloadHost.Text = Localization.LocalizeString("From ", 408) + status.LastCheckUri.Host;
      }
    }

    /// <summary>
    /// Returns a new bitmap drawn at the picture box's current size with high-quality scaling. Null
    /// input gives null, which clears the image.
    /// </summary>
    Image ResizeImage(Image src)
    {
      if (src == null)
        return null;

      int w = imgUpdate.Width;
      int h = imgUpdate.Height;
      var bmp = new Bitmap(w, h);
      using (Graphics gfx = Graphics.FromImage(bmp))
      {
        gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        gfx.DrawImage(src, new Rectangle(0,0,w,h));
        // Returning inside the using block disposes the Graphics object but not the bitmap, which
        // the caller receives.
        return bmp;
      }
    }

    /// <summary>
    /// Persists the choice immediately and greys out every dependent setting when updates are
    /// turned off.
    /// </summary>
    private void checkbox_UseNewSystem_CheckedChanged(object sender, EventArgs e)
    {
      CheckForUpdates.UseNewUpdateSystem = checkbox_UseNewSystem.Checked;
      panel1.Enabled = checkbox_UseNewSystem.Checked;
    }

    void UpdateStatus()
    {
      // The status may be null; SetLabelsFromStatus handles that as the service being unavailable.
      var status = CheckForUpdates.GetUpdateStatus();
      SetLabelsFromStatus(status);
    }

    /// <summary>
    /// Selects the first item whose level equals the stored minimum. If none matches, the selection
    /// is left unchanged.
    /// </summary>
    void UpdateStabilityLevel()
    {
      var current = CheckForUpdates.MinimumStabilityLevel;
      for (int i = 0; i < comboStabilityLevel.Items.Count; i++)
      {
        if (comboStabilityLevel.Items[i] is StabilityLevelDescription item
          && current == item.StabilityLevel)
        {
          // Setting SelectedIndex fires SelectedIndexChanged, which writes the same level back to
          // CheckForUpdates.
          comboStabilityLevel.SelectedIndex = i;
          return;
        }
      }
    }

    private void comboStabilityLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedItem is null when no item is selected; the pattern match skips the write in that
      // case.
      if (!(comboStabilityLevel.SelectedItem is StabilityLevelDescription stabilityLevelDescription))
        return;
      CheckForUpdates.MinimumStabilityLevel = stabilityLevelDescription.StabilityLevel;
    }

    private void textEmailAddress_TextChanged(object sender, EventArgs e)
    {
      // Runs on every keystroke, so each edit is written to the registry at once.
      UserEmailAddress = textEmailAddress.Text;
    }

    private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // UseShellExecute must be true for a URL to open in the default browser, because .NET Core
      // defaults it to false.
      System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.rhino3d.com/5/usage_statistics.asp") { UseShellExecute = true });
    }

    private void TelteRaUpdateOptionsPageControl_Load(object sender, EventArgs e)
    {
      this.LocalizeControl();
    }

    private void linkLabelCheckNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // This handler does not call UpdateStatus, so the labels keep their current values after the
      // check starts.
      CheckForUpdates.ManualCheckForUpdates();
    }

    string GetRhinoVersion()
    {
      var sb = new System.Text.StringBuilder();
      Version ver = RhinoApp.Version;
      sb.Append(Localization.LocalizeString("Work In Progress", 73));
      sb.Append(" (");
      if (RhinoApp.BuildDate == DateTime.MinValue)
        sb.Append("Developer Build");
      else
      {
        sb.Append($"{ver.Major}.{ver.Minor}.{ver.Build}.{ver.Revision}").Append(", ");
        sb.Append(RhinoApp.BuildDate.ToString("yyyy-MM-dd"));
      }
      sb.Append(")");
      return sb.ToString();
    }

    /// <summary>
    /// Standard designer disposal; child controls are disposed by the base class.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelteRaUpdateOptionsPageControl));
      this.checkbox_UseNewSystem = new System.Windows.Forms.CheckBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.tableContent = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panelUsage = new System.Windows.Forms.Panel();
      this.label3 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.tableUsageStats = new System.Windows.Forms.TableLayoutPanel();
      this.linklabel2 = new RhinoWindows.Controls.LinkLabel();
      this.label1 = new System.Windows.Forms.Label();
      this.textEmailAddress = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.textHostId = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.panelUpdateFrequency = new System.Windows.Forms.Panel();
      this.tblUpdateFrequency = new System.Windows.Forms.TableLayoutPanel();
      this.label2 = new System.Windows.Forms.Label();
      this.comboStabilityLevel = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.lblInstalledVersion = new System.Windows.Forms.Label();
      this.lblVersionInfo = new System.Windows.Forms.Label();
      this.lblLastCheckDate = new System.Windows.Forms.Label();
      this.linklabelCheckNow = new RhinoWindows.Controls.LinkLabel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.imgUpdate = new System.Windows.Forms.PictureBox();
      this.lblUpdateStatus = new System.Windows.Forms.Label();
      this.lblInstallInstructions = new System.Windows.Forms.Label();
      this.panelDownloading = new System.Windows.Forms.Panel();
      this.lblDownloadHost = new System.Windows.Forms.Label();
      this.lblDownloading = new System.Windows.Forms.Label();
      this.lblAvailableVersion = new System.Windows.Forms.Label();
      this.lblInstallerFilename = new System.Windows.Forms.Label();
      this.lblPercentDownloaded = new System.Windows.Forms.Label();
      this.tableBody = new System.Windows.Forms.TableLayoutPanel();
      this.panel1.SuspendLayout();
      this.tableContent.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelUsage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.panel3.SuspendLayout();
      this.tableUsageStats.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.panelUpdateFrequency.SuspendLayout();
      this.tblUpdateFrequency.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgUpdate)).BeginInit();
      this.panelDownloading.SuspendLayout();
      this.tableBody.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkbox_UseNewSystem
      // 
      resources.ApplyResources(this.checkbox_UseNewSystem, "checkbox_UseNewSystem");
      this.checkbox_UseNewSystem.Name = "checkbox_UseNewSystem";
      this.checkbox_UseNewSystem.UseVisualStyleBackColor = true;
      this.checkbox_UseNewSystem.CheckedChanged += new System.EventHandler(this.checkbox_UseNewSystem_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.tableContent);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // tableContent
      // 
      resources.ApplyResources(this.tableContent, "tableContent");
      this.tableContent.Controls.Add(this.tableLayoutPanel1, 0, 3);
      this.tableContent.Controls.Add(this.panelUpdateFrequency, 0, 1);
      this.tableContent.Controls.Add(this.panel2, 0, 0);
      this.tableContent.Controls.Add(this.panelDownloading, 0, 2);
      this.tableContent.Name = "tableContent";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.panelUsage, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // panelUsage
      // 
      this.panelUsage.Controls.Add(this.label3);
      this.panelUsage.Controls.Add(this.pictureBox1);
      resources.ApplyResources(this.panelUsage, "panelUsage");
      this.panelUsage.Name = "panelUsage";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BackColor = System.Drawing.Color.Silver;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.tableUsageStats);
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // tableUsageStats
      // 
      resources.ApplyResources(this.tableUsageStats, "tableUsageStats");
      this.tableUsageStats.Controls.Add(this.linklabel2, 0, 0);
      this.tableUsageStats.Controls.Add(this.label1, 0, 1);
      this.tableUsageStats.Controls.Add(this.textEmailAddress, 0, 2);
      this.tableUsageStats.Controls.Add(this.tableLayoutPanel3, 0, 3);
      this.tableUsageStats.Name = "tableUsageStats";
      // 
      // linklabel2
      // 
      resources.ApplyResources(this.linklabel2, "linklabel2");
      this.linklabel2.ForeColor = System.Drawing.Color.MediumBlue;
      this.linklabel2.Name = "linklabel2";
      this.linklabel2.TabStop = true;
      this.linklabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // textEmailAddress
      // 
      resources.ApplyResources(this.textEmailAddress, "textEmailAddress");
      this.textEmailAddress.Name = "textEmailAddress";
      this.textEmailAddress.TextChanged += new System.EventHandler(this.textEmailAddress_TextChanged);
      // 
      // tableLayoutPanel3
      // 
      resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
      this.tableLayoutPanel3.Controls.Add(this.textHostId, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      // 
      // textHostId
      // 
      this.textHostId.BackColor = System.Drawing.SystemColors.Control;
      this.textHostId.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.textHostId, "textHostId");
      this.textHostId.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.textHostId.Name = "textHostId";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.label5.Name = "label5";
      // 
      // panelUpdateFrequency
      // 
      resources.ApplyResources(this.panelUpdateFrequency, "panelUpdateFrequency");
      this.panelUpdateFrequency.Controls.Add(this.tblUpdateFrequency);
      this.panelUpdateFrequency.Name = "panelUpdateFrequency";
      // 
      // tblUpdateFrequency
      // 
      resources.ApplyResources(this.tblUpdateFrequency, "tblUpdateFrequency");
      this.tblUpdateFrequency.Controls.Add(this.label2, 0, 1);
      this.tblUpdateFrequency.Controls.Add(this.comboStabilityLevel, 1, 1);
      this.tblUpdateFrequency.Controls.Add(this.label4, 0, 2);
      this.tblUpdateFrequency.Controls.Add(this.lblInstalledVersion, 0, 0);
      this.tblUpdateFrequency.Controls.Add(this.lblVersionInfo, 1, 0);
      this.tblUpdateFrequency.Controls.Add(this.lblLastCheckDate, 1, 2);
      this.tblUpdateFrequency.Controls.Add(this.linklabelCheckNow, 1, 3);
      this.tblUpdateFrequency.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
      this.tblUpdateFrequency.Name = "tblUpdateFrequency";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // comboStabilityLevel
      // 
      resources.ApplyResources(this.comboStabilityLevel, "comboStabilityLevel");
      this.comboStabilityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboStabilityLevel.FormattingEnabled = true;
      this.comboStabilityLevel.Name = "comboStabilityLevel";
      this.comboStabilityLevel.SelectedIndexChanged += new System.EventHandler(this.comboStabilityLevel_SelectedIndexChanged);
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // lblInstalledVersion
      // 
      resources.ApplyResources(this.lblInstalledVersion, "lblInstalledVersion");
      this.lblInstalledVersion.Name = "lblInstalledVersion";
      // 
      // lblVersionInfo
      // 
      resources.ApplyResources(this.lblVersionInfo, "lblVersionInfo");
      this.lblVersionInfo.Name = "lblVersionInfo";
      // 
      // lblLastCheckDate
      // 
      resources.ApplyResources(this.lblLastCheckDate, "lblLastCheckDate");
      this.lblLastCheckDate.Name = "lblLastCheckDate";
      // 
      // linklabelCheckNow
      // 
      resources.ApplyResources(this.linklabelCheckNow, "linklabelCheckNow");
      this.linklabelCheckNow.ForeColor = System.Drawing.Color.MediumBlue;
      this.linklabelCheckNow.Name = "linklabelCheckNow";
      this.linklabelCheckNow.TabStop = true;
      this.linklabelCheckNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckNow_LinkClicked);
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.BackColor = System.Drawing.Color.White;
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.imgUpdate);
      this.panel2.Controls.Add(this.lblUpdateStatus);
      this.panel2.Controls.Add(this.lblInstallInstructions);
      this.panel2.Name = "panel2";
      // 
      // imgUpdate
      // 
      this.imgUpdate.Image = global::Toolbars.Properties.Resources.UpToDate;
      resources.ApplyResources(this.imgUpdate, "imgUpdate");
      this.imgUpdate.Name = "imgUpdate";
      this.imgUpdate.TabStop = false;
      // 
      // lblUpdateStatus
      // 
      resources.ApplyResources(this.lblUpdateStatus, "lblUpdateStatus");
      this.lblUpdateStatus.ForeColor = System.Drawing.Color.MediumBlue;
      this.lblUpdateStatus.Name = "lblUpdateStatus";
      // 
      // lblInstallInstructions
      // 
      resources.ApplyResources(this.lblInstallInstructions, "lblInstallInstructions");
      this.lblInstallInstructions.Name = "lblInstallInstructions";
      // 
      // panelDownloading
      // 
      this.panelDownloading.Controls.Add(this.lblDownloadHost);
      this.panelDownloading.Controls.Add(this.lblDownloading);
      this.panelDownloading.Controls.Add(this.lblAvailableVersion);
      this.panelDownloading.Controls.Add(this.lblInstallerFilename);
      this.panelDownloading.Controls.Add(this.lblPercentDownloaded);
      resources.ApplyResources(this.panelDownloading, "panelDownloading");
      this.panelDownloading.Name = "panelDownloading";
      // 
      // lblDownloadHost
      // 
      resources.ApplyResources(this.lblDownloadHost, "lblDownloadHost");
      this.lblDownloadHost.Name = "lblDownloadHost";
      // 
      // lblDownloading
      // 
      resources.ApplyResources(this.lblDownloading, "lblDownloading");
      this.lblDownloading.Name = "lblDownloading";
      // 
      // lblAvailableVersion
      // 
      resources.ApplyResources(this.lblAvailableVersion, "lblAvailableVersion");
      this.lblAvailableVersion.Name = "lblAvailableVersion";
      // 
      // lblInstallerFilename
      // 
      resources.ApplyResources(this.lblInstallerFilename, "lblInstallerFilename");
      this.lblInstallerFilename.Name = "lblInstallerFilename";
      // 
      // lblPercentDownloaded
      // 
      resources.ApplyResources(this.lblPercentDownloaded, "lblPercentDownloaded");
      this.lblPercentDownloaded.Name = "lblPercentDownloaded";
      // 
      // tableBody
      // 
      resources.ApplyResources(this.tableBody, "tableBody");
      this.tableBody.Controls.Add(this.checkbox_UseNewSystem, 0, 0);
      this.tableBody.Controls.Add(this.panel1, 0, 1);
      this.tableBody.Name = "tableBody";
      // 
      // TelteRaUpdateOptionsPageControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableBody);
      this.Name = "TelteRaUpdateOptionsPageControl";
      this.Load += new System.EventHandler(this.TelteRaUpdateOptionsPageControl_Load);
      this.panel1.ResumeLayout(false);
      this.tableContent.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.panelUsage.ResumeLayout(false);
      this.panelUsage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.panel3.ResumeLayout(false);
      this.tableUsageStats.ResumeLayout(false);
      this.tableUsageStats.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.panelUpdateFrequency.ResumeLayout(false);
      this.tblUpdateFrequency.ResumeLayout(false);
      this.tblUpdateFrequency.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgUpdate)).EndInit();
      this.panelDownloading.ResumeLayout(false);
      this.panelDownloading.PerformLayout();
      this.tableBody.ResumeLayout(false);
      this.tableBody.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }

  /// <summary>
  /// Hidden command that flips the daily-builds flag; the extra combo entries appear the next time
  /// the page's OnLoad runs.
  /// </summary>
  [CommandStyle(Style.Hidden)]
  public class EnableDailyBuildsCommand : Command
  {
    //Keep this command hidden. It's for debugging purposes only.

    public override string EnglishName => "TestEnableDailyBuilds";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Each run toggles the flag, so running the command twice restores the original state.
      CheckForUpdates.DailyBuildsEnabled = !CheckForUpdates.DailyBuildsEnabled;
      RhinoApp.WriteLine(CheckForUpdates.DailyBuildsEnabled
        ? "Daily build downloads enabled."
        : "Daily build downloads disabled.");
      return Result.Success;
    }
  }

  /// <summary>
  /// Registers the control above as a page in Rhino's options dialog, with a localized title and a
  /// help topic.
  /// </summary>
  class UpdatesAndStatisticsOptions : OptionsDialogPage
  {
    /// <summary>
    /// Created once with the page; PageControl returns this same instance every time it is asked.
    /// </summary>
    readonly TelteRaUpdateOptionsPageControl m_page_control = new TelteRaUpdateOptionsPageControl();

    public UpdatesAndStatisticsOptions() : base("Updates and Statistics")
    {
    }

    public override string LocalPageTitle => Localization.LocalizeString("Updates and Statistics", this, 409);

    public override object PageControl => m_page_control;

    public override void OnHelp()
    {
      RhinoHelp.Show("Options/Updates_and_Statistics.htm ");
    }
  }
}

namespace Toolbars.RhinoExpired
{
  /// <summary>
  /// Hidden from IntelliSense; wraps a message serial number and asks native code for the license
  /// runtime mode tied to it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  class MRhRhinoExpiredMessage
  {
    readonly int m_message_serial_number;
    public MRhRhinoExpiredMessage(int messageSerialNumber)
    {
      m_message_serial_number = messageSerialNumber;
    }

    public UnsafeNativeMethods.LicenseManagerRuntimeModeConsts RuntimeMode
    {
      get
      {
        // Queried on every access; the value is not cached.
        int mode = UnsafeNativeMethods.CRhRhinoExpiredMessage_ModeFromSerialNumber(m_message_serial_number);
        // Native results 0 through 4 are cast directly to the enum. Anything else, such as -1 or
        // 5, becomes InvalidMode, so callers never receive an undefined enum value.
        return mode >= 0 && mode <= 4 ? (UnsafeNativeMethods.LicenseManagerRuntimeModeConsts) mode : UnsafeNativeMethods.LicenseManagerRuntimeModeConsts.InvalidMode;
      }
    }
  }
}

#pragma warning restore 1591
