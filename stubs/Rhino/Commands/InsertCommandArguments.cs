// Stand-in for the CAD host's arguments of its native insert (file or block, how to insert it, links); the pointer names
// this object for the native side.
using System;
using System.Collections.Generic;
using Rhino.DocObjects;
namespace Rhino.Commands
{
  public class InsertCommandArguments : IDisposable
  {
    public enum InsertAsMode { Block = 0, Objects = 1, Group = 2 }
    internal static readonly Dictionary<IntPtr, InsertCommandArguments> Live = new Dictionary<IntPtr, InsertCommandArguments>();
    static int g_next;
    readonly IntPtr m_ptr = new IntPtr(++g_next);
    public InsertCommandArguments() { Live[m_ptr] = this; }
    public IntPtr NonConstPointer => m_ptr;
    public InsertAsMode InsertAs { get; set; }
    public string SourceArchive { get; set; }
    public bool InsertSourceArchive { get; set; }
    public Guid BlockId { get; set; }
    public string BlockName { get; set; }
    public string BlockDescription { get; set; }
    public string Url { get; set; }
    public string UrlDescription { get; set; }
    public InstanceDefinitionUpdateType UpdateType { get; set; }
    public InstanceDefinitionLayerStyle LayerStyle { get; set; }
    public bool SkipNestedLinkedDefinitions { get; set; }
    public void Dispose() { Live.Remove(m_ptr); }
  }
}
