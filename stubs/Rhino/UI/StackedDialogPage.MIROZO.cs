// Stand-in for the CAD host's child pages of a stacked dialog page.
using System.Collections.Generic;
namespace Rhino.UI
{
  public abstract partial class StackedDialogPage
  {
    readonly List<StackedDialogPage> _children = new List<StackedDialogPage>();
    public IList<StackedDialogPage> Children => _children;
    public void AddChildPage(StackedDialogPage page) { _children.Add(page); }
  }
}
