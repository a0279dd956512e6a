// Stand-in for the CAD host's object properties page base.
using System;
using Rhino.Commands;
using Rhino.DocObjects;
namespace Rhino.UI
{
  public abstract partial class ObjectPropertiesPage
  {
    public abstract string EnglishPageTitle { get; }
    public virtual string LocalPageTitle => EnglishPageTitle;
    public abstract object PageControl { get; }
    public virtual System.Drawing.Icon Icon => null;
    public virtual PropertyPageType PageType => PropertyPageType.Custom;
    public virtual ObjectType SupportedTypes => ObjectType.AnyObject;
    public virtual bool ShouldDisplay(RhinoObject rhObj) { return true; }
    public virtual void InitializeControls(RhinoObject rhObj) { }
    public virtual void OnHelp() { }
    public virtual void OnCreateParent(IntPtr hwndParent) { }
    public virtual bool OnActivate(bool active) { return true; }
    public virtual void OnSizeParent(int width, int height) { }
    public virtual Result RunScript(RhinoDoc doc, RhinoObject[] objectList) { return Result.Nothing; }
  }
}
