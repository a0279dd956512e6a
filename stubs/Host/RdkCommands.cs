// Stand-in for the CAD host's render (RDK) commands: Sun and Rendering open the sun and render-settings panels (the
// sections plug-ins register); scripted -Sun (the sun's file import and export) is host work and answers Nothing.
// Textures asks for a texture type by name (a registered one, or the host's "Dot Texture"), adds a texture of that
// type to the document, selects it in the texture editor, prints its settings and simulated image, and opens the
// editor panel for a dot texture.
using System;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Render;
using Rhino.Render.UI;
using Rhino.UI;

namespace Host
{
  class SunCommand : Command
  {
    public override string EnglishName => "Sun";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (mode == RunMode.Scripted) return Result.Nothing;
      Panels.OpenPanel(SunPanel.Id);
      return Result.Success;
    }
  }

  class RenderingCommand : Command
  {
    public override string EnglishName => "Rendering";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      Panels.OpenPanel(RenderingPanel.Id);
      return Result.Success;
    }
  }

  class TexturesCommand : Command
  {
    public override string EnglishName => "Textures";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var gs = new GetString();
      gs.SetCommandPrompt("Texture type");
      if (gs.Get() != GetResult.String) return Result.Cancel;
      var name = gs.StringResult().Trim();
      var textures = RenderContent.RegisteredTypes.Select(t => (RenderContent)Activator.CreateInstance(t)).Concat(new[] { new DotTexture() }).OfType<RenderTexture>();
      var texture = textures.FirstOrDefault(t => string.Equals(t.TypeName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(t.GetType().Name, name, StringComparison.OrdinalIgnoreCase));
      if (texture == null)
      {
        RhinoApp.WriteLine("No texture type " + name);
        return Result.Failure;
      }
      doc.RenderContents.Add(texture);
      doc.SelectedRenderContents.Clear();
      doc.SelectedRenderContents.Add(texture);
      var simulation = new SimulatedTexture();
      texture.SimulateTexture(ref simulation, TextureGeneration.Allow);
      var image = simulation.Filename.Length == 0 ? "" : string.Format(", {0} x {1} pixels; simulation {2}, repeat {3}, rotation {4}, projection {5}",
        texture.GetParameter("pixel-width"), texture.GetParameter("pixel-height"), simulation.Filename, simulation.Repeat, simulation.Rotation, simulation.ProjectionMode);
      RhinoApp.WriteLine("[texture] {0} ({1}): repeat {2}, rotation {3}, projection {4}{5}",
        texture.TypeName, texture.TypeDescription, texture.GetRepeat(), texture.GetRotation(), texture.GetProjectionMode(), image);
      if (texture is DotTexture)
      {
        (Panels.GetPanel<TexturePanel>(doc.RuntimeSerialNumber)?.ViewModel as Rhino.UI.Controls.RdkViewModel)?.Commit();
        Panels.OpenPanel(TexturePanel.Id);
      }
      return Result.Success;
    }
  }
}
