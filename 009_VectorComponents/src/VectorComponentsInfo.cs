/*
 * Describes the plugin assembly to Grasshopper: its name, icon, description, licence, version,
 * author and contact details, and a fixed Id that identifies the library.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;

namespace VectorComponents
{
  public class VectorComponentsInfo : GH_AssemblyInfo
  {
    public VectorComponentsInfo()
    {
    }

    public override string Name
    {
      get { return "Vector Components"; }
    }

    public override Bitmap Icon
    {
      get { return My.Resources.Resources.VectorComponentsLibrary; }
    }

    public override string Description
    {
      get { return "Provides components for point, vector and plane operations"; }
    }

    public override GH_LibraryLicense License
    {
      get { return GH_LibraryLicense.opensource; }
    }

    public override string Version
    {
      get { return "1.0.0.0"; }
    }

    /// <summary>
    /// Grasshopper identifies the library by this id, so it must stay the same for files and
    /// installations that refer to it.
    /// </summary>
    public override Guid Id
    {
      get { return new Guid("6029726D-3429-42ad-8023-62E9C9CF94EC"); }
    }

    public override string AuthorName
    {
      get { return "Vertex Tool Works"; }
    }

    public override string AuthorContact
    {
      get { return "http://www.vertex-tools.example"; }
    }
  }
}
