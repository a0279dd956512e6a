using System.Windows.Forms;

namespace ScriptEditor.Controls
{
  /// <summary>
  /// A page of the editor's options dialog.
  /// </summary>
  abstract class IScriptEditorOptionPage
  {
    public abstract string Name { get; }
    public abstract string Description { get; }
    public abstract Control Page { get; }

    /// <summary>Writes the page's values to the settings; pages without values save nothing.</summary>
    public virtual void SaveSettings()
    {
    }
  }
}
