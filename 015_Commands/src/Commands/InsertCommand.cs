/*
 * Runs the Insert command either from the command line or when a file is dropped onto Rhino. Each
 * run builds a view model from stored defaults plus a static options object shared by all runs. In
 * interactive mode it may show a dialog, then hands the arguments to the native insert command
 * through UnsafeNativeMethods. Saved settings are read on each run by GetDefaults and written back
 * by SetDefaults after the native run. The static drop callback can only work after the
 * constructor has stored the command instance.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Eto.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Runtime;
using Rhino.Runtime.InteropWrappers;
using Rhino.UI;
using Rhino.UI.Forms;
using Rhino.UI.ViewModels;
using Commands.ViewModels;
using Commands.UI;

namespace Commands.Commands
{
  public class InsertCommand : Command
  {
    /// <summary>
    /// Read by the static drop callback to reach the instance method RunCommandHelper; while it is
    /// null every drop returns Failure.
    /// </summary>
    private static InsertCommand g_the_insert_command;

    #region Constructor
    public InsertCommand()
    {
      // Rhino only creates one instance of each command class defined in a
      // plug-in, so it is safe to store a refence in a static property.
      g_the_insert_command = this;
    }
    #endregion

    #region Drag & Drop file handling
    /// <summary>
    /// Receives a document runtime serial number and a pointer whose text is read through
    /// StringHolder, and returns a Result cast to int.
    /// </summary>
    internal delegate int DropFileOnRhinoCallback(uint documentId, IntPtr constPointerFileName);
    /// <summary>
    /// Being a static field, the delegate instance stays referenced for as long as the type is
    /// loaded.
    /// </summary>
    internal static DropFileOnRhinoCallback DropFileOnRhino = OnDropFileOnRhino;

    /// <summary>
    /// Returns Failure for a missing command instance, unknown document, blank or nonexistent path,
    /// a self-insert, or any exception; otherwise returns the result of RunCommandHelper.
    /// </summary>
    protected static int OnDropFileOnRhino(uint documentId, IntPtr constPointerFileName)
    {
      try
      {
        if (null == g_the_insert_command)
          return (int)Result.Failure;

        var doc = RhinoDoc.FromRuntimeSerialNumber(documentId);
        if (null == doc)
          return (int)Result.Failure;

        string path = StringHolder.GetString(constPointerFileName);
        if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
          return (int)Result.Failure;

        // A case-insensitive match between the document's own path and the dropped path means the
        // model would be inserted into itself, so it is refused after a message.
        if (0 == string.Compare(doc.Path, path, StringComparison.InvariantCultureIgnoreCase))
        {
          Dialogs.ShowMessage(
            Localization.LocalizeString("You can not insert a model into itself", 1),
            Localization.LocalizeString("Dropping File For Open Error", 2),
            ShowMessageButton.OK,
            ShowMessageIcon.Exclamation);
          return (int)Result.Failure;
        }

        // Always Interactive here, so RunInteractive takes its drop branch and asks how to insert
        // the file.
        return (int)g_the_insert_command.RunCommandHelper(doc, RunMode.Interactive, path);
      }
      catch (Exception ex)
      {
        // The exception is reported but not rethrown, so the caller still gets Failure as an int.
        HostUtils.ExceptionReport(ex);
      }
      return (int)Result.Failure;
    }
    #endregion

    public override string EnglishName => LOC.COMMANDNAME("Insert");

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      return RunCommandHelper(doc, mode, null);
    }
    /// <summary>
    /// fileDroppedOnRhino is null when called from RunCommand; any non-blank value switches the run
    /// into drop mode.
    /// </summary>
    private Result RunCommandHelper(RhinoDoc doc, RunMode mode, string fileDroppedOnRhino)
    {
      var defaults = GetDefaults();

      bool droppingFileOnRhino = !string.IsNullOrWhiteSpace(fileDroppedOnRhino);
      // The shared static options are written on every call; a path from an earlier drop stays
      // there but is cleared on the model below for ordinary runs.
      g_default_command_options.DroppingFileOnRhino = droppingFileOnRhino;
      if (droppingFileOnRhino)
        g_default_command_options.SourceArchive = fileDroppedOnRhino;

      var commandModel = new InsertCommandViewModel(doc, g_default_command_options, defaults, droppingFileOnRhino);

      // Descriptions and URL are reset on the model's options each run, and the source archive is
      // kept only for a drop.
      commandModel.CommandOptions.BlockDescription = null;
      commandModel.CommandOptions.UrlDescription = null;
      commandModel.CommandOptions.Url = null;
      commandModel.CommandOptions.SourceArchive = droppingFileOnRhino
        ? g_default_command_options.SourceArchive
        : null;

      // In non-interactive modes no dialog is shown and the stored defaults go straight to the
      // native command.
      Result rc = (mode == RunMode.Interactive) ? RunInteractive(commandModel) : Result.Success;
      if (rc == Result.Success)
      {
        // SetDefaults reads the arguments before they are disposed, so it must stay inside this
        // using block.
        using (InsertCommandArguments args = commandModel.ToInsertCommandArguments())
        {
          rc = RunRhinoInsertCommand(args, mode == RunMode.Interactive);
          // Runs whatever the native command returned, including Cancel.
          SetDefaults(args);
        }
      }
      return rc;
    }

    /// <summary>
    /// Returns Cancel if the drop prompt is dismissed; otherwise returns whatever the modal dialog
    /// returns.
    /// </summary>
    private Result RunInteractive(InsertCommandViewModel model)
    {
      if (model.DroppingFileOnRhino)
      {
        // When dropping a file on Rhino, ask the user how they want to insert the file
        InsertInstanceOptions options = model.DoFileDropped(model.SourceArchive);
        if (options == null)
          return Result.Cancel;

        model.Url = options.Url;
        model.UrlDescription = options.UrlDescription;
        model.BlockName = options.BlockName;
        model.BlockDescription = options.BlockDescription;
        model.UpdateType = options.UpdateType;
        model.LayerStyle = options.LayerStyle;
        model.SkipNestedLinkedDefinitions = options.SkipNestedLinkedDefinitions;
      }

      var dlg = new CommandDialog
      {
        Title = Localization.LocalizeString("Insert", 35),
        MinimumSize = new Size(400, 475),
        Resizable = true,
        DataContext = model,
        Content = new InsertPanel(model.PreviewDisplayMode, model.PreviewProjection, model.Document.DistanceDisplayPrecision)
      };
      return dlg.ShowModal(RhinoEtoApp.MainWindow);
    }

    #region Save and Restore Defaults
    /// <summary>
    /// A single instance shared by every run and by the drop callback.
    /// </summary>
    static readonly InsertInstanceCommandOptions g_default_command_options = new InsertInstanceCommandOptions();

    /// <summary>
    /// Each stored integer is used only if it is in range, e.g. a stored InsertAs of 5 fails the 0
    /// to 2 check and the constructor default Block is kept.
    /// </summary>
    private IntsertCommandDefaults GetDefaults()
    {
      var defaults = new IntsertCommandDefaults();

      int i = Settings.GetInteger("InsertAs", (int)defaults.InsertAs);
      if (i >= 0 && i <= 2)
        defaults.InsertAs = (InsertCommandArguments.InsertAsMode)i;

      i = Settings.GetInteger("UpdateType", (int)defaults.UpdateType);
      if (i==(int) InstanceDefinitionUpdateType.Static ||
        i == (int) InstanceDefinitionUpdateType.Linked ||
        i == (int) InstanceDefinitionUpdateType.LinkedAndEmbedded)
        defaults.UpdateType = (InstanceDefinitionUpdateType)i;

      i = Settings.GetInteger("LayerStyle", (int)defaults.LayerStyle);
      if (i >= 0 && i <= 2)
        defaults.LayerStyle = (InstanceDefinitionLayerStyle)i;

      defaults.SkipNestedLinkedDefinitions = Settings.GetBool("SkipNestedLinkedDefinitions", defaults.SkipNestedLinkedDefinitions);

      return defaults;
    }

    private void SetDefaults(InsertCommandArguments defaults)
    {
      Settings.SetInteger("InsertAs", (int)defaults.InsertAs);
      // BlockId and BlockName are static and held in memory for the session, not written to
      // Settings.
      IntsertCommandDefaults.BlockId = defaults.BlockId;
      IntsertCommandDefaults.BlockName = defaults.BlockName;

      // Only a block insert of a source archive saves the block settings; every other insert saves
      // just InsertAs.
      if (InsertCommandArguments.InsertAsMode.Block != defaults.InsertAs || !defaults.InsertSourceArchive)
        return;

      Settings.SetInteger("UpdateType", (int)defaults.UpdateType);
      // LayerStyle is saved only for a Linked update type.
      if (InstanceDefinitionUpdateType.Linked == defaults.UpdateType)
        Settings.SetInteger("LayerStyle", (int)defaults.LayerStyle);
      Settings.SetBool("SkipNestedLinkedDefinitions", defaults.SkipNestedLinkedDefinitions);
    }
    #endregion

    #region Run Rhino's CRhinoInsertCommand
    /// <summary>
    /// The native integer is cast back only if it equals one of the listed Result values; anything
    /// else, such as 99, becomes Failure.
    /// </summary>
    private static Result RunRhinoInsertCommand(InsertCommandArguments args, bool interactive)
    {
      IntPtr pOptions = args.NonConstPointer;
      int rc = UnsafeNativeMethods.CRhinoInsertCommand_Run(pOptions, interactive);
      if (rc == (int)Result.Success ||
        rc == (int)Result.Cancel ||
        rc == (int)Result.Nothing ||
        rc == (int)Result.Failure ||
        rc == (int)Result.UnknownCommand ||
        rc == (int)Result.CancelModelessDialog ||
        rc == (int)Result.ExitRhino)
      {
        return (Result)rc;
      }
      return Result.Failure;
    }
    #endregion
  }

  /// <summary>
  /// Instance properties get their starting values in the constructor and are then overwritten from
  /// Settings, while the static BlockName and BlockId keep the last inserted block for the session.
  /// </summary>
  class IntsertCommandDefaults
  {

    /// <summary>
    /// Runs once for the type, so the static block fields start empty until SetDefaults first
    /// assigns them.
    /// </summary>
    static IntsertCommandDefaults()
    {
      BlockName = string.Empty;
      BlockId = Guid.Empty;
    }

    public IntsertCommandDefaults()
    {
      InsertAs = InsertCommandArguments.InsertAsMode.Block;
      UpdateType = InstanceDefinitionUpdateType.Static;
      LayerStyle = InstanceDefinitionLayerStyle.None;
      SkipNestedLinkedDefinitions = false;
    }

    public InsertCommandArguments.InsertAsMode InsertAs { get; set; }
    public InstanceDefinitionUpdateType UpdateType { get; set; }
    public InstanceDefinitionLayerStyle LayerStyle { get; set; }
    public bool SkipNestedLinkedDefinitions { get; set; }
    public static string BlockName { get; set; }
    public static Guid BlockId { get; set; }
  }
}
