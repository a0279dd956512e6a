/*
 * Defines the plug-in object. It records itself in a static Instance when constructed and asks to
 * be loaded at startup. Once loading has completed on Rhino 6 or later, it registers command name
 * synonyms that pair standard Rhino command names with names made from a prefix plus the same
 * name.
 */
using Rhino;
using System;
using Rhino.PlugIns;
using Rhino.Runtime.InteropWrappers;
using Rhino.Commands;

///<summary>
/// Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
/// class. 
/// This class is required. 
///</summary>
public class MeshUtilitiesPlugIn : PlugIn
{
  public MeshUtilitiesPlugIn()
  {
    // Other code reaches the plug-in through this static property once the constructor has run.
    Instance = this;
  }

  public static MeshUtilitiesPlugIn Instance { get; set; }

  /// <summary>
  /// Command name prefix. The synonym names below replace its "Quad" with "Mesh", so they begin
  /// with "Mesh".
  /// </summary>
  public static string CommandNamePrefix
  {
    get { return "Quad"; }
  }

  protected override void LoadCompleted()
  {
    base.LoadCompleted();

    // Synonyms are registered only when the running Rhino reports version 6 or higher; on older
    // versions nothing is registered.
    if (RhinoApp.ExeVersion >= 6)
    {
      // "Quad" with "Quad" replaced by "Mesh" gives "Mesh", so Extrude, for example, is paired
      // with MeshExtrude.
      string additionalCommandsName = CommandNamePrefix.Replace("Quad", "Mesh");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Extrude", additionalCommandsName + "Extrude");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Duplicate", additionalCommandsName + "Duplicate");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Move", additionalCommandsName + "Move");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Scale", additionalCommandsName + "Scale");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Rotate", additionalCommandsName + "Rotate");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Delete", additionalCommandsName + "Delete");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Flip", additionalCommandsName + "Flip");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("TextDot", additionalCommandsName + "TextDot");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("UndoMove", additionalCommandsName + "UndoMove");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("NormalsOff", additionalCommandsName + "NormalsOff");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("NormalsToggle", additionalCommandsName + "NormalsToggle");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("NormalsOn", additionalCommandsName + "NormalsOn");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("FacesToggle", additionalCommandsName + "FacesToggle");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Ribbon", additionalCommandsName + "Ribbon");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("SelectNakedEdges", additionalCommandsName + "SelectNakedEdges");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Contour", additionalCommandsName + "Contour");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Merge", additionalCommandsName + "Merge");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("ShellOutline", additionalCommandsName + "ShellOutline");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("Smooth", additionalCommandsName + "Smooth");
      // This is the one pairing whose suffix differs from the command name: ConvertToNgon is
      // paired with MeshConvertToMesh.
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("ConvertToNgon", additionalCommandsName + "ConvertToMesh"); //NGON
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("ConvertToQuad", additionalCommandsName + "ConvertToQuad");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("ConvertToTriangle", additionalCommandsName + "ConvertToTriangle");
      Rhino.Commands.Command.CommandNameSynonymManager.AddSynonym("ConvertToFreeform", additionalCommandsName + "ConvertToFreeform");
    }

  }


  protected override PlugInLoadTime LoadTime
  {
    get
    {
      // AtStartup makes Rhino load the plug-in when Rhino starts, so LoadCompleted runs during
      // startup rather than when one of its commands is first used.
      return PlugInLoadTime.AtStartup;
    }
  }


}
