// Stand-in for the CAD host's dimension style: its settings kept as data. A style taken from the document's table is a
// working copy that CommitChanges writes back; the preview picture is display work and is not drawn here.
using System;
namespace Rhino.DocObjects
{
  /// <summary>
  /// Holds the dimension settings as plain properties with fixed defaults. Duplicate copies every
  /// field, including the document and table index, so a duplicate's CommitChanges writes to the
  /// same table slot as its source. Dispose does nothing in this stub, unlike RhinoCommon, where
  /// disposing a style frees its native object.
  /// </summary>
  public class DimensionStyle : IDisposable
  {
    public enum ArrowType { None = 0, SolidTriangle = 1, Dot = 2, Tick = 3, ShortTriangle = 4, OpenArrow = 5, Rectangle = 6, LongTriangle = 7, LongerTriangle = 8, Block = 9 }
    public enum LengthDisplayFormat { Decimal = 0, Fractional = 1, Feet_Inches = 2, Architectural = 2, Feet_DecimalInches = 3 }
    public enum AngleDisplayFormat { Decimal_Degrees = 0, Degrees_Minutes_Seconds = 1, Radians = 2, Gradians = 3 }
    public enum ZeroSuppression { None = 0, Leading = 1, Trailing = 2, LeadingAndTrailing = 3, Feet = 4, Inches = 5, FeetAndInches = 6 }
    public enum ToleranceDisplayFormat { None = 0, Symmetrical = 1, Deviation = 2, Limits = 3 }
    public enum MaskType { BackgroundColor = 0, MaskColor = 1 }

    internal RhinoDoc m_doc;
    internal int m_index = -1;

    public string Name { get; set; } = "Default";
    public int Index => m_index;
    public Guid Id { get; internal set; } = Guid.NewGuid();
    public Font Font { get; set; } = new Font("Arial");
    public double DimensionScale { get; set; } = 1.0;
    public double TextHeight { get; set; } = 1.0;
    public double TextGap { get; set; } = 0.25;
    public TextDisplayAlignment TextAlignment { get; set; } = TextDisplayAlignment.AboveLine;
    public ArrowType ArrowType1 { get; set; } = ArrowType.SolidTriangle;
    public ArrowType ArrowType2 { get; set; } = ArrowType.SolidTriangle;
    public ArrowType LeaderArrowType { get; set; } = ArrowType.SolidTriangle;
    public Guid ArrowBlockId1 { get; set; }
    public Guid ArrowBlockId2 { get; set; }
    public Guid LeaderArrowBlockId { get; set; }
    public double ExtensionLineExtension { get; set; } = 0.5;
    public double ExtensionLineOffset { get; set; } = 0.5;
    public double DimensionLineExtension { get; set; }
    public bool SuppressExtension1 { get; set; }
    public bool SuppressExtension2 { get; set; }
    public double ArrowLength { get; set; } = 1.0;
    public double LeaderArrowLength { get; set; } = 1.0;
    public double CentermarkSize { get; set; } = 0.5;
    public LengthDisplayFormat LengthFormat { get; set; }
    public int LengthResolution { get; set; } = 2;
    public double Roundoff { get; set; }
    public string Prefix { get; set; } = "";
    public string Suffix { get; set; } = "";
    public double LengthFactor { get; set; } = 1.0;
    public ZeroSuppression ZeroSuppress { get; set; }
    public AngleDisplayFormat AngleFormat { get; set; }
    public int AngleResolution { get; set; } = 2;
    public double AngleRoundoff { get; set; }
    public ZeroSuppression AngleZeroSuppress { get; set; }
    public ZeroSuppression AlternateZeroSuppress { get; set; }
    public ToleranceDisplayFormat ToleranceFormat { get; set; }
    public int ToleranceResolution { get; set; } = 4;
    public double ToleranceUpperValue { get; set; }
    public double ToleranceLowerValue { get; set; }
    public double ToleranceHeightScale { get; set; } = 1.0;
    public bool AlternateUnitsDisplay { get; set; }
    public double AlternateLengthFactor { get; set; } = 25.4;
    public LengthDisplayFormat AlternateLengthFormat { get; set; }
    public int AlternateLengthResolution { get; set; } = 2;
    public double AlternateRoundoff { get; set; }
    public string AlternatePrefix { get; set; } = " [";
    public string AlternateSuffix { get; set; } = "]";

    public DimensionStyle Duplicate() { var d = (DimensionStyle)MemberwiseClone(); d.Font = new Font(Font.FaceName, Font.Bold, Font.Italic); return d; }

    /// <summary>Writes this working copy back to its document's table; false for a style not taken from a table.</summary>
    public bool CommitChanges() { return m_doc != null && m_doc.DimStyles.Modify(this, m_index, false); }

    /// <summary>A preview picture of a dimension in this style: drawing is display work, so there is none.</summary>
    public System.Drawing.Bitmap CreatePreviewBitmap(RhinoDoc doc, int width, int height) { return null; }

    public void Dispose() { }
    public override string ToString() { return Name; }
  }
}
