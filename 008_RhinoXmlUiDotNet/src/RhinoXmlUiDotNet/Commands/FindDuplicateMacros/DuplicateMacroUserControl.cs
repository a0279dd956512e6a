/*
 * WinForms panel that shows one macro. Its menu, button, tooltip, help and script text appear in
 * read-only boxes, and its small, normal and large bitmaps are drawn side by side in one picture.
 * The Keep checkbox writes straight into the shared DuplicateMacroItem. The default button calls a
 * callback supplied by the caller and passes this control as the sender. The fields are filled in
 * OnLoad, and only when the code runs inside Rhino.
 */
using System;
using System.Windows.Forms;
using Rhino.UI;

namespace RhinoXmlUiDotNet.Commands.FindDuplicateMacros
{
  internal class DuplicateMacroUserControl : UserControl
  {
    /// <summary>
    /// Shared with the caller, which can read Keep after the user toggles the checkbox.
    /// </summary>
    private readonly DuplicateMacroItem m_Macro;
    private readonly int m_DefaultHeight;
    /// <summary>
    /// May be null. The default button then does nothing.
    /// </summary>
    private readonly EventHandler m_OnUseThisMacro;

    /// <summary>
    /// m_DefaultHeight is read after InitializeComponent, so it holds the designed height.
    /// </summary>
    public DuplicateMacroUserControl(DuplicateMacroItem macro, EventHandler use_this_macro_callback)
    {
      m_Macro = macro;
      m_OnUseThisMacro = use_this_macro_callback;

      InitializeComponent();
      m_DefaultHeight = Height;
    }

    /// <summary>
    /// Builds the designer components only. m_Macro and the callback stay null, and DefaultHeight
    /// stays 0.
    /// </summary>
    private DuplicateMacroUserControl()
    {
      InitializeComponent();
    }

    public int DefaultHeight { get { return m_DefaultHeight; } }
    private System.ComponentModel.IContainer components = null;

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Outside Rhino the controls keep their designer text and no icon is built.
      if (Rhino.Runtime.HostUtils.RunningInRhino)
      {
        labelName.Text = Macro.TextString;
        textBoxMenu.Text = Macro.MenuTextString;
        textBoxButton.Text = Macro.ButtonTextString;
        textBoxTooltip.Text = Macro.ToolTipString;
        textBoxHelp.Text = Macro.HelpTextString;
        textBoxScript.Text = Macro.Script;

        checkBoxKeep.Checked = m_Macro.Keep;

        // Entry i of sizes and entry i of bitmaps refer to the same collection (small, normal,
        // large), and the drawing loop depends on that pairing.
        System.Drawing.Size[] sizes = new System.Drawing.Size[]
        {
          BitmapCollection.SmallBitmapSize,
          BitmapCollection.NormalBitmapSize,
          BitmapCollection.LargeBitmapSize
        };
        System.Drawing.Bitmap[] bitmaps = new System.Drawing.Bitmap[]
        {
          Macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, Macro.BitmapID, false),
          Macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Normal, Macro.BitmapID, false),
          Macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Large, Macro.BitmapID, false),
        };

        // The strip is as wide as all three slots together and as tall as the tallest slot.
        // Example: with slot sizes 16x16, 24x24 and 32x32 the strip is 72x32.
        System.Drawing.Size iconsize = System.Drawing.Size.Empty;
        for (int i = 0; i < sizes.Length; i++)
        {
          iconsize.Width += sizes[i].Width;
          iconsize.Height = Math.Max(sizes[i].Height, iconsize.Height);
        }
        System.Drawing.Bitmap icon = new System.Drawing.Bitmap(iconsize.Width, iconsize.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

        System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(icon);
        {
          gfx.Clear(System.Drawing.Color.Transparent);
          int x = 0;

          // x moves on by the slot width even when a bitmap is null, so a missing image leaves an
          // empty gap and the other images stay in their slots. Each image is centred vertically;
          // a 16-pixel image in a 32-pixel strip starts at y = 8.
          for (int i = 0; i < sizes.Length; i++)
          {
            var bmp = bitmaps[i];
            if (bmp != null)
            {
              var pt_y = (icon.Height - bmp.Height) / 2;
              gfx.DrawImage(bmp, System.Drawing.Rectangle.FromLTRB(x, pt_y, x + bmp.Width, pt_y + bmp.Height), System.Drawing.Rectangle.FromLTRB(0, 0, bmp.Width, bmp.Height), System.Drawing.GraphicsUnit.Pixel);
            }
            x += sizes[i].Width;
          }

          pictureBox.Image = icon;
        }
      }
    }

    /// <summary>
    /// Writes to the shared item at once, so the caller sees the choice without any confirm step.
    /// </summary>
    private void checkBoxKeep_CheckedChanged(object sender, EventArgs e)
    {
      m_Macro.Keep = checkBoxKeep.Checked;
    }

    private void buttonDefault_Click(object sender, EventArgs e)
    {
      if(null != m_OnUseThisMacro)
        m_OnUseThisMacro(this, EventArgs.Empty);
    }

    /// <summary>
    /// OnLoad reads the macro through this property.
    /// </summary>
    public Macro Macro { get { return m_Macro.Macro; } }
    public DuplicateMacroItem MacroItem { get { return m_Macro; } }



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
    private Panel panel1;
    private TextBox textBoxScript;
    private Label labelScript;
    private Label labelName;
    private TextBox textBoxMenu;
    private Label label1;
    private Label label2;
    private TextBox textBoxTooltip;
    private Label label3;
    private TextBox textBoxHelp;
    private Label label4;
    private TextBox textBoxButton;
    private PictureBox pictureBox;
    private CheckBox checkBoxKeep;
    private Button buttonDefault;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateMacroUserControl));
      this.textBoxScript = new System.Windows.Forms.TextBox();
      this.labelScript = new System.Windows.Forms.Label();
      this.labelName = new System.Windows.Forms.Label();
      this.textBoxMenu = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxTooltip = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.textBoxHelp = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textBoxButton = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.checkBoxKeep = new System.Windows.Forms.CheckBox();
      this.buttonDefault = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // textBoxScript
      // 
      resources.ApplyResources(this.textBoxScript, "textBoxScript");
      this.textBoxScript.Name = "textBoxScript";
      this.textBoxScript.ReadOnly = true;
      // 
      // labelScript
      // 
      resources.ApplyResources(this.labelScript, "labelScript");
      this.labelScript.Name = "labelScript";
      // 
      // labelName
      // 
      resources.ApplyResources(this.labelName, "labelName");
      this.labelName.AutoEllipsis = true;
      this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.labelName.Name = "labelName";
      // 
      // textBoxMenu
      // 
      resources.ApplyResources(this.textBoxMenu, "textBoxMenu");
      this.textBoxMenu.Name = "textBoxMenu";
      this.textBoxMenu.ReadOnly = true;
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
      // textBoxTooltip
      // 
      resources.ApplyResources(this.textBoxTooltip, "textBoxTooltip");
      this.textBoxTooltip.Name = "textBoxTooltip";
      this.textBoxTooltip.ReadOnly = true;
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // textBoxHelp
      // 
      resources.ApplyResources(this.textBoxHelp, "textBoxHelp");
      this.textBoxHelp.Name = "textBoxHelp";
      this.textBoxHelp.ReadOnly = true;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // textBoxButton
      // 
      resources.ApplyResources(this.textBoxButton, "textBoxButton");
      this.textBoxButton.Name = "textBoxButton";
      this.textBoxButton.ReadOnly = true;
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panel1.Controls.Add(this.checkBoxKeep);
      this.panel1.Controls.Add(this.pictureBox);
      this.panel1.Controls.Add(this.labelName);
      this.panel1.Name = "panel1";
      // 
      // pictureBox
      // 
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // checkBoxKeep
      // 
      resources.ApplyResources(this.checkBoxKeep, "checkBoxKeep");
      this.checkBoxKeep.Name = "checkBoxKeep";
      this.checkBoxKeep.UseVisualStyleBackColor = true;
      this.checkBoxKeep.CheckedChanged += new System.EventHandler(this.checkBoxKeep_CheckedChanged);
      // 
      // buttonDefault
      // 
      resources.ApplyResources(this.buttonDefault, "buttonDefault");
      this.buttonDefault.Name = "buttonDefault";
      this.buttonDefault.UseVisualStyleBackColor = true;
      this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
      // 
      // DuplicateMacroUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.buttonDefault);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.textBoxButton);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.textBoxHelp);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textBoxTooltip);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBoxMenu);
      this.Controls.Add(this.labelScript);
      this.Controls.Add(this.textBoxScript);
      this.Name = "DuplicateMacroUserControl";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
