// Stand-in for the CAD host's kinds of file-name prompts.
namespace Rhino.Input.Custom
{
  public enum GetFileNameMode { Open = 0, OpenTemplate = 1, OpenImage = 2, OpenRhinoOnly = 3, OpenTextFile = 4, OpenWorksession = 5, Import = 6, Attach = 7, LoadPlugIn = 8, Save = 9, SaveSmall = 10, SaveTemplate = 11, SaveImage = 12, Export = 13, SaveRhinoOnly = 14, SaveTextFile = 15, SaveWorksession = 16 }
}
