// Stand-in for the CAD host's document render data: lights (the sun), render settings, the textures of the document
// with those selected in the texture editor, and the render sizes the user added to the size list.
using System.Collections.Generic;
using Rhino.DocObjects.Tables;
using Rhino.Render;
namespace Rhino
{
  public partial class RhinoDoc
  {
    LightTable _lights;
    RenderSettings _render_settings;
    public LightTable Lights => _lights ?? (_lights = new LightTable(this));
    public RenderSettings RenderSettings { get { return _render_settings ?? (_render_settings = new RenderSettings()); } set { _render_settings = value; } }
    internal readonly List<RenderContent> RenderContents = new List<RenderContent>();
    internal readonly List<RenderContent> SelectedRenderContents = new List<RenderContent>();
    internal readonly List<System.Drawing.Size> CustomRenderSizes = new List<System.Drawing.Size>();
  }
}
