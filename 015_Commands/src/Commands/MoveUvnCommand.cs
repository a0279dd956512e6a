/*
 * Runs MoveUVN around a dockable panel that edits control-point grips. The constructor publishes
 * the command through Instance and registers the MoveUvnDlg panel, and the grip list arrives
 * through ObjList. An interactive run either opens the panel or, if the panel is visible and a
 * list is set, pushes the grip edits to their owner objects. A scripted run asks whether to show,
 * hide or toggle the panel. MoveUvnDraw draws the view model's grips as control points.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Input.Custom;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.Collections;

namespace Commands.Commands
{
    public class MoveUvnCommand : Command
    {
        public static MoveUvnCommand Instance { get; private set; }

        public MoveUvnDlg Panel { get; set; }

        private Rhino.Collections.TransformObjectList m_oblist;


        public MoveUvnCommand( )
        {
         Instance = this;
         System.Drawing.Icon icon = CommandsPlugIn.GetIcon("Commands.Resources.MoveUVN.ico");
         Panels.RegisterPanel(this.PlugIn, typeof(MoveUvnDlg), "MoveUVN", icon);
        }

    public Rhino.Collections.TransformObjectList ObjList
    {
      set => m_oblist = value;
    }
    public override string EnglishName => "MoveUVN";

        /// <summary>
        /// Calls GripUpdate on each grip owner of the listed types, then empties the list, so a
        /// repeat call finds nothing to update. A null document or list returns before any
        /// clearing.
        /// </summary>
        private void ReplaceOwnerSurfaces(RhinoDoc doc)
        {
            if (doc == null || m_oblist == null)
                return;
            RhinoObject[] objArray = m_oblist.GripOwnerArray();
            for (int index = 0; index < objArray.Length; ++index)
            {
                RhinoObject rhinoObject = objArray[index];
                if (ObjectType.Brep == rhinoObject.ObjectType || ObjectType.Mesh == rhinoObject.ObjectType ||
                    ObjectType.Curve == rhinoObject.ObjectType ||
                    131072 == (int) rhinoObject.ObjectType)
                    doc.Objects.GripUpdate(rhinoObject, true);
            }

            m_oblist.Clear();
        }

    protected Result RunCommandLine(bool bVisible)
    {
      string prompt = string.Format(Localization.LocalizeString("{0} window is {1}. New value", 178), (object) this.EnglishName, (object) (bVisible ? Localization.LocalizeString("visible", 179) : Localization.LocalizeString("hidden", 180)));
      GetOption go = new GetOption();
      go.SetCommandPrompt(prompt);
      int opShow = go.AddOption(Localization.LocalizeString("Show", 181));
      int opHide = go.AddOption(Localization.LocalizeString("Hide", 359));
      int opToggle = go.AddOption(Localization.LocalizeString("Toggle", 360));
      go.Get();
      if (go.CommandResult() != Result.Success)
        return go.CommandResult();
      CommandLineOption option = go.Option();
      if (option.Index == opShow)
        Panels.OpenPanel(MoveUvnDlg.PanelId);
      else if (option.Index == opHide)
      {
        Panels.ClosePanel(MoveUvnDlg.PanelId);
      }
      else
      {
        if (option.Index != opToggle)
          return Result.Failure;
        // Toggle uses the visibility read before the prompt, so it flips the panel's state as it
        // was when the command started.
        if (bVisible)
          Panels.ClosePanel(MoveUvnDlg.PanelId);
        else
          Panels.OpenPanel(MoveUvnDlg.PanelId);
      }
      return Result.Success;
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      bool visible = Panels.IsPanelVisible(MoveUvnDlg.PanelId);
      if (mode == RunMode.Interactive)
      {
        // With no list set, or with the panel hidden, the run only opens the panel.
        if (m_oblist != null && visible != false)
        {
          ReplaceOwnerSurfaces(doc);
          return Result.Success;
        }
        Panels.OpenPanel(MoveUvnDlg.PanelId);
        return Result.Success;
      }
      return RunCommandLine(visible);
    }
    }

    internal class MoveUvnDraw : DisplayConduit
    {
      private readonly MoveUvnViewModel m_vm;

      public MoveUvnDraw(MoveUvnViewModel vm)
      {
        m_vm = vm;
      }

      /// <summary>
      /// Relies on the view model's ObjList being set. Each grip is drawn at its current location
      /// in its own draw color.
      /// </summary>
      protected override void DrawOverlay(DrawEventArgs e)
      {
        GripObject[] gripArray = m_vm.ObjList.GripArray();

        foreach (GripObject gripObject in gripArray)
        {
          e.Display.DrawPoint(gripObject.CurrentLocation, PointStyle.ControlPoint, 2, gripObject.Attributes.DrawColor(m_vm.Doc));
        }
      }
    }
}
