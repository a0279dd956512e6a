// Stand-in for the CAD host's file settings: the host is installed where the host stand-in runs from.
using System;
using System.IO;
namespace Rhino.ApplicationSettings
{
  public static partial class FileSettings
  {
    public static DirectoryInfo InstallFolder => new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
  }
}
