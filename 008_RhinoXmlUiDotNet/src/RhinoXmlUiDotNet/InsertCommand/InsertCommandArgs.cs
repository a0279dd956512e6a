using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MIROZO.UI.InsertCommand;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Runtime;

namespace RhinoXmlUiDotNet.InsertCommand
{
  /// <summary>
  /// The arguments of the host's Insert command as the insert dialogs edit them: a block definition of the document,
  /// or a file to insert, with its insertion options. Each entry of the dialogs' block list is one of these, with an
  /// id of its own; the defaults are those the host's command sets on the arguments it hands in.
  /// </summary>
  class InsertCommandArgs : MRuiInsertCommandArgs, IDisposable
  {
    public InsertCommandArgs(MRuiInsertCommandArgs other)
    {
      CopyFrom(other);
      var args = other as InsertCommandArgs;
      if (null != args)
      {
        Defaults = args.Defaults;
        NeedToDisplayOptionsForm = args.NeedToDisplayOptionsForm;
      }
    }

    public InsertCommandArgs(InstanceDefinition idef, int documentId)
    {
      DocumentId = documentId;
      FromInstanceDefinition(idef);
    }

    /// <summary>This entry's own id, kept by copies of other entries.</summary>
    public Guid Id { get; } = Guid.NewGuid();

    /// <summary>The insert options the host's command starts from; copies of an entry share them.</summary>
    public MRuiInsertCommandArgs Defaults { get; set; }

    /// <summary>True for a file whose block options have not been chosen yet.</summary>
    public bool NeedToDisplayOptionsForm { get; set; }

    /// <summary>The document's definition of the block, or null for a file not yet inserted.</summary>
    public InstanceDefinition InstanceDefinition
    {
      get { return null == Document || Guid.Empty == BlockId ? null : Document.InstanceDefinitions.Find(BlockId, true); }
    }

    /// <summary>Takes another entry's values; the entry keeps its id and defaults.</summary>
    public void CopyFrom(InsertCommandArgs other)
    {
      base.CopyFrom(other);
      if (null != other)
        NeedToDisplayOptionsForm = other.NeedToDisplayOptionsForm;
    }

    public void FromInstanceDefinition(InstanceDefinition idef)
    {
      BlockName = idef.Name;
      BlockId = idef.Id;
      BlockDescription = idef.Description;
      Url = idef.Url;
      UrlDescription = idef.UrlDescription;
      SourceArchive = idef.SourceArchive;
      UpdateType = idef.UpdateType;
      LayerStyle = idef.LayerStyle;
      SkipNestedLinkedDefinitions = idef.SkipNestedLinkedDefinitions;
      InsertSourceArchive = false;
    }

    public void FromFileName(string fileName, string blockName, InstanceDefinitionUpdateType updateType, InstanceDefinitionLayerStyle layerStyle, bool skipNestedLinkedDefinitions)
    {
      SourceArchive = fileName;
      BlockName = blockName;
      BlockId = Guid.Empty;
      BlockDescription = string.Empty;
      Url = string.Empty;
      UrlDescription = string.Empty;
      UpdateType = updateType;
      LayerStyle = layerStyle;
      SkipNestedLinkedDefinitions = skipNestedLinkedDefinitions;
      InsertSourceArchive = true;
    }

    /// <summary>The document's live definitions, not from reference models, linked to the file (ignoring case).</summary>
    public InstanceDefinition[] InstanceDefintionsFromFileName(string fileName)
    {
      var list = new List<InstanceDefinition>();
      if (null != Document && !string.IsNullOrWhiteSpace(fileName))
      {
        foreach (var idef in Document.InstanceDefinitions)
        {
          if (!idef.IsDeleted && !idef.IsReference
            && (InstanceDefinitionUpdateType.Linked == idef.UpdateType || InstanceDefinitionUpdateType.LinkedAndEmbedded == idef.UpdateType)
            && 0 == string.Compare(idef.SourceArchive, fileName.Trim(), StringComparison.InvariantCultureIgnoreCase))
            list.Add(idef);
        }
      }
      return list.ToArray();
    }

    /// <summary>
    /// The block name for a file is its name without extension; idef is the one of the definitions linked to the file
    /// that already has that name, or null.
    /// </summary>
    public void BlockNameFromFileName(string fileName, InstanceDefinition[] existing, out string blockName, out InstanceDefinition idef)
    {
      blockName = Path.GetFileNameWithoutExtension(fileName);
      idef = null;
      foreach (var item in existing)
      {
        if (0 == string.Compare(item.Name, blockName, StringComparison.InvariantCultureIgnoreCase))
        {
          idef = item;
          break;
        }
      }
    }

    /// <summary>True when the definition has this entry's name and the same link options.</summary>
    public bool FileNameOptionsMatch(InstanceDefinition idef)
    {
      return 0 == string.Compare(idef.Name, BlockName, StringComparison.InvariantCultureIgnoreCase)
        && idef.UpdateType == UpdateType
        && idef.LayerStyle == LayerStyle
        && idef.SkipNestedLinkedDefinitions == SkipNestedLinkedDefinitions;
    }

    public InstanceDefinition FindInstanceDefintion(string name)
    {
      return null == Document ? null : Document.InstanceDefinitions.Find(name, true);
    }

    /// <summary>The host's preview of the block; files are not previewed.</summary>
    public Bitmap GetPreviewBitmap(DefinedViewportProjection projection, DisplayMode displayMode, Size size)
    {
      var idef = InsertSourceArchive ? null : InstanceDefinition;
      return null == idef ? null : idef.CreatePreviewBitmap(projection, displayMode, size);
    }

    /// <summary>Orders entries by block name, ignoring case.</summary>
    public static int Compare(InsertCommandArgs a, InsertCommandArgs b)
    {
      return string.Compare(a.BlockName, b.BlockName, StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>Opens a block's hyperlink in the browser.</summary>
    public static void RunUrl(string url)
    {
      if (string.IsNullOrWhiteSpace(url))
        return;
      try
      {
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    public override string ToString()
    {
      return BlockName ?? string.Empty;
    }

    public void Dispose()
    {
    }
  }
}
