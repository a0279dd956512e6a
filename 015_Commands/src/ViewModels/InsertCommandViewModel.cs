/*
 * Holds the Insert dialog's state, mostly as pass-through properties over the shared
 * InsertInstanceCommandOptions, so the dialog's edits land directly in the command's options. Each
 * setter raises a change notification for binding. The constructor overwrites those options with
 * the saved defaults. ToInsertCommandArguments reads the same properties back into the host's
 * insert arguments. DoFileDropped is a separate path for a dropped file: it asks one question and
 * builds block options from the current settings.
 */
using System;
using System.IO;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.UI;
using Rhino.UI.ViewModels;
using Commands.Commands;

namespace Commands.ViewModels
{
  /// <summary>
  /// What the Insert command's dialog edits: how to insert (block, objects or group), the block's name
  /// and links, and the file to insert. It starts from the saved defaults and the command's shared
  /// options, and turns into the arguments of the host's insert.
  /// </summary>
  public class InsertCommandViewModel : ViewModel
  {
    /// <summary>
    /// The document is kept as its runtime serial number and looked up again each time Document is
    /// read, rather than held as a reference.
    /// </summary>
    readonly uint m_doc_sn;

    internal InsertCommandViewModel(RhinoDoc doc, InsertInstanceCommandOptions options, IntsertCommandDefaults defaults, bool droppingFileOnRhino)
    {
      m_doc_sn = doc.RuntimeSerialNumber;
      CommandOptions = options;
      DroppingFileOnRhino = droppingFileOnRhino;
      // InsertAs is kept in this object; every other default below is written into the shared
      // options, replacing whatever they held. BlockName and BlockId come from static members of
      // the defaults type, not from the passed instance.
      m_insert_as = (int)defaults.InsertAs;
      CommandOptions.UpdateType = defaults.UpdateType;
      CommandOptions.LayerStyle = defaults.LayerStyle;
      CommandOptions.SkipNestedLinkedDefinitions = defaults.SkipNestedLinkedDefinitions;
      CommandOptions.BlockName = IntsertCommandDefaults.BlockName;
      CommandOptions.BlockId = IntsertCommandDefaults.BlockId;
    }

    public RhinoDoc Document => RhinoDoc.FromRuntimeSerialNumber(m_doc_sn);

    public InsertInstanceCommandOptions CommandOptions { get; }

    public bool DroppingFileOnRhino { get; }

    public string PreviewDisplayMode => "Wireframe";

    public DefinedViewportProjection PreviewProjection => DefinedViewportProjection.Perspective;

    int m_insert_as;
    /// <summary>0 = block instance, 1 = individual objects, 2 = group (InsertCommandArguments.InsertAsMode).</summary>
    public int InsertAs
    {
      get => m_insert_as;
      set => SetProperty(value, ref m_insert_as);
    }

    public string SourceArchive
    {
      get => CommandOptions.SourceArchive;
      set
      {
        // The equality check skips the block-name step and the notification when the same path is
        // set again. For example, setting "bolt.3dm" while BlockName is empty makes BlockName
        // "bolt"; setting "bolt.3dm" again changes nothing.
        if (CommandOptions.SourceArchive == value)
          return;
        CommandOptions.SourceArchive = value;
        // A new file gives the block its file name unless a name was typed.
        if (string.IsNullOrEmpty(BlockName) && !string.IsNullOrEmpty(value))
          BlockName = Path.GetFileNameWithoutExtension(value);
        RaisePropertyChanged(() => SourceArchive);
      }
    }

    public string BlockName
    {
      get => CommandOptions.BlockName;
      // These setters notify even when the value is unchanged, unlike SourceArchive.
      set { CommandOptions.BlockName = value; RaisePropertyChanged(() => BlockName); }
    }

    public string BlockDescription
    {
      get => CommandOptions.BlockDescription;
      set { CommandOptions.BlockDescription = value; RaisePropertyChanged(() => BlockDescription); }
    }

    public string Url
    {
      get => CommandOptions.Url;
      set { CommandOptions.Url = value; RaisePropertyChanged(() => Url); }
    }

    public string UrlDescription
    {
      get => CommandOptions.UrlDescription;
      set { CommandOptions.UrlDescription = value; RaisePropertyChanged(() => UrlDescription); }
    }

    public InstanceDefinitionUpdateType UpdateType
    {
      get => CommandOptions.UpdateType;
      set { CommandOptions.UpdateType = value; RaisePropertyChanged(() => UpdateType); }
    }

    public InstanceDefinitionLayerStyle LayerStyle
    {
      get => CommandOptions.LayerStyle;
      set { CommandOptions.LayerStyle = value; RaisePropertyChanged(() => LayerStyle); }
    }

    public bool SkipNestedLinkedDefinitions
    {
      get => CommandOptions.SkipNestedLinkedDefinitions;
      set { CommandOptions.SkipNestedLinkedDefinitions = value; RaisePropertyChanged(() => SkipNestedLinkedDefinitions); }
    }

    /// <summary>
    /// Asks whether the dropped file goes in as a block; null when the user declines. The block is named
    /// after the file.
    /// </summary>
    public InsertInstanceOptions DoFileDropped(string path)
    {
      var answer = Dialogs.ShowMessage(
        string.Format(Localization.LocalizeString("Insert {0} as a block?", 3), Path.GetFileName(path)),
        Localization.LocalizeString("Insert", 4),
        ShowMessageButton.OKCancel,
        ShowMessageIcon.Question);
      // Cancel, or any result other than OK, yields null.
      if (answer != ShowMessageResult.OK)
        return null;
      // The update type, layer style and nested-link setting come from this view model, so they
      // follow the current defaults; InsertAs and a typed block name are not used here.
      return new InsertInstanceOptions
      {
        BlockName = Path.GetFileNameWithoutExtension(path),
        UpdateType = UpdateType,
        LayerStyle = LayerStyle,
        SkipNestedLinkedDefinitions = SkipNestedLinkedDefinitions
      };
    }

    public InsertCommandArguments ToInsertCommandArguments()
    {
      // InsertSourceArchive is true only when a file path is set. The int InsertAs is cast
      // straight to the enum with no range check. BlockId is read from the options because no
      // property wraps it.
      return new InsertCommandArguments
      {
        InsertAs = (InsertCommandArguments.InsertAsMode)InsertAs,
        SourceArchive = SourceArchive,
        InsertSourceArchive = !string.IsNullOrEmpty(SourceArchive),
        BlockName = BlockName,
        BlockId = CommandOptions.BlockId,
        BlockDescription = BlockDescription,
        Url = Url,
        UrlDescription = UrlDescription,
        UpdateType = UpdateType,
        LayerStyle = LayerStyle,
        SkipNestedLinkedDefinitions = SkipNestedLinkedDefinitions
      };
    }
  }
}
