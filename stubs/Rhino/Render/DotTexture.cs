// Stand-in for the CAD host's built-in dot texture: its parameters with plain defaults (its image is host rendering);
// its editor is the texture panel.
namespace Rhino.Render
{
  internal sealed class DotTexture : RenderTexture
  {
    public DotTexture()
    {
      SetParameter("sampler-type", 0);
      SetParameter("best-candidate-number-of-dots", 100);
      SetParameter("sample-area-size", 10);
      SetParameter("stratified-jitter", 0.5);
      SetParameter("stratified-dot-probability", 1.0);
      SetParameter("fall-off-type", 0);
      SetParameter("radius", 0.5);
      SetParameter("radius-vary", 0.0);
      SetParameter("rings", false);
      SetParameter("ring-radius", 0.5);
      SetParameter("ring-radius-vary", 0.0);
      SetParameter("composition", 0);
      SetParameter("amplitude", 1.0);
      SetParameter("amplitude-vary", 0.0);
      SetParameter("hue-vary", 0.0);
      SetParameter("saturation-vary", 0.0);
    }
    public override string TypeName => "Dot Texture";
    public override string TypeDescription => "Dots on a grid or at random";
  }
}
