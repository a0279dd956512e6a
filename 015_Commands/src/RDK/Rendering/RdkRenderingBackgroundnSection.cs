/*
 * Builds a panel section captioned Background whose content is a padded table holding only a text
 * row, and sizes the section from that content. The constructor lays out the table first, then
 * hooks load and unload so control events are attached while the section is shown and detached
 * afterwards. When the view model activates, the base handling runs before EnableDisableControls.
 */
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using Rhino;
using System.Runtime.InteropServices;

namespace Commands.RDK.Rendering
{
  [System.Runtime.InteropServices.Guid("A0362ACB-C595-4501-A762-82E74A994ABA")]
  internal class RdkRenderingBackgroundnSection : Section
  {
    public override string EnglishCaption { get { return "Background"; } }
    public override string LocalCaption { get { return "Background"; } }
    /// <summary>
    /// Height follows the laid-out content plus padding above and below; for example, 20 pixels of
    /// content with a padding of 5 gives 30.
    /// </summary>
    public override int SectionHeight { get { return Content.Height + 2 * m_table_padding; } }

    public RdkRenderingBackgroundnSection()
    {
      InitializeComponents();
      InitializeLayout();
      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {
    }

    private void InitializeLayout()
    {
      // The trailing null row is an empty row that takes up spare vertical space, so the text
      // stays at the top.
      var table_layout = new TableLayout
      {
        Padding = new Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows = { "Background", null }
      };

      Content = table_layout;
    }

    private void OnLoadComplete(object sender, System.EventArgs e)
    {
      RegisterControlEvents();
    }

    private void OnUnLoad(object sender, System.EventArgs e)
    {
      UnRegisterControlEvents();
    }

    private void RegisterControlEvents()
    {
    }

    private void UnRegisterControlEvents()
    {
    }

    public override void OnViewModelActivated(object sender, System.EventArgs e)
    {
      base.OnViewModelActivated(sender, e);
      EnableDisableControls();
    }
  }
}
