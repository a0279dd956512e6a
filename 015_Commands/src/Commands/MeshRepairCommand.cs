/*
 * Registers a dockable Mesh Repair panel when the command object is built, and lets the command
 * show or hide that panel. Interactive runs just open it. Other run modes, such as scripted runs,
 * prompt for a Visible option of Yes, No or Toggle, and open or close the panel relative to the
 * visibility read at the start of the run.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Runtime;
using Rhino.UI;
using System;
using System.Collections.Generic;
using Commands.UI.MeshRepair;

namespace Commands.Commands
{
    [System.Runtime.InteropServices.Guid("6a248ed0-95c3-4d59-899b-9d9969d00392")]
    public class MeshRepairCommand : Command
    {
        #region static properties
        public static MeshRepairCommand Instance { get; private set; }
        #endregion

        public MeshRepairCommand()
        {
            // Instance points at the most recently constructed command object.
            Instance = this;
            System.Drawing.Icon panelIcon = null;

            // Only Windows and macOS pick an icon; on any other host the panel registers with a
            // null icon.
            if (HostUtils.RunningOnWindows)
                panelIcon = CommandsPlugIn.GetIcon("MeshRepair.ico");
            else if (HostUtils.RunningOnOSX)
                panelIcon = CommandsPlugIn.GetIcon("MeshRepairMac.ico");

            Panels.RegisterPanel(PlugIn, typeof(MeshRepairPanel), Localization.LocalizeString("Mesh Repair", 709), panelIcon);
        }

        public override string EnglishName { get { return LOC.COMMANDNAME("MeshRepair"); } }

        private Result RunCommandLine(bool bVisible)
        {
            List<LocalizeStringPair> stringValues = new List<LocalizeStringPair>(3)
            {
                Localization.LocalizeCommandOptionValue("Yes", 1213),
                Localization.LocalizeCommandOptionValue("No", 1214),
                Localization.LocalizeCommandOptionValue("Toggle", 1215)
            };
            // Preselects the option that matches the current state: 0 (Yes) when the panel is
            // visible, 1 (No) otherwise, so Toggle is never the default.
            int listValue = (bVisible) ? 0 : 1;

            GetOption gOpt = new GetOption();
            gOpt.SetCommandPrompt(Localization.LocalizeString("Choose Mesh Repair option", 710));
            gOpt.AddOptionList(Localization.LocalizeCommandOptionName("Visible", 1212), stringValues, listValue);

            var rc = gOpt.Get();
            // Any result other than picking an option cancels the command and leaves the panel
            // unchanged.
            if (rc != GetResult.Option)
                return Result.Cancel;

            var opt = gOpt.Option();
            if (null == opt)
                return Result.Failure;

            listValue = opt.CurrentListOptionIndex;
            // Panels are opened or closed only when the state actually changes; for example,
            // choosing Yes while the panel is already visible does nothing but still returns
            // Success.
            if (listValue == 0) // visible=yes
            {
                if (bVisible == false)
                    Panels.OpenPanel(MeshRepairPanel.PanelId);
            }
            else if (1 == listValue) // visible=no
            {
                if (bVisible)
                    Panels.ClosePanel(MeshRepairPanel.PanelId);
            }
            else
            {
                // Index 2 (Toggle) flips the state that was read before the prompt.
                if (bVisible)
                    Panels.ClosePanel(MeshRepairPanel.PanelId);
                else
                    Panels.OpenPanel(MeshRepairPanel.PanelId);
            }
            return Result.Success;
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            bool visible = Panels.IsPanelVisible(MeshRepairPanel.PanelId, true);
            if (RunMode.Interactive != mode)
            {
                return RunCommandLine(visible);
            }

            // Interactive runs always open the panel and never close it.
            Panels.OpenPanel(MeshRepairPanel.PanelId);
            return Result.Success;
        }
    }
}
