using System;

namespace ScriptEditor.Model
{
  /// <summary>
  /// Events of the open scripts, each carrying the script's id.
  /// </summary>
  static class DocumentEvents
  {
    public static event Action<Guid> OnSetActiveDocument;
    public static event Action<Guid> OnDocumentModifiedStateChange;

    public static void FireSetActiveDocument(Guid id)
    {
      OnSetActiveDocument?.Invoke(id);
    }

    public static void FireDocumentModifiedStateChange(Guid id)
    {
      OnDocumentModifiedStateChange?.Invoke(id);
    }
  }
}
