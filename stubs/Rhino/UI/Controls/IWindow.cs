// Stand-in for the CAD host's platform window contract (RDK UI).
using System;
namespace Rhino.UI.Controls
{
  public interface IWindow
  {
    IntPtr Parent { set; }
    void Move(System.Drawing.Rectangle value, bool bRepaint, bool bRepaintBorder);
    IntPtr WindowPtr { get; }
    bool Created { get; }
    bool Shown { get; set; }
    bool Enabled { get; set; }
    string LocalCaption { get; }
    string EnglishCaption { get; }
  }
}
