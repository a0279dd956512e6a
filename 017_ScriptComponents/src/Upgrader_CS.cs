/*
 * Converts an obsolete C# script component into a Component_CSNET_Script by copying a duplicate of
 * its script and swapping the new component into the document in its place.
 */
using System;
using Grasshopper.Kernel;

namespace ScriptComponents
{
  public class Upgrader_CS : IGH_UpgradeObject
  {
    // Componettized : 30 nov 2011

    #region IGH_UpgradeObject Members

    public DateTime Version
    {
      get { return new DateTime(2011, 11, 30, 21, 0, 0); }
    }

    public System.Guid UpgradeFrom
    {
      get { return new Guid("{F5E3456B-DCFC-4faa-AC4E-7804CB75EE6D}"); }
    }

    /// <summary>
    /// Equals the ComponentGuid of Component_CSNET_Script.
    /// </summary>
    public System.Guid UpgradeTo
    {
      get { return new Guid("{A9A8EBD2-FFF5-4c44-A8F5-739736D129BA}"); }
    }

    public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
    {
      // Any object that is not the obsolete C# component is left alone, and the method returns
      // null.
      var com = (target as Component_CSNET_Script_OBSOLETE);
      if (com == null) return null;

      var new_com = new Component_CSNET_Script();
      // The old script is duplicated, so the new component does not share a script object with the
      // component it replaces.
      new_com.ScriptSource = com.m_script.Duplicate();

      // Returns the new component only if the swap succeeds; otherwise null.
      if (GH_UpgradeUtil.SwapComponents(com, new_com)) return new_com;
      return null;
    }

    #endregion
  }
}
