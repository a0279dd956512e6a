using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.UI;
using Rhino.UI.Annotations;
using Rhino.UI.ViewModels;
using Rhino.UI.Forms;
using System.Reflection;
using Eto.Forms;
using Font = Rhino.DocObjects.Font;

namespace Commands.UI.AnnotationStyles
{
  /// <summary>
  /// Dimension style ViewModel
  /// </summary>
  class StyleViewModel: BaseViewModel
  {
    #region private static singleton accessor for ViewModelEmpty
    static StyleViewModel g_empty;
    #endregion

    #region private definitions
    const double EPSILON = 1E-8;
    const double MIN_TEXT_HEIGHT = 1E-5;

    string m_selected_font_by_name;
    Collection<InsertInstanceOptions> m_arrow_blocklist;
    List<DimensionLengthDisplayInfo> m_dimension_length_display_infos;
    private readonly uint m_doc_sn;
    private Bitmap m_preview_bitmap;
    private Rhino.DocObjects.DimensionStyle m_set_style;
    bool m_is_current_style;
    #endregion
    private StyleViewModel() { }
    /// <summary>
    /// Gets singleton values bound to empty data contexts.
    /// </summary>
    public static StyleViewModel Empty
    {
      // The empty instance is created on first use without locking. It has no document and no
      // style, so every getter returns its fallback.
      get { return g_empty ?? (g_empty = new StyleViewModel()); }
    }

    public StyleViewModel(RhinoDoc doc, Rhino.DocObjects.DimensionStyle style)
    {
      if (doc == null)
        throw new ArgumentNullException("doc");
      if (style == null)
        throw new ArgumentNullException("style");

      // A style that the document does not control yet becomes the working copy itself. It only
      // enters the table when UpdateStyleTable adds it.
      IsNewStyle = !style.IsDocumentControlled;
      if (IsNewStyle)
        m_set_style = style;
      m_doc_sn = doc.RuntimeSerialNumber;
      Id = style.Id;

      // Sometimes, when importing a file from an older version, the zero suppression settings are lost.
      // This hack resets the value to 'None' when the imported file contains invalid values for these properties. Yay for hacks.
      // This won't work for versions 5 and / or earlier, because their serialization just saves them as Int32.
      // RH-66755 & RH-66756
      if(!Enum.IsDefined(typeof(Rhino.DocObjects.DimensionStyle.ZeroSuppression), style.ZeroSuppress))
      {
        // Undefined values are replaced before any binding reads them, so the enum-to-string
        // conversions below only see defined names.
        style.ZeroSuppress = DimensionStyle.ZeroSuppression.None;
      }
      if (!Enum.IsDefined(typeof(Rhino.DocObjects.DimensionStyle.ZeroSuppression), style.AlternateZeroSuppress))
      {
        style.AlternateZeroSuppress = DimensionStyle.ZeroSuppression.None;
      }
    }

    #region public properties & methods

    /// <summary>
    /// Xaml sets this true when loading new stylePropertiesPanel.
    /// </summary>
    public bool DataContextIsChaning { get; set; }

    /// <summary>
    /// Determines whether the view model is safe to modify.
    /// </summary>
    /// <returns><c>true</c> if this instance is safe to modify; otherwise, <c>false</c>.</returns>
    public bool IsSafeToModify
    {
      // Every guarded setter requires that no data-context switch is in progress and that the
      // style is editable.
      get { return !DataContextIsChaning && AllowPanelEdit; }
    }

    /// <summary>
    /// Gets whether this style can be edited by Panel controls
    /// </summary>
    public bool AllowPanelEdit
    {
      // Styles marked IsReference can be viewed but never edited through the panel, and neither
      // can a style that no longer resolves.
      get { return (null != DimensionStyleGet && !DimensionStyleGet.IsReference); }
    }

    /// <summary>
    /// Gets reference to the style from the document table.
    /// </summary>
    public Rhino.DocObjects.DimensionStyle DimensionStyleGet
    {
      get
      {
        // This returns the pending working copy if there is one, and otherwise the table entry. It
        // never creates or stores a working copy, so it is the read side used by every getter.
        return m_set_style
          ?? Document?.DimStyles.FindId(Id);
      }
    }

    /// <summary>
    /// Gets and sets a cleanup copy to the document table. If the value returned from this function
    /// is non-zero, then the copy needs to be added or assigned back to the table.
    /// </summary>
    public Rhino.DocObjects.DimensionStyle DimensionStyleSet
    {
      get
      {
        // The lookup result is cached in m_set_style. Every later write, and UpdateStyleTable,
        // then act on that same object until the commit clears it.
        return m_set_style
          ?? (m_set_style = Document?.DimStyles.FindId(Id));
      }
    }

    /// <summary>
    /// Updates the document style table.
    /// </summary>
    /// <returns>True if table updated, false otherwise.</returns>
    public bool UpdateStyleTable()
    {
      if (null == m_set_style || null == Document)
        return false;

      if (DataContextIsChaning)
      {
        // While the data context is switching, the pending working copy is dropped instead of
        // committed. Edits made during the switch therefore never reach the table.
        m_set_style = null;
        return false;
      }

      // The field is cleared before the commit so that, whatever happens in Add or Modify, the
      // next DimensionStyleSet call starts a new working copy from the table. The using block then
      // disposes the committed working copy.
      using (var style = m_set_style)
      {
        m_set_style = null;
        if (IsNewStyle)
        {
          IsNewStyle = false;
          // Add returns a table index. Id is read back from that entry so that DimensionStyleGet
          // finds the stored style once the working copy is gone.
          var index = Document.DimStyles.Add(style, false);
          Id = Document.DimStyles[index].Id;
        }
        else
        {
          // Reference styles are never written back to the table, even when a working copy exists.
          if (!style.IsReference)
            Document.DimStyles.Modify(style, style.Id, false);
        }
      }

      //Force the document views to refresh after the committed changes of this data context
      if (StylesViewModel.UpdateOnSelectionChange)
        Document?.Views?.Redraw();

      return true;
    }

    public void ReplaceWith(Rhino.DocObjects.DimensionStyle newStyle)
    {
      if (null == newStyle)
        return;
      if(IsNewStyle)
      {
        // A new style has no table entry, so the previous working copy is owned only here and is
        // disposed before it is replaced.
        m_set_style?.Dispose();
        m_set_style = newStyle;
        return;
      }
      // Set the fields back to preserve the style ID and index.
      m_set_style = newStyle;
      // Id and Index are copied from the existing entry so that a later Modify writes over the
      // same table record rather than a different one.
      m_set_style.Id = Id;
      m_set_style.Index = DimensionStyleGet?.Index ?? -1;
    }

    public void CopyFrom(Rhino.DocObjects.DimensionStyle source)
    {
      if (source == null)
        return;
      var dimensionStyleSet = DimensionStyleSet;
      if (dimensionStyleSet == null)
        return;
      dimensionStyleSet.CopyFrom(source);
      StyleModified(true, null);
    }

    public bool DeleteStyleFromDocument()
    {
      if (IsNewStyle)
        return false;
      // The pending working copy is discarded first, so DimensionStyleGet resolves to the table
      // entry that Delete removes.
      m_set_style?.Dispose();
      m_set_style = null;
      var style = DimensionStyleGet;
      if (null == style)
        return false;
      return Document?.DimStyles.Delete(style) ?? false;
    }

    public void StyleModified(bool regenPreview, [CallerMemberName] string callingProperty = null)
    {
      // A null working copy means no setter has written through DimensionStyleSet, so there is
      // nothing to flag, preview or announce.
      if (null == m_set_style)
        return;

      if (DataContextIsChaning)
      {
        // The same rule as in UpdateStyleTable applies here: edits that arrive while the data
        // context is switching throw away the working copy, and nothing is flagged or previewed.
        m_set_style = null;
        return;
      }
      Modified = true;
      if (regenPreview)
        RegeneratePreview();

      // When called from a setter without an explicit name, callingProperty is that setter's
      // property name. CopyFrom passes null, so only the preview changes there.
      if (!string.IsNullOrEmpty(callingProperty))
        RaisePropertyChanged(callingProperty);

    }


    #region preview_bitmap

    private void CreatePreviewBitmap()
    {
      // Dispose the old bitmap from a background thread to prevent a race condition in Eto.
      // If the bitmap is shown in the preview panel while we are attempting to set the new image, we will
      // get a null reference exception. Calling Dispose on the Eto.Forms.Application givens us a way to schedule
      // this dispose on the UI thread, so we can be sure it will happen once the original painting operation is finished.
      var oldBitmap = m_preview_bitmap;
      if (oldBitmap != null)
        Application.Instance.AsyncInvoke(() => oldBitmap.Dispose());

      // If PreviewWidth is 0, then don't create a new preview
      if(PreviewWidth <1 )
      {
        m_preview_bitmap = null;
        return;
      }

      // With no resolvable style, a blank bitmap of the preview size is shown instead of null.
      m_preview_bitmap = DimensionStyleGet?.CreatePreviewBitmap(PreviewWidth, PreviewHeight).ToEto() ?? CreateEmptyPreviewBitmap();
    }
    Eto.Drawing.Bitmap CreateEmptyPreviewBitmap()
    {
      return new Eto.Drawing.Bitmap(PreviewWidth, PreviewHeight, PixelFormat.Format24bppRgb );
    }

    public void CreatePreviewBitmap(int width)
    {
      if (width == PreviewWidth)
        return;
      // The height is computed in float. For example, a width of 5 gives 3.33, below the minimum
      // of 4, so the request is ignored; a width of 6 gives 4.
      var height = width * PreviewHeightScale;
      if (height < 4)
        return;

      PreviewWidth = width;
      // Before any bitmap exists, only the width is recorded. The PreviewBitmap getter builds the
      // bitmap on first use.
      if (m_preview_bitmap == null)
        return;
      // A bitmap that already has the requested size is kept.
      if (m_preview_bitmap.Width == PreviewWidth && m_preview_bitmap.Height == PreviewHeight)
        return;
      CreatePreviewBitmap();
      RaisePreviewBitmapChangedEvent();
    }



    void RegeneratePreview()
    {
      // Dispose the old bitmap from a background thread to prevent a race condition in Eto.
      // If the bitmap is shown in the preview panel while we are attempting to set the new image, we will
      // get a null reference exception. Calling Dispose on the Eto.Forms.Application givens us a liberty to schedule
      // this dispose on the UI thread, so we can be sure it will happen once the original painting operation is finished.
      var oldBitmap = m_preview_bitmap;
      if (oldBitmap != null)
        Application.Instance.AsyncInvoke(() => oldBitmap.Dispose());
      // Clearing the field makes the next PreviewBitmap read rebuild the image. The property
      // change below triggers that read from the binding.
      m_preview_bitmap = null;
      RaisePreviewBitmapChangedEvent();
    }

    public Eto.Drawing.Bitmap PreviewBitmap
    {
      get
      {
        // The bitmap is built lazily, so several edits between paints only render once.
        if (m_preview_bitmap == null)
          CreatePreviewBitmap();
        return m_preview_bitmap;
      }
    }

    public void RaisePreviewBitmapChangedEvent()
    {
      RaisePropertyChanged("PreviewBitmap");
    }

    /// <summary>
    /// The width of the preview bitmap to be drawn. Usually this will be set by the user's resizing of the dialog or the width of their device/screen.
    /// </summary>
    public int PreviewWidth { get; private set; }
    public int PreviewHeight
    {
      // The result is truncated to int. For example, a width of 100 gives 66.
      get { return (int)(PreviewWidth * PreviewHeightScale); }
    }
    /// <summary>
    /// This keeps the 3:2 ratio. For example, a width of 900 gives a height of 600.
    /// </summary>
    public static float PreviewHeightScale => .6666666666666666666666666666f; //match 900x600 height ratio of preview panel
    #endregion

    /// <summary>
    /// This property is provided for use by a TextBox control for input, not for real-time use.
    /// </summary>
    public double LengthScale { get; set; }

    public void ScaleCurrentStyle(Control parent)
    {
      // init
      LengthScale = 1.0;

      // The dialog binds to this view model and writes LengthScale, which is reset to 1.0 above so
      // a cancelled or untouched dialog scales by 1.
      ScaleLengthsDlg dlg = new ScaleLengthsDlg
      {
        DataContext = this,
      };

      CommandDialog cdlg = new CommandDialog
      {
        Title = Rhino.UI.Localization.LocalizeString("Scale All Lengths", 103),
        Content = dlg
      };

      var result = cdlg.ShowModal(parent);
      if (result == Result.Success)
      {
        // All length values are scaled at once. Each affected length property is then announced so
        // the bound text boxes refresh.
        DimensionStyleSet.ScaleLengthValues(LengthScale);
        if (null == m_set_style)
          return;
        RegeneratePreview();
        RaisePropertyChanged(() => TextHeight);
        RaisePropertyChanged(() => TextGap);
        RaisePropertyChanged(() => ExtensionLineExtension);
        RaisePropertyChanged(() => ExtensionLineOffset);
        RaisePropertyChanged(() => DimensionLineExtension);
        RaisePropertyChanged(() => CentermarkSize);
        RaisePropertyChanged(() => TextGap);
        RaisePropertyChanged(() => FixedExtensionLength);
        RaisePropertyChanged(() => ArrowSize);
        RaisePropertyChanged(() => LeaderArrowSize);
        RaisePropertyChanged(() => LeaderLandingLength);
        RaisePropertyChanged(() => MaskOffset);
        RaisePropertyChanged(() => ScaledTextHeight);
        // A preview is built straight away for the new lengths.
        CreatePreviewBitmap();
        RaisePreviewBitmapChangedEvent();
      }
    }

    #region scale
    /// <summary>
    /// This property is provide for Xaml databinding of a text block showing the dimension scale's text units, such as "mm" or "cm"
    /// Since dimension styles cannnot have heterogeneous units, this value may be safely initialized once per view model instance.
    /// </summary>
    public string TextHeightUnitSystem => Localization.LocalizeString("units", this, 1065);
    #endregion

    #region model space scale
    /// <summary>
    /// Gets or sets the drawing scale
    /// </summary>
    public ScaleValue ModelSpaceScaleValue
    {
      get { return (DimensionStyleGet?.DimensionScaleValue) ?? ScaleValue.OneToOne(); }
      set
      {
        if (IsSafeToModify)
        {
          DimensionStyleSet.DimensionScaleValue = value;
          StyleModified(true);
        }
      }
    }


    public LengthValue ScaleLengthValue1
    {
      get
      {
        var scale = ModelSpaceScaleValue;
        return scale.LeftLengthValue();
      }
      set
      {
        if (IsSafeToModify)
        {
          var scale = ModelSpaceScaleValue;
          var rv = scale.RightLengthValue();
          // The scale is rebuilt from the new left length and the current right length, formatted
          // as a factor.
          var format = ScaleValue.ScaleStringFormat.FactorFormat;
          var value_scale = ScaleValue.Create(value, rv, format);
          ModelSpaceScaleValue = value_scale;
        }
      }
    }

    public LengthValue ScaleLengthValue2
    {
      get
      {
        var scale = ModelSpaceScaleValue;
        return scale.RightLengthValue();
      }
      set
      {
        if (IsSafeToModify)
        {
          var scale = ModelSpaceScaleValue;
          var lv = scale.LeftLengthValue();
          // The scale is rebuilt from the current left length and the new right length, formatted
          // as a factor.
          var format = ScaleValue.ScaleStringFormat.FactorFormat;
          var value_scale = ScaleValue.Create(lv, value, format);
          ModelSpaceScaleValue = value_scale;
        }
      }
    }

    /// <summary>
    /// Gets or sets the drawing scale
    /// </summary>
    public double ModelSpaceScale
    {
      get { return (DimensionStyleGet?.DimensionScale) ?? 1.0; }
      set
      {
        //1 on the UI is the same as negative 1
        if (value <= 0) value = 1;


        if (IsSafeToModify && (value != DimensionStyleGet.DimensionScale))
        {
          DimensionStyleSet.DimensionScale = value;
          // ScaledTextHeight depends on this scale and is announced here. The preview is not
          // regenerated for a scale change.
          RaisePropertyChanged("ScaledTextHeight");
          StyleModified(false);
        }
      }
    }
    public double ScaleLength1
    {
      get { return (DimensionStyleGet?.ScaleLeftLengthMillimeters) ?? 0; }
      set
      {
        //1 on the UI is the same as negative 1
        if (value <= 0) value = 1;


        if (IsSafeToModify && (DimensionStyleGet.ScaleLeftLengthMillimeters != value))
        {
          DimensionStyleSet.ScaleLeftLengthMillimeters = value;
          StyleModified(false);
        }
      }
    }
    public double ScaleLength2
    {
      get { return (DimensionStyleGet?.ScaleRightLengthMillimeters) ?? 0; }
      set
      {
        //1 on the UI is the same as negative 1
        if (value <= 0) value = 1;


        if (IsSafeToModify && (value != DimensionStyleGet.ScaleRightLengthMillimeters))
        {
          DimensionStyleSet.ScaleRightLengthMillimeters = value;
          StyleModified(false);
        }
      }
    }
    #endregion

    #region text
    /// <summary>
    /// Gets or sets a value indicating whether the dimension style's text is oriented to view
    /// </summary>
    public bool TextHorizontalToView
    {
      set
      {
        if (!IsSafeToModify || value == TextHorizontalToView)
          return;
        DimensionStyleSet.TextOrientation = value ? TextOrientation.InView : TextOrientation.InPlane;
        StyleModified(true);
        RaisePropertyChanged(() => notTextHorizontalToView);
      }
      get { return (DimensionStyleGet?.TextOrientation ?? TextOrientation.InPlane) == TextOrientation.InView; }
    }

    public bool notTextHorizontalToView
    {
      get { return !TextHorizontalToView; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the dimension style's leader is oriented to view
    /// </summary>
    public bool LeaderHorizontalToView
    {
      set
      {
        if (!IsSafeToModify || value == LeaderHorizontalToView)
          return;
        DimensionStyleSet.LeaderTextOrientation = value ? TextOrientation.InView : TextOrientation.InPlane;
        StyleModified(true);
        RaisePropertyChanged(() => notLeaderHorizontalToView);
      }
      get { return (DimensionStyleGet?.LeaderTextOrientation ?? TextOrientation.InPlane) == TextOrientation.InView; }
    }

    public bool notLeaderHorizontalToView
    {
      get { return !LeaderHorizontalToView; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the dimension style's text is oriented to view
    /// </summary>
    public bool DimHorizontalToView
    {
      set
      {
        if (!IsSafeToModify || value == DimHorizontalToView)
          return;
        DimensionStyleSet.DimTextOrientation = value ? TextOrientation.InView : TextOrientation.InPlane;
        StyleModified(true);
        RaisePropertyChanged(() => notDimHorizontalToView);
      }
      get { return (DimensionStyleGet?.DimTextOrientation ?? TextOrientation.InPlane) == TextOrientation.InView; }
    }

    public bool notDimHorizontalToView
    {
      get { return !DimHorizontalToView; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the dimension style's text is oriented to view
    /// </summary>
    public bool DimRadialHorizontalToView
    {
      set
      {
        if (!IsSafeToModify || value == DimRadialHorizontalToView)
          return;
        DimensionStyleSet.DimRadialTextOrientation = value ? TextOrientation.InView : TextOrientation.InPlane;
        StyleModified(true);
        RaisePropertyChanged(() => notDimRadialHorizontalToView);
      }
      get { return (DimensionStyleGet?.DimRadialTextOrientation ?? TextOrientation.InPlane) == TextOrientation.InView; }
    }

    public bool notDimRadialHorizontalToView
    {
      get { return !DimRadialHorizontalToView; }
    }
    /// <summary>
    /// Gets or sets a name for the font
    /// </summary>
    public string FontName
    {
      get { return DimensionStyleGet?.Font?.QuartetName ?? string.Empty; }
      set
      {
        if (!IsSafeToModify || string.Equals(value, DimensionStyleGet.Font.FamilyPlusFaceName, StringComparison.Ordinal))
          return;
        DimensionStyleSet.Font = AnnotationFontQuartet.RhinoFont(value, FontBold, false);

        StyleModified(true);
      }
    }

    //text height would be invariant to units... it is always in doc units
    /// <summary>
    /// Gets a text height value for viewmodel consumption.
    /// </summary>
    public string ScaledTextHeight
    {
      // The invariant culture keeps "." as the decimal separator. For example, text height 0.5 at
      // scale 10 gives "5".
      get { return string.Format(CultureInfo.InvariantCulture.NumberFormat, "{0}", (TextHeight * ModelSpaceScale)); }
    }

    /// <summary>
    /// Gets or sets a text height value for viewmodel consumption.
    /// </summary>
    public double TextHeight
    {
      get { return DimensionStyleGet?.TextHeight ?? 1.0; }
      set
      {
        // Heights below MIN_TEXT_HEIGHT are ignored rather than clamped. For example, 1E-6 leaves
        // the height unchanged.
        if (!IsSafeToModify || value == DimensionStyleGet.TextHeight || MIN_TEXT_HEIGHT > value)
          return;

          DimensionStyleSet.TextHeight = value;
        RaisePropertyChanged(nameof(TextHeight));
        RaisePropertyChanged(nameof(ScaledTextHeight));
        StyleModified(true);
      }
    }

    //text gap would be invariant to units... it is always in doc units
    /// <summary>
    /// Gets or sets a value indicating text gap size for viewmodel consumption.
    /// </summary>
    public double TextGap
    {
      get { return DimensionStyleGet?.TextGap ?? 0; }
      set
      {
        // Negative gaps are clamped to 0 before the equality test, so -1 on a style with gap 0
        // changes nothing.
        if (0 > value) value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.TextGap)
          return;

        DimensionStyleSet.TextGap = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets a list of the installed fonts. Useful for data-binding a combo box.
    /// </summary>
    public static IEnumerable<string> FontNames
    {
      get
      {
        return Fonts.AvailableFontFamilies
          .OrderBy(f => f.LocalizedName)
          .Select(f => f.LocalizedName);
      }
    }

    /// <summary>
    /// Gets or sets the name of the selected font
    /// </summary>
    public string SelectedFontByName
    {
      get { return m_selected_font_by_name; }
      set { SetProperty(value, ref m_selected_font_by_name); }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the text item is bold
    /// </summary>
    public bool FontBold
    {
      get { return DimensionStyleGet?.Font?.Bold ?? false; }
      set
      {
        if (!IsSafeToModify || value == FontBold)
          return;
        var font = DimensionStyleSet.Font;
        var weight = (value) ? Font.FontWeight.Bold : Font.FontWeight.Normal;
        // The font is rebuilt from its face name, keeping style, underline and strikeout, with
        // only the weight replaced.
        DimensionStyleSet.Font = new Font(font.LogfontName, weight, font.Style, font.Underlined, font.Strikeout);
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the text item is italic
    /// </summary>
    public bool FontItalic
    {
      get { return DimensionStyleGet?.Font?.Italic ?? false; }
      set
      {
        if (!IsSafeToModify || value == FontItalic)
          return;
        var font = DimensionStyleSet.Font;
        var style = value ? Font.FontStyle.Italic: Font.FontStyle.Upright;
        // The font is rebuilt keeping weight, underline and strikeout, with only upright or italic
        // replaced.
        DimensionStyleSet.Font = new Font(font.LogfontName, font.Weight, style, font.Underlined, font.Strikeout);
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the text item is underlined
    /// </summary>
    public bool FontUnderlined
    {
      get { return DimensionStyleGet?.Font?.Underlined ?? false; }
      set
      {
        if (!IsSafeToModify || value == FontUnderlined)
          return;
        var font = DimensionStyleSet.Font;
        // The italic state is carried over explicitly because the Font constructor takes a style
        // value rather than a flag.
        var style = font.Italic ? Font.FontStyle.Italic : Font.FontStyle.Upright;
        DimensionStyleSet.Font = new Font(font.LogfontName, font.Weight, style, value, font.Strikeout);
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the text should be overlayed with a object/layer background mask
    /// </summary>
    public bool DrawTextMask
    {
      get { return DimensionStyleGet?.DrawTextMask ?? false; }
      set
      {
        if (!IsSafeToModify || value == DrawTextMask)
          return;

        DimensionStyleSet.DrawTextMask = value;

        RaisePropertyChanged(() => DrawTextMask);
        // Both derived flags read DrawTextMask through SelectedMaskTypeIndex, so they are raised
        // with it.
        RaisePropertyChanged(() => MaskTypeIsNotNone);
        RaisePropertyChanged(() => MaskTypeIsMaskColor);

        StyleModified(false);
      }
    }

    public List<string> MaskTypeList => Names.MaskTypes;
    
    /// 0 = "None"
    /// 1 = "BackgroundColor"
    /// 2 = "MaskColor"
    /// 
    public int SelectedMaskTypeIndex
    {
      get
      {

        var selectedIndex = 0;
        if (DrawTextMask)
        {
          // Index 1 maps to a background-colour mask and index 2 to a mask colour. When no mask is
          // drawn the index is always 0.
          selectedIndex = DimensionStyleSet.MaskColorSource == DimensionStyle.MaskType.BackgroundColor ? 1 : 2;
        }
        return selectedIndex;
      }
      set
      {
        if (value == SelectedMaskTypeIndex)
          return;

        // Index 0 turns drawing off. It also sets the source to BackgroundColor, since only index
        // 2 selects MaskColor.
        var draw = value != 0;
        var type = value == 2 ? DimensionStyle.MaskType.MaskColor : DimensionStyle.MaskType.BackgroundColor;
        // Only the fields that actually differ are written.
        if (draw != DimensionStyleSet.DrawTextMask) DimensionStyleSet.DrawTextMask = draw;
        if(type != DimensionStyleSet.MaskColorSource) DimensionStyleSet.MaskColorSource = type;

        RaisePropertyChanged(() => SelectedMaskTypeIndex);
        RaisePropertyChanged(() => MaskTypeIsNotNone);
        RaisePropertyChanged(() => MaskTypeIsMaskColor);
        StyleModified(true);
      }
    }

    public bool MaskTypeIsNotNone => SelectedMaskTypeIndex != 0;

    public bool MaskTypeIsMaskColor => SelectedMaskTypeIndex == 2;

    /// <summary>
    /// Gets or sets a color value for the text mask. Data binds to an Eto.ColorPicker
    /// </summary>
    public Eto.Drawing.Color EtoMaskColor
    {
      get
      {
        var d = DimensionStyleGet;
        if (null == d)
          return Eto.Drawing.SystemColors.Control;
        return Eto.Drawing.Color.FromArgb(d.MaskColor.ToArgb());
      }
      set
      {
        // Eto and System.Drawing colours are converted through their packed ARGB value, keeping
        // alpha.
        var color = System.Drawing.Color.FromArgb(value.ToArgb());
        if (!IsSafeToModify || color == DimensionStyleGet.MaskColor)
          return;
        DimensionStyleSet.MaskColor = color;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the mask offset.
    /// </summary>
    public double MaskOffset
    {
      get { return DimensionStyleGet?.MaskOffset ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.MaskOffset)
          return;

        DimensionStyleSet.MaskOffset = value;
        StyleModified(false);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the text should be drawn forward of all mesh and shaded geometry.
    /// </summary>
    public bool DrawForward
    {
      get { return DimensionStyleGet?.DrawForward ?? false; }
      set
      {
        if (!IsSafeToModify || value == DrawForward)
          return;

        DimensionStyleSet.DrawForward = value;

        StyleModified(false);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating the text horizontal alignment.
    /// </summary>
    public TextHorizontalAlignment TextHorizontalAlignment
    {
      get { return DimensionStyleGet?.TextHorizontalAlignment ?? TextHorizontalAlignment.Left; }
      set
      {
        if (!IsSafeToModify || value == TextHorizontalAlignment)
          return;

        DimensionStyleSet.TextHorizontalAlignment = value;
        RaiseHorizontalAlignmentChanged();
        StyleModified(false);
      }
    }
    public bool TextHorizontalAlignmentIsLeft
    {
      get { return TextHorizontalAlignment == TextHorizontalAlignment.Left; }
      set { if (value) TextHorizontalAlignment = TextHorizontalAlignment.Left; }
    }
    public bool TextHorizontalAlignmentIsCenter
    {
      get { return TextHorizontalAlignment == TextHorizontalAlignment.Center; }
      set { if (value) TextHorizontalAlignment = TextHorizontalAlignment.Center; }
    }
    public bool TextHorizontalAlignmentIsRight
    {
      get { return TextHorizontalAlignment == TextHorizontalAlignment.Right; }
      set { if (value) TextHorizontalAlignment = TextHorizontalAlignment.Right; }
    }
    public void RaiseHorizontalAlignmentChanged()
    {
      RaisePropertyChanged(() => TextHorizontalAlignmentIsLeft);
      RaisePropertyChanged(() => TextHorizontalAlignmentIsCenter);
      RaisePropertyChanged(() => TextHorizontalAlignmentIsRight);
    }

    /// <summary>
    /// Gets or sets a value indicating the leader's text horizontal alignment.
    /// </summary>
    public TextHorizontalAlignment LeaderHorizontalAlignment
    {
      get { return DimensionStyleGet?.LeaderTextHorizontalAlignment ?? TextHorizontalAlignment.Left; }
      set
      {
        DimensionStyleSet.LeaderTextHorizontalAlignment = value;
        RaiseLeaderHorizontalAlignmentChanged();
        StyleModified(true);
      }
    }
    public bool LeaderHorizontalAlignmentIsLeft
    {
      get { return LeaderHorizontalAlignment == TextHorizontalAlignment.Left; }
      set { if (value) LeaderHorizontalAlignment = TextHorizontalAlignment.Left; }
    }
    public bool LeaderHorizontalAlignmentIsCenter
    {
      get { return LeaderHorizontalAlignment == TextHorizontalAlignment.Center; }
      set { if (value) LeaderHorizontalAlignment = TextHorizontalAlignment.Center; }
    }
    public bool LeaderHorizontalAlignmentIsRight
    {
      get { return LeaderHorizontalAlignment == TextHorizontalAlignment.Right; }
      set { if (value) LeaderHorizontalAlignment = TextHorizontalAlignment.Right; }
    }
    public void RaiseLeaderHorizontalAlignmentChanged()
    {
      RaisePropertyChanged(() => LeaderHorizontalAlignmentIsLeft);
      RaisePropertyChanged(() => LeaderHorizontalAlignmentIsCenter);
      RaisePropertyChanged(() => LeaderHorizontalAlignmentIsRight);
    }

    /// <summary>
    /// Gets or sets a value indicating the text vertical alignment.
    /// </summary>
    public TextVerticalAlignment TextVerticalAlignment
    {
      get { return DimensionStyleGet?.TextVerticalAlignment ?? TextVerticalAlignment.Top; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.TextVerticalAlignment)
          return;
        DimensionStyleSet.TextVerticalAlignment = value;
        RaiseVerticalAlignmentChanged();
        StyleModified(true);
      }
    }
    public bool TextVerticalAlignmentIsTop
    {
      get { return TextVerticalAlignment == TextVerticalAlignment.Top; }
      set { if (value) TextVerticalAlignment = TextVerticalAlignment.Top; }
    }
    public bool TextVerticalAlignmentIsMiddle
    {
      get { return TextVerticalAlignment == TextVerticalAlignment.Middle; }
      set { if (value) TextVerticalAlignment = TextVerticalAlignment.Middle; }
    }
    public bool TextVerticalAlignmentIsBottom
    {
      get { return TextVerticalAlignment == TextVerticalAlignment.Bottom; }
      set { if (value) TextVerticalAlignment = TextVerticalAlignment.Bottom; }
    }
    private void RaiseVerticalAlignmentChanged()
    {
      RaisePropertyChanged(() => TextVerticalAlignmentIsTop);
      RaisePropertyChanged(() => TextVerticalAlignmentIsMiddle);
      RaisePropertyChanged(() => TextVerticalAlignmentIsBottom);
    }
    #endregion

    #region arrows
    /// <summary>
    /// Gets or sets a value indicating the dimension style's arrowhead type for the first arrowhead
    /// </summary>
    public DimensionStyle.ArrowType ArrowheadType1
    {
      get { return DimensionStyleGet?.ArrowType1 ?? DimensionStyle.ArrowType.Tick; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ArrowType1)
          return;
        DimensionStyleSet.ArrowType1 = value;
        // Setting the first arrowhead type also sets the second to the same type, so both ends
        // change together. The second can still be changed on its own afterwards.
        ArrowheadType2 = value;
        if (DimensionStyle.ArrowType.UserBlock != value)
        {
          // Any type other than UserBlock clears the block selection to -1, which writes
          // Guid.Empty.
          ArrowBlockListSelectedIndex1 = -1;
        }
        else
        {
          // A switch to UserBlock with no block chosen selects the first list entry, but only when
          // the list has entries.
          if (ArrowBlockListSelectedIndex1 == -1 && (ArrowBlockList != null && ArrowBlockList.Any()))
            ArrowBlockListSelectedIndex1 = 0;
        }
        StyleModified(true);
        RaisePropertyChanged("ArrowBlockList1Enabled");
      }
    }

    public string ArrowBlock1
    {
      get
      {
        var block1 = Document.InstanceDefinitions.Find(DimensionStyleGet?.ArrowBlockId1 ?? Guid.Empty, true);
        return block1?.Name ?? string.Empty;
      }
      set
      {
        if (!IsSafeToModify)
          return;
        var existing = ArrowBlock1;
        if (string.Equals(value, existing, StringComparison.Ordinal))
          return;
        var block = Document.InstanceDefinitions.Find(value);
        // A name with no matching block definition clears the block id to Guid.Empty.
        DimensionStyleSet.ArrowBlockId1 = (block != null) ? block.Id : Guid.Empty;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating the dimension style's arrowhead type for the second arrowhead
    /// </summary>
    public DimensionStyle.ArrowType ArrowheadType2
    {
      get { return DimensionStyleGet?.ArrowType2 ?? DimensionStyle.ArrowType.Tick; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ArrowType2)
          return;
        DimensionStyleSet.ArrowType2 = value;
        if (DimensionStyle.ArrowType.UserBlock != value)
        {
          ArrowBlockListSelectedIndex2 = -1;
        }
        else
        {
          if (ArrowBlockListSelectedIndex2 == -1 && (ArrowBlockList != null && ArrowBlockList.Any()))
            ArrowBlockListSelectedIndex2 = 0;
        }
        StyleModified(true);
        RaisePropertyChanged("ArrowBlockList2Enabled");
      }
    }

    public string ArrowBlock2
    {
      get
      {
        var block = Document.InstanceDefinitions.Find(DimensionStyleGet?.ArrowBlockId2 ?? Guid.Empty, true);
        return block?.Name ?? string.Empty;
      }
      set
      {
        if (!IsSafeToModify)
          return;
        var existing = ArrowBlock2;
        if (string.Equals(value, existing, StringComparison.Ordinal))
          return;
        var block = Document.InstanceDefinitions.Find(value);
        DimensionStyleSet.ArrowBlockId2 = (block != null) ? block.Id : Guid.Empty;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating the dimension style's leader arrowhead type for the first arrowhead
    /// </summary>
    public DimensionStyle.ArrowType LeaderArrowheadType
    {
      get { return DimensionStyleGet?.LeaderArrowType ?? DimensionStyle.ArrowType.Tick; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderArrowType)
          return;
        DimensionStyleSet.LeaderArrowType = value;
        if (DimensionStyle.ArrowType.UserBlock != value)
        {
          LeaderArrowBlockListSelectedIndex = -1;
        }
        else
        {
          if (LeaderArrowBlockListSelectedIndex == -1 && (ArrowBlockList != null && ArrowBlockList.Any()))
            LeaderArrowBlockListSelectedIndex = 0;
        }
        StyleModified(true);
        RaisePropertyChanged("LeaderArrowBlockListEnabled");
      }
    }

    public string LeaderArrowBlock
    {
      get
      {
        var block = Document.InstanceDefinitions.Find(DimensionStyleGet?.LeaderArrowBlockId ?? Guid.Empty, true);
        return block?.Name ?? string.Empty;
      }
      set
      {
        if (!IsSafeToModify)
          return;
        var existing = LeaderArrowBlock;
        if (string.Equals(value, existing, StringComparison.Ordinal))
          return;
        var block = Document.InstanceDefinitions.Find(value);
        DimensionStyleSet.LeaderArrowBlockId = (block != null) ? block.Id : Guid.Empty;
        StyleModified(true);
      }
    }

    public DimensionStyle.LeaderCurveStyle LeaderCurveStyle
    {
      get { return DimensionStyleGet?.LeaderCurveType ?? DimensionStyle.LeaderCurveStyle.None; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderCurveType)
          return;
        DimensionStyleSet.LeaderCurveType = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Bindable property indicating information about the selected arrow.
    /// </summary>
    public string ArrowBlockListSelectedName1
    {
      get
      {
        if (ArrowBlockListSelectedIndex1 < 0 || ArrowBlockListSelectedIndex1 >= ArrowBlockList.Count)
          return string.Empty;
        return ArrowBlockList[ArrowBlockListSelectedIndex1].ToString();
      }
    }
    public string ArrowBlockListSelectedName2
    {
      get
      {
        if (ArrowBlockListSelectedIndex2 < 0 || ArrowBlockListSelectedIndex2 >= ArrowBlockList.Count)
          return string.Empty;
        return ArrowBlockList[ArrowBlockListSelectedIndex2].ToString();
      }
    }

    private bool GetBlockId(DimensionStyle style, string propertyName, out PropertyInfo property, out Guid id)
    {
      //Test the style has this property
      property = style?.GetType().GetProperty(propertyName);
      // The property getter is invoked by reflection and its result is unboxed as Guid?. A
      // property of another type throws, and the callers catch that.
      var v = (Guid?)property?.GetGetMethod(false).Invoke(style, null);
      
      id = v ?? Guid.Empty;
      // This returns false, with id set to Guid.Empty, when either the style or the named property
      // is missing.
      return null != style && property != null;
    }

    private int ArrowBlockListGet(string propertyName)
    {
      try
      {
        PropertyInfo info; Guid id;
        var result = GetBlockId(DimensionStyleGet, propertyName, out info, out id) 
          ? ArrowListBlockIndex(id) 
          : -1;
        return result;
      }
      catch (Exception)
      {
        // Any reflection failure reads as "no selection" (-1) rather than letting the binding
        // throw.
        return -1;
      }
    }

    private bool ArrowBlockListSet(string propertyName, int value, [CallerMemberName] string callingProperty=null)
    {
      try
      {
        PropertyInfo info; Guid id;
        if (!GetBlockId(DimensionStyleSet, propertyName, out info, out id))
        {
          return false;
        }

        var setter = ArrowBlockId(value);
        // Choosing the block that is already set writes nothing, so no Modified flag, preview or
        // property change is raised.
        if (id == setter)
          return false;
        // The Guid of the list entry is written to the named property of the working copy. An
        // out-of-range index writes Guid.Empty.
        info.GetSetMethod(false).Invoke(DimensionStyleSet, new object[] {setter});
        StyleModified(true, callingProperty);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
    public int ArrowBlockListSelectedIndex1
    {
      get
      {
        // nameof only yields the property name, so the reflection helpers read and write
        // ArrowBlockId1 on whichever style they are given.
        return ArrowBlockListGet(nameof(DimensionStyleSet.ArrowBlockId1));
      }

      set
      {
        ArrowBlockListSet(nameof(DimensionStyleSet.ArrowBlockId1),value);
      }
    }
    public int ArrowBlockListSelectedIndex2
    {
      get { return ArrowBlockListGet(nameof(DimensionStyleSet.ArrowBlockId2)); }
      set
      {
        ArrowBlockListSet(nameof(DimensionStyleSet.ArrowBlockId2), value);
      }
    }

    public int LeaderArrowBlockListSelectedIndex
    {
      get { return ArrowBlockListGet(nameof(DimensionStyleSet.LeaderArrowBlockId)); }
      set
      {
        // The enabled flag is only re-announced when a new block id was actually written.
        if (ArrowBlockListSet(nameof(DimensionStyleSet.LeaderArrowBlockId), value))
          RaisePropertyChanged(() => LeaderArrowBlockListEnabled);
      }
    }

    //Removed 'Set' from setter to allow RhinoCommon's Sorting on the block list without binding issues.
    public Collection<InsertInstanceOptions> ArrowBlockList
    {
      get { return m_arrow_blocklist; }
      set { SetProperty(value, ref m_arrow_blocklist); }
    }

    /// <summary>
    /// Attempts to find the InsertInstanceOptions list index of the specified block ID
    /// </summary>
    /// <param name="blockId">ID of the blockto find</param>
    /// <returns>Returns a list index if found, otherwise -1</returns>
    private int ArrowListBlockIndex(Guid blockId)
    {
      // Guid.Empty never matches a list entry, so a style without a block yields -1.
      if (ArrowBlockList == null || blockId == Guid.Empty)
        return -1;
      for (var i = 0; i < ArrowBlockList.Count; i++)
      {
        var option = ArrowBlockList[i];
        if (option.BlockId == blockId)
          return i;
      }

      return -1;
    }

    private Guid ArrowBlockId(int index)
    {
      // An index outside the list, including -1, maps to Guid.Empty, which clears the block.
      if (ArrowBlockList == null || index < 0 || index >= ArrowBlockList.Count)
        return Guid.Empty;
      return ArrowBlockList[index].BlockId;
    }

    public bool LeaderArrowBlockListEnabled
    {
      get { return DimensionStyle.ArrowType.UserBlock == LeaderArrowheadType; }
    }

    public bool ArrowBlockList1Enabled
    {
      get { return DimensionStyle.ArrowType.UserBlock == ArrowheadType1; }
    }

    public bool ArrowBlockList2Enabled
    {
      get { return DimensionStyle.ArrowType.UserBlock == ArrowheadType2; }
    }

    /// <summary>
    /// Our own version of RhinoCommon's IsHidden instance definition property.
    /// </summary>
    /// <param name="idef">Instance definition</param>
    /// <returns>True if the record is hidden</returns>
    bool IsHiddenIDef(InstanceDefinition idef)
    {
      // Definitions whose names start with "*" count as hidden.
      return (null != idef
              && !string.IsNullOrEmpty(idef.Name)
              && idef.Name.StartsWith("*"));
    }

    /// <summary>
    /// Determines whether an instance definition should be included in any list.
    /// </summary>
    /// <param name="idef">Instance definition to find.</param>
    /// <returns>True if the item should be added to the listbox.</returns>
    bool IncludeIDefInList(InstanceDefinition idef)
    {
      // Deleted, unnamed, tenuous, reference and id-less definitions are all excluded, as are
      // hidden ones.
      if ((null == idef)
          || idef.IsDeleted
          || (Guid.Empty == idef.Id)
          || (null == idef.Name)
          || idef.IsTenuous
          || idef.IsReference)
      {
        return false;
      }

      if (IsHiddenIDef(idef))
        return false;

      return true;
    }

    #endregion
    #region panel
    /// <summary>
    /// Gets or sets a value indicating the text location relative to the dimension line
    /// </summary>
    public DimensionStyle.TextLocation DimTextLocation
    {
      get { return DimensionStyleGet?.DimTextLocation ?? DimensionStyle.TextLocation.AboveDimLine; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.DimTextLocation)
          return;
        DimensionStyleSet.DimTextLocation = value;
        RaisePropertyChanged(() => DimTextLocation);
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating the text location relative to the dimension line
    /// </summary>
    public DimensionStyle.TextLocation DimRadialTextLocation
    {
      get { return DimensionStyleGet?.DimRadialTextLocation ?? DimensionStyle.TextLocation.InDimLine; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.DimRadialTextLocation)
          return;
        DimensionStyleSet.DimRadialTextLocation = value;
        RaisePropertyChanged(() => DimRadialTextLocation);
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating the text's location.
    /// </summary>
    public TextVerticalAlignment LeaderTextVerticalAlignment
    {
      get { return DimensionStyleGet?.LeaderTextVerticalAlignment ?? TextVerticalAlignment.Middle; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderTextVerticalAlignment)
          return;
        DimensionStyleSet.LeaderTextVerticalAlignment = value;
        RaisePropertyChanged(() => LeaderTextVerticalAlignment);
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether dim text lines are drawn centered at a fixed height and whether the text angle is fixed or rotates with the dim line
    /// </summary>
    public DimensionStyle.LeaderContentAngleStyle DimTextAlignment
    {
      get { return DimensionStyleGet?.DimTextAngleType ?? DimensionStyle.LeaderContentAngleStyle.Aligned; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.DimTextAngleType)
          return;
        DimensionStyleSet.DimTextAngleType = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether dim text lines are drawn centered at a fixed height and whether the text angle is fixed or rotates with the dim line
    /// </summary>
    public DimensionStyle.LeaderContentAngleStyle DimRadialTextAlignment
    {
      get { return DimensionStyleGet?.DimRadialTextAngleType ?? DimensionStyle.LeaderContentAngleStyle.Horizontal; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.DimRadialTextAngleType)
          return;
        DimensionStyleSet.DimRadialTextAngleType = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether leader text lines are drawn centered at a fixed height and whether the text angle is fixed or rotates with the dim line
    /// </summary>
    public DimensionStyle.LeaderContentAngleStyle LeaderTextAlignment
    {
      get { return DimensionStyleGet?.LeaderContentAngleType ?? DimensionStyle.LeaderContentAngleStyle.Horizontal; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderContentAngleType)
          return;
        DimensionStyleSet.LeaderContentAngleType = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets the extension line extension
    /// </summary>
    public double ExtensionLineExtension
    {
      get { return DimensionStyleGet?.ExtensionLineExtension ?? 1.0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ExtensionLineExtension)
          return;
        if (0 > value)
          value = 0;
        DimensionStyleSet.ExtensionLineExtension = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the extension line offset
    /// </summary>
    public double ExtensionLineOffset
    {
      get { return DimensionStyleGet?.ExtensionLineOffset ?? 0; }
      set
      {
        // Negative offsets are clamped to 0 before the comparison, so -3 becomes 0.
        if (0 > value)
          value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.ExtensionLineOffset)
          return;
        DimensionStyleSet.ExtensionLineOffset = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the dimension line extension values
    /// </summary>
    public double DimensionLineExtension
    {
      get { return DimensionStyleGet?.DimensionLineExtension ?? 1.0; }
      set
      {
        // Negative extensions are clamped to 0 before the comparison.
        if (0 > value)
          value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.DimensionLineExtension)
          return;
        DimensionStyleSet.DimensionLineExtension = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the dimension line spacing for baseline dimensions
    /// </summary>
    public double BaselineSpacing
    {
      get { return DimensionStyleGet?.BaselineSpacing ?? 1.0; }
      set
      {
        // Negative spacing is clamped to 0 before the comparison.
        if (0 > value)
          value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.BaselineSpacing)
          return;
        DimensionStyleSet.BaselineSpacing = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the extension lines are a fixed length.
    /// </summary>
    public bool FixedLengthExtension
    {
      get { return DimensionStyleGet?.FixedExtensionOn ?? false; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.FixedExtensionOn)
          return;
        DimensionStyleSet.FixedExtensionOn = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the extension line fixed length when  FixedExtensionOn is true.
    /// </summary>
    public double FixedExtensionLength
    {
      get { return DimensionStyleGet?.FixedExtensionLength ?? 1.0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.FixedExtensionLength)
          return;
        DimensionStyleSet.FixedExtensionLength = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether first extension line is suppressed
    /// </summary>
    public bool SuppressExtension1
    {
      get { return DimensionStyleGet?.SuppressExtension1 ?? false; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.SuppressExtension1)
          return;
        DimensionStyleSet.SuppressExtension1 = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether second extension line is suppressed
    /// </summary>
    public bool SuppressExtension2
    {
      get { return DimensionStyleGet?.SuppressExtension2 ?? false; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.SuppressExtension2)
          return;
        DimensionStyleSet.SuppressExtension2 = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the arrow length
    /// </summary>
    public double ArrowSize
    {
      get { return DimensionStyleGet?.ArrowLength ?? 1.0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ArrowLength)
          return;
        if (0 > value)
          value = 0;
        DimensionStyleSet.ArrowLength = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the leader arrowhead length
    /// </summary>
    public double LeaderArrowSize
    {
      get { return DimensionStyleGet?.LeaderArrowLength ?? 1.0; }
      set
      {
        // Negative leader arrow lengths are clamped to 0 before the comparison.
        if (0 > value)
          value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderArrowLength)
          return;
        DimensionStyleSet.LeaderArrowLength = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets the vertocal text alignment for the leader text
    /// </summary>
    public TextVerticalAlignment LeaderAttachStyle
    {
      get { return DimensionStyleGet?.LeaderTextVerticalAlignment ?? TextVerticalAlignment.Middle; }
      set
      {
        if (!IsSafeToModify)
          return;
        DimensionStyleSet.LeaderTextVerticalAlignment = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets the leader content alignment, or how the leader aligns with the text.
    /// </summary>
    public DimensionStyle.LeaderContentAngleStyle LeaderContentAlignment
    {
      get { return DimensionStyleGet?.LeaderContentAngleType ?? DimensionStyle.LeaderContentAngleStyle.Aligned; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderContentAngleType)
          return;
        DimensionStyleSet.LeaderContentAngleType = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether the leader has a horizontal landing segment. If landing is false, then leader will end at the last curve segment.
    /// </summary>
    public bool LeaderHasLanding
    {
      get { return DimensionStyleGet?.LeaderHasLanding ?? false; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderHasLanding)
          return;
        DimensionStyleSet.LeaderHasLanding = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets length of the landing segment.
    /// </summary>
    public double LeaderLandingLength
    {
      get { return DimensionStyleGet?.LeaderLandingLength ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.LeaderLandingLength)
          return;
        if (0 >= value)
          return; //do not allow 0, because it causes recursion in Eto
        DimensionStyleSet.LeaderLandingLength = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Lookup dictionary for text description of the leader alignment options
    /// </summary>
    public static Dictionary<DimensionStyle.LeaderContentAngleStyle, string> LeaderContentAlignmentDescriptions
    {
      get { return Names.LeaderContentAlignmentDescriptions; }
    }
    #endregion
    #region curve
    /// <summary>
    /// Gets or sets the centermark size and orientation
    /// </summary>
    public double CentermarkSize
    {
      get { return DimensionStyleGet?.CentermarkSize ?? 0; }
      set
      {
        // Negative sizes are clamped to 0 before the comparison.
        if (0 > value) value = 0;
        if (!IsSafeToModify || value == DimensionStyleGet.CentermarkSize)
          return;
        DimensionStyleSet.CentermarkSize = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating how centermarks are drawn
    /// </summary>
    public DimensionStyle.CenterMarkStyle CentermarkStyle
    {
      get { return DimensionStyleGet?.CenterMarkType ?? DimensionStyle.CenterMarkStyle.None; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.CenterMarkType)
          return;
        DimensionStyleSet.CenterMarkType = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Lookup dictionary for text description of the leader curve style options
    /// </summary>
    public static Dictionary<DimensionStyle.LeaderCurveStyle, string> LeaderCurveStyleDescriptions
    {
      get { return Names.LeaderCurveStyleDescriptions; }
    }

    /// <summary>
    /// Lookup dictionary for text description of the centermark options
    /// </summary>
    public static Dictionary<DimensionStyle.CenterMarkStyle, string> CentermarkStyleDescriptions
    {
      get
      {
        var dict = Enum.GetValues(typeof(DimensionStyle.CenterMarkStyle)).Cast<DimensionStyle.CenterMarkStyle>()
                        .ToDictionary(s => s, s => Convert.ToString(s));
        // Every enum value starts with its own name. The three known values are then replaced with
        // localized text, and any other value keeps its enum name.
        dict[DimensionStyle.CenterMarkStyle.Mark] = Localization.LocalizeString("Mark", 646);
        dict[DimensionStyle.CenterMarkStyle.MarkAndLines] = Localization.LocalizeString("Mark and Lines", 647);
        dict[DimensionStyle.CenterMarkStyle.None] = Localization.LocalizeString("None", 648);
        return dict;
      }
    }
    #endregion

    #region lengths
    public List<DimensionLengthDisplayInfo> DimensionLengthDisplayInfos
    {
      // The list is built from Names once per view model and reused afterwards.
      get { return m_dimension_length_display_infos ?? (m_dimension_length_display_infos = Names.DimensionLengthDisplayInfos.ToList()); }
    }

    static bool AreBothDecimalFormats(DimensionStyle.LengthDisplay a, DimensionStyle.LengthDisplay b)
    {
      // Only InchesFractional and FeetAndInches count as non-decimal; every other format counts as
      // decimal.
      return a != DimensionStyle.LengthDisplay.InchesFractional &&
             a != DimensionStyle.LengthDisplay.FeetAndInches &&
             b != DimensionStyle.LengthDisplay.InchesFractional &&
             b != DimensionStyle.LengthDisplay.FeetAndInches;
    }

    public string PrimaryDimensionLengthDisplay
    {
      get { return Convert.ToString(DimensionStyleGet.DimensionLengthDisplay); }
      set
      {
        if (value == null || Convert.ToString(DimensionStyleGet.DimensionLengthDisplay) == value) return;
        var enumVal = (DimensionStyle.LengthDisplay)Enum.Parse(typeof(DimensionStyle.LengthDisplay), value);
        // This is true only when both the old and the new display format are decimal. For example,
        // switching from a decimal format to FeetAndInches makes it false.
        bool previousWasDecimal = AreBothDecimalFormats(DimensionStyleGet.DimensionLengthDisplay, enumVal);

        DimensionStyleSet.DimensionLengthDisplay = enumVal;

        RaisePropertyChanged(() => PrimaryLinearResolutions);
        RaisePropertyChanged(() => PrimaryDimensionLengthDisplay);
        RaisePropertyChanged(() => ZeroSuppressionOptions);
        // When either side of the switch is fractional or feet-and-inches, zero suppression is
        // reset to None, because the option list raised just above changes with the format.
        if (!previousWasDecimal) DimensionStyleSet.ZeroSuppress = DimensionStyle.ZeroSuppression.None;
        RaisePropertyChanged(() => LengthSuppressionOption);

        RaisePropertyChanged(() => PrimaryDimensionLengthDisplayCanBeZeroSuppressed);
        RaisePropertyChanged(() => PrimaryDimensionLengthDisplayIsDecimal);
        RaisePropertyChanged(() => LengthResolution);
      }
    }

    public bool PrimaryDimensionLengthDisplayIsDecimal
    {
      get { return DimensionStyle.LengthDisplay.InchesFractional != DimensionStyleGet.DimensionLengthDisplay && DimensionStyle.LengthDisplay.FeetAndInches != DimensionStyleGet.DimensionLengthDisplay; }
    }
    public bool PrimaryDimensionLengthDisplayCanBeZeroSuppressed
    {
      // FeetAndInches allows zero suppression even though it is not decimal.
      get { return PrimaryDimensionLengthDisplayIsDecimal || DimensionStyleGet.DimensionLengthDisplay == DimensionStyle.LengthDisplay.FeetAndInches; }
    }
    /// <summary>
    /// Gets or sets primary units conversion factor.
    /// </summary>
    public double LengthFactor
    {
      get { return DimensionStyleGet?.LengthFactor ?? 0; }
      set
      {
        // Differences of 1e-12 or less count as equal, so text-box round-trips do not mark the
        // style modified.
        if (!IsSafeToModify || RhinoMath.EpsilonEquals(DimensionStyleGet.LengthFactor, value, 1e-12))
          return;
        DimensionStyleSet.LengthFactor = value;
        StyleModified(true);
      }
    }


    //
    // Primary Alternate Units
    //
    public string AltDimensionLengthDisplay
    {
      get { return Convert.ToString(DimensionStyleGet.AlternateDimensionLengthDisplay); }
      set
      {
        if (value == null || Convert.ToString(DimensionStyleGet.AlternateDimensionLengthDisplay) == value) return;
        var enumVal = (DimensionStyle.LengthDisplay)Enum.Parse(typeof(DimensionStyle.LengthDisplay), value);
        bool previousWasDecimal = AreBothDecimalFormats(DimensionStyleGet.AlternateDimensionLengthDisplay, enumVal);

        DimensionStyleSet.AlternateDimensionLengthDisplay = enumVal;

        RaisePropertyChanged(() => AlternateLinearResolutions);
        RaisePropertyChanged(() => AltDimensionLengthDisplay);
        RaisePropertyChanged(() => AltZeroSuppressionOptions);
        // This applies the same reset rule to the alternate units: a switch involving a
        // non-decimal format resets AlternateZeroSuppress to None.
        if(!previousWasDecimal) DimensionStyleSet.AlternateZeroSuppress = DimensionStyle.ZeroSuppression.None;
        RaisePropertyChanged(() => LengthAlternateSuppressionOption);

        RaisePropertyChanged(() => AltDimensionLengthDisplayCanBeZeroSuppressedAntAltUnitsDisplay);
        RaisePropertyChanged(() => AltLengthResolution);
      }
    }
    public bool AltDimensionLengthDisplayCanBeZeroSuppressed
    {
      // Only InchesFractional rules out zero suppression for the alternate units.
      get { return !(DimensionStyleGet.AlternateDimensionLengthDisplay == DimensionStyle.LengthDisplay.InchesFractional); }
    }
    public bool AltDimensionLengthDisplayCanBeZeroSuppressedAntAltUnitsDisplay
    {
      get { return AltDimensionLengthDisplayCanBeZeroSuppressed && AltUnitsDisplay; }
    }
    /// <summary>
    /// Gets or sets primary units conversion factor.
    /// </summary>
    public double AltLengthFactor
    {
      get { return DimensionStyleGet?.AlternateLengthFactor ?? 0; }
      set
      {
        // The same 1e-12 tolerance as LengthFactor applies here.
        if (!IsSafeToModify || RhinoMath.EpsilonEquals(DimensionStyleGet.AlternateLengthFactor, value, 1e-12))
          return;
        DimensionStyleSet.AlternateLengthFactor = value;
        StyleModified(true);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to display alternate units above (false) or below (true)
    /// </summary>
    public bool AlternateBelowLine
    {
      get { return DimensionStyleGet?.AlternateBelowLine ?? false; }
      set
      {
        DimensionStyleSet.AlternateBelowLine = value;
        RaisePropertyChanged(() => AlternateBelowLine);
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating stack display format
    /// </summary>
    public DimensionStyle.StackDisplayFormat StackFormat
    {
      get { return DimensionStyleGet?.StackFractionFormat ?? DimensionStyle.StackDisplayFormat.None; }
      set
      {
        if (!IsSafeToModify || DimensionStyleGet.StackFractionFormat == value)
          return;
        DimensionStyleSet.StackFractionFormat = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets the stack height in the range of 0.1 to 1.0
    /// </summary>
    public double StackHeightScale
    {
      get { return DimensionStyleGet?.StackHeightScale ?? 0.7; }
      set
      {
        // The value is clamped to [0.001, 1.0]. For example, 1.5 becomes 1.0 and 0 becomes 0.001.
        if (0.001 > value) value = 0.001;
        if (1.0 < value) value = 1.0;
        if (!IsSafeToModify || DimensionStyleGet.StackHeightScale == value)
          return;
        DimensionStyleSet.StackHeightScale = value;
        StyleModified(false);
      }
    }
    #endregion

    #region primary units
    /// <summary>
    /// Gets the collection of possible units resolution options
    /// </summary>
    public IEnumerable<string> PrimaryLinearResolutions
    {
      get { return Names.GetLinearResolutions(DimensionStyleGet.DimensionLengthDisplay); }
    }
    /// <summary>
    /// Gets the collection of possible linear resolution options
    /// </summary>
    public IEnumerable<string> AlternateLinearResolutions
    {
      get { return Names.GetLinearResolutions(DimensionStyleGet.AlternateDimensionLengthDisplay); }
    }

    public static IEnumerable<string> ToleranceLinearResolutions
    {
      get { return Names.GetLinearResolutions(DimensionStyle.LengthDisplay.ModelUnits); }
    }

    /// <summary>
    /// Gets or sets the roundoff distance.
    /// </summary>
    public double LengthRoundOff
    {
      get { return DimensionStyleGet?.Roundoff ?? 0; }
      set
      {
        if (!IsSafeToModify || DimensionStyleGet.Roundoff == value)
          return;
        DimensionStyleSet.Roundoff = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets the length prefix.
    /// </summary>
    public string Prefix
    {
      get { return DimensionStyleGet?.Prefix ?? string.Empty; }
      set
      {
        if (!IsSafeToModify || string.Equals(value, DimensionStyleGet.Prefix, StringComparison.Ordinal))
          return;
        DimensionStyleSet.Prefix = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets the length suffix.
    /// </summary>
    public string Suffix
    {
      get { return DimensionStyleGet?.Suffix ?? string.Empty; }
      set
      {
        if (!IsSafeToModify || string.Equals(value, DimensionStyleGet.Suffix, StringComparison.Ordinal))
          return;
        DimensionStyleSet.Suffix = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Helper class for zero suppression combobox.
    /// </summary>
    public class ZeroSuppressionOption
    {
      readonly DimensionStyle.ZeroSuppression m_id;
      public ZeroSuppressionOption(DimensionStyle.ZeroSuppression id, string description)
      {
        m_id = id;
        Description = description;
      }

      public string Id
      {
        // The enum name is exposed as a string so it can match LengthSuppressionOption, which is
        // also the enum name.
        get { return Convert.ToString(m_id); }
      }
      public string Description { get; }
    }
    /// <summary>
    /// Gets the collection of possible zero suppression options
    /// </summary>
    public IEnumerable<ZeroSuppressionOption> ZeroSuppressionOptions
    {
      get { return Names.GetZeroSuppressionOptions(DimensionStyleGet.DimensionLengthDisplay).Select(kvp => new ZeroSuppressionOption(kvp.Key, kvp.Value)); }
    }
    /// <summary>
    /// Gets the collection of possible zero suppression options for the alternate units display
    /// </summary>
    public IEnumerable<ZeroSuppressionOption> AltZeroSuppressionOptions
    {
      get { return Names.GetZeroSuppressionOptions(DimensionStyleGet.AlternateDimensionLengthDisplay).Select(kvp => new ZeroSuppressionOption(kvp.Key, kvp.Value)); }
    }
   

    public int PlusMinusToleranceResolutionDecimalPlaces
    {
      get  {
        // Non-decimal formats have no decimal places to offer, so 0 is returned.
        if (!PrimaryDimensionLengthDisplayIsDecimal)
          return 0;
        return DimensionStyleGet?.ToleranceResolution ?? -1;
      }
    }

    //This value does not need to ever be set; it is five times the increment of the current LengthResolution
    public double PlusMinusToleranceResolutionIncrement
    {
      get
      {
        if (!PrimaryDimensionLengthDisplayIsDecimal)
          return 0;

        var resolutionList = Names.GetLinearResolutions(DimensionStyle.LengthDisplay.ModelUnits);
        if (null == resolutionList)
        {
          // A null list is logged to the command line and treated as a zero increment.
          RhinoApp.WriteLine($"PlusMinusToleranceResolutionIncrement resolutions list is empty or null, returning {0.0}");
          return 0;
        }
        var index = 0;
        var totalIndexes = 0;
        string valueResolution = null;

        foreach (var resolution in resolutionList)
        {
          totalIndexes++;
          // The entry at position LengthResolution in the model-units list is used. For example,
          // resolution 2 selects the third entry; if that entry is "0.01", the increment is 0.05.
          if (index == LengthResolution)
          {
            valueResolution = resolution;
            break;
          }
          index++;
        }
        // A resolution past the end of the list, or -1 when no style resolves, leaves
        // valueResolution null and returns 0.
        if (string.IsNullOrWhiteSpace(valueResolution))
        {
          RhinoApp.WriteLine($"PlusMinusToleranceResolutionIncrement LengthResolution {LengthResolution} not found in resolution list, list length \'{totalIndexes}\', returning {0.0}");
          return 0;
        }
        double result;
        // The list entries are parsed with the invariant culture, so "0.01" parses the same
        // whatever the user's locale.
        if (double.TryParse(valueResolution, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
        {
          return result * 5;
        }
        
        RhinoApp.WriteLine($"PlusMinusToleranceResolutionIncrement invalid double value \'{valueResolution}\', returning {0.0}");
        return 0;
      }
    }

    /// <summary>
    /// Gets or sets the length resolution.
    /// </summary>
    public int LengthResolution
    {
      get { return DimensionStyleGet?.LengthResolution ?? -1; }
      set
      {
        if (!IsSafeToModify || DimensionStyleGet.LengthResolution == value) return;
        DimensionStyleSet.LengthResolution = value;

        if(PrimaryDimensionLengthDisplayIsDecimal)
        {
          var resolutionList = Names.GetLinearResolutions(DimensionStyle.LengthDisplay.ModelUnits);
          var index = -1;
          foreach (var resolution in resolutionList)
          {
            index++;
            double result;
            if (double.TryParse(resolution, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
              if (index == value)
              {
                // A tolerance that is not a whole multiple of the matching resolution is reset to
                // 0. For example, 0.15 with a resolution of 0.1 gives 1.5, whose remainder 0.5 is
                // not zero. Decimal is used so that the remainder test does not carry double
                // rounding noise.
                if (Convert.ToDecimal(ToleranceUpperValue / result) % 1 != 0)
                  ToleranceUpperValue = 0.0;
                if (Convert.ToDecimal(ToleranceLowerValue / result) % 1 != 0)
                  ToleranceLowerValue = 0.0;
                break;
              }
            }
          }
        }

        StyleModified(true);
        // The tolerance setters may have changed values above, so both are re-announced after the
        // change.
        RaisePropertyChanged(nameof(ToleranceUpperValue));
        RaisePropertyChanged(nameof(ToleranceLowerValue));
      }
    }
    /// <summary>
    /// Gets or sets the option explaining how zero's are suppressed.
    /// </summary>
    public string LengthSuppressionOption
    {
      get { return Convert.ToString(DimensionStyleGet?.ZeroSuppress ?? DimensionStyle.ZeroSuppression.None); }
      set
      {
        if (!IsSafeToModify || null == value)
          return;
        // An unchanged selection re-raises the property instead, so a combo box that moved away
        // from the value is pushed back to it.
        if (value != Convert.ToString(DimensionStyleGet.ZeroSuppress))
        {
          DimensionStyleSet.ZeroSuppress = (DimensionStyle.ZeroSuppression)Enum.Parse(typeof(DimensionStyle.ZeroSuppression), value);
          StyleModified(true);
        }
        else
        {
          RaisePropertyChanged(() => LengthSuppressionOption);
        }
      }
    }

   

    /// <summary>
    /// Gets or sets the option explaining how zero's are suppressed for alternate units.
    /// </summary>
    public string LengthAlternateSuppressionOption
    {
      get { return Convert.ToString(DimensionStyleGet?.AlternateZeroSuppress ?? DimensionStyle.ZeroSuppression.None); }
      set
      {
        if (!IsSafeToModify || null == value)
          return;
        if (value != Convert.ToString(DimensionStyleGet.AlternateZeroSuppress))
        {
          DimensionStyleSet.AlternateZeroSuppress = (DimensionStyle.ZeroSuppression)Enum.Parse(typeof(DimensionStyle.ZeroSuppression), value);
          StyleModified(true);
        }
        else
        {
          RaisePropertyChanged(() => LengthAlternateSuppressionOption);
        }
      }
    }


    /// <summary>
    /// Binding point for primary suppression combobox SelectedValue.
    /// </summary>
    public int ZeroSuppress
    {
      get { return (int)(DimensionStyleGet?.ZeroSuppress ?? DimensionStyle.ZeroSuppression.None); }
      set
      {
        if (!IsSafeToModify || value == (int)DimensionStyleGet.ZeroSuppress)
          return;
        // The int is truncated to its low byte before the enum cast. For example, 256 becomes 0.
        DimensionStyleSet.ZeroSuppress = (DimensionStyle.ZeroSuppression)(byte)value;
        StyleModified(true);
      }
    }
    #endregion
    #region angular
    /// <summary>
    /// Gets or sets the format of angular dimensions.
    /// </summary>
    public DimensionStyle.AngleDisplayFormat AngleFormat
    {
      get { return DimensionStyleGet?.AngleFormat ?? DimensionStyle.AngleDisplayFormat.DecimalDegrees; }
      set
      {
        if (!IsSafeToModify || DimensionStyleGet.AngleFormat == value)
          return;
        var originalValue = DimensionStyleSet.AngleFormat;
        DimensionStyleSet.AngleFormat = value;
        StyleModified(true);
        // The angle resolution list only differs for DegMinSec. It is re-announced only when the
        // old or new format is DegMinSec; for example, DecimalDegrees to Radians raises nothing.
        if (value != DimensionStyle.AngleDisplayFormat.DegMinSec && originalValue != DimensionStyle.AngleDisplayFormat.DegMinSec)
          return;

        RaisePropertyChanged("AngleResolutions");
        RaisePropertyChanged("AngleResolution");
      }
    }
    /// <summary>
    /// Gets the angular resolution options
    /// </summary>
    public IEnumerable<string> AngleResolutions
    {
      get { return Names.AngleResolutions(AngleFormat); }
    }
    /// <summary>
    /// Gets or sets the number of decimal places to use for angular display
    /// </summary>
    public int AngleResolution
    {
      get { return DimensionStyleGet?.AngleResolution ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.AngleResolution)
          return;
        DimensionStyleSet.AngleResolution = value;
        StyleModified(true);
      }
    }
    /// <summary>
    /// Gets or sets a value indicating whether zeros should be suppressed in the angular display
    /// </summary>
    public DimensionStyle.ZeroSuppression AngleZeroSuppress
    {
      get { return DimensionStyleGet?.AngleZeroSuppress ?? DimensionStyle.ZeroSuppression.None; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.AngleZeroSuppress)
          return;
        DimensionStyleSet.AngleZeroSuppress = value;
        StyleModified(true);
      }



    }
    #endregion
    #region tolerance
    /// <summary>
    /// Gets or sets the format for tolerance display
    /// </summary>
    public DimensionStyle.ToleranceDisplayFormat ToleranceFormat
    {
      get { return DimensionStyleGet?.ToleranceFormat ?? DimensionStyle.ToleranceDisplayFormat.None; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ToleranceFormat)
          return;
        DimensionStyleSet.ToleranceFormat = value;
        StyleModified(false);
        RaisePropertyChanged(() => IsToleranceDefined);
        RaisePropertyChanged(() => IsToleranceDefinedAndIsNotSymmetrical);
      }
    }
    public bool IsToleranceDefined
    {
      // Tolerances are only offered for decimal primary formats with a tolerance format other than
      // None.
      get { return (PrimaryDimensionLengthDisplayIsDecimal) && (DimensionStyle.ToleranceDisplayFormat.None != ToleranceFormat); }
    }
    public bool IsToleranceDefinedAndIsNotSymmetrical
    {
      get { return IsToleranceDefined && (ToleranceFormat != DimensionStyle.ToleranceDisplayFormat.Symmetrical); }
    }
    /// <summary>
    /// Gets or sets the number of decimal places to use in the tolerance display
    /// </summary>
    public int ToleranceResolution
    {
      get { return DimensionStyleGet?.ToleranceResolution ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ToleranceResolution)
          return;
        DimensionStyleSet.ToleranceResolution = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the number of decimal places to use in the tolerance display
    /// </summary>
    public int AltToleranceResolution
    {
      get { return DimensionStyleGet?.AlternateToleranceResolution ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.AlternateToleranceResolution)
          return;
        DimensionStyleSet.AlternateToleranceResolution = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the upper tolerance
    /// </summary>
    public double ToleranceUpperValue
    {
      get { return DimensionStyleGet?.ToleranceUpperValue ?? 1.0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ToleranceUpperValue)
          return;
        DimensionStyleSet.ToleranceUpperValue = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the lower tolerance
    /// </summary>
    public double ToleranceLowerValue
    {
      get { return DimensionStyleGet?.ToleranceLowerValue ?? -1.0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.ToleranceLowerValue)
          return;
        DimensionStyleSet.ToleranceLowerValue = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the tolerance scale factor
    /// </summary>
    public double ToleranceHeightScale
    {
      get { return DimensionStyleGet?.ToleranceHeightScale ?? 0.7; }
      set
      {
        // The same [0.001, 1.0] clamp as StackHeightScale applies here. For example, 2 becomes
        // 1.0.
        if (0.001 > value) value = 0.001;
        if (1.0 < value) value = 1.0;
        if (!IsSafeToModify || value == DimensionStyleGet.ToleranceHeightScale)
          return;
        DimensionStyleSet.ToleranceHeightScale = value;
        StyleModified(false);
      }
    }

    #endregion
    #region alternate
    /// <summary>
    /// Gets or sets a value indicating whether alternate units or drawn on the dimension
    /// </summary>
    public bool AltUnitsDisplay
    {
      get { return DimensionStyleGet?.AlternateUnitsDisplay ?? false; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.AlternateUnitsDisplay)
          return;
        DimensionStyleSet.AlternateUnitsDisplay = value;
        StyleModified(false);
        RaisePropertyChanged(() => AltDimensionLengthDisplayCanBeZeroSuppressedAntAltUnitsDisplay);
      }
    }
    /// <summary>
    /// Gets or sets the number of decimal points to use in the length display
    /// </summary>
    public int AltLengthResolution
    {
      get { return DimensionStyleGet?.AlternateLengthResolution ?? 0; }
      set
      {
        // -1, which is what a combo box reports with no selection, is ignored rather than stored.
        if (!IsSafeToModify || -1 == value || value == DimensionStyleGet.AlternateLengthResolution)
          return;
        DimensionStyleSet.AlternateLengthResolution = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets the round off distance
    /// </summary>
    public double AltLengthRoundOff
    {
      get { return DimensionStyleGet?.AlternateRoundoff ?? 0; }
      set
      {
        if (!IsSafeToModify || value == DimensionStyleGet.AlternateRoundoff)
          return;
        DimensionStyleSet.AlternateRoundoff = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets a text string to be prepended to the alternate length display
    /// </summary>
    public string AltPrefix
    {
      get { return DimensionStyleGet?.AlternatePrefix ?? string.Empty; }
      set
      {
        if (!IsSafeToModify || string.Equals(value, DimensionStyleGet.AlternatePrefix, StringComparison.Ordinal))
          return;
        DimensionStyleSet.AlternatePrefix = value;
        StyleModified(false);
      }
    }
    /// <summary>
    /// Gets or sets a text string to be appended to the alternate length display
    /// </summary>
    public string AltSuffix
    {
      get { return DimensionStyleGet?.AlternateSuffix ?? string.Empty; }
      set
      {
        if (!IsSafeToModify || string.Equals(value, DimensionStyleGet.AlternateSuffix, StringComparison.Ordinal))
          return;
        DimensionStyleSet.AlternateSuffix = value;
        StyleModified(false);
      }
    }

    /// <summary>
    /// Gets or sets the enum value used to indicate how the zeros are suppressed
    /// </summary>
    public int AltZeroSuppress
    {
      get { return (int)(DimensionStyleGet?.AlternateZeroSuppress ?? DimensionStyle.ZeroSuppression.None); }
      set
      {
        if (!IsSafeToModify || value == (int)DimensionStyleGet.AlternateZeroSuppress)
          return;
        // The same byte truncation as ZeroSuppress applies here: 257 becomes 1.
        DimensionStyleSet.AlternateZeroSuppress = (DimensionStyle.ZeroSuppression)(byte)value;
        StyleModified(false);
      }
    }
    #endregion
    #endregion

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Handles dim style table event to reflect name changes to viewmodel.
    /// </summary>
    public void OnDimensionStyleTableEvent(Object sender, DimStyleTableEventArgs dimStyleTableEventArgs)
    {

      var originalStyle = dimStyleTableEventArgs.OldState;
      var newStyle = dimStyleTableEventArgs.NewState;

      // Only events carrying both the old and the new state cause the name to be re-read.
      if (null == newStyle || null == originalStyle)
        return;

      RaisePropertyChanged("Name");
    }

    #region Backing Store Properties
    public RhinoDoc Document
    {
      // The document is resolved from its serial number on every access, so a closed document
      // yields null instead of a stale reference.
      get { return RhinoDoc.FromRuntimeSerialNumber(m_doc_sn); }
    }

    /// <summary>
    /// Gets the dimension syle reference ID by which it is identified in the table
    /// Set is provided to support callers who need to manage their own temporary stlyes such as the preview helper class.
    /// </summary>
    public Guid Id { get; private set; }
    public bool IsNewStyle{get; private set; }

    /// <summary>
    /// Gets or sets the name of the style.
    /// </summary>
    public string Name
    {
      get
      {
        // A style that no longer resolves shows a localized placeholder name.
        var name = DimensionStyleGet?.Name ?? Localization.LocalizeString("deleted style", 938);
        return name;
      }
      set
      {
        // The name is trimmed first, so "  A  " is stored as "A". Empty or whitespace-only names
        // are ignored.
        value = value?.Trim();
        if (!IsSafeToModify || string.IsNullOrWhiteSpace(value))
          return;
        if (value.Equals(Name, StringComparison.Ordinal))
          return;
        var findNameStyle = Document.DimStyles.FindName(value);
        // A name used by another style is rejected with a message. The style's own current name is
        // allowed.
        if (null != findNameStyle && findNameStyle.Id != Id)
        {
          ErrorMessage(Localization.LocalizeString(
            $"Annotation style name {value} already exists, use a different name", this, 939), null);
          return;
        }
        DimensionStyleSet.Name = value;
        StyleModified(false);
        RaisePropertyChanged(nameof(Name));
        // Exceptions thrown by NameChanged handlers are caught here, so they never reach the
        // binding that set the name.
        try
        {
          NameChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception exc)
        {
          for (var e = exc; null != e; e = e.InnerException)
          {
          }
        }
      }
    }

    public event EventHandler<EventArgs> NameChanged;

    public bool IsCurrentStyle
    {
      get { return m_is_current_style; }
      set
      {
        // The event fires only when SetProperty reports an actual change.
        if (SetProperty(value, ref m_is_current_style))
          IsCurrentStyleChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    public event EventHandler IsCurrentStyleChanged;
    #endregion
  }
}
