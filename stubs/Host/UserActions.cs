// Stand-in for what the user does outside commands, one input line starting with ">" each:
//   > rightdrag x,y,z   drags with the right button in the active view, turning its camera to look along x,y,z; the
//                       view mouse hooks hear the drag;
//   > drop <file>       drops a file on the host window: the file-drop callback a plug-in handed the host gets it;
//   > <text>, > =<text>, > N:<...>, > N:#=<number>, > N:@x,y, > ?
//                       clicks, types, picks, sets numbers or clicks drawables in the open panels, as in a modal window
//                       (see stubs/EtoPlatform); "?" prints what the panels show;
//                       what no panel shows goes to the windows that commands leave open (ScreenUser).
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Geometry;
using Rhino.Runtime.InteropWrappers;
using Rhino.UI;

namespace Host
{
  static class UserActions
  {
    delegate int DropFileCallback(uint documentId, IntPtr constPointerFileName);

    public static void Act(RhinoDoc doc, string line)
    {
      if (line.StartsWith("rightdrag "))
        RightDrag(doc, line.Substring(10).Trim());
      else if (line.StartsWith("drop "))
        Drop(doc, line.Substring(5).Trim());
      else if (line == "?")
      {
        // what every open panel shows, then the windows
        foreach (var panel in Panels.OpenPanels) EtoPlatform.Platform.Act(panel, line);
        ScreenUser.Run(line);
      }
      else if (!Panels.OpenPanels.Any(panel => EtoPlatform.Platform.Act(panel, line)))
        ScreenUser.Run(line);
    }

    static void RightDrag(RhinoDoc doc, string direction)
    {
      var d = direction.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
      var view = doc.Views.ActiveView;
      var vp = view.ActiveViewport;
      var dir = new Vector3d(d[0], d[1], d[2]);
      dir.Unitize();
      MouseCallback.RaiseDown(view, MouseButton.Right);
      MouseCallback.RaiseMove(view, MouseButton.Right);
      vp.SetCameraLocation(vp.CameraTarget - dir * vp.CameraLocation.DistanceTo(vp.CameraTarget), false);
      MouseCallback.RaiseEndMove(view, MouseButton.Right);
      MouseCallback.RaiseUp(view, MouseButton.Right);
      Console.WriteLine("[view] " + vp.Name + " looks along " + vp.CameraDirection + ", construction plane normal " + vp.ConstructionPlane().ZAxis);
    }

    static void Drop(RhinoDoc doc, string path)
    {
      if (UnsafeNativeMethods.DropFileCallback == IntPtr.Zero)
      {
        Console.WriteLine("[drop] no plug-in takes dropped files");
        return;
      }
      // (Mono hands back the plug-in's own delegate for a pointer it made, so the call goes through Delegate.)
      var callback = Marshal.GetDelegateForFunctionPointer(UnsafeNativeMethods.DropFileCallback, typeof(DropFileCallback));
      using (var name = new StringHolder())
      {
        StringWrapper.SetStringOnPointer(name.NonConstPointer(), path);
        Console.WriteLine("[drop] " + path + ": " + (Rhino.Commands.Result)(int)callback.DynamicInvoke(doc.RuntimeSerialNumber, name.ConstPointer()));
      }
    }
  }
}
