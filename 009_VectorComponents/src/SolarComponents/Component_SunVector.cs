/*
 * Computes the solar incidence direction for a place and time and expresses it in a local frame.
 * Rhino's Sun.SunDirection gives the direction from latitude, longitude and time. The vector is
 * reversed, and elevation and the horizon flag are derived from it in world coordinates. Only
 * after that is it mapped from world XY onto the orientation plane.
 */
using System;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Rhino.Geometry;
using Rhino.Render;

using VectorComponents.My.Resources;


namespace VectorComponents.SolarComponents
{
  public class Component_SunVector : GH_Component
  {
    public Component_SunVector() : base("Solar Incidence", "Solar", "Gets the solar incidence vector for a certain time and place", "Vector", "Vector")
    {
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.SolarIncidence_24x24; }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("59E1F848-38D4-4CBF-AD7F-40FFC52ACDF5"); }
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_LatLonLocation(), "Location", "L", "Location on Earth", GH_ParamAccess.item);
      pManager.AddTimeParameter("Time", "T", "Time and date for solar incidence computation", GH_ParamAccess.item);
      pManager.AddPlaneParameter("Orientation", "P", "Local plane (X=East, Y=North)", GH_ParamAccess.item, Plane.WorldXY);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddVectorParameter("Direction", "D", "Solar incidence vector", GH_ParamAccess.item);
      pManager.AddNumberParameter("Elevation", "E", "Angle between horizon and solar vector", GH_ParamAccess.item);
      pManager.AddBooleanParameter("Horizon", "H", "True if sun is above the horizon", GH_ParamAccess.item);
      pManager.AddColourParameter("Colour", "C", "Colour suggestion", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_LonLatCoordinate location = null;
      if (!DA.GetData<GH_LonLatCoordinate>(0, ref location)) return;

      DateTime stamp = default(DateTime);
      if (!DA.GetData<DateTime>(1, ref stamp)) return;

      Plane frame = default(Plane);
      if (!DA.GetData<Plane>(2, ref frame)) return;

      var vector = Sun.SunDirection(location.Latitude, location.Longitude, stamp);
      // After reversing, the vector points along the incoming light, so a sun directly overhead
      // gives a vector pointing straight down.
      vector.Reverse();

      // Elevation in radians is π/2 minus the angle to straight down. A sun at the zenith gives
      // π/2 − 0 = π/2, and a horizontal vector gives π/2 − π/2 = 0.
      var elevation = 0.5 * Math.PI - Vector3d.VectorAngle(vector, -Vector3d.ZAxis);
      DA.SetData(1, elevation);

      // An incidence vector pointing down or level (Z ≤ 0) counts as the sun being above the
      // horizon.
      var above_horizon = vector.Z <= 0;
      DA.SetData(2, above_horizon);

      // Elevation and the horizon flag were set before this transform, so they do not depend on
      // the orientation plane.
      var xform = Transform.PlaneToPlane(Plane.WorldXY, frame);
      vector.Transform(xform);
      DA.SetData(0, vector);
    }
  }
}
