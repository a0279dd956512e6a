// Stand-in for the CAD host's own file commands: Open, SaveAs, Export (selected objects) and List; each asks for a
// file name as its one answer line (List takes none and prints the document in the host's text format).
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;

namespace Host
{
  abstract class FileCommand : Command
  {
    protected static string AskFileName(string prompt)
    {
      var gs = new GetString();
      gs.SetCommandPrompt(prompt);
      return gs.Get() == GetResult.String ? gs.StringResult() : null;
    }
  }

  class OpenCommand : FileCommand
  {
    public override string EnglishName => "Open";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var path = AskFileName("File name to open");
      if (path == null) return Result.Cancel;
      RhinoDoc.RaiseBeginOpenDocument(doc, path);
      foreach (var o in doc.Objects.List.ToArray()) doc.Objects.Delete(o, true);
      DocumentFile.Read(doc, path);
      return Result.Success;
    }
  }

  class SaveAsCommand : FileCommand
  {
    public override string EnglishName => "SaveAs";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var path = AskFileName("File name to save");
      return path == null ? Result.Cancel : Program.Save(doc, path, false);
    }
  }

  class ExportCommand : FileCommand
  {
    public override string EnglishName => "Export";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var path = AskFileName("File name to export");
      return path == null ? Result.Cancel : Program.Save(doc, path, true);
    }
  }

  class ListCommand : Command
  {
    public override string EnglishName => "List";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      DocumentFile.Write(doc, System.Console.Out, false);
      return Result.Success;
    }
  }
}
