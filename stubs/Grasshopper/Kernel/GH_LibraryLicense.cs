// Stand-in for the node-editor host's GH_LibraryLicense.
namespace Grasshopper.Kernel
{
  public enum GH_LibraryLicense { unset = 0, free = 1, opensource = 2, developer = 3, commercial = 4, supplied = 5 }
}
