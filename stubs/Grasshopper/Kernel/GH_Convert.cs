// Stand-in for the node-editor host's GH_Convert: wrapping plain values in goo and casting between goo kinds.
using System;
using System.Drawing;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public static partial class GH_Convert
  {
    public static IGH_Goo ToGoo(object data)
    {
      switch (data)
      {
        case null: return null;
        case IGH_Goo g: return g;
        case double d: return new GH_Number(d);
        case float f: return new GH_Number(f);
        case int i: return new GH_Integer(i);
        case bool b: return new GH_Boolean(b);
        case string s: return new GH_String(s);
        case Point3d p: return new GH_Point(p);
        case Vector3d v: return new GH_Vector(v);
        case Plane pl: return new GH_Plane(pl);
        case Line l: return new GH_Line(l);
        case Arc a: return new GH_Arc(a);
        case Circle c: return new GH_Curve(new ArcCurve(c));
        case Polyline pl: return new GH_Curve(new PolylineCurve(pl));
        case Curve c: return new GH_Curve(c);
        case Box b: return new GH_Box(b);
        case Rectangle3d r: return new GH_Rectangle(r);
        case Interval i: return new GH_Interval(i);
        case Mesh m: return new GH_Mesh(m);
        case Brep b: return new GH_Brep(b);
        case Transform x: return new GH_Transform(x);
        case ITransform x: return new GH_Transform(x);
        case Matrix m: return new GH_Matrix(m);
      }
      return new GH_ObjectWrapper(data);
    }
    public static IGH_GeometricGoo ToGeometricGoo(object data) => ToGoo(data) as IGH_GeometricGoo;

    /// <summary>Casts data (goo or plain) to T the way data access and parameters do; false when no cast applies.</summary>
    public static bool CastGoo<T>(object data, ref T target)
    {
      if (data == null) return false;
      if (data is T t) { target = t; return true; }
      var goo = data as IGH_Goo;
      if (typeof(IGH_Goo).IsAssignableFrom(typeof(T)))
      {
        if (typeof(T).IsAbstract || typeof(T).IsInterface)
        {
          if (goo == null && ToGoo(data) is T w) { target = w; return true; }
          return false;
        }
        var made = (T)Activator.CreateInstance(typeof(T));
        if (((IGH_Goo)made).CastFrom(data)) { target = made; return true; }
        return goo != null && goo.CastTo(ref target);
      }
      if (goo == null) goo = ToGoo(data);
      if (goo.CastTo(ref target)) return true;
      if (goo.ScriptVariable() is T v) { target = v; return true; }
      return false;
    }

    public static System.Drawing.Rectangle ToRectangle(RectangleF rectangle) => System.Drawing.Rectangle.Round(rectangle);
    public static System.Drawing.Point ToPoint(PointF point) => System.Drawing.Point.Round(point);
  }
}
