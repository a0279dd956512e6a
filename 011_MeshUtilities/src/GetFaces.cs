/*
 * Prompts for mesh faces only, picked as subobjects of meshes.
 */
using Rhino.Input.Custom;

namespace MeshUtilities
{
  class GetFaces : GetObject
  {
    public GetFaces(string prompt)
    {
      SetCommandPrompt(prompt);
      GeometryFilter = Rhino.DocObjects.ObjectType.MeshFace;
      SubObjectSelect = true;
    }
  }
}
