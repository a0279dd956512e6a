// Stand-in for the CAD host's RDK view-model base: the host gives it a data source (a document, the contents selected
// in an editor); writes are made inside undo records and committed, and the host then tells every view model of that
// document that its data changed. Factories, registered by plug-ins, make view models by id.
using System;
using System.Collections.Generic;
namespace Rhino.UI.Controls
{
  public abstract class RdkViewModel : IRdkViewModel
  {
    public abstract class Factory
    {
      /// <summary>The native pointer of a new view model with this id, or IntPtr.Zero when the factory makes none.</summary>
      public abstract IntPtr Get(Guid id);
    }

    static readonly List<Factory> g_factories = new List<Factory>();
    static readonly Dictionary<IntPtr, RdkViewModel> g_models = new Dictionary<IntPtr, RdkViewModel>();
    static int g_next;

    public static void RegisterFactory(Factory factory) { g_factories.Add(factory); }

    /// <summary>A new view model with this id from the first factory that makes one, reading from a data source; null when none does.</summary>
    internal static RdkViewModel Create(Guid id, DataSource source)
    {
      foreach (var factory in g_factories)
      {
        var pointer = factory.Get(id);
        if (pointer != IntPtr.Zero && g_models.TryGetValue(pointer, out var model)) { model.m_source = source; return model; }
      }
      return null;
    }

    DataSource m_source;

    protected RdkViewModel() { CppPointer = new IntPtr(++g_next); g_models[CppPointer] = this; }

    public IntPtr CppPointer { get; }

    public event EventHandler<DataSource.EventArgs> DataChanged;

    public object GetData(Guid providerId, bool createWriteableDataIfMissing = false) { return m_source?.GetData(providerId); }

    /// <summary>An undo record in the document for the changes made until it is disposed.</summary>
    public IDisposable NewUndoHelper(string description) { return new UndoRecord(m_source?.Document, description); }

    /// <summary>Commits the changes written; the host tells the view models of the document that their data changed.</summary>
    public void Commit()
    {
      if (m_source == null) return;
      var models = new List<RdkViewModel>(g_models.Values);
      foreach (var model in models)
        if (model.m_source != null && model.m_source.Document == m_source.Document)
          model.DataChanged?.Invoke(model, new DataSource.EventArgs(m_source));
    }

    sealed class UndoRecord : IDisposable
    {
      readonly RhinoDoc m_doc;
      readonly uint m_record;
      public UndoRecord(RhinoDoc doc, string description) { m_doc = doc; m_record = doc?.BeginUndoRecord(description) ?? 0; }
      public void Dispose() { m_doc?.EndUndoRecord(m_record); }
    }
  }
}
