// Stand-in for the CAD host's options/properties page service contract, carried out by the platform layer.
using System;
namespace Rhino.UI
{
  public interface IStackedDialogPageService
  {
    IntPtr NewOptionsDialogPagePointer(StackedDialogPage page);
    IntPtr NewObjectPropertiesDialogPagePointer(ObjectPropertiesPage page);
  }
}
