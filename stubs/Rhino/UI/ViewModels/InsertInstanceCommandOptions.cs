// Stand-in for the CAD host's Insert command options: a block to insert and the file it comes from.
namespace Rhino.UI.ViewModels
{
  public class InsertInstanceCommandOptions : InsertInstanceOptions
  {
    public string SourceArchive { get; set; }
    public bool DroppingFileOnRhino { get; set; }
  }
}
