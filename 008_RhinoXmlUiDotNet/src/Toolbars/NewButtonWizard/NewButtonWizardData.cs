using System;
using Rhino.UI;

namespace Toolbars.NewButtonWizard
{
  /// <summary>What the new-button wizard's pages choose: the button being made, where its macro comes from, the macro picked.</summary>
  internal sealed class NewButtonWizardData
  {
    internal enum kMacroSource
    {
      Existing,
      New,
      None
    }

    /// <summary>The button being made (its type is chosen on the first page).</summary>
    public ToolBarItem m_ToolBarItem = new ToolBarItem();

    /// <summary>Id of the existing macro picked, or empty.</summary>
    public Guid SelectedMacro { get; set; }

    public kMacroSource MacroSource { get; set; } = kMacroSource.Existing;
  }
}
