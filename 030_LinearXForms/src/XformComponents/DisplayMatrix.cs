/*
 * Shows the first matrix flowing into a canvas parameter as a grid of numbers, with a user-chosen
 * count of decimal places. The parameter owns the digit setting and hands drawing to
 * DisplayMatrixAttributes. Those attributes read Digits and the parameter's data when they lay out
 * their cells. Picking a digit count from the context menu records an undo step, then expires the
 * attributes' layout so the cells are reformatted on the next redraw. The setting is saved with
 * the document only when it differs from the default of 3.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Attributes;

using Rhino.Geometry;

namespace XformComponents
{
  public class DisplayMatrix : GH_Param<GH_Matrix>
  { 
    /// <summary>
    /// Decimal places used for the cell text; 3 is also the value Read falls back to and the value
    /// Write leaves out.
    /// </summary>
    int m_digits = 3;

    public DisplayMatrix()
      : base(new GH_InstanceDescription("Display Matrix", "Matrix", "Display a matrix", "Maths", "Matrix"))
    {
    }


    #region Attributes

    public override void CreateAttributes()
    {
      m_attributes = new DisplayMatrixAttributes(this);
    }

    #endregion
    #region Properties

    public override Guid ComponentGuid
    {
      get { return new Guid("{B6D27AA4-A61F-4d08-B76E-1105FEF0E9E4}"); }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.primary;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.DisplayMatrix_24x24;
      }
    }

    public int Digits
    {
      get
      {
        return m_digits;
      }
      // Clamped to 0..10, so 12 becomes 10 and -1 becomes 0, while the menu itself only offers 0
      // to 8.
      set
      {
        m_digits = value;
        m_digits = Math.Min(m_digits, 10);
        m_digits = Math.Max(m_digits, 0);
      }
    }

    /// <summary>
    /// Null when the parameter holds no data or its first item is null; otherwise the matrix of the
    /// first item, with any further items ignored.
    /// </summary>
    public Matrix CurrentMatrix
    {
      get
      {
        if (m_data.IsEmpty)
          return null;

        var mat = m_data.get_FirstItem(true);
        if (mat == null)
          return null;

        return mat.Value;
      }
    }

    #endregion
    #region Menu Items

    public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
    {
      Menu_AppendWireDisplay(menu);
      Menu_AppendDisconnectWires(menu);
      GH_DocumentObject.Menu_AppendSeparator(menu);

      GH_DocumentObject.Menu_AppendItem(menu, "No digits", Menu_DigitsClicked, true, m_digits == 0);
      GH_DocumentObject.Menu_AppendItem(menu, "1 digit", Menu_DigitsClicked, true, m_digits == 1);
      GH_DocumentObject.Menu_AppendItem(menu, "2 digits", Menu_DigitsClicked, true, m_digits == 2);
      GH_DocumentObject.Menu_AppendItem(menu, "3 digits", Menu_DigitsClicked, true, m_digits == 3);
      GH_DocumentObject.Menu_AppendItem(menu, "4 digits", Menu_DigitsClicked, true, m_digits == 4);
      GH_DocumentObject.Menu_AppendItem(menu, "5 digits", Menu_DigitsClicked, true, m_digits == 5);
      GH_DocumentObject.Menu_AppendItem(menu, "6 digits", Menu_DigitsClicked, true, m_digits == 6);
      GH_DocumentObject.Menu_AppendItem(menu, "7 digits", Menu_DigitsClicked, true, m_digits == 7);
      GH_DocumentObject.Menu_AppendItem(menu, "8 digits", Menu_DigitsClicked, true, m_digits == 8);
      GH_DocumentObject.Menu_AppendSeparator(menu);
    }

    private void Menu_DigitsClicked(Object sender, EventArgs e)
    {
      ToolStripMenuItem item = sender as ToolStripMenuItem;

      if (item == null)
        return;

      // Recovers the digit count from the clicked item's label: "No digits" gives 0 and "5 digits"
      // gives 5, and any label that does not split into exactly two words is ignored.
      var segments = item.Text.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      if (segments.Length != 2)
        return;

      int digits;
      if (segments[0].Equals("No", StringComparison.OrdinalIgnoreCase))
        digits = 0;
      else if (!int.TryParse(segments[0], out digits))
        return;

      if (m_digits == digits)
        return;

      // Recorded before the change, so undo restores the previous digit count.
      RecordUndoEvent("Matrix Digits");

      Digits = digits;
      // Drops the cached cells so the next render reformats every value with the new digit count.
      Attributes.ExpireLayout();
      Instances.InvalidateCanvas();
    }

    #endregion
    #region Serialization

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // The default of 3 is not stored; Read restores it when the key is absent.
      if (m_digits != 3)
        writer.SetInt32("Digits", m_digits);
      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      // Reset first so that a file without the key yields 3 rather than keeping whatever value was
      // current.
      m_digits = 3;
      reader.TryGetInt32("Digits", ref m_digits);

      return base.Read(reader);
    }

    #endregion
  }
}
