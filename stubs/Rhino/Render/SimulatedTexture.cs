// Stand-in for the CAD host's simulated texture: the image file and mapping a viewport uses for a texture.
using Rhino.Geometry;
namespace Rhino.Render
{
  public class SimulatedTexture
  {
    public enum EnvironmentMappingModes { None, Automatic, Spherical, EnvironmentMap, Box, LightProbe, Cube }

    public string Filename { get; set; } = "";
    public Vector2d Repeat { get; set; } = new Vector2d(1, 1);
    public double Rotation { get; set; }
    public TextureProjectionMode ProjectionMode { get; set; } = TextureProjectionMode.MappingChannel;
    public int MappingChannel { get; set; }
    public EnvironmentMappingModes EnvironmentMappingMode { get; set; } = EnvironmentMappingModes.None;

    public void SetMappingChannelAndProjectionMode(TextureProjectionMode projectionMode, int mappingChannel, EnvironmentMappingModes environmentMappingMode)
    {
      ProjectionMode = projectionMode;
      MappingChannel = mappingChannel;
      EnvironmentMappingMode = environmentMappingMode;
    }
  }
}
