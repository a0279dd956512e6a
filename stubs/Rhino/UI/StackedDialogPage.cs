// Stand-in for the CAD host's stacked dialog page base (options and document properties pages).
using System;
namespace Rhino.UI
{
  public abstract partial class StackedDialogPage
  {
    protected StackedDialogPage(string englishPageTitle) { EnglishPageTitle = englishPageTitle; }
    public string EnglishPageTitle { get; }
    public virtual string LocalPageTitle => EnglishPageTitle;
    public abstract object PageControl { get; }
    public virtual bool ShowDefaultsButton => false;
    public virtual void OnHelp() { }
    public virtual void OnCreateParent(IntPtr hwndParent) { }
    public virtual bool OnActivate(bool active) { return true; }
    public virtual void OnSizeParent(int width, int height) { }
    public virtual bool OnApply() { return true; }
    public virtual void OnCancel() { }
    public virtual void OnDefaults() { }
  }
}
