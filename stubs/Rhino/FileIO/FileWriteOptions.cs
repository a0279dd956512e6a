// Stand-in for the CAD host's options passed to a file writer.
namespace Rhino.FileIO
{
  public class FileWriteOptions
  {
    public bool WriteSelectedObjectsOnly { get; set; }
    public bool SuppressDialogBoxes { get; set; }
  }
}
