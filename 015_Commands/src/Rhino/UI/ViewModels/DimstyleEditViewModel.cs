/*
 * Backs a dimension style editor by exposing each setting of one DimensionStyle as a bindable
 * property that reads from and writes to that style. Most setters skip unchanged values, clamp or
 * reject some out-of-range numbers, write into the held style and raise a notification. Many of
 * these notify Preview, which renders a fresh bitmap on every read. The document is reached
 * through a stored runtime serial number. An arrow block list, built once in the constructor, maps
 * list positions to block ids. Edits go back to the document through CommitChanges in
 * UpdateStyleTable, and switching CurrentStyleIndex commits first, then swaps in the document's
 * current style and disposes the old one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Rhino.DocObjects;
using Eto.Drawing;
using System.Linq.Expressions;
using Rhino.UI.ViewModels;
using Rhino.Collections;


namespace Rhino.UI.ViewModels
{
  /// <summary>
  /// Derives from Rhino.UI.ViewModel, whose RaisePropertyChanged and SetProperty helpers the
  /// setters use to notify bound controls.
  /// </summary>
  public class DimstyleEditViewModel : Rhino.UI.ViewModel
  {
    /// <summary>
    /// Arrow block candidates, filled once in the constructor in sorted order; the three
    /// selected-index fields below index into this collection, with -1 meaning no entry is
    /// selected.
    /// </summary>
    private readonly Collection<InsertInstanceOptions> m_arrow_blocklist = new Collection<InsertInstanceOptions>();
    int m_arrowblock1_selected_index = -1;
    int m_arrowblock2_selected_index = -1;
    int m_leader_arrowblock_selected_index = -1;
    private DimensionStyle m_current_dimstyle;
    /// <summary>
    /// Only the document's runtime serial number is kept; Document resolves it again on every
    /// access.
    /// </summary>
    private uint m_doc_sn;
    private string m_new_name = string.Empty;
    private ObservableCollection<string> m_style_list;
    private double m_current_scale = -1;
    /// <summary>
    /// Preset tables read by Scales; which one is returned depends on LengthFormat.
    /// </summary>
    private RatioScaleDict RatioScales = new RatioScaleDict();
    private ArchitecturalScaleDict ArchScales = new ArchitecturalScaleDict();

    /// <summary>
    /// Only dimstyle is checked for null; doc is dereferenced directly, so a null doc throws when
    /// its serial number is read.
    /// </summary>
    public DimstyleEditViewModel(Rhino.RhinoDoc doc, DimensionStyle dimstyle)
    {
      if (dimstyle == null)
        throw new ArgumentNullException("dimstyle");
      // Assigning through the property rather than the field runs UpdateAllBindings; the field
      // starts null, so nothing is disposed here.
      CurrentDimStyle = dimstyle;
      m_doc_sn = doc.RuntimeSerialNumber;
      // Must come after the serial number is stored, because BuildNameList reaches the document
      // through Document, which resolves m_doc_sn.
      BuildNameList();

      // Fill blocklist
      List<InsertInstanceOptions> blocklist = new List<InsertInstanceOptions>();
      foreach (InstanceDefinition idef in Document.InstanceDefinitions)
      {
        if (IncludeIDefInList(idef))
          blocklist.Add(new InsertInstanceOptions(idef, Document.RuntimeSerialNumber));
      }
      // Sorting before the entries are copied into m_arrow_blocklist fixes the positions that the
      // selected-index properties refer to.
      blocklist.Sort(InsertInstanceOptions.Compare);

      // Mark blocks used for arrowheads
      ArrowBlockListSelectedIndex1 = -1;
      ArrowBlockListSelectedIndex2 = -1;
      // Each entry is compared by block id with the style's two arrow blocks, and a match records
      // its position as the selected index. With no match the index stays -1. Assigning the index
      // goes through the setter, which writes the same block id back to the style.
      foreach (InsertInstanceOptions iio in blocklist)
      {
        m_arrow_blocklist.Add(iio);
        if (iio.BlockId == CurrentDimStyle.ArrowBlockId1)
          ArrowBlockListSelectedIndex1 = m_arrow_blocklist.Count - 1;
        if (iio.BlockId == CurrentDimStyle.ArrowBlockId2)
          ArrowBlockListSelectedIndex2 = m_arrow_blocklist.Count - 1;
      }
      return;
    }

    /// <summary>
    /// Notifies every mirrored setting so that bound controls re-read all of them after the style
    /// object is swapped; the CurrentDimStyle setter is its only caller.
    /// </summary>
    private void UpdateAllBindings()
    {
      RaisePropertyChanged(() => CurrentDimStyle);
      RaisePropertyChanged(() => CurrentStyleName);
      RaisePropertyChanged(() => NewName);
      RaisePropertyChanged(() => NameList);
      RaisePropertyChanged(() => FontName);
      RaisePropertyChanged(() => DimensionScale);
      RaisePropertyChanged(() => TextHeight);
      RaisePropertyChanged(() => TextGap);
      RaisePropertyChanged(() => TextAlignment);
      RaisePropertyChanged(() => ArrowheadType1);
      RaisePropertyChanged(() => ArrowBlock1);
      RaisePropertyChanged(() => ArrowheadType2);
      RaisePropertyChanged(() => ArrowBlock2);
      RaisePropertyChanged(() => LeaderArrowheadType);
      RaisePropertyChanged(() => LeaderArrowBlock);
      RaisePropertyChanged(() => ExtensionLineExtension);
      RaisePropertyChanged(() => ExtensionLineOffset);
      RaisePropertyChanged(() => DimensionLineExtension);
      RaisePropertyChanged(() => SuppressExtension1);
      RaisePropertyChanged(() => SuppressExtension2);
      RaisePropertyChanged(() => ArrowSize);
      RaisePropertyChanged(() => LeaderArrowSize);
      RaisePropertyChanged(() => CentermarkSize);
      RaisePropertyChanged(() => LengthFormat);
      RaisePropertyChanged(() => LengthResolution);
      RaisePropertyChanged(() => LengthRoundOff);
      RaisePropertyChanged(() => Prefix);
      RaisePropertyChanged(() => Suffix);
      RaisePropertyChanged(() => LengthFactor);
      RaisePropertyChanged(() => ZeroSuppress);
      RaisePropertyChanged(() => AngleFormat);
      RaisePropertyChanged(() => AngleResolution);
      RaisePropertyChanged(() => AngleRoundOff);
      RaisePropertyChanged(() => ToleranceFormat);
      RaisePropertyChanged(() => ToleranceResolution);
      RaisePropertyChanged(() => ToleranceUpperValue);
      RaisePropertyChanged(() => ToleranceLowerValue);
      RaisePropertyChanged(() => ToleranceHeightScale);
      RaisePropertyChanged(() => AltUnitsDisplay);
      RaisePropertyChanged(() => AltLengthFactor);
      RaisePropertyChanged(() => AltLengthFormat);
      RaisePropertyChanged(() => AltLengthResolution);
      RaisePropertyChanged(() => AltLengthRoundOff);
      RaisePropertyChanged(() => AltPrefix);
      RaisePropertyChanged(() => AltSuffix);
      RaisePropertyChanged(() => AltZeroSuppress);
    }
    /// <summary>
    /// Asks the style for a 400 by 300 preview of itself in the document. When no bitmap comes
    /// back, a blank 300 by 300 bitmap is returned so the bound image never receives null.
    /// </summary>
    private Bitmap CreateCurrentPreview()
    {
      DimensionStyle dimstyle = CurrentDimStyle;
      var bitmap = dimstyle.CreatePreviewBitmap(Document, 400, 300);
      if (bitmap == null)
      {
        return new Eto.Drawing.Bitmap(300, 300, PixelFormat.Format24bppRgb);
      }

      return bitmap.ToEto();
    }
    /// <summary>
    /// Has no backing field: each read renders again, which is why setters raise a Preview
    /// notification after changing a visible setting.
    /// </summary>
    public Bitmap Preview
    {
      get { return CreateCurrentPreview(); }
    }

    /// <summary>
    /// Builds a new string-keyed dictionary on every read. The scale factors become text keys, e.g.
    /// the architectural key 48.0 becomes "48" mapped to the quarter-inch label, and 0.0 becomes
    /// "0" for Custom.
    /// </summary>
    public Dictionary<string, string> Scales
    {
      get
      {
        var lengthFormat = LengthFormat;
        if (lengthFormat == DimensionStyle.LengthDisplayFormat.Architectural)
        {
          return ArchScales.ToDictionary(kvp => Convert.ToString(kvp.Key), kvp => kvp.Value);
        }
        return RatioScales.ToDictionary(kvp => Convert.ToString(kvp.Key), kvp => kvp.Value);
      }
    }

    public DimensionStyle CurrentDimStyle
    {
      get { return m_current_dimstyle; }
      // Reassigning the same instance is ignored, which also keeps the setter from disposing a
      // style it still holds. Otherwise the previous style is disposed, so the view model owns the
      // style it holds, and a caller must not use a replaced style afterwards.
      set
      {
        if (m_current_dimstyle == value)
          return;

        if (m_current_dimstyle != null)
          m_current_dimstyle.Dispose();

        m_current_dimstyle = value;
        UpdateAllBindings();
      }
    }

    /// <summary>
    /// Commits the held style's edits and redraws the views so that dimensions using the style show
    /// the change.
    /// </summary>
    public void UpdateStyleTable()
    {
      CurrentDimStyle.CommitChanges();
      Document.Views.Redraw();
    }

    /// <summary>
    /// Looked up by serial number on every access, so the view model holds no direct reference to
    /// the document.
    /// </summary>
    public RhinoDoc Document
    {
      get { return Rhino.RhinoDoc.FromRuntimeSerialNumber(m_doc_sn); }
    }

    /// <summary>
    /// Floor for TextHeight; smaller input is rejected rather than clamped.
    /// </summary>
    private double MinTextHeight
    {
      get { return 0.00001; }
    }

    public string CurrentStyleName
    {
      get { return CurrentDimStyle.Name; }
      // Renaming rebuilds NameList from the document's styles. No notification is raised here, so
      // bound lists see the new collection only when they re-read NameList.
      set
      {
        if (string.CompareOrdinal(value, CurrentDimStyle.Name) == 0)
          return;
        CurrentDimStyle.Name = value;
        BuildNameList();
      }
    }

    public string NewName
    {
      // An empty name is replaced on first read by the localized default and cached, so later
      // reads return the same text.
      get
      {
        if (string.Empty.Equals(m_new_name))
          m_new_name = Rhino.UI.Localization.LocalizeString("NewStyle", 80);
        return m_new_name;
      }
      // The comparison ignores case, so "newstyle" against a stored "NewStyle" counts as unchanged
      // and is not stored; the value must not be null because Equals is called on it.
      set
      {
        if (value.Equals(m_new_name, StringComparison.OrdinalIgnoreCase))
          return;
        m_new_name = value;
      }
    }
    /// <summary>
    /// Builds a fresh collection with each style's name in the document's order and swaps it in
    /// through NameList.
    /// </summary>
    private void BuildNameList()
    {
      ObservableCollection<String> names = new ObservableCollection<String>();
      foreach (DimensionStyle ds in Document.DimStyles)
      {
        names.Add(ds.Name);
      }
      NameList = names;
    }
    /// <summary>
    /// The setter only stores the reference and raises no notification.
    /// </summary>
    public ObservableCollection<string> NameList
    {
      get { return m_style_list; }
      set { m_style_list = value; }
    }

    /// <summary>
    /// A fixed label, not taken from the document's unit system.
    /// </summary>
    public string TextHeightUnitSystem
    {
      get
      {
        return "units";
      }
    }

    public double DimensionScale
    {
      get { return CurrentDimStyle.DimensionScale; }
      set
      {
        if (value == CurrentDimStyle.DimensionScale)
          return;
        // Zero and negative scales fall back to 1.0, e.g. -2 is stored as 1.0. The equality check
        // runs first, so entering 0 while the scale is 1.0 writes 1.0 again.
        if (0.0 >= value)
          value = 1.0;
        CurrentDimStyle.DimensionScale = value;
        // This setter notifies its own property rather than Preview.
        RaisePropertyChanged(() => DimensionScale);
      }
    }

    public string FontName
    {
      get
      {
        return CurrentDimStyle.Font.FaceName;
      }
      set
      {
        if (string.CompareOrdinal(value, CurrentDimStyle.Font.FaceName) == 0)
          return;
        // The face name is turned into a new ManagedFont, which replaces the style's font.
        var font = new ManagedFont(value);
        if (font != null)
          CurrentDimStyle.Font = font;
        RaisePropertyChanged(() => Preview);
      }
    }

    public double TextHeight
    {
      get { return CurrentDimStyle.TextHeight; }
      set
      {
        if (value == CurrentDimStyle.TextHeight)
          return;
        // Values below MinTextHeight are dropped and the previous height is kept, e.g. 0.000001
        // leaves the height unchanged while 0.00001 is accepted.
        if (MinTextHeight > value)
          return;
        CurrentDimStyle.TextHeight = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    public double TextGap
    {
      get { return CurrentDimStyle.TextGap; }
      set
      {
        if (value == CurrentDimStyle.TextGap)
          return;
        // Negative gaps are clamped to 0, e.g. -0.5 is stored as 0.
        if (0 > value)
          value = 0;
        CurrentDimStyle.TextGap = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    public TextDisplayAlignment TextAlignment
    {
      get { return CurrentDimStyle.TextAlignment; }
      set
      {
        if (value == CurrentDimStyle.TextAlignment) return;
        CurrentDimStyle.TextAlignment = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    public DimensionStyle.ArrowType ArrowheadType1
    {
      get { return CurrentDimStyle.ArrowType1; }
      set
      {
        if (value == CurrentDimStyle.ArrowType1) return;
        CurrentDimStyle.ArrowType1 = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Shows the style's first arrow block by name; an id that matches no block definition gives an
    /// empty string.
    /// </summary>
    public string ArrowBlock1
    {
      get
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.ArrowBlockId1, true);
        if (block != null) return block.Name;
        return string.Empty;
      }
      set
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.ArrowBlockId1, true);
        // Setting the name the block already has does nothing. The comparison is ordinal, so a
        // name that differs only in case goes on to the lookup by name.
        if (null != block && string.Compare(value, block.Name, StringComparison.Ordinal) == 0)
          return;
        // The block is then looked up by name for the new value; a name with no block clears the id.
        block = Document.InstanceDefinitions.Find(value, true);
        CurrentDimStyle.ArrowBlockId1 = (block != null) ? block.Id : Guid.Empty;
        RaisePropertyChanged(() => Preview);
      }
    }
    public DimensionStyle.ArrowType ArrowheadType2
    {
      get { return CurrentDimStyle.ArrowType2; }
      set
      {
        if (value == CurrentDimStyle.ArrowType2) return;
        CurrentDimStyle.ArrowType2 = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Uses the same name-to-id mapping as ArrowBlock1, applied to the second arrow block id.
    /// </summary>
    public string ArrowBlock2
    {
      get
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.ArrowBlockId2, true);
        if (block != null) return block.Name;
        return string.Empty;
      }
      set
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.ArrowBlockId2, true);
        if (null != block && string.Compare(value, block.Name, StringComparison.Ordinal) == 0)
          return;
        block = Document.InstanceDefinitions.Find(value, true);
        CurrentDimStyle.ArrowBlockId2 = (block != null) ? block.Id : Guid.Empty;
        RaisePropertyChanged(() => Preview);
      }
    }
    public DimensionStyle.ArrowType LeaderArrowheadType
    {
      get { return CurrentDimStyle.LeaderArrowType; }
      set
      {
        if (value == CurrentDimStyle.LeaderArrowType) return;
        CurrentDimStyle.LeaderArrowType = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Uses the same name-to-id mapping for the leader arrow block id.
    /// </summary>
    public string LeaderArrowBlock
    {
      get
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.LeaderArrowBlockId, true);
        if (block != null) return block.Name;
        return string.Empty;
      }
      set
      {
        InstanceDefinition block = Document.InstanceDefinitions.Find(CurrentDimStyle.LeaderArrowBlockId, true);
        if (null != block && string.Compare(value, block.Name, StringComparison.Ordinal) == 0)
          return;
        block = Document.InstanceDefinitions.Find(value, true);
        CurrentDimStyle.LeaderArrowBlockId = (block != null) ? block.Id : Guid.Empty;
        RaisePropertyChanged(() => Preview);
      }
    }

    /// <summary>
    /// Text of the selected list entry, taken from its ToString; an out-of-range index, including
    /// -1, gives an empty string.
    /// </summary>
    public string ArrowBlockListSelectedName1
    {
      get
      {
        if (ArrowBlockListSelectedIndex1 < 0 || ArrowBlockListSelectedIndex1 >= m_arrow_blocklist.Count)
          return string.Empty;
        return m_arrow_blocklist[ArrowBlockListSelectedIndex1].ToString();
      }
    }
    public string ArrowBlockListSelectedName2
    {
      get
      {
        if (ArrowBlockListSelectedIndex2 < 0 || ArrowBlockListSelectedIndex2 >= m_arrow_blocklist.Count)
          return string.Empty;
        return m_arrow_blocklist[ArrowBlockListSelectedIndex2].ToString();
      }
    }

    public int ArrowBlockListSelectedIndex1
    {
      get { return m_arrowblock1_selected_index; }
      set
      {
        // When SetProperty returns false, the setter stops without touching the style or the
        // preview.
        if (!SetProperty(value, ref m_arrowblock1_selected_index, "ArrowBlockListSelectedIndex1"))
          return;

        m_arrowblock1_selected_index = value;
        // Only an index inside the list changes the style's block id; -1 clears the selection but
        // keeps the previous ArrowBlockId1.
        if (0 <= m_arrowblock1_selected_index && m_arrow_blocklist.Count > m_arrowblock1_selected_index)
          CurrentDimStyle.ArrowBlockId1 = m_arrow_blocklist[m_arrowblock1_selected_index].BlockId;
        RaisePropertyChanged(() => Preview);
      }
    }
    public int ArrowBlockListSelectedIndex2
    {
      get { return m_arrowblock2_selected_index; }
      set
      {
        if (!SetProperty(value, ref m_arrowblock2_selected_index, "ArrowBlockListSelectedIndex2"))
          return;

        m_arrowblock2_selected_index = value;
        // Same bounds rule for the second arrow block, e.g. an index equal to the list count is
        // stored but changes no id.
        if (0 <= m_arrowblock2_selected_index && m_arrow_blocklist.Count > m_arrowblock2_selected_index)
          CurrentDimStyle.ArrowBlockId2 = m_arrow_blocklist[m_arrowblock2_selected_index].BlockId;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Also indexes m_arrow_blocklist; the constructor does not set it, so it starts at -1.
    /// </summary>
    public int LeaderArrowBlockListSelectedIndex
    {
      get { return m_leader_arrowblock_selected_index; }
      set
      {
        if (!SetProperty(value, ref m_leader_arrowblock_selected_index, "LeaderArrowBlockListSelectedIndex"))
          return;

        m_leader_arrowblock_selected_index = value;
        if (0 <= m_leader_arrowblock_selected_index && m_arrow_blocklist.Count > m_leader_arrowblock_selected_index)
          CurrentDimStyle.LeaderArrowBlockId = m_arrow_blocklist[m_leader_arrowblock_selected_index].BlockId;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Returned by reference, so adding or removing entries changes which block a stored index
    /// points at.
    /// </summary>
    public Collection<InsertInstanceOptions> ArrowBlockList
    {
      get { return m_arrow_blocklist; }
    }

    /// <summary>
    /// A definition whose name starts with an asterisk counts as hidden; null or unnamed
    /// definitions are not hidden.
    /// </summary>
    private bool IsHiddenIDef(InstanceDefinition idef)
    {
      return idef != null &&
        !string.IsNullOrEmpty(idef.Name) &&
        idef.Name.StartsWith("*");
    }
    /// <summary>
    /// Keeps a definition out of the arrow block list when it is null, deleted, has an empty id or
    /// a null name, is tenuous, is a reference, or is hidden according to IsHiddenIDef.
    /// </summary>
    private bool IncludeIDefInList(InstanceDefinition idef)
    {
      if (
        idef == null ||
        idef.IsDeleted ||
        idef.Id == Guid.Empty ||
        idef.Name == null ||
        idef.IsTenuous ||
        idef.IsReference
        )
        return false;
      if (IsHiddenIDef(idef))
        return false;
      return true;
    }

    public double ExtensionLineExtension
    {
      get { return CurrentDimStyle.ExtensionLineExtension; }
      set
      {
        if (value == CurrentDimStyle.ExtensionLineExtension)
          return;
        // Extension and offset lengths clamp negative input to 0, the same way TextGap does.
        if (0 > value)
          value = 0;
        CurrentDimStyle.ExtensionLineExtension = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double ExtensionLineOffset
    {
      get { return CurrentDimStyle.ExtensionLineOffset; }
      set
      {
        if (value == CurrentDimStyle.ExtensionLineOffset)
          return;
        if (0 > value)
          value = 0;
        CurrentDimStyle.ExtensionLineOffset = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double DimensionLineExtension
    {
      get { return CurrentDimStyle.DimensionLineExtension; }
      set
      {
        if (value == CurrentDimStyle.DimensionLineExtension)
          return;
        if (0 > value)
          value = 0;
        CurrentDimStyle.DimensionLineExtension = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    /// <summary>
    /// Boolean flags have no range to check; the setter only skips an unchanged value before
    /// writing it.
    /// </summary>
    public bool SuppressExtension1
    {
      get { return CurrentDimStyle.SuppressExtension1; }
      set
      {
        if (value == CurrentDimStyle.SuppressExtension1)
          return;
        CurrentDimStyle.SuppressExtension1 = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public bool SuppressExtension2
    {
      get { return CurrentDimStyle.SuppressExtension2; }
      set
      {
        if (value == CurrentDimStyle.SuppressExtension2)
          return;
        CurrentDimStyle.SuppressExtension2 = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    /// <summary>
    /// Stored as the style's ArrowLength; negative input is clamped to 0.
    /// </summary>
    public double ArrowSize
    {
      get { return CurrentDimStyle.ArrowLength; }
      set
      {
        if (value == CurrentDimStyle.ArrowLength)
          return;
        if (0 > value)
          value = 0;
        CurrentDimStyle.ArrowLength = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double LeaderArrowSize
    {
      get { return CurrentDimStyle.LeaderArrowLength; }
      set
      {
        if (value == CurrentDimStyle.LeaderArrowLength)
          return;
        if (0 > value)
          value = 0;
        CurrentDimStyle.LeaderArrowLength = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double CentermarkSize
    {
      get { return CurrentDimStyle.CentermarkSize; }
      set
      {
        if (value == CurrentDimStyle.CentermarkSize)
          return;
        if (0 > value)
          value = 0;
        CurrentDimStyle.CentermarkSize = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public DimensionStyle.LengthDisplayFormat LengthFormat
    {
      get { return CurrentDimStyle.LengthFormat; }
      set
      {
        if (value == CurrentDimStyle.LengthFormat)
          return;
        CurrentDimStyle.LengthFormat = value;
        RaisePropertyChanged(() => LengthFormat);
        RaisePropertyChanged(() => Preview);
        // Scales is notified because switching to or from Architectural changes which preset table
        // it returns.
        RaisePropertyChanged(() => Scales);
      }
    }
    public int LengthResolution
    {
      get { return CurrentDimStyle.LengthResolution; }
      set
      {
        if (value == CurrentDimStyle.LengthResolution)
          return;
        CurrentDimStyle.LengthResolution = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    /// <summary>
    /// Round-off values are written without any range check.
    /// </summary>
    public double LengthRoundOff
    {
      get { return CurrentDimStyle.Roundoff; }
      set
      {
        if (value == CurrentDimStyle.Roundoff)
          return;
        CurrentDimStyle.Roundoff = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public string Prefix
    {
      get { return CurrentDimStyle.Prefix; }
      set
      {
        // Ordinal comparison means that a change in case alone is still written to the style.
        if (string.Compare(value, CurrentDimStyle.Prefix, StringComparison.Ordinal) == 0)
          return;
        CurrentDimStyle.Prefix = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public string Suffix
    {
      get { return CurrentDimStyle.Suffix; }
      set
      {
        if (string.Compare(value, CurrentDimStyle.Suffix, StringComparison.Ordinal) == 0)
          return;
        CurrentDimStyle.Suffix = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double LengthFactor
    {
      get { return CurrentDimStyle.LengthFactor; }
      set
      {
        if (value == CurrentDimStyle.LengthFactor)
          return;
        CurrentDimStyle.LengthFactor = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public int ZeroSuppress
    {
      get { return (int)CurrentDimStyle.ZeroSuppress; }
      set
      {
        if (value == (int)CurrentDimStyle.ZeroSuppress)
          return;
        // The int is narrowed to byte before the enum cast, so in the default unchecked context
        // 257 becomes 1, while 0 to 255 pass through unchanged.
        CurrentDimStyle.ZeroSuppress = (DimensionStyle.ZeroSuppression)(byte)value;
        RaisePropertyChanged(() => Preview);
      }
    }

    public DimensionStyle.AngleDisplayFormat AngleFormat
    {
      get { return CurrentDimStyle.AngleFormat; }
      set
      {
        if (value == CurrentDimStyle.AngleFormat)
          return;
        CurrentDimStyle.AngleFormat = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public int AngleResolution
    {
      get { return CurrentDimStyle.AngleResolution; }
      set
      {
        if (value == CurrentDimStyle.AngleResolution)
          return;
        CurrentDimStyle.AngleResolution = value;
        RaisePropertyChanged(() => Preview);
      }
    }
    public double AngleRoundOff
    {
      get { return CurrentDimStyle.AngleRoundoff; }
      set
      {
        if (value == CurrentDimStyle.AngleRoundoff)
          return;
        CurrentDimStyle.AngleRoundoff = value;
        // This setter notifies AngleRoundOff itself rather than Preview.
        RaisePropertyChanged(() => AngleRoundOff);
      }
    }
    public DimensionStyle.ZeroSuppression AngleZeroSuppress
    {
      get { return CurrentDimStyle.AngleZeroSuppress; }
      set
      {
        if (value == CurrentDimStyle.AngleZeroSuppress)
          return;
        CurrentDimStyle.AngleZeroSuppress = value;
        RaisePropertyChanged(() => Preview);
      }
    }

    /// <summary>
    /// Exposed as an int for binding; the same byte narrowing as ZeroSuppress applies on the way
    /// in.
    /// </summary>
    public int ToleranceFormat
    {
      get { return (int)CurrentDimStyle.ToleranceFormat; }
      set
      {
        if (value == (int)CurrentDimStyle.ToleranceFormat)
          return;
        CurrentDimStyle.ToleranceFormat = (DimensionStyle.ToleranceDisplayFormat)(byte)value;
        RaisePropertyChanged(() => ToleranceFormat);
      }
    }
    public int ToleranceResolution
    {
      get { return CurrentDimStyle.ToleranceResolution; }
      set
      {
        if (value == CurrentDimStyle.ToleranceResolution)
          return;
        CurrentDimStyle.ToleranceResolution = value;
        RaisePropertyChanged(() => ToleranceResolution);
      }
    }
    public double ToleranceUpperValue
    {
      get { return CurrentDimStyle.ToleranceUpperValue; }
      set
      {
        if (value == CurrentDimStyle.ToleranceUpperValue)
          return;
        CurrentDimStyle.ToleranceUpperValue = value;
        RaisePropertyChanged(() => ToleranceUpperValue);
      }
    }
    public double ToleranceLowerValue
    {
      get { return CurrentDimStyle.ToleranceLowerValue; }
      set
      {
        if (value == CurrentDimStyle.ToleranceLowerValue)
          return;
        CurrentDimStyle.ToleranceLowerValue = value;
        RaisePropertyChanged(() => ToleranceLowerValue);
      }
    }
    public double ToleranceHeightScale
    {
      get { return CurrentDimStyle.ToleranceHeightScale; }
      set
      {
        if (value == CurrentDimStyle.ToleranceHeightScale)
          return;
        // Clamped to the range 0.001 to 1.0, e.g. 1.5 is stored as 1.0 and 0 as 0.001. The
        // equality check runs before clamping, so out-of-range input still writes the clamped
        // value.
        if (0.001 > value)
          value = 0.001;
        if (1.0 < value)
          value = 1.0;
        CurrentDimStyle.ToleranceHeightScale = value;
        RaisePropertyChanged(() => ToleranceHeightScale);
      }
    }

    /// <summary>
    /// The alternate-unit setters write straight to the style without range checks and notify only
    /// their own property.
    /// </summary>
    public bool AltUnitsDisplay
    {
      get { return CurrentDimStyle.AlternateUnitsDisplay; }
      set
      {
        if (value == CurrentDimStyle.AlternateUnitsDisplay)
          return;
        CurrentDimStyle.AlternateUnitsDisplay = value;
        RaisePropertyChanged(() => AltUnitsDisplay);
      }
    }
    public double AltLengthFactor
    {
      get { return CurrentDimStyle.AlternateLengthFactor; }
      set
      {
        if (value == CurrentDimStyle.AlternateLengthFactor)
          return;
        CurrentDimStyle.AlternateLengthFactor = value;
        RaisePropertyChanged(() => AltLengthFactor);
      }
    }
    public DimensionStyle.LengthDisplayFormat AltLengthFormat
    {
      get { return CurrentDimStyle.AlternateLengthFormat; }
      set
      {
        if (value == CurrentDimStyle.AlternateLengthFormat)
          return;
        CurrentDimStyle.AlternateLengthFormat = value;
        RaisePropertyChanged(() => AltLengthFormat);
      }
    }
    public int AltLengthResolution
    {
      get { return CurrentDimStyle.AlternateLengthResolution; }
      set
      {
        if (value == CurrentDimStyle.AlternateLengthResolution)
          return;
        CurrentDimStyle.AlternateLengthResolution = value;
        RaisePropertyChanged(() => AltLengthResolution);
      }
    }
    public double AltLengthRoundOff
    {
      get { return CurrentDimStyle.AlternateRoundoff; }
      set
      {
        if (value == CurrentDimStyle.AlternateRoundoff)
          return;
        CurrentDimStyle.AlternateRoundoff = value;
        RaisePropertyChanged(() => AltLengthRoundOff);
      }
    }
    public string AltPrefix
    {
      get { return CurrentDimStyle.AlternatePrefix; }
      set
      {
        if (string.Compare(value, CurrentDimStyle.AlternatePrefix, StringComparison.Ordinal) == 0)
          return;
        CurrentDimStyle.AlternatePrefix = value;
        RaisePropertyChanged(() => AltPrefix);
      }
    }
    public string AltSuffix
    {
      get { return CurrentDimStyle.AlternateSuffix; }
      set
      {
        if (string.Compare(value, CurrentDimStyle.AlternateSuffix, StringComparison.Ordinal) == 0)
          return;
        CurrentDimStyle.AlternateSuffix = value;
        RaisePropertyChanged(() => AltSuffix);
      }
    }
    public int AltZeroSuppress
    {
      get { return (int)CurrentDimStyle.AlternateZeroSuppress; }
      set
      {
        if (value == (int)CurrentDimStyle.AlternateZeroSuppress)
          return;
        // The same byte narrowing as ZeroSuppress, applied to the alternate zero suppression.
        CurrentDimStyle.AlternateZeroSuppress = (DimensionStyle.ZeroSuppression)(byte)value;
        RaisePropertyChanged(() => AltZeroSuppress);
      }
    }
    public int CurrentStyleIndex
    {
      get { return Document.DimStyles.CurrentDimensionStyleIndex; }
      set
      {
        if (value == Document.DimStyles.CurrentDimensionStyleIndex)
          return;
        // The held style's edits are committed before the switch, because the CurrentDimStyle
        // assignment below disposes that style. Then the document's current style becomes the
        // edited one, and every binding is refreshed.
        UpdateStyleTable();
        Document.DimStyles.SetCurrentDimensionStyleIndex(value, false);
        CurrentDimStyle = Document.DimStyles.CurrentDimensionStyle;
        RaisePropertyChanged(() => CurrentStyleIndex);
      }
    }
    /// <summary>
    /// Adds a style named after dimstyle, copies dimstyle's settings into it with ModifyDimstyle
    /// and appends the name to NameList. The return value is the style count read before Add, not
    /// newindex. When Add gives -1, nothing else changes and that count is still returned.
    /// </summary>
    public int AppendStyle(DimensionStyle dimstyle)
    {
      int count = Document.DimStyles.Count;
      int newindex = Document.DimStyles.Add(dimstyle.Name);
      if (-1 < newindex)
      {
        Document.DimStyles.ModifyDimstyle(newindex, dimstyle);
        NameList.Add(dimstyle.Name);
        RaisePropertyChanged(() => NameList);
      }
      return count;
    }

    #region  Supporting Classes
    /// <summary>
    /// Ratio presets keyed by the second number of the ratio, e.g. 1:50 under 50.0; the 0.0 key
    /// marks Custom.
    /// </summary>
    private class RatioScaleDict : Dictionary<double, string>
    {
      public RatioScaleDict()
      {
        Add(1000.0, "1:1000");
        Add(500.0, "1:500");
        Add(200.0, "1:200");
        Add(100.0, "1:100");
        Add(50.0, "1:50");
        Add(20.0, "1:20");
        Add(10.0, "1:10");
        Add(5.0, "1:5");
        Add(4.0, "1:4");
        Add(2.0, "1:2");
        Add(1.0, "1:1");
        Add(0.0, "Custom");
      }

      /// <summary>
      /// StringList and ScaleList return the Values and Keys views, which enumerate in matching
      /// order.
      /// </summary>
      public IEnumerable<string> StringList()
      {
        return Values;
      }
      public IEnumerable<double> ScaleList()
      {
        return Keys;
      }
    }

    /// <summary>
    /// Each key is 12 divided by the number of paper inches that stand for one foot, e.g. a quarter
    /// inch gives 12 / 0.25 = 48 and one and a half inches give 12 / 1.5 = 8; the 0.0 key marks
    /// Custom.
    /// </summary>
    private class ArchitecturalScaleDict : Dictionary<double, string>
    {
      public ArchitecturalScaleDict()
      {
        Add(192.0, "1/16\"=1'-0\"");
        Add(128.0, "3/32\"=1'-0\"");
        Add(96.0, "1/8\"=1'-0\"");
        Add(64.0, "3/16\"=1'-0\"");
        Add(48.0, "1/4\"=1'-0\"");
        Add(32.0, "3/8\"=1'-0\"");
        Add(24.0, "1/2\"=1'-0\"");
        Add(16.0, "3/4\"=1'-0\"");
        Add(12.0, "1\"=1'-0\"");
        Add(8.0, "1-1/2\"=1'-0\"");
        Add(4.0, "3\"=1'-0\"");
        Add(2.0, "6\"=1'-0\"");
        Add(1.0, "12\"=1'-0\"");
        Add(0.0, "Custom");
      }
    }
    #endregion
  }

}
