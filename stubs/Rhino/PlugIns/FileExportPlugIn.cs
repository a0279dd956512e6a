// Stand-in for the CAD host's file-export plug-in base; the host's save calls WriteFile for the types it lists.
using Rhino.FileIO;
namespace Rhino.PlugIns
{
  public abstract class FileExportPlugIn : PlugIn
  {
    protected abstract FileTypeList AddFileTypes(FileWriteOptions options);
    protected abstract WriteFileResult WriteFile(string filename, int index, RhinoDoc doc, FileWriteOptions options);

    internal FileTypeList FileTypes(FileWriteOptions options) { return AddFileTypes(options); }
    internal WriteFileResult Write(string filename, int index, RhinoDoc doc, FileWriteOptions options) { return WriteFile(filename, index, doc, options); }
  }
}
