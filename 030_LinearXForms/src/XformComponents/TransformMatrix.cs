/*
 * Provides a list-access parameter carrying 4x4 transforms. It takes them as they are from
 * transform parameters, or builds them from lists of 16 numbers on other inputs.
 * CollectVolatileData_FromSources first gathers everything from all sources, putting transforms
 * into one tree and numbers into another, each keeping its paths. It then turns each number branch
 * into a transform in the first tree. With nothing wired in, CollectVolatileData_Custom supplies a
 * single stored transform, which the constructor sets to identity. Digits is a display setting and
 * is written to the document every time.
 */
using System;
using System.Collections.Generic;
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
  public class TransformMatrix : GH_Param<GH_Transform>
  { 
    /// <summary>
    /// Value emitted by CollectVolatileData_Custom at path {0}, index 0.
    /// </summary>
    private Transform m_customTransform;
    int m_digits = 3;

    public TransformMatrix()
      : base(new GH_InstanceDescription("Transform Matrix", "Matrix", "A 4x4 Transformation matrix", "Transform", "Util"), GH_ParamAccess.list)
    {
      m_customTransform = Transform.Identity;
    }


    #region Attributes

    public override void CreateAttributes()
    {
      m_attributes = new TransformMatrixAttributes(this);
    }

    #endregion
    #region Properties

    public override Guid ComponentGuid
    {
      get { return new Guid("{93C24899-F456-4785-84F2-314958B9347B}"); }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.obscure | GH_Exposure.secondary;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.MatrixDisplay_24x24;
      }
    }

    public int Digits
    {
      get
      {
        return m_digits;
      }
      // Clamped to 2..10, so 1 becomes 2 and 15 becomes 10.
      set
      {
        m_digits = value;
        m_digits = Math.Min(m_digits, 10);
        m_digits = Math.Max(m_digits, 2);
      }
    }

    #endregion
    #region Data Collection

    protected override void CollectVolatileData_Custom()
    {
      VolatileData.Clear();
      // Replaces all data with one item holding the stored transform.
      AddVolatileData(new GH_Path(0), 0, new GH_Transform(m_customTransform));
    }

    protected override void CollectVolatileData_FromSources()
    {
      VolatileData.Clear();

      if (SourceCount <= 0)
        return;

      GH_Structure<GH_Transform> tData = new GH_Structure<GH_Transform>();
      GH_Structure<GH_Number> nData = new GH_Structure<GH_Number>();

      // Harvest data
      foreach (IGH_Param source in Sources)
      {
        (source as IGH_ActiveObject).CollectData();

        // Sources that end up blank or failed after collecting contribute nothing.
        if (source.Phase != GH_SolutionPhase.Blank && source.Phase != GH_SolutionPhase.Failed)
        {
          // Transform parameters are merged whole, keeping their paths.
          if (source is Param_Transform)
          {
            tData.MergeStructure((source as Param_Transform).VolatileData);
          }
          else
          {
            for (int i = 0; i < source.VolatileData.PathCount; ++i)
            {
              GH_Path path = source.VolatileData.get_Path(i);
              var input = source.VolatileData.get_Branch(i);

              // Empty branches are kept as paths so the output tree keeps its shape.
              if (input.Count == 0)
                nData.EnsurePath(path);
              else
                for (int j = 0; j < input.Count; ++j)
                {
                  if (input[j] is GH_Number)
                    nData.Append((input[j] as GH_Number), path);
                  else
                  {
                    // Non-number items are cast when possible and dropped when the cast fails, so
                    // a failed item shortens its branch and can trigger the 16-item error.
                    var number = new GH_Number();
                    if (number.CastFrom(input[j]))
                      nData.Append(number, path);
                  }
                }
            }
          }
        }
      }

      // Convert numbers to matrices
      for (int i = 0; i < nData.PathCount; ++i)
      {
        GH_Path path = nData.Paths[i];
        List<GH_Number> list = nData.get_Branch(i) as List<GH_Number>;

        // Each branch becomes one transform: an empty branch keeps an empty path, and any count
        // other than 16 only adds an error, leaving that path out of the output.
        if (list.Count == 0)
          tData.EnsurePath(path);
        else if (list.Count != 16)
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "A Transformation Matrix requires a list of exactly 16 numbers");
        else
        {
          // Numbers are read row by row, index 4*row+column going to M(row)(column): entries 3, 7
          // and 11 land in the last column and entries 12 to 15 form the bottom row.
          Transform t = Transform.Identity;
          t.M00 = list[0].Value;
          t.M01 = list[1].Value;
          t.M02 = list[2].Value;
          t.M03 = list[3].Value;
          t.M10 = list[4].Value;
          t.M11 = list[5].Value;
          t.M12 = list[6].Value;
          t.M13 = list[7].Value;
          t.M20 = list[8].Value;
          t.M21 = list[9].Value;
          t.M22 = list[10].Value;
          t.M23 = list[11].Value;
          t.M30 = list[12].Value;
          t.M31 = list[13].Value;
          t.M32 = list[14].Value;
          t.M33 = list[15].Value;

          tData.Append(new GH_Transform(t), path);
        }
      }

      // Clean up tree and add to volatile data
      tData.TrimExcess();
      m_data.MergeStructure(tData);
    }

    #endregion
    #region Menu Items

    public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
    {
      Menu_AppendWireDisplay(menu);
      Menu_AppendDisconnectWires(menu);
      GH_DocumentObject.Menu_AppendSeparator(menu);

      // Offers 2 to 8, matching the lower bound that Digits allows.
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

      // Parses the leading number from labels such as "5 digits"; labels that are not two words or
      // do not start with an integer are ignored.
      var segments = item.Text.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      if (segments.Length != 2)
        return;

      int digits;
      if (!int.TryParse(segments[0], out digits))
        return;

      if (m_digits == digits)
        return;

      RecordUndoEvent("Matrix Digits");

      m_digits = digits;
      // Clears the attributes' cached layout and redraws the canvas so the new digit count shows.
      Attributes.ExpireLayout();
      Instances.InvalidateCanvas();
    }

    #endregion
    #region Serialization

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // Stored every time; Read falls back to 3 only when the key is missing.
      writer.SetInt32("Digits", m_digits);
      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      m_digits = 3;
      reader.TryGetInt32("Digits", ref m_digits);

      return base.Read(reader);
    }

    #endregion
  }
}
