// Stand-in for the CAD host's rich text editing modes (create, edit, or edit as a property).
namespace Rhino.UI.ViewModels
{
  public enum Cep { Create = 0, Edit = 1, Properties = 2 }
}
