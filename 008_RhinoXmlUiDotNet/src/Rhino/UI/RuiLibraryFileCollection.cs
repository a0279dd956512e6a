using System;

namespace Rhino.UI
{
  /// <summary>The open macro library files: workspace files that hold only macros and bitmaps.</summary>
  internal sealed class RuiLibraryFileCollection : RuiFileCollection
  {
    public RuiLibraryFileCollection() : base(true)
    {
    }

    /// <summary>Id of the host's own macro library; the host stand-in ships none.</summary>
    public static Guid RhinoLibraryID { get { return Guid.Empty; } }
  }
}
