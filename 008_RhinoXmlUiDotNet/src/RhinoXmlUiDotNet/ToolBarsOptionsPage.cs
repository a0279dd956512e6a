using Rhino.UI;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// The Toolbars page of the host's Options dialog: the toolbar files and toolbars (ToolBarsUserControl); Defaults
  /// resets the toolbars.
  /// </summary>
  class ToolBarsOptionsPage : OptionsDialogPage
  {
    ToolBarsUserControl m_Control;

    public ToolBarsOptionsPage() : base("Toolbars")
    {
    }

    public override string LocalPageTitle => Localization.LocalizeString("Toolbars", 535);

    public override object PageControl => m_Control ?? (m_Control = new ToolBarsUserControl());

    public override bool ShowDefaultsButton => true;

    public override bool OnApply()
    {
      return null == m_Control || 1 == m_Control.OnApply();
    }

    public override void OnDefaults()
    {
      m_Control?.OnDefaults();
    }
  }
}
