/*
 * Replaces the retired point-coordinates component in loaded documents. Upgrade checks that the
 * old plane input carries nothing but world XY, meaning no wires and at most one stored plane,
 * equal to world XY. If so, it swaps in a Component_DeconstructPoint carrying over the point input
 * and the outputs. Otherwise it swaps in a Component_PlaneCoordinates, which keeps the plane
 * input.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Grasshopper.Kernel.Parameters;

namespace VectorComponents.PointComponents
{
  public class Upgrader_DeconstructPoint: IGH_UpgradeObject
  {
    public DateTime Version
    {
      get { return new DateTime(2013, 04, 25, 14, 48, 0); }
    }

    public Guid UpgradeFrom
    {
      // Matches the ComponentGuid of Component_DeconstructPoint_OBSOLETE.
      get { return new Guid("{670FCDBA-DA07-4eb4-B1C1-BFA0729D767D}"); }
    }

    public Guid UpgradeTo
    {
      get { return new Guid("{9ABAE6B7-FA1D-448c-9209-4A8155345841}"); }
    }

    public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
    {
      Component_DeconstructPoint_OBSOLETE replace = target as Component_DeconstructPoint_OBSOLETE;
      // Any other object type yields null and nothing is swapped.
      if (null == replace) return null;

      //Determine if we are good to upgrade or not...
      bool ok = true;

      if (replace.Params.Input[1].SourceCount > 0)
        ok = false;
      if (replace.Params.Input[1] is Param_Plane)
      {
        Param_Plane param = replace.Params.Input[1] as Param_Plane;

        if (param.PersistentDataCount > 1) ok = false;
        else if (param.PersistentDataCount == 1)
        {
          GH_Plane data = param.PersistentData.get_FirstItem(true);
          if (data != null && data.Value != Plane.WorldXY)
            ok = false;
        }
      }

      if (ok)
      {
        Component_DeconstructPoint component = new Component_DeconstructPoint();
        // Only input 0 is mapped to input 0; the plane input is dropped because it held nothing
        // beyond the default.
        GH_UpgradeUtil.MigrateInputParameters(replace, component, new[] { 0 }, new[] { 0 });
        GH_UpgradeUtil.MigrateOutputParameters(replace, component);
        GH_UpgradeUtil.SwapComponents(replace, component, false);

        return component; //We are done!
      }

      //Migrate to a non-retired version...
      var upgraded = new Component_PlaneCoordinates();
      GH_UpgradeUtil.SwapComponents(replace, upgraded, true);
      return upgraded;
    }
  }
}
