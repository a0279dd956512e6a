namespace ScriptEditor.Forms
{
  /// <summary>The editor's find and replace dialog.</summary>
  internal class SearchDialog : Alternet.Editor.Dialogs.SearchDialog
  {
  }
}
