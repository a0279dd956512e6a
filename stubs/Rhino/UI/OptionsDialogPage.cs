// Stand-in for the CAD host's options dialog page base.
using Rhino.Commands;
namespace Rhino.UI
{
  public abstract partial class OptionsDialogPage : StackedDialogPage
  {
    protected OptionsDialogPage(string englishPageTitle) : base(englishPageTitle) { }
    public virtual Result RunScript(RhinoDoc doc, RunMode mode) { return Result.Nothing; }
    public virtual System.Drawing.Image PageImage => null;
  }
}
