// Stand-in for the node-editor host's component runner. A line "-component <Name> [--upgrade] <input>=<value> ..."
// creates the component (or parameter) by name from the loaded assemblies, puts each value on the input with that
// nickname (or name), solves it and prints each output as "<nick> = item | item" and then its runtime messages.
// "-component list" lists the libraries and components. Values: numbers as 1.5, points/vectors as x,y,z, lists with |,
// tree branches as {0;1}a|b{0;2}c; geometry kinds as kind(numbers): pt, vec, plane, line, poly, arc, circle, nurbs,
// box, brep, rect, mesh(x,y,z,...;a,b,c[,d];...), xform (16 numbers by rows), matrix(rows,cols,values), dom(a,b).
// "<input>@deg=" marks an angle input as degrees. A parameter object takes sources: "Number=...", "Transform=...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;

namespace Host
{
  static partial class Components
  {
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>Runs one component line: the text after "-component" (component name and its inputs).</summary>
    internal static void Run(string line)
    {
      GH_UpgradeUtil.CreateObject = id => Types().Where(t => Prototype(t)?.ComponentGuid == id).Select(t => Instantiate(t)).FirstOrDefault();
      var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
      if (words.Count == 0 || words[0] == "list") { List(); return; }
      var obj = Find(words[0]);
      if (obj == null) { RhinoApp.WriteLine("Unknown component: " + words[0]); return; }
      try
      {
        var inputs = Options(ref obj, words.Skip(1).ToList());
        if (obj is IGH_Component component) Solve(component, inputs);
        else if (obj is IGH_Param param) Collect(param, inputs);
        else { RhinoApp.WriteLine("Not a component: " + obj.Name); return; }
        Written(obj);
      }
      catch (FormatException e) { RhinoApp.WriteLine("Bad input: " + e.Message); }
    }

    static void Solve(IGH_Component component, List<string> inputs)
    {
      foreach (var word in inputs)
      {
        Split(word, out string key, out string value);
        bool degrees = key.EndsWith("@deg");
        if (degrees) key = key.Substring(0, key.Length - 4);
        var p = component.Params.Input.FirstOrDefault(x => x.NickName == key) ?? component.Params.Input.FirstOrDefault(x => x.Name == key);
        if (p == null) throw new FormatException("no input " + key + " on " + component.Name);
        if (degrees && p is Param_Number n) n.UseDegrees = true;
        ((IGH_PersistentParam)p).SetPersistentData(Tree(value, p.Type));
      }
      component.CollectData();
      component.ComputeData();
      foreach (var p in component.Params.Output) Print(p.NickName, p.VolatileData);
      if (!string.IsNullOrEmpty(component.Message)) RhinoApp.WriteLine("Message: " + component.Message);
      Messages(component);
    }

    static void Collect(IGH_Param param, List<string> sources)
    {
      foreach (var word in sources)
      {
        Split(word, out string kind, out string value);
        var type = typeof(Param_Number).Assembly.GetType("Grasshopper.Kernel.Parameters.Param_" + kind);
        if (type == null) throw new FormatException("no source kind " + kind);
        var source = (IGH_PersistentParam)Activator.CreateInstance(type);
        source.SetPersistentData(Tree(value, source.Type));
        source.CollectData();
        param.AddSource(source);
      }
      param.CollectData();
      Print("Output", param.VolatileData);
      Messages(param);
    }

    static void Split(string word, out string key, out string value)
    {
      int eq = word.IndexOf('=');
      if (eq <= 0) throw new FormatException("expected <input>=<value>: " + word);
      key = word.Substring(0, eq); value = word.Substring(eq + 1);
    }

    static void Messages(IGH_ActiveObject obj)
    {
      foreach (var level in new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Remark })
        foreach (var text in obj.RuntimeMessages(level)) RhinoApp.WriteLine(level + ": " + text);
    }

    static void Print(string name, IGH_Structure tree)
    {
      var branches = Enumerable.Range(0, tree.PathCount)
        .Select(i => (tree.PathCount == 1 && tree.get_Path(i).ToString() == "{0}" ? "" : tree.get_Path(i) + " ")
          + string.Join(" | ", tree.get_Branch(i).Cast<object>().Select(x => x == null ? "<null>" : x.ToString())));
      RhinoApp.WriteLine(name + " = " + (tree.PathCount == 0 ? "(none)" : string.Join(" ", branches)));
    }

    // ---- loading and finding ----

    static List<Type> s_types;
    static readonly Dictionary<Type, IGH_DocumentObject> s_prototypes = new Dictionary<Type, IGH_DocumentObject>();

    static IEnumerable<Type> Types()
    {
      if (s_types != null) return s_types;
      return s_types = Program.Assemblies.SelectMany(a =>
      {
        try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
      }).Where(t => !t.IsAbstract && typeof(IGH_DocumentObject).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null).ToList();
    }

    static IGH_DocumentObject Instantiate(Type t)
    {
      var obj = (IGH_DocumentObject)Activator.CreateInstance(t);
      obj.CreateAttributes();
      return obj;
    }

    static IGH_DocumentObject Prototype(Type t)
    {
      if (!s_prototypes.TryGetValue(t, out var obj))
      {
        try { obj = (IGH_DocumentObject)Activator.CreateInstance(t); }
        catch (TargetInvocationException e) { RhinoApp.WriteLine("{0} could not be created: {1}", t.FullName, e.InnerException?.Message); }
        s_prototypes[t] = obj;
      }
      return obj;
    }

    static bool Hidden(IGH_DocumentObject o) => (o.Exposure & GH_Exposure.hidden) != 0;

    /// <summary>By class name, ComponentGuid, then name and nickname (visible ones before hidden ones).</summary>
    static IGH_DocumentObject Find(string name)
    {
      var all = Types().Where(t => Prototype(t) != null).ToList();
      Func<Type, bool>[] tests =
      {
        t => t.FullName == name || t.Name == name,
        t => Guid.TryParse(name, out Guid g) && Prototype(t).ComponentGuid == g,
        t => Prototype(t).Name == name && !Hidden(Prototype(t)),
        t => Prototype(t).Name == name,
        t => Prototype(t).NickName == name && !Hidden(Prototype(t)),
        t => Prototype(t).NickName == name,
      };
      foreach (var test in tests)
      {
        var t = all.FirstOrDefault(test);
        if (t != null) return Instantiate(t);
      }
      return null;
    }

    static IGH_DocumentObject Upgrade(IGH_DocumentObject obj)
    {
      var upgrader = Program.Assemblies.SelectMany(a => a.GetTypes())
        .Where(t => !t.IsAbstract && typeof(IGH_UpgradeObject).IsAssignableFrom(t))
        .Select(t => (IGH_UpgradeObject)Activator.CreateInstance(t)).FirstOrDefault(u => u.UpgradeFrom == obj.ComponentGuid);
      if (upgrader == null) throw new FormatException("no upgrade for " + obj.Name);
      var upgraded = upgrader.Upgrade(obj, null) ?? throw new FormatException("upgrade of " + obj.Name + " failed");
      RhinoApp.WriteLine("Upgraded to: " + upgraded.Name);
      return upgraded;
    }

    static void List()
    {
      foreach (var a in Program.Assemblies)
        foreach (var t in a.GetTypes().Where(t => !t.IsAbstract && typeof(GH_AssemblyInfo).IsAssignableFrom(t)))
        {
          var info = (GH_AssemblyInfo)Activator.CreateInstance(t);
          RhinoApp.WriteLine("Library: {0} {1} ({2})", info.Name, info.Version, info.Description);
        }
      foreach (var t in Types())
      {
        var o = Prototype(t);
        if (o == null) continue;
        var c = o as IGH_Component;
        string Params(IEnumerable<IGH_Param> ps) => string.Join(", ", ps.Select(p => p.NickName + ":" + p.TypeName + (p.Access == GH_ParamAccess.item ? "" : "[" + p.Access + "]") + (p.Optional ? "?" : "")));
        RhinoApp.WriteLine("{0} [{1}] {2}/{3}{4} ({5}){6}", o.Name, o.NickName, o.Category, o.SubCategory, Hidden(o) ? " hidden" : "", t.FullName,
          c == null ? " parameter" : "  in: " + Params(c.Params.Input) + "  out: " + Params(c.Params.Output));
      }
    }

    // ---- values ----

    static GH_Structure<IGH_Goo> Tree(string value, Type gooType)
    {
      var tree = new GH_Structure<IGH_Goo>();
      var branches = value.StartsWith("{") ? Regex.Matches(value, @"\{([^}]*)\}([^{]*)").Cast<Match>().Select(m => Tuple.Create(m.Groups[1].Value, m.Groups[2].Value))
                                           : new[] { Tuple.Create("0", value) };
      foreach (var b in branches)
      {
        if (!GH_Path.TryParse(b.Item1, out GH_Path path)) throw new FormatException("bad path {" + b.Item1 + "}");
        var list = tree.EnsurePath(path);
        if (b.Item2.Length > 0)
          foreach (var item in b.Item2.Split('|')) list.Add(GH_Convert.ToGoo(Item(item.Trim(), gooType)));
      }
      return tree;
    }

    static double[] Numbers(string text)
      => text.Length == 0 ? new double[0] : text.Split(',').Select(s => double.TryParse(s, NumberStyles.Float, Inv, out double d) ? d : throw new FormatException("not a number: " + s)).ToArray();

    static List<Point3d> Points(double[] n)
    {
      if (n.Length % 3 != 0) throw new FormatException("points need x,y,z triples");
      return Enumerable.Range(0, n.Length / 3).Select(i => new Point3d(n[3 * i], n[3 * i + 1], n[3 * i + 2])).ToList();
    }

    static readonly Dictionary<Type, string> DefaultKind = new Dictionary<Type, string>
    {
      { typeof(GH_Number), "num" }, { typeof(GH_Integer), "int" }, { typeof(GH_Boolean), "bool" }, { typeof(GH_String), "text" },
      { typeof(GH_Interval), "dom" }, { typeof(GH_Point), "pt" }, { typeof(GH_Vector), "vec" }, { typeof(GH_Plane), "plane" },
      { typeof(GH_Line), "line" }, { typeof(GH_Arc), "arc" }, { typeof(GH_Box), "box" }, { typeof(GH_Rectangle), "rect" },
      { typeof(GH_Curve), "curve" }, { typeof(GH_Mesh), "mesh" }, { typeof(GH_Brep), "brep" }, { typeof(GH_Transform), "xform" },
      { typeof(GH_Matrix), "matrix" },
    };

    /// <summary>One item: "kind(text)" or plain text read as the input's own kind (generic inputs: a number or a point).</summary>
    static object Item(string text, Type gooType)
    {
      if (text == "null") return null;
      var m = Regex.Match(text, @"^([a-z]+)\((.*)\)$", RegexOptions.Singleline);
      string kind = m.Success ? m.Groups[1].Value : DefaultKind.TryGetValue(gooType, out string k) ? k : null;
      string body = m.Success ? m.Groups[2].Value : text;
      if (kind == null) kind = body.Count(c => c == ',') == 2 ? "pt" : "num";
      if (kind == "text") return body;
      if (kind == "bool") return bool.TryParse(body, out bool b) ? b : throw new FormatException("not a boolean: " + body);
      if (kind == "mesh") return Mesh(body);
      var n = Numbers(body);
      switch (kind)
      {
        case "num": return n.Single();
        case "int": return (int)n.Single();
        case "dom": return n.Length == 1 ? new Interval(0, n[0]) : new Interval(n[0], n[1]);
        case "pt": return Points(n).Single();
        case "vec": return new Vector3d(Points(n).Single());
        case "plane":
          var pp = Points(n);
          return pp.Count == 1 ? new Plane(pp[0], Vector3d.XAxis, Vector3d.YAxis) : new Plane(pp[0], new Vector3d(pp[1]), new Vector3d(pp[2]));
        case "line": var lp = Points(n); return new Line(lp[0], lp[1]);
        case "curve": var cp = Points(n); return cp.Count == 2 ? (Curve)new LineCurve(cp[0], cp[1]) : new PolylineCurve(cp);
        case "poly": return new PolylineCurve(Points(n));
        case "nurbs": return NurbsCurve.Create(false, (int)n[0], Points(n.Skip(1).ToArray()));
        case "arc": var ap = Points(n); return new Arc(ap[0], ap[1], ap[2]);
        case "circle": return new Circle(new Point3d(n[0], n[1], n[2]), n[3]);
        case "box": var bp = Points(n); return new Box(new BoundingBox(bp));
        case "brep": return Brep.CreateFromBox(new BoundingBox(Points(n)));
        case "rect": return new Rectangle3d(Plane.WorldXY, new Point3d(n[0], n[1], 0), new Point3d(n[2], n[3], 0));
        case "xform":
          if (n.Length != 16) throw new FormatException("a transform needs 16 numbers");
          var x = new Transform();
          for (int i = 0; i < 16; i++) x[i / 4, i % 4] = n[i];
          return x;
        case "matrix":
          var mx = new Matrix((int)n[0], (int)n[1]);
          for (int i = 0; i < mx.RowCount * mx.ColumnCount; i++) mx[i / mx.ColumnCount, i % mx.ColumnCount] = n[2 + i];
          return mx;
      }
      throw new FormatException("unknown kind " + kind);
    }

    static Mesh Mesh(string body)
    {
      var parts = body.Split(';');
      var mesh = new Mesh();
      foreach (var p in Points(Numbers(parts[0]))) mesh.Vertices.Add(p);
      foreach (var f in parts.Skip(1).Select(s => Numbers(s).Select(d => (int)d).ToArray()))
        if (f.Length == 4) mesh.Faces.AddFace(f[0], f[1], f[2], f[3]); else mesh.Faces.AddFace(f[0], f[1], f[2]);
      mesh.Normals.ComputeNormals();
      return mesh;
    }
  }
}
