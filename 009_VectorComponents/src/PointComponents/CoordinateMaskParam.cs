/*
 * Defines the Grasshopper parameter that carries coordinate masks, stored as CoordinateMaskType
 * values. Instead of prompting for data, it lets users choose a mask from a Set Mask submenu in
 * its context menu. The chosen menu item's Tag holds the mask, and the click handler replaces the
 * persistent data with it and triggers a new solution. Both prompt overrides return cancel, so
 * neither prompt ever sets a value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class CoordinateMaskParam : GH_PersistentParam<CoordinateMaskType>
    {

        public CoordinateMaskParam()
            : base(new GH_InstanceDescription("Coordinate Mask", "CMask", "Represents a list of point coordinate masks", "Vector", "Point"))
        {
        }

        protected override Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.CoordinateMaskParameter_24x24;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden keeps this parameter out of the toolbar; the point components create it
                // in code for their Mask inputs.
                return GH_Exposure.hidden;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Saved documents identify this parameter type by this GUID, so it must stay
                // fixed.
                return new Guid("{BC26BF46-E81B-429a-B168-16D50CC89BD7}");
            }
        }

        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            // Wire display and disconnect entries only apply where wires can attach, so they are
            // left out for a floating parameter and for one whose attributes lack an input grip.
            bool createInputMenu = true;
            if (Kind == GH_ParamKind.floating)
            {
                createInputMenu = false;
            }
            else if (Attributes != null && !Attributes.HasInputGrip)
            {
                createInputMenu = false;
            }
            if (createInputMenu)
            {
                Menu_AppendWireDisplay(menu);
                Menu_AppendDisconnectWires(menu);
                GH_DocumentObject.Menu_AppendSeparator(menu);
            }

            // The current mask is ticked only when exactly one persistent value exists; with none
            // or several, currentValue stays Unset and no item is checked.
            CoordinateMask currentValue = CoordinateMask.Unset;
            if (PersistentDataCount == 1)
            {
                currentValue = PersistentData.get_DataItem(0).Value;
            }
            // Set Mask is enabled only while no wires feed the parameter, because connected
            // sources supply the data in place of the persistent value.
            var menuItem = GH_DocumentObject.Menu_AppendItem(menu, "Set Mask", null, SourceCount == 0);

            var itemX = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "X", Menu_MaskClicked, true, currentValue == CoordinateMask.X);
            var itemY = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "Y", Menu_MaskClicked, true, currentValue == CoordinateMask.Y);
            var itemZ = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "Z", Menu_MaskClicked, true, currentValue == CoordinateMask.Z);
            GH_DocumentObject.Menu_AppendSeparator(menuItem.DropDown);

            var itemXY = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "XY", Menu_MaskClicked, true, currentValue == CoordinateMask.XY);
            var itemXZ = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "XZ", Menu_MaskClicked, true, currentValue == CoordinateMask.XZ);
            var itemYX = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "YX", Menu_MaskClicked, true, currentValue == CoordinateMask.YX);
            var itemYZ = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "YZ", Menu_MaskClicked, true, currentValue == CoordinateMask.YZ);
            var itemZX = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "ZX", Menu_MaskClicked, true, currentValue == CoordinateMask.ZX);
            var itemZY = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "ZY", Menu_MaskClicked, true, currentValue == CoordinateMask.ZY);
            GH_DocumentObject.Menu_AppendSeparator(menuItem.DropDown);

            var itemXYZ = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "XYZ", Menu_MaskClicked, true, currentValue == CoordinateMask.XYZ);
            var itemXZY = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "XZY", Menu_MaskClicked, true, currentValue == CoordinateMask.XZY);
            var itemYXZ = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "YXZ", Menu_MaskClicked, true, currentValue == CoordinateMask.YXZ);
            var itemYZX = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "YZX", Menu_MaskClicked, true, currentValue == CoordinateMask.YZX);
            var itemZXY = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "ZXY", Menu_MaskClicked, true, currentValue == CoordinateMask.ZXY);
            var itemZYX = GH_DocumentObject.Menu_AppendItem(menuItem.DropDown, "ZYX", Menu_MaskClicked, true, currentValue == CoordinateMask.ZYX);

            // Each item's Tag holds its mask so that the one shared click handler can tell which
            // item was chosen.
            itemX.Tag = CoordinateMask.X;
            itemY.Tag = CoordinateMask.Y;
            itemZ.Tag = CoordinateMask.Z;

            itemXY.Tag = CoordinateMask.XY;
            itemXZ.Tag = CoordinateMask.XZ;
            itemYX.Tag = CoordinateMask.YX;
            itemYZ.Tag = CoordinateMask.YZ;
            itemZX.Tag = CoordinateMask.ZX;
            itemZY.Tag = CoordinateMask.ZY;

            itemXYZ.Tag = CoordinateMask.XYZ;
            itemXZY.Tag = CoordinateMask.XZY;
            itemYXZ.Tag = CoordinateMask.YXZ;
            itemYZX.Tag = CoordinateMask.YZX;
            itemZXY.Tag = CoordinateMask.ZXY;
            itemZYX.Tag = CoordinateMask.ZYX;

            GH_DocumentObject.Menu_AppendSeparator(menu);
            Menu_AppendDestroyPersistent(menu);
            Menu_AppendInternaliseData(menu);
            Menu_AppendExtractParameter(menu);
        }

        private void Menu_MaskClicked(object sender, EventArgs e)
        {
            // Ignores clicks from anything other than a menu item tagged with a CoordinateMask.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            if (item.Tag == null)
            {
                return;
            }
            if (!(item.Tag is CoordinateMask))
            {
                return;
            }
            CoordinateMask mask = (CoordinateMask)item.Tag;
            // Recording the undo event before changing the data lets Undo restore the previous
            // mask.
            RecordPersistentDataEvent("Coordinate Mask (" + mask + ")");
            // Clearing first makes the new mask the only persistent value, so the ticked state
            // computed when the menu is built stays meaningful.
            PersistentData.Clear();
            SetPersistentData(mask);
            // ExpireSolution(true) expires downstream objects and schedules a new solution, so the
            // change takes effect right away.
            ExpireSolution(true);
        }

        protected override GH_GetterResult Prompt_Plural(ref List<CoordinateMaskType> values)
        {
            // Returning cancel means a prompt for several values never changes the data.
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref CoordinateMaskType value)
        {
            return GH_GetterResult.cancel;
        }
    }

}
