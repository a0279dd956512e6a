// Stand-in for an Eto.Forms platform (Wpf, Gtk, Mac): draws nothing; one generic handler serves every handler interface.
using System;
using System.Linq;
using System.Reflection;
using Eto;
using Eto.Forms;

namespace EtoPlatform
{
  public class Platform : Eto.Platform
  {
    public override string ID { get { return "EtoPlatform"; } }
    public override bool IsDesktop { get { return true; } }

    /// <summary>The window whose ShowModal is running innermost, or null.</summary>
    public static Window Modal { get { return ModalLoop.Current; } }

    /// <summary>Where the user's clicks and typing come from while a window is modal (see ModalLoop); null for none.</summary>
    public static System.IO.TextReader Input = Console.In;

    /// <summary>Hands one line of the user's part (see ModalLoop) to the shown controls under a root; false when it names none.</summary>
    public static bool Act(Control root, string line) { return ModalLoop.Act(root, line); }

    public Platform()
    {
      var eto = typeof(Widget).Assembly;
      var handlers = eto.GetTypes().Select(t => t.GetCustomAttribute<HandlerAttribute>(false)).Where(a => a != null).Select(a => a.Type)
        .Concat(eto.GetTypes().Where(t => t.Name == "IHandler"))
        .Where(t => t.IsInterface && (t.IsPublic || t.IsNestedPublic)).Distinct();
      foreach (var type in handlers)
      {
        var handlerType = type;
        Add(handlerType, () => Handler.Create(handlerType));
      }
    }
  }
}
