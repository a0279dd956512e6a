// Stand-in for the CAD host's document file: a plain text format of the host start's own. One object per line:
// "point x y z", "line x1 y1 z1 x2 y2 z2", "polyline x1 y1 z1 x2 y2 z2 ...", or "mesh" followed by lines "v x y z" and
// "f a b c [d]" (0-based vertex indices). A trailing word "selected" marks a selected object; "#" starts a comment.
// Also: "nurbs degree x1 y1 z1 ..." (control points), "plane ox oy oz nx ny nz u0 u1 v0 v1" (a plane surface),
// "text x y z height words", "rtext x y z height words" (rich text) and "dot x y z words" (text dot). The document's
// sun, render settings and textures: see DocumentFile.Render.cs.
// "block name [updatetype file]" adds a block definition (update type static, embedded, linked or linkedandembedded;
// linked ones name their file); "instance x y z name" a block instance of that definition placed at the point.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Host
{
  static partial class DocumentFile
  {
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Read(RhinoDoc doc, string path)
    {
      doc.Path = path;
      GeometryBase current = null;
      bool selected = false;
      foreach (var raw in File.ReadAllLines(path))
      {
        var words = raw.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        if (words.Count == 0 || words[0].StartsWith("#")) continue;
        var mesh = current as Mesh;
        if (mesh != null && words[0] == "v") { mesh.Vertices.Add(Number(words, 1), Number(words, 2), Number(words, 3)); continue; }
        if (mesh != null && words[0] == "f")
        {
          int[] f = words.Skip(1).Select(w => int.Parse(w, Inv)).ToArray();
          mesh.Faces.AddFace(f.Length == 4 ? new MeshFace(f[0], f[1], f[2], f[3]) : new MeshFace(f[0], f[1], f[2]));
          continue;
        }
        if (words[0] == "block")
        {
          Add(doc, current, selected);
          current = null;
          var type = words.Count > 2 ? (InstanceDefinitionUpdateType)Enum.Parse(typeof(InstanceDefinitionUpdateType), words[2], true) : InstanceDefinitionUpdateType.Static;
          doc.InstanceDefinitions.Add(words[1], type, words.Count > 3 ? string.Join(" ", words.Skip(3)) : null);
          continue;
        }
        Add(doc, current, selected);
        selected = words.Last() == "selected";
        if (selected) words.RemoveAt(words.Count - 1);
        if (words[0] == "sun" || words[0] == "render" || words[0] == "texture") { ReadRender(doc, words); current = null; continue; }
        var pts = Points(words[0] == "text" || words[0] == "rtext" || words[0] == "dot" || words[0] == "instance" ? words.Take(4).ToList() : words);
        string Words(int from) => string.Join(" ", words.Skip(from));
        switch (words[0])
        {
          case "nurbs": current = NurbsCurve.Create(false, int.Parse(words[1], Inv), Points(words.Skip(1).ToList())); break;
          case "plane": current = new PlaneSurface(new Plane(pts[0], new Vector3d(pts[1])), new Interval(Number(words, 7), Number(words, 8)), new Interval(Number(words, 9), Number(words, 10))); break;
          case "text": current = new TextEntity { Plane = new Plane(pts[0], Vector3d.ZAxis), TextHeight = Number(words, 4), PlainText = Words(5) }; break;
          case "rtext": current = new RichText { Plane = new Plane(pts[0], Vector3d.ZAxis), TextHeight = Number(words, 4), PlainText = Words(5) }; break;
          case "dot": current = new TextDot(Words(4), pts[0]); break;
          case "point": current = new Point(pts[0]); break;
          case "line": current = new LineCurve(pts[0], pts[1]); break;
          case "polyline": current = new PolylineCurve(pts); break;
          case "mesh": current = new Mesh(); break;
          case "instance": current = new InstanceReferenceGeometry((doc.InstanceDefinitions.Find(Words(4), true) ?? throw new InvalidDataException("Unknown block in " + path + ": " + raw)).Id, Transform.Translation(new Vector3d(pts[0]))); break;
          default: throw new InvalidDataException("Unknown object in " + path + ": " + raw);
        }
      }
      Add(doc, current, selected);
    }

    static void Add(RhinoDoc doc, GeometryBase geometry, bool selected)
    {
      if (geometry == null) return;
      var id = doc.Objects.Add(geometry);
      doc.Objects.Select(id, selected);
    }

    static double Number(List<string> words, int i) { return double.Parse(words[i], Inv); }

    static List<Point3d> Points(List<string> words)
    {
      var pts = new List<Point3d>();
      for (int i = 1; i + 2 < words.Count; i += 3) pts.Add(new Point3d(Number(words, i), Number(words, i + 1), Number(words, i + 2)));
      return pts;
    }

    public static void Write(RhinoDoc doc, string path, bool selectedOnly)
    {
      using (var w = new StreamWriter(path)) Write(doc, w, selectedOnly);
    }

    public static void Write(RhinoDoc doc, TextWriter w, bool selectedOnly)
    {
      if (!selectedOnly) WriteRender(doc, w);
      if (!selectedOnly)
        foreach (var idef in doc.InstanceDefinitions)
          w.WriteLine("block " + idef.Name + (idef.UpdateType == InstanceDefinitionUpdateType.Static && idef.SourceArchive == null ? "" : " " + idef.UpdateType.ToString().ToLowerInvariant() + (idef.SourceArchive == null ? "" : " " + idef.SourceArchive)));
      foreach (var o in doc.Objects)
      {
        bool sel = o.IsSelected(false) != 0;
        if (selectedOnly && !sel) continue;
        string tail = sel ? " selected" : "";
        switch (o.Geometry)
        {
          case Point p: w.WriteLine("point " + Xyz(p.Location) + tail); break;
          case LineCurve l: w.WriteLine("line " + Xyz(l.Line.From) + " " + Xyz(l.Line.To) + tail); break;
          case PolylineCurve pl: w.WriteLine("polyline " + string.Join(" ", Enumerable.Range(0, pl.PointCount).Select(i => Xyz(pl.Point(i)))) + tail); break;
          case NurbsCurve nc: w.WriteLine("nurbs " + nc.Degree + " " + string.Join(" ", nc.ControlPoints.Select(Xyz)) + tail); break;
          case RichText rt: w.WriteLine(string.Format(Inv, "rtext {0} {1} {2}", Xyz(rt.Plane.Origin), rt.TextHeight, rt.PlainText) + tail); break;
          case TextEntity te: w.WriteLine(string.Format(Inv, "text {0} {1} {2}", Xyz(te.Plane.Origin), te.TextHeight, te.PlainText) + tail); break;
          case InstanceReferenceGeometry ir: w.WriteLine("instance " + Xyz(ir.Xform * Point3d.Origin) + " " + doc.InstanceDefinitions.Find(ir.ParentIdefId, false)?.Name + tail); break;
          case TextDot td: w.WriteLine("dot " + Xyz(td.Point) + " " + td.Text + tail); break;
          case PlaneSurface ps: w.WriteLine(string.Format(Inv, "plane {0} {1} {2} {3} {4} {5}", Xyz(ps.PointAt(0, 0)), Xyz(new Point3d(ps.NormalAt(0, 0))), ps.Domain(0).T0, ps.Domain(0).T1, ps.Domain(1).T0, ps.Domain(1).T1) + tail); break;
          case Mesh m:
            w.WriteLine("mesh" + tail);
            for (int i = 0; i < m.Vertices.Count; i++) w.WriteLine("v " + Xyz(m.Vertices.Point3dAt(i)));
            foreach (var f in m.Faces) w.WriteLine(f.IsQuad ? string.Format("f {0} {1} {2} {3}", f.A, f.B, f.C, f.D) : string.Format("f {0} {1} {2}", f.A, f.B, f.C));
            break;
          default: w.WriteLine("# " + o.Geometry?.GetType().Name + " (not kept in this format)"); break;
        }
      }
    }

    static string Xyz(Point3d p) { return string.Format(Inv, "{0} {1} {2}", p.X, p.Y, p.Z); }
  }
}
