// Stand-in for the CAD host's texture projection modes.
namespace Rhino.Render
{
  public enum TextureProjectionMode { MappingChannel, View, Wcs, WcsBox, EnvironmentMap }
}
