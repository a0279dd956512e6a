// Stand-in for the node-editor host's GH_ObjectResponse: how an object answers a canvas event.
namespace Grasshopper.GUI.Canvas
{
  public enum GH_ObjectResponse { Ignore, Capture, Release, Handled }
}
