/*
 * Measures how far a set of test points lies from chosen Rhino objects and shows each point as a
 * colored hair in a display conduit, while serving as a Rhino.UI view model for a settings panel.
 * TestPoints finds the nearest object for each point through GetClosestPoints and KeepNearest,
 * then re-evaluates that spot with EvaluateGeometry to get a distance and an alignment cosine.
 * From the pairs inside the ignore distance and the angle cone it derives count, mean, median and
 * standard deviation. CreateHairs then sorts every point into a color band and hands lines or
 * points to the conduit, and Apply wraps that with a conduit switch-off, switch-on and redraw.
 * Points, Hairs and DistanceAndAngles are parallel lists indexed by point, Hairs[i].ObjInd indexes
 * Objects, and thresholds, colors and scale are read from and written back to the command's
 * persistent settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;

namespace Commands.Commands
{
  public class PelbevioData : ViewModel
  {
    /// <summary>
    /// Keeps the document's runtime serial number rather than the document itself; Doc looks it up
    /// on every access, so it yields null once that document is gone.
    /// </summary>
    readonly uint m_document_run_time_serial_number;
    PointDeviationCommand Command { get { return PointDeviationCommand.Instance; } }

    public RhinoDoc Doc
    {
      get { return RhinoDoc.FromRuntimeSerialNumber(m_document_run_time_serial_number); }
    }

    public DrawPtDeviationHair Display { get; private set; }

    public PelbevioData(uint documentRunTimeSerialNumber, DrawPtDeviationHair displayConduit)
    {
      m_document_run_time_serial_number = documentRunTimeSerialNumber;
      Display = displayConduit;
      Display.ClearHairs();

      // Settings load in the order Good, Bad, Ignore because the Bad and Ignore setters reject
      // values not greater than the one before. With the fallback, ToRadians(1.0) is about 0.0175,
      // plus 0.05 floors to 0, and the ProximityAngle setter raises that to its 1.0 minimum. Each
      // setter also calls TestPoints, which with empty lists only zeroes the statistics.
      ProximityAngle = Command.Settings.GetDouble("ProximityAngle", Doc != null ? Math.Floor(Doc.ModelAngleToleranceRadians + 0.05) : Math.Floor(RhinoMath.ToRadians(1.0) + 0.05));
      GoodDistance = Command.Settings.GetDouble("GoodDistance", Doc != null ? Doc.ModelAbsoluteTolerance : 0.01);
      // If a stored BadDistance is not above GoodDistance the setter drops it and BadDistance
      // stays 0, so IgnoreDistance is then only checked against 0.
      BadDistance = Command.Settings.GetDouble("BadDistance", 10 * GoodDistance);
      IgnoreDistance = Command.Settings.GetDouble("IgnoreDistance", 10 * BadDistance);
      HairScale = Command.Settings.GetDouble("HairScale", 10.0);
      // Colors are written straight into their fields, bypassing the setters, so loading them
      // neither writes settings back nor redraws; the conduit receives them in the calls below.
      m_ignore_color = ConvertSystemColor(Command.Settings.GetColor("IgnoreColor", System.Drawing.Color.Red));
      m_bad_color = ConvertSystemColor(Command.Settings.GetColor("BadColor", System.Drawing.Color.Yellow));
      m_middle_color = ConvertSystemColor(Command.Settings.GetColor("MiddleColor", System.Drawing.Color.Green));
      m_good_color = ConvertSystemColor(Command.Settings.GetColor("GoodColor", System.Drawing.Color.Cyan));
      m_onsurf_color = ConvertSystemColor(Command.Settings.GetColor("OnSurfaceColor", System.Drawing.Color.Blue));
      Command.DrawConduit.SetColor(HairColor.OnSurface, OnSurfaceColor);
      Command.DrawConduit.SetColor(HairColor.Good, GoodColor);
      Command.DrawConduit.SetColor(HairColor.Middle, MiddleColor);
      Command.DrawConduit.SetColor(HairColor.Bad, BadColor);
      Command.DrawConduit.SetColor(HairColor.Ignore, IgnoreColor);
      // Every property change notification, including those of the statistic strings, rebuilds the
      // hairs through Apply. The handler is attached only after the settings have loaded, so the
      // loads above don't trigger it.
      PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
      {
        Apply();
      };
      // A static Rhino event, so it fires for object replacements in any open document; the
      // handler filters by conduit state and object id.
      RhinoDoc.ReplaceRhinoObject += OnReplaceRhinoObject;
    }

    /// <summary>
    /// When a tested object is replaced, clearing Hairs makes TestPoints rerun the closest-point
    /// search before Apply redraws.
    /// </summary>
    void OnReplaceRhinoObject(object sender, RhinoReplaceObjectEventArgs args)
    {
      // Skipped while the conduit is off, e.g. after Finish or Reset switched it off.
      if (!Display.Enabled)
        return;
      bool test = false;
      // Looks up the data the command holds for the event's document and scans its Objects for the
      // replaced id; the loop stops at the first match.
      var data = Command.PelbevioData(args.Document);
      if (data != null)
      {
        for (int i = 0; i < data.Objects.Count && !test; i++)
        {
          if (data.Objects[i] == args.ObjectId)
            test = true;
        }
      }
      if (test)
      {
        data.Hairs.Clear();
        TestPoints();
        Apply();
      }
    }

    /// <summary>
    /// Fills DistanceAndAngles with one distance/alignment pair per test point and recomputes the
    /// statistics. The geometric search runs only when Hairs is empty; otherwise the existing pairs
    /// are reused and only the statistics, which depend on ProximityAngle and IgnoreDistance, are
    /// redone.
    /// </summary>
    public void TestPoints()
    {
      MinDistance = 0;
      MaxDistance = 0;
      if (Hairs.Count == 0)
      {
        DistanceAndAngles.Clear();
        DistanceAndAngles.Capacity = Points.Count;
        // Appends hairs in point order, so Hairs[i] lines up with Points[i] as the loop below
        // requires.
        GetClosestPoints();

        for (int i = 0; i < Points.Count; i++)
        {
          var pair = new DistAnglePair();
          DistanceAndAngles.Add(pair);

          Point3d cp = Point3d.Unset;
          Vector3d tan = Vector3d.Unset;
          int dimension = -1;
          bool success = false;
          // Re-evaluates the chosen object at the stored parameters, passing the test point so the
          // edge and vertex cases can pick the face normal that faces it most directly.
          if (0 <= Hairs[i].ObjInd)
            success = EvaluateGeometry(out cp, out tan, out dimension, Doc.Objects.Find(Objects[Hairs[i].ObjInd]), Hairs[i].Ci, Hairs[i].S, Hairs[i].T, Points[i]);
          if (!success)
          {
            // A failed evaluation gets the largest double, which is at or beyond any
            // IgnoreDistance, so the statistics filter drops it.
            DistanceAndAngles[i].Dist = Double.MaxValue;
          }
          else
          {
            Vector3d solution_tan_unit = cp - Points[i];
            DistanceAndAngles[i].Dist = solution_tan_unit.Length;
            // Points within SqrtEpsilon of the object count as perfectly aligned (cosine 1), so
            // they always pass the angle cone.
            if (DistanceAndAngles[i].Dist < RhinoMath.SqrtEpsilon)
            {
              DistanceAndAngles[i].Angle = 1.0; // On object
            }
            else
            {
              solution_tan_unit.Unitize();
              // For a curve the dot with the unit tangent is the cosine to the tangent, and sqrt(1
              // - dot²) turns it into the sine, i.e. how perpendicular the offset is: a dot of 0.6
              // gives sqrt(0.64) = 0.8.
              if (1 == dimension)
              {
                // only want to compare directions perpendicular to curve
                DistanceAndAngles[i].Angle = (solution_tan_unit * tan);
                var t = 1.0 - Math.Abs(DistanceAndAngles[i].Angle * DistanceAndAngles[i].Angle);
                DistanceAndAngles[i].Angle = (0 < t) ? Math.Sqrt(t) : 0.0;
              }
              else
              {
                // For surfaces, edges and vertices tan is a normal, so the absolute dot is the
                // cosine between offset and normal whichever side the point lies on.
                DistanceAndAngles[i].Angle = Math.Abs(solution_tan_unit * tan);
              }
            }
          }
        }
      }

      // compute stats
      int cnt = 0;
      double sum = 0;
      double sumsq = 0;
      // ProximityAngle is in degrees; pairs whose alignment is below its cosine lie outside the
      // cone and are skipped, as are pairs at or beyond IgnoreDistance. Example: 10 degrees gives
      // a cosine of about 0.985.
      double cosoutAngle = Math.Cos((ProximityAngle * Math.PI) / 180.0);
      double filterDist = IgnoreDistance;
      foreach (var pair in DistanceAndAngles)
      {
        if (pair.Dist >= filterDist)
          continue;
        if (pair.Angle < cosoutAngle)
          continue;
        cnt++;
        sum += pair.Dist;
        sumsq = sumsq + (pair.Dist * pair.Dist);
      }
      // Pairs whose Angle exceeds the cosine sort first, by ascending distance. Pairs beyond
      // IgnoreDistance are farther and fall after the nearer ones, so the first cnt sorted entries
      // are read as the counted distances for min, max and median.
      var distangle_comparer = new DistAngleComparer(cosoutAngle);
      var dists_sorted = new List<DistAnglePair>(DistanceAndAngles);
      dists_sorted.Sort(distangle_comparer);
      if (cnt > 0)
      {
        MinDistance = dists_sorted[0].Dist; //Min and max dist are stored to get color span
        MaxDistance = dists_sorted[cnt - 1].Dist;
        PointCount = cnt;
        MeanDistance = (sum / cnt);
        // Odd count takes the middle entry (cnt 5 gives index 2); even count averages the two
        // middle ones (cnt 4 gives indices 1 and 2).
        if (1 == cnt % 2)
          MedianDistance = dists_sorted[cnt / 2].Dist;
        else
          MedianDistance = 0.5 * (dists_sorted[(cnt / 2) - 1].Dist + dists_sorted[cnt / 2].Dist);
        // Sample standard deviation from the running sums: distances 1 and 3 give sum 4, sumsq 10,
        // (10 - 16/2) / 1 = 2, sqrt 2 ≈ 1.414; a single point gives 0.
        StandardDeviation = cnt > 1 ? Math.Sqrt((sumsq - (((sum * sum) / cnt))) / (cnt - 1)) : 0.0;
        // The numeric setters only update their string mirrors, so the numeric properties are
        // announced here explicitly; each notification also runs Apply.
        RaisePropertyChanged(() => PointCount);
        RaisePropertyChanged(() => MeanDistance);
        RaisePropertyChanged(() => MedianDistance);
        RaisePropertyChanged(() => StandardDeviation);
      }
      else
      {
        PointCount = 0;
        MeanDistance = 0.0;
        MedianDistance = 0.0;
        StandardDeviation = 0.0;
      }
    }

    /// <summary>
    /// Rebuilds the hair list with the conduit switched off, then switches it on and redraws all
    /// views; calling it therefore always leaves the conduit enabled.
    /// </summary>
    public void Apply()
    {
      Display.Enabled = false; // Disable display conduit
      CreateHairs();
      Display.Enabled = true; // Enable display conduit
      Doc.Views.Redraw();
    }

    #region properties
    /// <summary>
    /// Smallest and largest counted distances from the last TestPoints; set without notification
    /// and read by PrintResults.
    /// </summary>
    public double MinDistance { get; private set; }
    public double MaxDistance { get; private set; }

    string m_point_count_string;

    public string PointCountString
    {
      get { return m_point_count_string; }
      private set
      {
        SetProperty(value, ref m_point_count_string);
      }
    }

    int m_point_count;
    /// <summary>
    /// Setting the count only updates PointCountString, and that setter is what raises the change
    /// notification.
    /// </summary>
    public int PointCount
    {
      get { return m_point_count; }
      private set
      {
        m_point_count = value;
        PointCountString = m_point_count.ToString();
      }
    }

    string m_mean_distance_string;
    public string MeanDistanceString
    {
      get { return m_mean_distance_string; }
      private set
      {
        SetProperty(value, ref m_mean_distance_string);
      }
    }

    double m_mean_distance;
    public double MeanDistance
    {
      get { return m_mean_distance; }
      private set
      {
        m_mean_distance = value;
        // Current culture for display in the panel, unlike DoubleToString used for command-line
        // output.
        MeanDistanceString = m_mean_distance.ToString(System.Globalization.CultureInfo.CurrentCulture);
      }
    }

    string m_median_distance_string;
    public string MedianDistanceString
    {
      get { return m_median_distance_string; }
      private set
      {
        SetProperty(value, ref m_median_distance_string);
      }
    }

    double m_median_distance;
    public double MedianDistance
    {
      get { return m_median_distance; }
      private set
      {
        m_median_distance = value;
        MedianDistanceString = m_median_distance.ToString(System.Globalization.CultureInfo.CurrentCulture);
      }
    }

    string m_standard_deviation_string;
    public string StandardDeviationString
    {
      get { return m_standard_deviation_string; }
      private set
      {
        SetProperty(value, ref m_standard_deviation_string);
      }
    }

    double m_standard_deviation;
    public double StandardDeviation
    {
      get { return m_standard_deviation; }
      private set
      {
        m_standard_deviation = value;
        StandardDeviationString = m_standard_deviation.ToString(System.Globalization.CultureInfo.CurrentCulture);
      }
    }

    /// <summary>
    /// Eto colors hold channels as 0..1 floats; scaling by 255 and casting truncates, so 0.5
    /// becomes 127, not 128.
    /// </summary>
    public static System.Drawing.Color ConvertEtoColor(Color etocolor)
    {
      return System.Drawing.Color.FromArgb(
          (int)(etocolor.A * 255),
          (int)(etocolor.R * 255),
          (int)(etocolor.G * 255),
          (int)(etocolor.B * 255));
    }

    /// <summary>
    /// Eto's Color constructor takes alpha last, whereas FromArgb above takes it first.
    /// </summary>
    public static Color ConvertSystemColor(System.Drawing.Color color)
    {
      return new Color((float) (color.R / 255.0), (float) (color.G / 255.0), (float) (color.B / 255.0), (float) (color.A / 255.0));
    }


    Color m_onsurf_color;
    /// <summary>
    /// A change is applied to the conduit, persisted as a System.Drawing color under its own key,
    /// and the views redrawn; an unchanged value returns early. The other four color properties
    /// follow the same pattern.
    /// </summary>
    public Color OnSurfaceColor
    {
      get { return m_onsurf_color; }
      set
      {
        if (!SetProperty(value, ref m_onsurf_color))
          return;
        Display.SetColor(HairColor.OnSurface, value);
        Command.Settings.SetColor("OnSurfaceColor", ConvertEtoColor(value));
        Doc.Views.Redraw();
      }
    }

    Color m_good_color;
    public Color GoodColor
    {
      get { return m_good_color; }
      set
      {
        if (!SetProperty(value, ref m_good_color))
          return;
        Display.SetColor(HairColor.Good, value);
        Command.Settings.SetColor("GoodColor", ConvertEtoColor(value));
        Doc.Views.Redraw();
      }
    }

    Color m_middle_color;
    public Color MiddleColor
    {
      get { return m_middle_color; }
      set
      {
        if (!SetProperty(value, ref m_middle_color))
          return;
        Display.SetColor(HairColor.Middle, value);
        Command.Settings.SetColor("MiddleColor", ConvertEtoColor(value));
        Doc.Views.Redraw();
      }
    }

    Color m_bad_color;
    public Color BadColor
    {
      get { return m_bad_color; }
      set
      {
        if (!SetProperty(value, ref m_bad_color))
          return;
        Display.SetColor(HairColor.Bad, value);
        Command.Settings.SetColor("BadColor", ConvertEtoColor(value));
        Doc.Views.Redraw();
      }
    }

    Color m_ignore_color;
    public Color IgnoreColor
    {
      get { return m_ignore_color; }
      set
      {
        if (!SetProperty(value, ref m_ignore_color))
          return;
        Display.SetColor(HairColor.Ignore, value);
        Command.Settings.SetColor("IgnoreColor", ConvertEtoColor(value));
        Doc.Views.Redraw();
      }
    }

    /// <summary>
    /// When true, Finish bakes the hairs into the document as lines.
    /// </summary>
    bool m_create_lines;
    public bool CreateLines
    {
      get { return m_create_lines; }
      set
      {
        SetProperty(value, ref m_create_lines);
      }
    }

    /// <summary>
    /// True draws a line for each point; false only marks the test point, in the same band color.
    /// </summary>
    bool m_show_hair = true;
    public bool ShowHair
    {
      get { return m_show_hair; }
      set
      {
        SetProperty(value, ref m_show_hair);
      }
    }

    /// <summary>
    /// Multiplies the offset from closest point to test point in CreateHairs; no range check,
    /// persisted, then statistics recomputed.
    /// </summary>
    double m_hair_scale;
    public double HairScale
    {
      get { return m_hair_scale; }
      set
      {
        SetProperty(value, ref m_hair_scale);
        Command.Settings.SetDouble("HairScale", value);
        TestPoints();
      }
    }

    double m_proximity_angle;
    public double ProximityAngle
    {
      get { return m_proximity_angle; }
      set
      {
        // Values under 1 degree are raised to 1, and the raised value is what gets persisted.
        if (value < 1.0)
          value = 1.0;
        SetProperty(value, ref m_proximity_angle);
        Command.Settings.SetDouble("ProximityAngle", value);
        TestPoints();
      }
    }

    double m_good_distance;
    public double GoodDistance
    {
      get { return m_good_distance; }
      set
      {
        // Unlike the two setters below, not checked against its neighbour.
        SetProperty(value, ref m_good_distance);
        Command.Settings.SetDouble("GoodDistance", value);
        TestPoints();
      }
    }

    double m_bad_distance;
    public double BadDistance
    {
      get { return m_bad_distance; }
      set
      {
        // Values not strictly above GoodDistance are ignored without notification or saving; with
        // Good 0.01, a value of 0.01 is rejected.
        if (value <= GoodDistance)
          return;
        SetProperty(value, ref m_bad_distance);
        Command.Settings.SetDouble("BadDistance", value);
        TestPoints();
      }
    }

    double m_ignore_distance;
    public double IgnoreDistance
    {
      get { return m_ignore_distance; }
      set
      {
        // Likewise must exceed BadDistance, keeping Bad below Ignore when set through here.
        if (value <= BadDistance)
          return;
        SetProperty(value, ref m_ignore_distance);
        Command.Settings.SetDouble("IgnoreDistance", value);
        TestPoints();
      }
    }
    #endregion

    /// <summary>
    /// Adds one layer per hair class, colored like that class. The array order must match the
    /// numeric HairColor values, because AddResultsToDoc indexes it with (int)color.
    /// </summary>
    int[] GetLayerIndices(RhinoDoc doc)
    {
      return new int[]
      {
        doc.Layers.Add(Localization.LocalizeString("Point Test (on surface)", 71), ConvertEtoColor(OnSurfaceColor)),
        doc.Layers.Add(Localization.LocalizeString("Point Test (good)", 74), ConvertEtoColor(GoodColor)),
        doc.Layers.Add(Localization.LocalizeString("Point Test (mid)", 83), ConvertEtoColor(MiddleColor)),
        doc.Layers.Add(Localization.LocalizeString("Point Test (bad)", 84), ConvertEtoColor(BadColor)),
        doc.Layers.Add(Localization.LocalizeString("Point Test (ignore)", 85), ConvertEtoColor(IgnoreColor))
      };
    }

    /// <summary>
    /// Bakes the conduit's current hairs as line objects, each on the layer of its class, skipping
    /// Unknown. One attributes object is reused, with only its layer index changing per line.
    /// </summary>
    public void AddResultsToDoc(RhinoDoc doc)
    {
      int[] layer_indices = GetLayerIndices(doc);
      ObjectAttributes attribs = new ObjectAttributes();
      HairColor[] colors;
      var lines = Display.GetHairs(out colors);
      for (int i = 0; i < lines.Length; i++)
      {
        var c = colors[i];
        if (HairColor.Unknown != c)
        {
          attribs.LayerIndex = layer_indices[(int)c];
          Doc.Objects.AddLine(lines[i], attribs);
        }
      }
    }

    /// <summary>
    /// Drops all points, objects, pairs and hairs and zeroes the statistics. The notifications at
    /// the end run Apply, whose CreateHairs returns at once because the lists are empty.
    /// </summary>
    public void Reset()
    {
      Display.Enabled = false;
      Display.ClearHairs();
      Doc.Views.Redraw();

      Points.Clear();
      Objects.Clear();
      DistanceAndAngles.Clear();
      Hairs.Clear();
      PointCount = 0;
      MeanDistance = 0.0;
      MedianDistance = 0.0;
      StandardDeviation = 0.0;
      RaisePropertyChanged(() => PointCount);
      RaisePropertyChanged(() => MeanDistance);
      RaisePropertyChanged(() => MedianDistance);
      RaisePropertyChanged(() => StandardDeviation);
    }

    /// <summary>
    /// Orders pairs for the statistics: nulls first, then pairs whose Angle is strictly above the
    /// cone cosine by ascending distance, then the rest, which compare equal among themselves.
    /// Equal distances also compare as 0, and List.Sort is not stable, so their relative order is
    /// not kept.
    /// </summary>
    private class DistAngleComparer : IComparer<DistAnglePair>
    {
      private readonly double m_cos_out_angle;
      public DistAngleComparer(double cosOutAngle)
      {
        m_cos_out_angle = cosOutAngle;
      }
      public int Compare(DistAnglePair x, DistAnglePair y)
      {
        if (x == null)
        {
          if (y != null)
            return -1;// If x is null and y is not null, y is greater. 
          return 0; // If x is null and y is null, they're equal.
        }

        // If x is not null and y is null, x is greater.
        if (y == null)
          return 1;

        if ((x.Angle > m_cos_out_angle) && (y.Angle > m_cos_out_angle))
        {
          if (x.Dist < y.Dist)
            return -1;
          else if (x.Dist > y.Dist)
            return 1;
        }
        else 
        {
          if (x.Angle > m_cos_out_angle)
            return -1;
          else if (y.Angle > m_cos_out_angle)
            return 1;
        }

        return 0; // Otherwise...
      }
    }

    /// <summary>
    /// One pair for each entry of Points, filled by TestPoints in the same order.
    /// </summary>
    public readonly List<DistAnglePair> DistanceAndAngles = new List<DistAnglePair>();
    public readonly List<Point3d> Points = new List<Point3d>(); // points to test
    public readonly List<Guid> Objects = new List<Guid>();  // list of surface-like objects to test against
    /// <summary>
    /// One hair for each entry of Points; ObjInd indexes Objects, and Ci, S and T locate the
    /// closest spot on that object.
    /// </summary>
    public readonly List<PointOnGeometry> Hairs = new List<PointOnGeometry>();

    /// <summary>
    /// Runs every point against every object and keeps the nearest hit for each point through
    /// KeepNearest. Objects no longer in the document are skipped, as are geometry types other than
    /// brep, surface and curve.
    /// </summary>
    void GetClosestPoints()
    {
      for (int i = 0; i < Objects.Count; i++)
      {
        var rh_obj = Doc.Objects.Find(Objects[i]);
        if (null == rh_obj)
          continue;
        var brep = rh_obj.Geometry as Brep;
        var srf = rh_obj.Geometry as Surface;
        var crv = rh_obj.Geometry as Curve;
        if (null != brep)
        {
          for (int j = 0; j < Points.Count; j++)
          {
            var pt = Points[j];
            var hair = new PointOnGeometry{ObjInd = i};
            // A maximum distance of 0.0 puts no limit on the search. The success flag is not
            // checked, but KeepNearest only lets a valid ClosestPoint replace an earlier hair.
            brep.ClosestPoint(pt, out hair.ClosestPoint, out hair.Ci, out hair.S, out hair.T, 0.0, out hair.Normal);
            KeepNearest(j, hair);
          }
        }
        else if (null != srf)
        {
          for (int j = 0; j < Points.Count; j++)
          {
            var pt = Points[j];
            var hair = new PointOnGeometry { ObjInd = i };
            srf.ClosestPoint(pt, out hair.S, out hair.T);
            hair.ClosestPoint = srf.PointAt(hair.S, hair.T);
            hair.Ci = new ComponentIndex();
            // Here Normal holds the offset from the closest point to the test point rather than a
            // surface normal, and Ci stays default; EvaluateGeometry reads Ci only for breps and
            // point clouds.
            hair.Normal = pt - hair.ClosestPoint;
            KeepNearest(j, hair);
          }
        }
        else if (null != crv)
        {
          for (int j = 0; j < Points.Count; j++)
          {
            var pt = Points[j];
            var hair = new PointOnGeometry { ObjInd = i };
            crv.ClosestPoint(pt, out hair.S);
            hair.ClosestPoint = crv.PointAt(hair.S);
            hair.Ci = new ComponentIndex();
            hair.Normal = pt - hair.ClosestPoint;
            // Curves have one parameter, so T is marked unset.
            hair.T = RhinoMath.UnsetValue;
            KeepNearest(j, hair);
          }
        }
      }
    }

    /// <summary>
    /// Hairs[j] belongs to Points[j]: each point keeps the hair to the nearest of the tested objects.
    /// </summary>
    void KeepNearest(int pointIndex, PointOnGeometry hair)
    {
      // The first object to reach a point appends its hair even if invalid, keeping the list
      // aligned with Points; later objects replace it only when valid and strictly nearer, so ties
      // stay with the earlier object.
      if (Hairs.Count <= pointIndex)
        Hairs.Add(hair);
      else if (hair.ClosestPoint.IsValid && (!Hairs[pointIndex].ClosestPoint.IsValid || hair.ClosestPoint.DistanceTo(Points[pointIndex]) < Hairs[pointIndex].ClosestPoint.DistanceTo(Points[pointIndex])))
        Hairs[pointIndex] = hair;
    }

    /// <summary>
    /// Band thresholds are GoodDistance, the points one third and two thirds of the way from
    /// GoodDistance to BadDistance, then BadDistance and IgnoreDistance. With Good 0.01 and Bad 0.1
    /// this gives 0.01, 0.04, 0.07, 0.1.
    /// </summary>
    double[] GetColorDistances()
    {
      double[] rc = new double[5];
      rc[0] = GoodDistance; // good
      rc[3] = BadDistance;  // bad
      rc[1] = (2 * rc[0] + rc[3]) / 3; // middle
      rc[2] = (2 * rc[3] + rc[0]) / 3;
      rc[4] = IgnoreDistance;
      return rc;
    }

    /// <summary>
    /// Rebuilds the conduit contents from Hairs and the pairs of the last TestPoints, so both lists
    /// need an entry for every point. Points with no object, a failed evaluation or an alignment
    /// outside the cone get nothing.
    /// </summary>
    public void CreateHairs()
    {
      if (Hairs.Count == 0 || Points.Count == 0)
        return;

      Display.ClearHairs();

      var dist = GetColorDistances();  // Color bands are distributed over this distance span
      double cosoutAngle = Math.Cos((ProximityAngle * Math.PI) / 180.0);
      for (int i = 0; i < Points.Count; i++)
      {
        Point3d cp;
        Vector3d tan;
        int dimension;
        Point3d base_point = Point3d.Unset;
        if (0 > Hairs[i].ObjInd)
          continue;

        // With an unset base point the edge and vertex cases see a zero direction; only cp matters
        // here, since tan is overwritten below.
        if (!EvaluateGeometry(out cp, out tan, out dimension, Doc.Objects.Find(Objects[Hairs[i].ObjInd]), Hairs[i].Ci, Hairs[i].S, Hairs[i].T, base_point))
          continue;

        tan = Points[i] - cp;
        // The hair starts at the closest point and runs through the test point: HairScale 1 ends
        // it at the test point, 10 at ten times the deviation.
        var end_pt = (HairScale * tan) + cp;

        // 0 - surface normal colored, 1 - good, 2 - medium, 3 - bad, 4 - ignore
        if (DistanceAndAngles[i].Angle < cosoutAngle)
          continue; // Exludes hairs with too big angle
        HairColor classification = HairColor.Unknown;
        // With Good 0.01, Bad 0.1 and Ignore 1.0: 0.005 is OnSurface, 0.03 Good, 0.05 Middle, 0.08
        // Bad and 0.5 Ignore, while 2.0 stays Unknown and draws nothing. Only the first band
        // includes its upper bound.
        if (DistanceAndAngles[i].Dist <= dist[0])
        {
          classification = HairColor.OnSurface;
        }
        else if (DistanceAndAngles[i].Dist < dist[1])
        {
          classification = HairColor.Good;
        }
        else if (DistanceAndAngles[i].Dist < dist[2])
        {
          classification = HairColor.Middle;
        }
        else if (DistanceAndAngles[i].Dist < dist[3])
        {
          classification = HairColor.Bad;
        }
        else if (DistanceAndAngles[i].Dist < dist[4])
        {
          classification = HairColor.Ignore;
        }
        if (HairColor.Unknown != classification)
        {
          if (ShowHair)
            Display.AddHair(new Line(cp, end_pt), Points[i], classification);
          else
          Display.AddPoint(Points[i], classification);
        }
      }
    }

    /// <summary>
    /// Evaluates an object at stored closest-point data, giving the point in cp, a direction in tan
    /// (surface or face normal, the chosen adjacent face normal for brep edges and vertices, or the
    /// curve tangent) and the dimension TestPoints uses to pick its alignment formula. Returns
    /// false for a null object, an out-of-range face or edge index, or an unsupported geometry
    /// type.
    /// </summary>
    private static bool EvaluateGeometry(out Point3d cp, out Vector3d tan, out int dimension, RhinoObject obj, ComponentIndex compIndex, double s, double t, Point3d basePoint)
    {
      cp = Point3d.Unset;
      tan = Vector3d.Unset;
      dimension = 0;
      if (null == obj)
        return false;

      var srf = obj.Geometry as Surface;
      if (null != srf)
      {
        cp = srf.PointAt(s, t);
        tan = srf.NormalAt(s, t);
        dimension = 2;
        return true;
      }
      var b = obj.Geometry as Brep;
      if (null != b)
      {
        switch (compIndex.ComponentIndexType)
        {
          case ComponentIndexType.BrepFace:
            if (0 > compIndex.Index || b.Faces.Count <= compIndex.Index)
              return false;
            var f = b.Faces[compIndex.Index];
            if (null == f)
              return false;
            cp = f.PointAt(s, t);
            tan = f.NormalAt(s, t);
            dimension = 2;
            break;
          case ComponentIndexType.BrepEdge:
            if (0 > compIndex.Index || b.Edges.Count <= compIndex.Index)
              return false;
            var e = b.Edges[compIndex.Index];
            if (null == e)
              return false;
            cp = e.PointAt(s);
            // Without a base point the direction stays zero and every dot is 0, so because the
            // test is >= the normal from the last trim wins.
            var dir_to_point = new Vector3d(0, 0, 0);
            if (Point3d.Unset != basePoint)
            {
              dir_to_point = basePoint - cp;
              dir_to_point.Unitize();
            }
            double max_dot_product = 0.0;
            // Each trim of the edge lies on one adjacent face; the normal whose absolute dot with
            // the direction to the base point is largest becomes tan.
            var trim_inds = e.TrimIndices();
            foreach (var trim_ind in trim_inds)
            {
              var local_trim = b.Trims[trim_ind];
              double t_param;
              if (!local_trim.GetTrimParameter(s, out t_param))
                continue;
              // Trim curves live in the face's parameter space, so the x and y of the trim point
              // are the surface u and v.
              var face_pt = local_trim.PointAt(t_param);
              var face_normal = b.Surfaces[local_trim.Face.SurfaceIndex].NormalAt(face_pt[0], face_pt[1]);
              var dot = Math.Abs(face_normal * dir_to_point);
              if (dot >= max_dot_product)
              {
                max_dot_product = dot;
                tan = face_normal;
              }
            }
            dimension = 2;
            break;
          case ComponentIndexType.BrepVertex:
            var v = b.Vertices[compIndex.Index];
            cp = v.Location;
            var v_dir_to_point = new Vector3d(0, 0, 0);
            if (Point3d.Unset != basePoint)
            {
              v_dir_to_point = basePoint - cp;
              v_dir_to_point.Unitize();
            }
            double v_max_dot_product = 0.0;
            var v_edges = v.EdgeIndices();
            foreach (var v_edge in v_edges)
            {
              var local_edge = b.Edges[v_edge];
              // This picks the trim-domain end lying at this vertex. A reversed trim runs opposite
              // its edge, so the end is swapped for that trim alone.
              int s_ind = ReferenceEquals(local_edge.StartVertex, v) ? 0 : 1;
              var local_trims = local_edge.TrimIndices();
              foreach (var local_trim_ind in local_trims)
              {
                var local_trim = b.Trims[local_trim_ind];
                // Example: a vertex at the edge start gives s_ind 0, but on a reversed trim that
                // vertex sits at the domain end, index 1.
                int t_ind = local_trim.IsReversed() ? 1 - s_ind : s_ind;
                var v_trim_param = (0 == t_ind) ? local_trim.Domain[0] : local_trim.Domain[1];
                var face_pt = local_trim.PointAt(v_trim_param);
                var face_normal = b.Surfaces[local_trim.Face.SurfaceIndex].NormalAt(face_pt[0], face_pt[1]);
                var dot = Math.Abs(face_normal * v_dir_to_point);
                if (dot >= v_max_dot_product)
                {
                  v_max_dot_product = dot;
                  tan = face_normal;
                }
              }
            }
            dimension = 2;
            break;
        }
        return true;
      }
      var acrv = obj.Geometry as Curve;
      if (null != acrv)
      {
        cp = acrv.PointAt(s);
        tan = acrv.TangentAt(s);
        dimension = 1;
        return true;
      }
      var pc = obj.Geometry as PointCloud;
      if (null != pc)
      {
        // A point-cloud hit is located by the component index alone; tan stays unset and dimension
        // is 0.
        cp = pc[compIndex.Index].Location;
        dimension = 0;
        return true;
      }
      return false;

    }

    /// <summary>
    /// Unless cancelled, the optional baking of lines is wrapped in one undo record, closed only if
    /// one was opened (serial above 0), and the statistics are printed. In both cases the conduit
    /// is switched off and the views redrawn.
    /// </summary>
    public void Finish(bool bCancelled)
    {
      if (!bCancelled)
      {
        uint serial_number = Doc.BeginUndoRecord("PointDeviation");

        if (CreateLines)
          AddResultsToDoc(Doc);

        if (serial_number > 0)
          Doc.EndUndoRecord(serial_number);

        PrintResults();
      }
      Display.Enabled = false; // Disable display conduit
      Doc.Views.Redraw();
    }

    /// <summary>
    /// Total counts all test points, while the close count covers only those inside IgnoreDistance
    /// and the angle cone; nothing is printed without points.
    /// </summary>
    public void PrintResults()
    {
      if (0 < Points.Count)
      {
        RhinoApp.WriteLine(Localization.LocalizeString("Point test statistics:", 212));
        RhinoApp.WriteLine();
        RhinoApp.WriteLine(Localization.LocalizeString("Total points: {0}", 213), Points.Count);
        RhinoApp.WriteLine(Localization.LocalizeString("Close point count: {0}", 214), PointCount);
        RhinoApp.WriteLine(Localization.LocalizeString("Average distance: {0}", 215), DoubleToString(MeanDistance));
        RhinoApp.WriteLine(Localization.LocalizeString("Median distance: {0}", 216), DoubleToString(MedianDistance));
        RhinoApp.WriteLine(Localization.LocalizeString("Standard deviation: {0}", 217), DoubleToString(StandardDeviation));
        RhinoApp.WriteLine(Localization.LocalizeString("Maximum distance: {0}", 218), DoubleToString(MaxDistance));
        RhinoApp.WriteLine(Localization.LocalizeString("Minimum distance: {0}", 219), DoubleToString(MinDistance));
      }
    }

    /// <summary>
    /// Seven significant digits in invariant culture: 0.123456789 prints as 0.1234568, always with
    /// a period.
    /// </summary>
    static string DoubleToString(double d)
    {
      return d.ToString("G7", System.Globalization.CultureInfo.InvariantCulture);
    }

    private void fp(object sender, PropertyChangedEventArgs e)
    {
      Apply();
    }
  }
}
