// Stand-in for the CAD host's texture content: repeat, rotation and projection kept; the simulation (the image the
// viewport shows for a procedural texture) is the content's to fill.
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.Render
{
  public abstract class RenderTexture : RenderContent
  {
    Vector3d m_repeat = new Vector3d(1, 1, 1), m_rotation;
    TextureProjectionMode m_projection = TextureProjectionMode.MappingChannel;

    public Vector3d GetRepeat() { return m_repeat; }
    public void SetRepeat(Vector3d value, ChangeContexts changeContext) { m_repeat = value; }
    public Vector3d GetRotation() { return m_rotation; }
    public void SetRotation(Vector3d value, ChangeContexts changeContext) { m_rotation = value; }
    public TextureProjectionMode GetProjectionMode() { return m_projection; }
    public void SetProjectionMode(TextureProjectionMode value, ChangeContexts changeContext) { m_projection = value; }

    public virtual void SimulateTexture(ref SimulatedTexture simulation, TextureGeneration tg, int size = -1, RhinoObject obj = null) { }
  }
}
