#region Usings
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
#endregion

namespace VectorComponents.PointComponents
{
  /// <summary>
  /// Replace an original <see cref="Component_ConstructPoint_OBSOLETE">
  /// construct point component</see> (with coordinate system input) with 
  /// either a <see cref="Component_PointOriented">oriented point component</see> 
  /// or a <see cref="Component_ConstructPoint">simple construct point 
  /// component</see>. Behaviour depends on if the replaced component had a 
  /// non-default (world) coordinate system assigned to it or not.
  /// <para>
  /// This upgrader was added in v0.6.5858.12181.
  /// </para>
  /// </summary>
  public class Upgrader_ConstructPoint : IGH_UpgradeObject
  {
    /// <summary>
    /// Works w/ Grasshopper release v0.8.0060.12009.
    /// </summary>
    public DateTime Version
    {
      get { return new DateTime(2012, 1, 9, 8, 50, 00); }
    }

    public Guid UpgradeFrom
    {
      // This must equal the ComponentGuid of Component_ConstructPoint_OBSOLETE, or old documents
      // are never matched.
      get { return new Guid("{8A5AAE11-8775-4ee5-B4FC-DB3A1BD89C2F}"); }
    }

    public Guid UpgradeTo
    {
      // This is the ID of Component_ConstructPoint, even though Upgrade may return an oriented
      // point component instead.
      get { return new Guid("{3581F42A-9592-4549-BD6B-1C0FC39D067B}"); }
    }

    public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
    {
      var tgt = target as Component_ConstructPoint_OBSOLETE;
      // Objects of another type yield null and are left in place.
      if (tgt is null) return null;

      bool worldXY = true;

      // Inspect the coordinate system input to see if it is connected or 
      // assigned a non-world XY plane.
      if (tgt.Params.Input[3].SourceCount > 0) worldXY = false;
      else if (tgt.Params.Input[3] is Param_Plane csIn)
      {
        // More than one stored plane cannot be reproduced by the world-only component, so it
        // counts as a custom system.
        if (csIn.PersistentDataCount > 1) worldXY = false;
        else if (csIn.PersistentDataCount == 1)
        {
          // The argument skips null items, so a stored null is not mistaken for a plane.
          var gh = csIn.PersistentData.get_FirstItem(true);
          // Any single stored plane other than world XY needs the oriented component to keep the
          // result.
          if (!(gh is null) && gh.Value != Plane.WorldXY) worldXY = false;
        }
      }

      if (worldXY)
      {
        // Don't need to present any user with an option to upgrade here; 
        // instead, just replace the target with the new component type and 
        // relink any connections from old to new component. 
        var cmp = new Component_ConstructPoint();
        // Only X, Y and Z carry over. The System input is dropped, which loses nothing because it
        // was world XY or empty.
        GH_UpgradeUtil.MigrateInputParameters(tgt, cmp, new[] { 0, 1, 2 }, new[] { 0, 1, 2 });
        GH_UpgradeUtil.MigrateOutputParameters(tgt, cmp);
        GH_UpgradeUtil.SwapComponents(tgt, cmp, false);
        return cmp;
      }
      else
      {
        // Do same as previous, but replace with oriented point cmp. 
        var cmp = new Component_PointOriented();
        // The old System input (3) maps to new input 0 and X, Y, Z shift to 1 to 3. Wires
        // therefore follow the oriented component's input order.
        GH_UpgradeUtil.MigrateInputParameters(tgt, cmp, new[] { 0, 1, 2, 3 }, new[] {1, 2, 3, 0 });
        GH_UpgradeUtil.MigrateOutputParameters(tgt, cmp);
        GH_UpgradeUtil.SwapComponents(tgt, cmp, false);
        return cmp;
      }
    }

  }
}
