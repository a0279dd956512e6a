/*
 * A WinForms user control edits Rhino text annotations: font face, bold and italic, height, mask
 * style, color and margin, annotative scaling, justification and the text itself. It works in two
 * ways. In dialog use, SetControlsFromTextEntity fills the controls from one TextEntity and
 * UpdateTextEntity writes them back. In panel use, SetControlsFromObjectList stores the selected
 * TextObjects and fills the controls, showing a localized placeholder where the objects disagree,
 * and each control handler passes its new value to ModifyObjects, which updates every stored
 * object under one undo record. The flags CallbackEnabled, RunningInTextDialog and InModify decide
 * whether control changes reach the objects and whether incoming object lists overwrite the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Input.Custom;
using Rhino.UI;
using MenuItem = System.Windows.Forms.MenuItem;

namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// Both the panel and the dialog host this control, and RunningInTextDialog selects the behavior.
  /// When it is true, the handlers only update the controls and the caller reads them back through
  /// UpdateTextEntity.
  /// </summary>
  class TextPanel : UserControl
  {
    /// <summary>
    /// Property for property panel to determine if the user control is
    /// being used within a "CustomTextDialog" or in the properties panel
    /// Not pretty, but will have to do
    /// </summary>
    public bool RunningInTextDialog { get; set; }

    /// <summary>
    /// The code sets this to false while it fills controls itself, so the change events those
    /// assignments raise do not push values back into the objects. It starts as false, so panel
    /// edits have no effect until SetControlsFromObjectList or UpdateTextEntity turns it on.
    /// </summary>
    private bool CallbackEnabled { get; set; }

    /// <summary>
    /// Tolerance for comparing text heights and mask offsets. For example, heights 2.50001 and 2.5
    /// count as equal, but 2.5 and 2.5002 do not.
    /// </summary>
    const double EPSILON = 0.0001;

    private string m_varies;
    /// <summary>
    /// The localized placeholder is looked up on first use and cached. It goes into combos and text
    /// boxes when selected objects differ, and handlers compare against it so that selecting or
    /// entering the placeholder never reaches the objects.
    /// </summary>
    private string VariesString
    {
      get
      {
        if (String.IsNullOrEmpty(m_varies))
          m_varies = Localization.LocalizeString("<varies>", 404);
        return m_varies;
      }
    }

    #region custom toolbar code
    /// <summary>
    /// The empty background override leaves the toolbar unpainted, so the panel's own background
    /// shows behind the buttons.
    /// </summary>
    class TextPanelToolbarRenderer : ToolStripProfessionalRenderer
    {
      protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
      {
        //do nothing to make the background transparent
      }
    }
    #endregion

    #region context menu


    /// <summary>
    /// Replaces the default context menu of the main edit box and adds an item that sets the
    /// display font size of that box.
    /// </summary>
    class TextboxContextMenu : ContextMenu
    {
      private readonly TextPanel m_parent;
      private readonly MenuItem m_undo;
      private readonly MenuItem m_cut;
      private readonly MenuItem m_copy;
      private readonly MenuItem m_paste;
      private readonly MenuItem m_select_all;
      private MenuItem m_set_text_size;

      public TextboxContextMenu(TextPanel parent)
      {
        m_parent = parent;
        m_undo = MenuItems.Add(Localization.LocalizeString("Undo", 444), Undo_Click);
				MenuItems.Add("-");
        m_cut = MenuItems.Add(Localization.LocalizeString("Cut", 452), Cut_Click);
        m_copy = MenuItems.Add(Localization.LocalizeString("Copy", 454), Copy_Click);
        m_paste = MenuItems.Add(Localization.LocalizeString("Paste", 455), Paste_Click);
        MenuItems.Add("-");
        m_select_all = MenuItems.Add(Localization.LocalizeString("Select All", 456), SelectAll_Click);
        MenuItems.Add("-");
        m_set_text_size = MenuItems.Add(Localization.LocalizeString("Set Edit Text Size", 457), SetTextSize_Click);
        Popup += OnPopup;
      }

      /// <summary>
      /// Enabled states are recomputed each time the menu opens because the selection, undo buffer
      /// and clipboard change between openings.
      /// </summary>
      void OnPopup(object sender, EventArgs e)
      {
        m_undo.Enabled = m_parent.m_textbox.CanUndo;
        m_cut.Enabled = m_parent.m_textbox.SelectionLength > 0;
        m_copy.Enabled = m_parent.m_textbox.SelectionLength > 0;
        m_paste.Enabled = System.Windows.Forms.Clipboard.ContainsText();
        m_select_all.Enabled = m_parent.m_textbox.TextLength > 0;
      }

      private void Undo_Click(object sender, EventArgs e)
      {
        m_parent.m_textbox.Undo();
      }

      private void Cut_Click(object sender, EventArgs e)
      {
        m_parent.m_textbox.Cut();
      }

      private void Copy_Click(object sender, EventArgs e)
      {
        m_parent.m_textbox.Copy();
      }

      private void Paste_Click(object sender, EventArgs e)
      {
        m_parent.m_textbox.Paste();
      }

      private void SelectAll_Click(object sender, EventArgs e)
      {
        m_parent.m_textbox.SelectAll();
      }

      /// <summary>
      /// The current size is truncated to int (9.75 becomes 9). The form is centered over the
      /// panel: a panel 300×200 at screen (100,50) with a 200×100 form gives (100+150−100,
      /// 50+100−50) = (150,100). A confirmed size changes only the edit box display and the stored
      /// setting, never the text objects.
      /// </summary>
      private void SetTextSize_Click(object sender, EventArgs e)
      {
        int size = (int)m_parent.m_textbox.Font.Size;
        var textSizeForm = new SetTextSizeForm();
        textSizeForm.StartPosition = FormStartPosition.Manual;
        var p = m_parent.PointToScreen(new System.Drawing.Point(0, 0));
        p.X += m_parent.Width / 2 - textSizeForm.Width / 2;
        p.Y += m_parent.Height / 2 - textSizeForm.Height / 2;
        textSizeForm.DesktopLocation = p;
        textSizeForm.TextHeight = size;
        if (textSizeForm.ShowDialog(m_parent) == DialogResult.OK)
        {
          m_parent.SetTextBoxFontHeight(textSizeForm.TextHeight);
        }
      }
    }
    #endregion

    public TextPanel()
    {
      // The renderer and context menu are attached after InitializeComponent because the toolbar
      // and text box are created there.
      InitializeComponent();

      toolStrip1.Renderer = new TextPanelToolbarRenderer();
      m_textbox.ContextMenu = new TextboxContextMenu(this);
    }

    /// <summary>
    /// The color currently shown on the mask swatch, and the value UpdateTextEntity writes as
    /// MaskColor. It starts as Color.Empty, so the first SetMaskColor call with a real color always
    /// differs and paints the swatch.
    /// </summary>
    Color m_mask_color = Color.Empty;

    /// <summary>
    /// Selects the property ModifyObjects changes. Each value expects a specific boxed type for
    /// newValue: bool for Bold, Italic and AnnotativeScale; string for FontFace and Text; double
    /// for Height and MaskBorder; TextJustification for Justify; int for MaskSource; Color for
    /// MaskColor. Any other type fails its cast.
    /// </summary>
    enum ChangeType
    {
      FontFace,
      Bold,
      Italic,
      Text,
      Height,
      Justify,
      MaskSource,
      MaskColor,
      MaskBorder,
      AnnotativeScale
    }

    /// <summary>
    /// The objects being edited in panel mode, filled by SetControlsFromObjectList and restored by
    /// MatchText. ModifyObjects takes the document from the first entry.
    /// </summary>
    readonly List<TextObject> m_text_objects = new List<TextObject>();
    /// <summary>
    /// The font this control created for the edit box. It is kept so it can be disposed when
    /// SetTextBoxFontHeight or OnFontChanged replaces it.
    /// </summary>
    private System.Drawing.Font m_textbox_font;

    //this one is called by the dialog and NOT the properties panel
    public void UpdateTextEntity(RhinoDoc doc, ref TextEntity text)
    {
      // This method only reads controls into the entity. It ends with callbacks enabled, whatever
      // they were before.
      CallbackEnabled = false;
      string fontname = m_combo_fonts.SelectedItem.ToString();
      bool bold = m_btnBold.Checked;
      bool italic = m_btnItalic.Checked;
      // FindOrCreate returns the document font-table index for this face and style combination,
      // which is what the entity stores.
      int font_index = doc.Fonts.FindOrCreate(fontname, bold, italic);
      text.FontIndex = font_index;
      double height;
      // An unparsable height, such as the placeholder or empty text, leaves the entity's height
      // unchanged.
      if (TryParseDouble(m_text_height.Text, out height))
        text.TextHeight = height;

      text.AnnotativeScalingEnabled = m_chk_layoutscaling.Checked;

      // Mask combo indices: 0 means no mask, 1 means the viewport color, 2 means a custom color.
      // SetControlsFromTextEntity and ModifyObjects use the same mapping.
      int maskType = m_comboMaskStyle.SelectedIndex;
      text.MaskEnabled = maskType != 0;
      text.MaskColor = m_mask_color;
      if (text.MaskEnabled)
        text.MaskUsesViewportColor = (maskType == 1);

      if (TryParseDouble(m_mask_margin.Text, out height))
        text.MaskOffset = height;

      // The flags are ORed from the toggle buttons, which SetJustification and OnJustifyClick keep
      // at one horizontal and one vertical choice. For example, Center and Middle checked gives
      // Center|Middle.
      TextJustification just = 0;
      if (m_btnJustifyBottom.Checked) just |= TextJustification.Bottom;
      if (m_btnJustifyCenter.Checked) just |= TextJustification.Center;
      if (m_btnJustifyLeft.Checked) just |= TextJustification.Left;
      if (m_btnJustifyMiddle.Checked) just |= TextJustification.Middle;
      if (m_btnJustifyRight.Checked) just |= TextJustification.Right;
      if (m_btnJustifyTop.Checked) just |= TextJustification.Top;
      text.Justification = just;

      // Text containing "%<" is stored as a formula; any other text is stored as plain text.
      if (m_textbox.Text.IndexOf("%<", StringComparison.Ordinal) >= 0)
        text.TextFormula = m_textbox.Text;
      else
        text.Text = m_textbox.Text;

      CallbackEnabled = true;
    }

    public void SetControlsFromTextEntity(RhinoDoc doc, TextEntity text)
    {
      // The previous callback state is saved and restored rather than forced on, so the caller's
      // setting survives.
      bool save_callback_enabled = CallbackEnabled;
      CallbackEnabled = false;

      var font = doc.Fonts[text.FontIndex];
      // A font index that is not in the table falls back to the document's first font.
      if (font == null)
        font = doc.Fonts[0];
      if (font != null)
      {
        SetSelectedFont(font.FaceName);
        m_btnBold.Checked = font.Bold;
        m_btnItalic.Checked = font.Italic;
      }
      // "0.###" rounds to at most three decimals (2.54321 becomes "2.543" and 3.0 becomes "3").
      // The invariant culture lets TryParseDouble read it back.
      m_text_height.Text = text.TextHeight.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);

      m_chk_layoutscaling.Checked = text.AnnotativeScalingEnabled;

      // The mask state is turned into a combo index using the same 0/1/2 mapping as
      // UpdateTextEntity.
      int mask_type = 0; //no mask
      if (text.MaskEnabled)
        mask_type = text.MaskUsesViewportColor ? 1 : 2;
      m_comboMaskStyle.SelectedIndex = mask_type;

      SetMaskColor(text.MaskColor);

      m_mask_margin.Text = text.MaskOffset.ToString(System.Globalization.CultureInfo.InvariantCulture);

      // A non-blank formula is shown in preference to its evaluated text.
      if (!string.IsNullOrWhiteSpace(text.TextFormula))
        m_textbox.Text = text.TextFormula;
      else
        m_textbox.Text = text.Text;

      if (font != null)
      {
        FontStyle style = FontStyle.Regular;
        if (font.Bold)
          style |= FontStyle.Bold;
        if (font.Italic)
          style |= FontStyle.Italic;
        // The edit font uses the entity's face and style. It keeps the box's current point size
        // but never goes below 10, so 8.25 becomes 10 and 12 stays 12.
        float point_size = 10;
        if (m_textbox.Font != null)
          point_size = m_textbox.Font.SizeInPoints;
        if (point_size < 10)
          point_size = 10;

        // If the face cannot be created as a font, the edit box keeps its previous font.
        try
        {
          System.Drawing.Font editfont = new System.Drawing.Font(font.FaceName, point_size, style);
          m_textbox.Font = editfont;
        }
        catch (Exception) { }
      }
      SetJustification(text.Justification);
      CallbackEnabled = save_callback_enabled;
    }

    public void SetControlsFromObjectList(TextObject[] textObjects)
    {
      // The list is rebuilt from the non-null entries on every call.
      m_text_objects.Clear();
      // While InModify is set, only the stored list is replaced, and the controls keep the values
      // the user is entering.
      if (InModify)
      {
        for (var i = 0; i < textObjects.Length; i++)
          if (textObjects[i] != null)
            m_text_objects.Add(textObjects[i]);
        return;
      }

      CallbackEnabled = false;
      RhinoDoc doc = null;
      TextEntity previous_text = null;
      for (int i = 0; i < textObjects.Length; i++)
      {
        TextObject obj = textObjects[i];
        if (obj == null) continue;
        m_text_objects.Add(obj);
        // The first non-null object fills all controls. previous_text never moves past that
        // object, so every later object is compared with the first one only.
        if (previous_text == null)
        {
          previous_text = obj.TextGeometry;
          doc = obj.Document;
          if (doc == null)
            doc = RhinoDoc.ActiveDoc;
          // With neither an object document nor an active document, the method returns without
          // filling the controls.
          if (doc == null)
            return;
          SetControlsFromTextEntity(doc, previous_text);
        }
        else
        {
          TextEntity te = obj.TextGeometry;
          // Different font indices mark the face as varying only when the face names differ.
          // Objects that differ only in bold or italic keep the first object's face.
          if (te.FontIndex != previous_text.FontIndex)
          {
            Rhino.DocObjects.Font fontA = doc.Fonts[previous_text.FontIndex];
            Rhino.DocObjects.Font fontB = doc.Fonts[te.FontIndex];
            if (fontA.FaceName != fontB.FaceName)
            {
              // The placeholder is inserted at index 0 and selected, and OnFontChanged ignores
              // that selection.
              if (!m_combo_fonts.Items.Contains(VariesString))
                m_combo_fonts.Items.Insert(0, VariesString);
              m_combo_fonts.SelectedIndex = 0;
            }
          }
          if (Math.Abs(te.TextHeight - previous_text.TextHeight) > EPSILON)
            m_text_height.Text = VariesString;

          if (te.AnnotativeScalingEnabled != previous_text.AnnotativeScalingEnabled)
            m_chk_layoutscaling.CheckState = CheckState.Indeterminate;

          // Mask style is compared as the pair (enabled, uses viewport color). The placeholder is
          // appended at the end, so indices 0 to 2 keep their meaning.
          if ((te.MaskEnabled != previous_text.MaskEnabled)
            || (te.MaskEnabled &&
              te.MaskUsesViewportColor != previous_text.MaskUsesViewportColor))
          {
            if (!m_comboMaskStyle.Items.Contains(VariesString))
              m_comboMaskStyle.Items.Add(VariesString);
            m_comboMaskStyle.SelectedItem = VariesString;
          }

          // Transparent paints the swatch to show that the mask colors differ.
          if (te.MaskColor != previous_text.MaskColor)
            SetMaskColor(Color.Transparent);

          if (Math.Abs(te.MaskOffset - previous_text.MaskOffset) > EPSILON)
            m_mask_margin.Text = VariesString;

          // Only plain Text is compared here, not TextFormula.
          if (te.Text != previous_text.Text)
            m_textbox.Text = VariesString;
        }
      }
      Refresh();
      // Callbacks are enabled only after every control holds its final value.
      CallbackEnabled = true;
    }

    /// <summary>
    /// Selects a face in the font combo, case-insensitively. If that face is missing, it falls back
    /// to the application's default face and then to the first item.
    /// </summary>
    private void SetSelectedFont(string fontname)
    {
      // The combo is filled with the system's available faces once, on first use.
      if (m_combo_fonts.Items.Count < 1)
      {
        var faces = Rhino.DocObjects.Font.AvailableFontFaceNames();
        m_combo_fonts.Items.AddRange(faces);
      }

      for (int i = 0; i < m_combo_fonts.Items.Count; i++)
      {
        if (String.Compare(fontname, m_combo_fonts.Items[i].ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
          m_combo_fonts.SelectedIndex = i;
          return;
        }
      }

      fontname = Rhino.ApplicationSettings.AppearanceSettings.DefaultFontFaceName;
      for (int i = 0; i < m_combo_fonts.Items.Count; i++)
      {
        if (String.Compare(fontname, m_combo_fonts.Items[i].ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
          m_combo_fonts.SelectedIndex = i;
          return;
        }
      }

      if (m_combo_fonts.Items.Count > 0)
        m_combo_fonts.SelectedIndex = 0;
    }

    /// <summary>
    /// Left and Bottom are never tested directly: Left is checked when neither Center nor Right is
    /// set, and Bottom when neither Top nor Middle is set. For example, Right|Top checks Right and
    /// Top and clears Left and Bottom.
    /// </summary>
    private void SetJustification(TextJustification justification)
    {
      m_btnJustifyCenter.Checked = ((justification & TextJustification.Center) == TextJustification.Center);
      m_btnJustifyRight.Checked = ((justification & TextJustification.Right) == TextJustification.Right);
      m_btnJustifyLeft.Checked = !m_btnJustifyCenter.Checked && !m_btnJustifyRight.Checked;

      m_btnJustifyTop.Checked = ((justification & TextJustification.Top) == TextJustification.Top);
      m_btnJustifyMiddle.Checked = ((justification & TextJustification.Middle) == TextJustification.Middle);
      m_btnJustifyBottom.Checked = !m_btnJustifyTop.Checked && !m_btnJustifyMiddle.Checked;
    }

    /// <summary>
    /// The swatch is redrawn only when the color changes. It is a square half the button's height:
    /// a 24-pixel button gives a 12×12 bitmap with a dark gray border from 0 to 11.
    /// </summary>
    private void SetMaskColor(Color color)
    {
      if (m_mask_color != color)
      {
        m_mask_color = color;
        int sz = m_btnMaskColor.Height / 2;

        Image image = m_btnMaskColor.Image;
        // An existing button image is painted over in place; a new bitmap is created only when
        // none exists.
        if (image == null)
          image = new Bitmap(sz, sz);

        using (Graphics g = Graphics.FromImage(image))
        {
          g.Clear(color);
          g.DrawRectangle(Pens.DarkGray, 0, 0, sz-1, sz-1);
        }

        m_btnMaskColor.Image = image;
        m_btnMaskColor.Invalidate();
      }
    }

    /// <summary>
    /// Runs only inside Rhino, because it needs the active document, localization and the plug-in
    /// settings.
    /// </summary>
    private void OnLoad(object sender, EventArgs e)
    {
      if (Rhino.Runtime.HostUtils.RunningInRhino)
      {
        Localization.LocalizeForm(this);
        var doc = RhinoDoc.ActiveDoc;
        string units_string = Localization.UnitSystemName(doc.ModelUnitSystem, false, false, true);
        // When a layout rather than model space is active, the page unit system labels height and
        // margin.
        if (!doc.Views.ModelSpaceIsActive)
          units_string = Localization.UnitSystemName(doc.PageUnitSystem, false, false, true);

        m_lbl_units1.Text = units_string;

        string margin_string = Localization.LocalizeString("margin ({0})", 405);
        m_lbl_units2.Text = String.Format(margin_string, units_string);

        m_textbox.Focus();
        m_textbox.SelectAll();

        //don't show the import if we're not running in a dialog
        m_btnImport.Visible = RunningInTextDialog;

        m_btnMatch.Visible = !RunningInTextDialog;

        if (!m_btnMatch.Visible)
        {
          //resize textbox height
          var rect = m_textbox.Bounds;
          // When Match is hidden, the edit box is stretched down to the bottom of the hidden
          // button so no empty gap remains.
          rect.Height = m_btnMatch.Bottom - rect.Top;
          m_textbox.Bounds = rect;
        }

        var current_fontsize = (int)m_textbox.Font.Size;
        // The stored edit-box font height defaults to the current size, so the font is replaced
        // only if the stored value differs.
        var settings_pt = Toolbars.ToolbarsPlugIn.ThePlugIn.Settings.GetInteger("Textpanel.FontHeight", current_fontsize);
        if (settings_pt != current_fontsize)
          SetTextBoxFontHeight(settings_pt);
      }
    }

    /// <summary>
    /// Persists the edit-box display height, in points, and applies it. The value is saved even
    /// when it matches the current size.
    /// </summary>
    public void SetTextBoxFontHeight(int height)
    {
      Toolbars.ToolbarsPlugIn.ThePlugIn.Settings.SetInteger("Textpanel.FontHeight", height);
      var current_fontsize = (int)m_textbox.Font.Size;
      if (height != current_fontsize)
      {
        try
        {
          // The new font is built before the old one is disposed, so a failure here leaves the
          // current font in place and is reported through Rhino's exception report.
          var fnt = new System.Drawing.Font(m_textbox.Font.FontFamily, height);
          if (m_textbox_font != null)
            m_textbox_font.Dispose();
          m_textbox_font = fnt;
          m_textbox.Font = m_textbox_font;
        }
        catch (Exception exception)
        {
          Rhino.Runtime.HostUtils.ExceptionReport(exception);
        }
      }
    }
    /// <summary>
    /// Filters typing in the two number boxes to digits, backspace, '.', '/' for fractions and
    /// control keys. A minus sign is allowed only as the first character of the height box. Setting
    /// Handled swallows any other key.
    /// </summary>
    private void NumberBoxKeyPress(object sender, KeyPressEventArgs e)
    {
      if (Char.IsDigit(e.KeyChar))
        return;
      if (e.KeyChar == (char)8)
        return;
      if (e.KeyChar == '.')
        return;
      if (e.KeyChar == '/')//fractions
        return;
      if (Char.IsControl(e.KeyChar))
        return;
      if (sender == m_text_height && e.KeyChar == '-' && m_text_height.Text.Length == 0)
        return;
      e.Handled = true;
    }

    private void OnMaskStyleChange(object sender, EventArgs e)
    {
      // Choosing the placeholder changes nothing.
      string item = m_comboMaskStyle.SelectedItem.ToString();
      if (item == VariesString)
        return;

      // The placeholder is removed once a real style is chosen. Because it sits at the end of the
      // list, indices 0 to 2 are unaffected.
      if (m_comboMaskStyle.Items.Contains(VariesString))
        m_comboMaskStyle.Items.Remove(VariesString);

      // The margin box and its label show for indices 1 and 2, and the color button shows only for
      // index 2 (custom color).
      bool mask_enabled = (m_comboMaskStyle.SelectedIndex == 1 || m_comboMaskStyle.SelectedIndex == 2);
      bool mask_color = (m_comboMaskStyle.SelectedIndex == 2);

      m_mask_margin.Visible = mask_enabled;
      m_lbl_units2.Visible = mask_enabled;
      m_btnMaskColor.Visible = mask_color;

      if (CallbackEnabled && !RunningInTextDialog)
        ModifyObjects(ChangeType.MaskSource, m_comboMaskStyle.SelectedIndex);
    }

    private void OnClickColor(object sender, EventArgs e)
    {
      Color color = m_mask_color;
      // The dialog returns true on OK and updates the color through ref, so cancelling leaves the
      // swatch and the objects unchanged.
      if (Dialogs.ShowColorDialog(ref color))
      {
        SetMaskColor(color);
        if (CallbackEnabled && !RunningInTextDialog)
          ModifyObjects(ChangeType.MaskColor, color);
      }
    }

    /// <summary>
    /// Asks TextFieldForm for a field string and puts it at the caret, replacing any selection. For
    /// example, "abc" with selection start 1 and length 1 becomes "a" + field + "c". Assigning Text
    /// raises TextChanged, which in panel mode sends the new text to the objects.
    /// </summary>
    private void OnClickTextField(object sender, EventArgs e)
    {
      var origin = new System.Drawing.Point(0, 0);
      var btn = sender as Control;
      if (btn != null)
        origin = btn.Location;

      int selection_start = m_textbox.SelectionStart;
      int selection_length = m_textbox.SelectionLength;

      string text = TextFieldForm.GetTextField(origin, this);
      if (!String.IsNullOrWhiteSpace(text))
      {
        string current_text = m_textbox.Text;
        if (selection_length > 0)
          current_text = current_text.Remove(selection_start, selection_length);
        current_text = current_text.Insert(selection_start, text);
        m_textbox.Text = current_text;
      }
    }


    /// <summary>
    /// Repaints both combos so they draw correctly at the new panel width.
    /// </summary>
    private void OnSizePanel(object sender, EventArgs e)
    {
      m_combo_fonts.Invalidate();
      m_comboMaskStyle.Invalidate();
    }

    /// <summary>
    /// One handler for the face combo and the bold and italic buttons; the sender decides which
    /// ChangeType is sent. The edit box font is rebuilt in every case to preview the face and
    /// style.
    /// </summary>
    private void OnFontChanged(object sender, EventArgs e)
    {
      object selected_font_item = m_combo_fonts.SelectedItem;
      if (selected_font_item == null)
        return;
      string fontname = selected_font_item.ToString();

      if (fontname == VariesString)
        return;

      if (m_combo_fonts.Items.Contains(VariesString))
        m_combo_fonts.Items.Remove(VariesString);

      FontStyle style = FontStyle.Regular;
      if (m_btnBold.Checked)
        style |= FontStyle.Bold;
      if (m_btnItalic.Checked)
        style |= FontStyle.Italic;

      try
      {
        // Same rule as SetControlsFromTextEntity: keep the current point size but never go below
        // 10.
        float point_size = 10;
        if (m_textbox.Font != null)
          point_size = m_textbox.Font.SizeInPoints;
        if (point_size < 10)
          point_size = 10;
        System.Drawing.Font editfont = new System.Drawing.Font(fontname, point_size, style);
        if (m_textbox_font != null)
          m_textbox_font.Dispose();
        m_textbox_font = editfont;
        m_textbox.Font = m_textbox_font;
      }
      catch (Exception) { }

      if (CallbackEnabled && !RunningInTextDialog)
      {
        if (sender == m_combo_fonts)
          ModifyObjects(ChangeType.FontFace, fontname);
        else if (sender == m_btnBold)
          ModifyObjects(ChangeType.Bold, m_btnBold.Checked);
        else if (sender == m_btnItalic)
          ModifyObjects(ChangeType.Italic, m_btnItalic.Checked);
      }
    }


    /// <summary>
    /// CheckOnClick toggles the button before Click arrives, so clicking an already checked button
    /// would clear it. These blocks check it again and clear its siblings, so each group acts like
    /// radio buttons.
    /// </summary>
    private void OnJustifyClick(object sender, EventArgs e)
    {
      if (sender == m_btnJustifyLeft)
      {
        m_btnJustifyLeft.Checked = true;
        m_btnJustifyCenter.Checked = false;
        m_btnJustifyRight.Checked = false;
      }
      if (sender == m_btnJustifyCenter)
      {
        m_btnJustifyLeft.Checked = false;
        m_btnJustifyCenter.Checked = true;
        m_btnJustifyRight.Checked = false;
      }
      if (sender == m_btnJustifyRight)
      {
        m_btnJustifyLeft.Checked = false;
        m_btnJustifyCenter.Checked = false;
        m_btnJustifyRight.Checked = true;
      }

      if (sender == m_btnJustifyBottom)
      {
        m_btnJustifyBottom.Checked = true;
        m_btnJustifyMiddle.Checked = false;
        m_btnJustifyTop.Checked = false;
      }
      if (sender == m_btnJustifyMiddle)
      {
        m_btnJustifyBottom.Checked = false;
        m_btnJustifyMiddle.Checked = true;
        m_btnJustifyTop.Checked = false;
      }
      if (sender == m_btnJustifyTop)
      {
        m_btnJustifyBottom.Checked = false;
        m_btnJustifyMiddle.Checked = false;
        m_btnJustifyTop.Checked = true;
      }

      if (CallbackEnabled && !RunningInTextDialog)
      {
        // The full justification is rebuilt from all six buttons, so the side not clicked keeps
        // its current choice.
        TextJustification just = 0;
        if (m_btnJustifyBottom.Checked) just |= TextJustification.Bottom;
        if (m_btnJustifyCenter.Checked) just |= TextJustification.Center;
        if (m_btnJustifyLeft.Checked) just |= TextJustification.Left;
        if (m_btnJustifyMiddle.Checked) just |= TextJustification.Middle;
        if (m_btnJustifyRight.Checked) just |= TextJustification.Right;
        if (m_btnJustifyTop.Checked) just |= TextJustification.Top;
        ModifyObjects(ChangeType.Justify, just);
      }
    }

    private void OnClickImport(object sender, EventArgs e)
    {
      var open = new OpenFileDialog();
      open.Filter = Localization.LocalizeString("Text files (*.txt)|*.txt|All files (*.*)|*.*", 290);
      if (open.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        // The file text is pasted at the caret, replacing any selection.
        var text = System.IO.File.ReadAllText(open.FileName);
        m_textbox.Paste(text);
      }
    }

    private void OnEnterNumberBox(object sender, EventArgs e)
    {
      var tb = sender as TextBox;
      if (tb != null)
      {
        // Tag keeps the text from entry so OnLeaveNumberBox can restore it. The placeholder is
        // cleared so the user can type a value.
        tb.Tag = tb.Text;
        if (tb.Text == VariesString)
          tb.Text = "";
      }
    }

    private void OnLeaveNumberBox(object sender, EventArgs e)
    {
      TextBox tb = sender as TextBox;
      if (tb != null && tb.Tag != null)
      {
        double height;
        // Unparsable input or zero restores the entry text. A negative value is neither restored
        // nor applied.
        if (!TryParseDouble(tb.Text, out height) || height == 0.0)
        {
          tb.Text = tb.Tag.ToString();
          return;
        }

        if (height > 0)
        {
          if (tb == m_text_height)
            ModifyObjects(ChangeType.Height, height);
          else if (tb == m_mask_margin)
            ModifyObjects(ChangeType.MaskBorder, height);
        }
      }
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
      // Ctrl+A selects all the text in whichever text box raised the event.
      if (e.Control && e.KeyCode == Keys.A)
      {
        TextBox tb = sender as TextBox;
        if (tb != null)
          tb.SelectAll();
      }
    }

    private void OnTextBoxTextChanged(object sender, EventArgs e)
    {
      // Empty or whitespace-only text is never sent to the objects.
      if (CallbackEnabled && !RunningInTextDialog && !String.IsNullOrWhiteSpace(m_textbox.Text))
        ModifyObjects(ChangeType.Text, m_textbox.Text);
    }

    private void OnLayoutScalingChanged(object sender, EventArgs e)
    {
      if (CallbackEnabled && !RunningInTextDialog)
        ModifyObjects(ChangeType.AnnotativeScale, m_chk_layoutscaling.Checked);
    }

    /// <summary>
    /// Applies the number box value on each key release, so edits take effect while typing. Typing
    /// "1/2" applies 1.0 after "1", nothing after "1/" because the second part is empty, and 0.5
    /// after "1/2".
    /// </summary>
    private void NumberBoxKeyUp(object sender, KeyEventArgs e)
    {
      TextBox tb = sender as TextBox;
      if (tb == null)
        return;
      double height;
      if (CallbackEnabled && !RunningInTextDialog && TryParseDouble(tb.Text, out height) && height > 0)
      {
        if (tb == m_text_height)
          ModifyObjects(ChangeType.Height, height);
        else if (tb == m_mask_margin)
          ModifyObjects(ChangeType.MaskBorder, height);
      }
    }

    /// <summary>
    /// First changes each stored entity in memory, marking modified only when a value really
    /// differs. Then it commits all objects inside one undo record, so a single undo reverts the
    /// whole edit.
    /// </summary>
    private void ModifyObjects(ChangeType which, object newValue)
    {
      if (m_text_objects.Count < 1 || newValue == null)
        return;
      RhinoDoc doc = m_text_objects[0].Document;
      if (doc == null)
        return;

      bool modified = false;
      for (int i = 0; i < m_text_objects.Count; i++)
      {
        TextEntity te = m_text_objects[i].TextGeometry;
        switch (which)
        {
          case ChangeType.AnnotativeScale:
            bool enabled = (bool)newValue;
            if (te.AnnotativeScalingEnabled != enabled)
            {
              te.AnnotativeScalingEnabled = enabled;
              modified = true;
            }
            break;
          case ChangeType.Bold:
            bool bold = (bool)newValue;
            // Bold and Italic keep each object's own face and the other style flag, swapping only
            // the flag being changed through FindOrCreate.
            Rhino.DocObjects.Font font = doc.Fonts[te.FontIndex];
            if (font.Bold != bold)
            {
              int index = doc.Fonts.FindOrCreate(font.FaceName, bold, font.Italic);
              te.FontIndex = index;
              modified = true;
            }
            break;
          case ChangeType.Italic:
            bool italic = (bool)newValue;
            font = doc.Fonts[te.FontIndex];
            if (font.Italic != italic)
            {
              int index = doc.Fonts.FindOrCreate(font.FaceName, font.Bold, italic);
              te.FontIndex = index;
              modified = true;
            }
            break;
          case ChangeType.FontFace:
            string fontface = newValue as string;
            font = doc.Fonts[te.FontIndex];
            // The face comparison ignores case, so changing only the capitalization of a name
            // changes nothing.
            if (fontface != null && String.Compare(fontface, font.FaceName, StringComparison.OrdinalIgnoreCase) != 0)
            {
              int index = doc.Fonts.FindOrCreate(fontface, font.Bold, font.Italic);
              te.FontIndex = index;
              modified = true;
            }
            break;
          case ChangeType.Height:
            double height = (double)newValue;
            // Heights must be positive, while mask offsets may be zero.
            if (height > 0 && Math.Abs(te.TextHeight - height) > EPSILON)
            {
              te.TextHeight = height;
              modified = true;
            }
            break;
          case ChangeType.Justify:
            TextJustification tj = (TextJustification)newValue;
            if (te.Justification != tj)
            {
              te.Justification = tj;
              modified = true;
            }
            break;
          case ChangeType.MaskBorder:
            double offset = (double)newValue;
            if (offset >= 0 && Math.Abs(te.MaskOffset - offset) > EPSILON)
            {
              te.MaskOffset = offset;
              modified = true;
            }
            break;
          case ChangeType.MaskColor:
            Color color = (Color)newValue;
            if (te.MaskColor != color)
            {
              te.MaskColor = color;
              modified = true;
            }
            break;
          case ChangeType.MaskSource:
            // Index 0 turns the mask off, and 1 or 2 turn it on. Index 1 also sets the
            // viewport-color flag and index 2 clears it.
            int mask_type = (int)newValue;
            if (mask_type == 0 && te.MaskEnabled)
            {
              te.MaskEnabled = false;
              modified = true;
            }
            else if (mask_type > 0 && !te.MaskEnabled)
            {
              te.MaskEnabled = true;
              modified = true;
            }

            if (mask_type == 1 && !te.MaskUsesViewportColor)
            {
              te.MaskUsesViewportColor = true;
              modified = true;
            }
            if (mask_type == 2 && te.MaskUsesViewportColor)
            {
              te.MaskUsesViewportColor = false;
              modified = true;
            }

            break;
          case ChangeType.Text:
            var formula = newValue as string;
            // Text matching either the current plain text or the current formula counts as
            // unchanged.
            if (!string.IsNullOrWhiteSpace(formula) && formula != te.Text && formula != te.TextFormula)
            {
              if (formula.Contains("%<"))
              {
                te.TextFormula = formula;
              }
              else
              {
                te.Text = formula;
              }
              modified = true;
            }
            break;
        }
      }

      if (modified)
      {
        // InModify is set while objects are committed, so SetControlsFromObjectList only refreshes
        // the list during this time. If BeginUndoRecord returns 0, nothing is committed.
        InModify = true;
        uint undo_record = doc.BeginUndoRecord("Object properties text change");
        if (undo_record > 0)
        {
          foreach (var o in m_text_objects.ToArray()) 
            o.CommitChanges();
          doc.EndUndoRecord(undo_record);
          doc.Views.Redraw();
          Refresh();
        }
      }
      InModify = false;
    }

    private bool InModify { get; set; }

    /// <summary>
    /// Parses with the invariant culture and supports simple fractions. Exactly one '/' divides two
    /// parsed numbers: "3/4" gives 0.75 and " 1 / 8 " gives 0.125. A zero denominator fails. Text
    /// without '/' is parsed as a float with thousands separators allowed ("1,000.5" gives 1000.5).
    /// With two or more slashes, such as "1/2/3", the text goes to the plain parse and fails. Empty
    /// input returns false with a value of 0.
    /// </summary>
    private static bool TryParseDouble(string text, out double val)
    {
      var ci = System.Globalization.CultureInfo.InvariantCulture;

      val = 0;
      if (String.IsNullOrWhiteSpace(text))
        return false;

      //fraction
      var split = text.Split('/');
      if (split != null && split.Length == 2)
      {
        const System.Globalization.NumberStyles style =
          System.Globalization.NumberStyles.AllowLeadingWhite |
          System.Globalization.NumberStyles.AllowTrailingWhite |
          System.Globalization.NumberStyles.AllowLeadingSign |
          System.Globalization.NumberStyles.AllowDecimalPoint |
          System.Globalization.NumberStyles.AllowThousands |
          System.Globalization.NumberStyles.AllowExponent;
          
        double top, bottom;
        if (double.TryParse(split[0], style, ci, out top) &&
          double.TryParse(split[1], style, ci, out bottom) &&
          bottom != 0)
        {
          val = (top / bottom);
          return true;
        }
      }
      else
      {
        return double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, ci, out val);  
      }
      
      return false;
    }

    private void OnClickMatch(object sender, EventArgs e)
    {
      if (m_text_objects.Count < 1)
        return;

      // InModify is raised during matching and then restored. Afterwards the controls are refilled
      // from the matched objects, and the first non-null object's document is redrawn.
      var save_modify = InModify;
      InModify = true;
      MatchText();
      InModify = save_modify;
      SetControlsFromObjectList(m_text_objects.ToArray());
      for (int i = 0; i < m_text_objects.Count; i++)
      {
        var o = m_text_objects[i];
        if (o != null)
        {
          o.Document.Views.Redraw();
          break;
        }
      }
    }

    /// <summary>
    /// Prompts the user to pick one annotation as the source and copies its font index,
    /// justification, mask settings and height to every stored object. Text and annotative scaling
    /// are not copied. Here the values are compared exactly rather than with EPSILON.
    /// </summary>
    private void MatchText()
    {
      TextObject[] objects = m_text_objects.ToArray();

      var go = new GetObject();
      go.GeometryFilter = Rhino.DocObjects.ObjectType.Annotation;
      go.SetCommandPrompt(Localization.LocalizeString("Select text to match", 445));
      // Already selected objects, which include the objects being edited, cannot be picked as the
      // source. Preselection is turned off.
      go.AlreadySelectedObjectSelect = false;
      go.EnablePreSelect(false, true);
      var res = go.Get();

      TextObject picked_text = null;
      if (res == Rhino.Input.GetResult.Object)
      {
        ObjRef source = go.Object(0);
        picked_text = source.Object() as TextObject;
        if (picked_text != null)
          picked_text.Select(false);
      }
      // The source is deselected and the edited objects are selected again, and the stored list is
      // restored from the snapshot.
      for (int i = 0; i < objects.Length; i++)
      {
        var o = objects[i];
        if (o != null)
          o.Select(true);
      }

      m_text_objects.Clear();
      m_text_objects.AddRange(objects);

      if (picked_text != null)
      {
        uint undo_record = 0;
        RhinoDoc doc = null;
        TextEntity source_text = picked_text.TextGeometry;
        for (int i = 0; i < objects.Length; i++)
        {
          TextObject obj = objects[i];
          if (obj != null)
          {
            TextEntity te = obj.TextGeometry;
            bool modified = false;

            if (source_text.FontIndex != te.FontIndex)
            {
              modified = true;
              te.FontIndex = source_text.FontIndex;
            }
            if (source_text.Justification != te.Justification)
            {
              modified = true;
              te.Justification = source_text.Justification;
            }
            if (source_text.MaskColor != te.MaskColor)
            {
              modified = true;
              te.MaskColor = source_text.MaskColor;
            }
            if (source_text.MaskEnabled != te.MaskEnabled)
            {
              modified = true;
              te.MaskEnabled = source_text.MaskEnabled;
            }
            if (source_text.MaskOffset != te.MaskOffset)
            {
              modified = true;
              te.MaskOffset = source_text.MaskOffset;
            }
            if (source_text.MaskUsesViewportColor != te.MaskUsesViewportColor)
            {
              modified = true;
              te.MaskUsesViewportColor = source_text.MaskUsesViewportColor;
            }
            if (source_text.TextHeight != te.TextHeight)
            {
              modified = true;
              te.TextHeight = source_text.TextHeight;
            }
            // The undo record starts at the first object that actually changes. CommitChanges runs
            // for every non-null object, whether or not it changed.
            if (modified && undo_record == 0)
            {
              doc = obj.Document;
              undo_record = doc.BeginUndoRecord("Text object match");
            }
            obj.CommitChanges();
          }
        }
        if (undo_record > 0 && doc != null)
          doc.EndUndoRecord(undo_record);
      }
    }

    #region windows form controls
    /// <summary>
    /// Designer dispose pattern: the component container is released only when disposing
    /// explicitly.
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
    /// Builds the layout and wires the handlers. Bold and italic CheckedChanged and the face
    /// combo's index change go to OnFontChanged. The height and margin boxes share the enter,
    /// leave, key press, key up and Ctrl+A handlers. The three mask style items come from resources
    /// in the 0/1/2 order that the rest of the code relies on.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextPanel));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.m_btnBold = new System.Windows.Forms.ToolStripButton();
      this.m_btnItalic = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.m_btnJustifyLeft = new System.Windows.Forms.ToolStripButton();
      this.m_btnJustifyCenter = new System.Windows.Forms.ToolStripButton();
      this.m_btnJustifyRight = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.m_btnJustifyTop = new System.Windows.Forms.ToolStripButton();
      this.m_btnJustifyMiddle = new System.Windows.Forms.ToolStripButton();
      this.m_btnJustifyBottom = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.m_btnTextField = new System.Windows.Forms.ToolStripButton();
      this.m_btnImport = new System.Windows.Forms.ToolStripButton();
      this.m_combo_fonts = new System.Windows.Forms.ComboBox();
      this.m_lbl_height = new System.Windows.Forms.Label();
      this.m_lbl_units1 = new System.Windows.Forms.Label();
      this.m_lbl_mask = new System.Windows.Forms.Label();
      this.m_comboMaskStyle = new System.Windows.Forms.ComboBox();
      this.m_lbl_units2 = new System.Windows.Forms.Label();
      this.m_chk_layoutscaling = new System.Windows.Forms.CheckBox();
      this.m_text_height = new System.Windows.Forms.TextBox();
      this.m_btnMaskColor = new System.Windows.Forms.Button();
      this.m_mask_margin = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_font = new System.Windows.Forms.Label();
      this.m_textbox = new System.Windows.Forms.TextBox();
      this.m_btnMatch = new System.Windows.Forms.Button();
      this.toolStrip1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.tableLayoutPanel1.SetColumnSpan(this.toolStrip1, 4);
      this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnBold,
            this.m_btnItalic,
            this.toolStripSeparator1,
            this.m_btnJustifyLeft,
            this.m_btnJustifyCenter,
            this.m_btnJustifyRight,
            this.toolStripSeparator2,
            this.m_btnJustifyTop,
            this.m_btnJustifyMiddle,
            this.m_btnJustifyBottom,
            this.toolStripSeparator3,
            this.m_btnTextField,
            this.m_btnImport});
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      // 
      // m_btnBold
      // 
      this.m_btnBold.CheckOnClick = true;
      this.m_btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnBold.Image = global::RhinoXmlUiDotNet.Properties.Resources.bold;
      resources.ApplyResources(this.m_btnBold, "m_btnBold");
      this.m_btnBold.Name = "m_btnBold";
      this.m_btnBold.CheckedChanged += new System.EventHandler(this.OnFontChanged);
      // 
      // m_btnItalic
      // 
      this.m_btnItalic.CheckOnClick = true;
      this.m_btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnItalic.Image = global::RhinoXmlUiDotNet.Properties.Resources.italic;
      resources.ApplyResources(this.m_btnItalic, "m_btnItalic");
      this.m_btnItalic.Name = "m_btnItalic";
      this.m_btnItalic.CheckedChanged += new System.EventHandler(this.OnFontChanged);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // m_btnJustifyLeft
      // 
      this.m_btnJustifyLeft.CheckOnClick = true;
      this.m_btnJustifyLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyLeft.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_left;
      resources.ApplyResources(this.m_btnJustifyLeft, "m_btnJustifyLeft");
      this.m_btnJustifyLeft.Name = "m_btnJustifyLeft";
      this.m_btnJustifyLeft.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // m_btnJustifyCenter
      // 
      this.m_btnJustifyCenter.CheckOnClick = true;
      this.m_btnJustifyCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyCenter.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_center;
      resources.ApplyResources(this.m_btnJustifyCenter, "m_btnJustifyCenter");
      this.m_btnJustifyCenter.Name = "m_btnJustifyCenter";
      this.m_btnJustifyCenter.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // m_btnJustifyRight
      // 
      this.m_btnJustifyRight.CheckOnClick = true;
      this.m_btnJustifyRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyRight.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_right;
      resources.ApplyResources(this.m_btnJustifyRight, "m_btnJustifyRight");
      this.m_btnJustifyRight.Name = "m_btnJustifyRight";
      this.m_btnJustifyRight.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // m_btnJustifyTop
      // 
      this.m_btnJustifyTop.CheckOnClick = true;
      this.m_btnJustifyTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyTop.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_top;
      resources.ApplyResources(this.m_btnJustifyTop, "m_btnJustifyTop");
      this.m_btnJustifyTop.Name = "m_btnJustifyTop";
      this.m_btnJustifyTop.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // m_btnJustifyMiddle
      // 
      this.m_btnJustifyMiddle.CheckOnClick = true;
      this.m_btnJustifyMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyMiddle.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_middle;
      resources.ApplyResources(this.m_btnJustifyMiddle, "m_btnJustifyMiddle");
      this.m_btnJustifyMiddle.Name = "m_btnJustifyMiddle";
      this.m_btnJustifyMiddle.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // m_btnJustifyBottom
      // 
      this.m_btnJustifyBottom.CheckOnClick = true;
      this.m_btnJustifyBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnJustifyBottom.Image = global::RhinoXmlUiDotNet.Properties.Resources.align_bottom;
      resources.ApplyResources(this.m_btnJustifyBottom, "m_btnJustifyBottom");
      this.m_btnJustifyBottom.Name = "m_btnJustifyBottom";
      this.m_btnJustifyBottom.Click += new System.EventHandler(this.OnJustifyClick);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // m_btnTextField
      // 
      this.m_btnTextField.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnTextField.Image = global::RhinoXmlUiDotNet.Properties.Resources.text_field;
      resources.ApplyResources(this.m_btnTextField, "m_btnTextField");
      this.m_btnTextField.Name = "m_btnTextField";
      this.m_btnTextField.Click += new System.EventHandler(this.OnClickTextField);
      // 
      // m_btnImport
      // 
      this.m_btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.m_btnImport.Image = global::RhinoXmlUiDotNet.Properties.Resources.FileOpen16x16;
      resources.ApplyResources(this.m_btnImport, "m_btnImport");
      this.m_btnImport.Name = "m_btnImport";
      this.m_btnImport.Click += new System.EventHandler(this.OnClickImport);
      // 
      // m_combo_fonts
      // 
      resources.ApplyResources(this.m_combo_fonts, "m_combo_fonts");
      this.m_combo_fonts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      this.m_combo_fonts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.tableLayoutPanel1.SetColumnSpan(this.m_combo_fonts, 3);
      this.m_combo_fonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_combo_fonts.FormattingEnabled = true;
      this.m_combo_fonts.Name = "m_combo_fonts";
      this.m_combo_fonts.SelectedIndexChanged += new System.EventHandler(this.OnFontChanged);
      // 
      // m_lbl_height
      // 
      resources.ApplyResources(this.m_lbl_height, "m_lbl_height");
      this.m_lbl_height.Name = "m_lbl_height";
      // 
      // m_lbl_units1
      // 
      resources.ApplyResources(this.m_lbl_units1, "m_lbl_units1");
      this.tableLayoutPanel1.SetColumnSpan(this.m_lbl_units1, 2);
      this.m_lbl_units1.Name = "m_lbl_units1";
      // 
      // m_lbl_mask
      // 
      resources.ApplyResources(this.m_lbl_mask, "m_lbl_mask");
      this.m_lbl_mask.Name = "m_lbl_mask";
      // 
      // m_comboMaskStyle
      // 
      resources.ApplyResources(this.m_comboMaskStyle, "m_comboMaskStyle");
      this.tableLayoutPanel1.SetColumnSpan(this.m_comboMaskStyle, 2);
      this.m_comboMaskStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_comboMaskStyle.FormattingEnabled = true;
      this.m_comboMaskStyle.Items.AddRange(new object[] {
            resources.GetString("m_comboMaskStyle.Items"),
            resources.GetString("m_comboMaskStyle.Items1"),
            resources.GetString("m_comboMaskStyle.Items2")});
      this.m_comboMaskStyle.Name = "m_comboMaskStyle";
      this.m_comboMaskStyle.SelectedIndexChanged += new System.EventHandler(this.OnMaskStyleChange);
      // 
      // m_lbl_units2
      // 
      resources.ApplyResources(this.m_lbl_units2, "m_lbl_units2");
      this.tableLayoutPanel1.SetColumnSpan(this.m_lbl_units2, 2);
      this.m_lbl_units2.Name = "m_lbl_units2";
      // 
      // m_chk_layoutscaling
      // 
      resources.ApplyResources(this.m_chk_layoutscaling, "m_chk_layoutscaling");
      this.tableLayoutPanel1.SetColumnSpan(this.m_chk_layoutscaling, 4);
      this.m_chk_layoutscaling.Name = "m_chk_layoutscaling";
      this.m_chk_layoutscaling.CheckedChanged += new System.EventHandler(this.OnLayoutScalingChanged);
      // 
      // m_text_height
      // 
      resources.ApplyResources(this.m_text_height, "m_text_height");
      this.m_text_height.Name = "m_text_height";
      this.m_text_height.Enter += new System.EventHandler(this.OnEnterNumberBox);
      this.m_text_height.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.m_text_height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBoxKeyPress);
      this.m_text_height.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumberBoxKeyUp);
      this.m_text_height.Leave += new System.EventHandler(this.OnLeaveNumberBox);
      // 
      // m_btnMaskColor
      // 
      resources.ApplyResources(this.m_btnMaskColor, "m_btnMaskColor");
      this.m_btnMaskColor.Name = "m_btnMaskColor";
      this.m_btnMaskColor.UseVisualStyleBackColor = true;
      this.m_btnMaskColor.Click += new System.EventHandler(this.OnClickColor);
      // 
      // m_mask_margin
      // 
      resources.ApplyResources(this.m_mask_margin, "m_mask_margin");
      this.m_mask_margin.Name = "m_mask_margin";
      this.m_mask_margin.Enter += new System.EventHandler(this.OnEnterNumberBox);
      this.m_mask_margin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.m_mask_margin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberBoxKeyPress);
      this.m_mask_margin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumberBoxKeyUp);
      this.m_mask_margin.Leave += new System.EventHandler(this.OnLeaveNumberBox);
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.m_combo_fonts, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.m_text_height, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.m_lbl_units1, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.m_chk_layoutscaling, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.m_lbl_mask, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.m_comboMaskStyle, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.m_btnMaskColor, 3, 2);
      this.tableLayoutPanel1.Controls.Add(this.m_mask_margin, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.m_lbl_units2, 2, 3);
      this.tableLayoutPanel1.Controls.Add(this.m_lbl_font, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.m_lbl_height, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.m_textbox, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.m_btnMatch, 0, 8);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // m_lbl_font
      // 
      resources.ApplyResources(this.m_lbl_font, "m_lbl_font");
      this.m_lbl_font.Name = "m_lbl_font";
      // 
      // m_textbox
      // 
      this.m_textbox.AcceptsReturn = true;
      this.m_textbox.AcceptsTab = true;
      this.tableLayoutPanel1.SetColumnSpan(this.m_textbox, 4);
      resources.ApplyResources(this.m_textbox, "m_textbox");
      this.m_textbox.Name = "m_textbox";
      this.m_textbox.TextChanged += new System.EventHandler(this.OnTextBoxTextChanged);
      this.m_textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // m_btnMatch
      // 
      resources.ApplyResources(this.m_btnMatch, "m_btnMatch");
      this.tableLayoutPanel1.SetColumnSpan(this.m_btnMatch, 3);
      this.m_btnMatch.Name = "m_btnMatch";
      this.m_btnMatch.UseVisualStyleBackColor = true;
      this.m_btnMatch.Click += new System.EventHandler(this.OnClickMatch);
      // 
      // TextPanel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "TextPanel";
      this.Load += new System.EventHandler(this.OnLoad);
      this.Resize += new System.EventHandler(this.OnSizePanel);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton m_btnBold;
    private System.Windows.Forms.ToolStripButton m_btnItalic;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton m_btnJustifyLeft;
    private System.Windows.Forms.ToolStripButton m_btnJustifyCenter;
    private System.Windows.Forms.ToolStripButton m_btnJustifyRight;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton m_btnJustifyTop;
    private System.Windows.Forms.ToolStripButton m_btnJustifyMiddle;
    private System.Windows.Forms.ToolStripButton m_btnJustifyBottom;
    /// <summary>
    /// The face list is empty after InitializeComponent and is filled by SetSelectedFont.
    /// </summary>
    private System.Windows.Forms.ComboBox m_combo_fonts;
    private System.Windows.Forms.Label m_lbl_height;
    private System.Windows.Forms.Label m_lbl_units1;
    private System.Windows.Forms.Label m_lbl_mask;
    private System.Windows.Forms.ComboBox m_comboMaskStyle;
    private System.Windows.Forms.Label m_lbl_units2;
    private System.Windows.Forms.CheckBox m_chk_layoutscaling;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton m_btnTextField;
    /// <summary>
    /// The height box and mask margin box share the same handlers, which tell them apart by
    /// comparing the sender.
    /// </summary>
    private System.Windows.Forms.TextBox m_text_height;
    private System.Windows.Forms.Button m_btnMaskColor;
    private System.Windows.Forms.TextBox m_mask_margin;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.ToolStripButton m_btnImport;
    /// <summary>
    /// The main multi-line edit box. It accepts Return and Tab, and its TextChanged event drives
    /// live text edits in panel mode.
    /// </summary>
    private System.Windows.Forms.TextBox m_textbox;
    private System.Windows.Forms.Button m_btnMatch;
    private System.Windows.Forms.Label m_lbl_font;

    #endregion
  }
}
