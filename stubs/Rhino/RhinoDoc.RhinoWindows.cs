// Stand-in for the CAD host's RhinoDoc: document events, runtime serial numbers and the layer table.
using System;
using System.Collections.Generic;
using Rhino.DocObjects.Tables;
namespace Rhino
{
  public partial class RhinoDoc
  {
    static readonly List<RhinoDoc> g_docs = new List<RhinoDoc>();
    static uint g_next_serial;
    LayerTable _layers;
    uint _serial;
    /// <summary>
    /// Unlike the host, which numbers a document when it is made, this stub numbers it on the first
    /// read of this property, and FromRuntimeSerialNumber finds it only after that read.
    /// </summary>
    public uint RuntimeSerialNumber { get { if (_serial == 0) { _serial = ++g_next_serial; g_docs.Add(this); } return _serial; } }
    public LayerTable Layers => _layers ?? (_layers = new LayerTable(this));
    public static RhinoDoc FromRuntimeSerialNumber(uint serialNumber) { return g_docs.Find(d => d._serial == serialNumber && serialNumber != 0); }
    public static event EventHandler<DocumentOpenEventArgs> EndOpenDocument;
    public static event EventHandler<DocumentEventArgs> CloseDocument;
    internal static void OnEndOpenDocument(DocumentOpenEventArgs e) { EndOpenDocument?.Invoke(null, e); }
    internal static void OnCloseDocument(RhinoDoc doc) { CloseDocument?.Invoke(null, new DocumentEventArgs(doc)); }
  }
}
