// Stand-in for the CAD host's Eto dialog base for command dialogs.
namespace Rhino.UI.Forms
{
  public partial class CommandDialog : Eto.Forms.Dialog<Rhino.Commands.Result>
  {
  }
}
