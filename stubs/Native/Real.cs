// Stands in for the native plain-data types (points, vectors, intervals, lines, planes, bounding boxes, transforms), memory and the nested native enums.
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  public struct ON_3dPoint { public double x, y, z; public ON_3dPoint(double x, double y, double z) { this.x = x; this.y = y; this.z = z; } }
  public struct ON_Plane { public ON_3dPoint origin; public ON_3dVector xaxis, yaxis, zaxis; public ON_PlaneEquation plane_equation; }
  public static class ON
  {
    public enum LengthUnitSystem { } public enum coordinate_system { } public enum point_style { } public enum object_material_source { }
    public enum object_color_source { } public enum plot_weight_source { } public enum plot_color_source { } public enum object_mode { }
    public enum object_linetype_source { } public enum EarthCoordinateSystem { }
  }
}
namespace MIROZO
{
  public unsafe partial class Module1
  {
    /// <summary>
    /// This stub zero-fills every block it allocates, while C++ operator new leaves fresh memory
    /// uninitialized.
    /// </summary>
    public static void* Allocate(ulong n) { var p = (byte*)Marshal.AllocHGlobal((IntPtr)(long)n); for (ulong i = 0; i < n; i++) p[i] = 0; return p; }
    public static void* @new(ulong n) => Allocate(n);
    public static void delete(void* p, ulong n) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    public static void delete(void* p) => delete(p, 0);
    public static ON_Line* ConstructLine(ON_Line* p) => p;
    public static ON_Line* ConstructLine(ON_Line* p, ON_3dPoint a, ON_3dPoint b) { p->from = a; p->to = b; return p; }
    public static void DestructLine(ON_Line* p) { }
    public static double LineLength(ON_Line* p) { double x = p->to.x - p->from.x, y = p->to.y - p->from.y, z = p->to.z - p->from.z; return Math.Sqrt(x * x + y * y + z * z); }
    public static ON_Interval* ON_Interval_Construct(ON_Interval* p) => p;
    public static ON_Interval* ON_Interval_Construct(ON_Interval* p, double t0, double t1) { p->m_t0 = t0; p->m_t1 = t1; return p; }
    public static double ON_Interval_Min(ON_Interval* p) => Math.Min(p->m_t0, p->m_t1);
    public static double ON_Interval_Max(ON_Interval* p) => Math.Max(p->m_t0, p->m_t1);
    public static double ON_Interval_Mid(ON_Interval* p) => 0.5 * (p->m_t0 + p->m_t1);
    public static double ON_Interval_Length(ON_Interval* p) => p->m_t1 - p->m_t0;
    public static double ON_Interval_double_get(ON_Interval* p, int i) => i == 0 ? p->m_t0 : p->m_t1;
    public static double ON_Interval_ParameterAt(ON_Interval* p, double x) => (1 - x) * p->m_t0 + x * p->m_t1;
    public static double ON_Interval_NormalizedParameterAt(ON_Interval* p, double t) => (t - p->m_t0) / (p->m_t1 - p->m_t0);
    public static bool ON_Interval_IsValid(ON_Interval* p) => !double.IsNaN(p->m_t0) && !double.IsNaN(p->m_t1) && Math.Abs(p->m_t0) < 1e308 && Math.Abs(p->m_t1) < 1e308;
    public static bool ON_Interval_IsIncreasing(ON_Interval* p) => p->m_t0 < p->m_t1 && ON_Interval_IsValid(p);
    public static bool ON_Interval_IsDecreasing(ON_Interval* p) => p->m_t0 > p->m_t1 && ON_Interval_IsValid(p);
    public static bool ON_Interval_IsSingleton(ON_Interval* p) => p->m_t0 == p->m_t1 && ON_Interval_IsValid(p);
    public static bool ON_Interval_IsInterval(ON_Interval* p) => p->m_t0 != p->m_t1 && ON_Interval_IsValid(p);
    public static bool ON_Interval__Equal(ON_Interval* a, ON_Interval* b) => a->m_t0 == b->m_t0 && a->m_t1 == b->m_t1;
    public static ON_Plane* ON_Plane_new(ON_Plane* p, ON_3dPoint* o, ON_3dPoint* a, ON_3dPoint* b)
    {
      var x = new ON_3dVector { x = a->x - o->x, y = a->y - o->y, z = a->z - o->z };
      var y = new ON_3dVector { x = b->x - o->x, y = b->y - o->y, z = b->z - o->z };
      return ON_Plane_new(p, o, &x, &y);
    }
    // The x axis is x_dir made unit length, the y axis y_dir made perpendicular to it, the z axis their cross product.
    public static ON_Plane* ON_Plane_new(ON_Plane* p, ON_3dPoint* o, ON_3dVector* x, ON_3dVector* y)
    {
      var X = Unit(*x); double d = y->x * X.x + y->y * X.y + y->z * X.z;
      var Y = Unit(new ON_3dVector { x = y->x - d * X.x, y = y->y - d * X.y, z = y->z - d * X.z });
      return SetPlane(p, *o, X, Y);
    }
    public static ON_Plane* ON_Plane_new(ON_Plane* p, ON_3dPoint* o, ON_3dVector* n)
    {
      var Z = Unit(*n);
      var X = Math.Abs(Z.x) + Math.Abs(Z.y) > 1e-12 ? Unit(new ON_3dVector { x = -Z.y, y = Z.x }) : new ON_3dVector { x = 1 };
      return SetPlane(p, *o, X, Cross(Z, X));
    }
    static ON_Plane* SetPlane(ON_Plane* p, ON_3dPoint o, ON_3dVector X, ON_3dVector Y)
    {
      var Z = Cross(X, Y);
      p->origin = o; p->xaxis = X; p->yaxis = Y; p->zaxis = Z;
      p->plane_equation = new ON_PlaneEquation { x = Z.x, y = Z.y, z = Z.z, d = -(Z.x * o.x + Z.y * o.y + Z.z * o.z) };
      return p;
    }
    public static ON_Plane* ON_Plane_new(ON_Plane* p) => SetPlane(p, default, new ON_3dVector { x = 1 }, new ON_3dVector { y = 1 });
    public static ON_3dPoint* ON_Plane_GetOrigin_const(ON_Plane* p) => &p->origin;
    public static ON_3dVector* ON_Plane_GetXaxis_const(ON_Plane* p) => &p->xaxis;
    public static ON_3dVector* ON_Plane_GetYaxis_const(ON_Plane* p) => &p->yaxis;
    public static ON_3dVector* ON_Plane_Normal_const(ON_Plane* p) => &p->zaxis;
    // Signed: positive on the side the normal points to.
    public static double ON_Plane_DistanceTo(ON_Plane* p, ON_3dPoint* q) => p->plane_equation.x * q->x + p->plane_equation.y * q->y + p->plane_equation.z * q->z + p->plane_equation.d;
    public static bool ON_Plane_EqualsOperator(ON_Plane* a, ON_Plane* b) { for (int i = 0; i < 16; i++) if (((double*)a)[i] != ((double*)b)[i]) return false; return true; }
    // A valid plane has a finite origin and unit axes at right angles to each other.
    public static bool ON_Plane_IsValid_const(ON_Plane* p) => Ok(p->origin) && Math.Abs(Dot(p->xaxis, p->xaxis) - 1) < 1e-9 && Math.Abs(Dot(p->yaxis, p->yaxis) - 1) < 1e-9
      && Math.Abs(Dot(p->zaxis, p->zaxis) - 1) < 1e-9 && Math.Abs(Dot(p->xaxis, p->yaxis)) < 1e-9 && Math.Abs(Dot(p->yaxis, p->zaxis)) < 1e-9 && Math.Abs(Dot(p->zaxis, p->xaxis)) < 1e-9;
    // Lines: valid with two finite, different ends. DistanceTo measures to the infinite line, the minimum distances to the segment.
    public static bool LineIsValid(ON_Line* p) => Ok(p->from) && Ok(p->to) && Dist(p->from, p->to) > 0;
    public static double LineDistanceTo(ON_Line* p, ON_3dPoint q) => Dist(q, LinePointAt(p, LineParameter(p, q)));
    public static double LineMinimumDistanceTo(ON_Line* p, ON_3dPoint* q) => Dist(*q, LinePointAt(p, Math.Max(0, Math.Min(1, LineParameter(p, *q)))));
    public static double LineMaximumDistanceTo(ON_Line* p, ON_3dPoint* q) => Math.Max(Dist(*q, p->from), Dist(*q, p->to));
    public static double LineMaximumDistanceTo(ON_Line* p, ON_Line* L) => Math.Max(LineMaximumDistanceTo(p, &L->from), LineMaximumDistanceTo(p, &L->to));
    // Where the closest points of the two infinite lines lie inside both segments, that is the distance; else it is met at an end.
    public static double LineMinimumDistanceTo(ON_Line* p, ON_Line* L)
    {
      ON_3dVector d1 = Sub(p->to, p->from), d2 = Sub(L->to, L->from), r = Sub(p->from, L->from);
      double a = Dot(d1, d1), e = Dot(d2, d2), b = Dot(d1, d2), c = Dot(d1, r), f = Dot(d2, r), den = a * e - b * b;
      double s = den > 0 ? (b * f - c * e) / den : -1, t = den > 0 ? (a * f - b * c) / den : -1;
      if (s >= 0 && s <= 1 && t >= 0 && t <= 1) return Dist(LinePointAt(p, s), LinePointAt(L, t));
      return Math.Min(Math.Min(LineMinimumDistanceTo(p, &L->from), LineMinimumDistanceTo(p, &L->to)), Math.Min(LineMinimumDistanceTo(L, &p->from), LineMinimumDistanceTo(L, &p->to)));
    }
    public static bool LineIsFartherThan(ON_Line* p, double d, ON_3dPoint* q) => LineMinimumDistanceTo(p, q) > d;
    public static bool LineIsFartherThan(ON_Line* p, double d, ON_Line* L) => LineMinimumDistanceTo(p, L) > d;
    public static bool LineGetBoundingBox(ON_Line* p, ON_BoundingBox* b, int grow) => LineGetTightBoundingBox(p, b, grow != 0, (ON_Xform*)null);
    // The box of the line's ends, moved by the transform when one is given; grown from the given box when asked and that box is valid.
    public static bool LineGetTightBoundingBox(ON_Line* p, ON_BoundingBox* b, bool grow, ON_Xform* x)
    {
      ON_3dPoint s = x == null ? p->from : Apply(x, p->from), e = x == null ? p->to : Apply(x, p->to);
      if (!grow || !gkb(b)) { b->m_min = s; b->m_max = s; }
      b->m_min = new ON_3dPoint(Math.Min(b->m_min.x, Math.Min(s.x, e.x)), Math.Min(b->m_min.y, Math.Min(s.y, e.y)), Math.Min(b->m_min.z, Math.Min(s.z, e.z)));
      b->m_max = new ON_3dPoint(Math.Max(b->m_max.x, Math.Max(s.x, e.x)), Math.Max(b->m_max.y, Math.Max(s.y, e.y)), Math.Max(b->m_max.z, Math.Max(s.z, e.z)));
      return true;
    }
    // Bounding boxes: a new box is empty (its minimum above its maximum), which is not valid.
    public static ON_BoundingBox* grp(ON_BoundingBox* b) { b->m_min = new ON_3dPoint(1, 1, 1); b->m_max = new ON_3dPoint(-1, -1, -1); return b; }
    public static ON_BoundingBox* grp(ON_BoundingBox* b, ON_3dPoint* min, ON_3dPoint* max) { b->m_min = *min; b->m_max = *max; return b; }
    public static bool gkb(ON_BoundingBox* b) => Ok(b->m_min) && Ok(b->m_max) && b->m_min.x <= b->m_max.x && b->m_min.y <= b->m_max.y && b->m_min.z <= b->m_max.z;
    // Transforms: a 4x4 matrix, row after row. A number d gives the scale diag(d, d, d, 1), so 1 and no argument give the identity;
    // the frame constructor puts the axes X, Y, Z and the origin P in the columns.
    public static ON_Xform* ON_Xform_new(ON_Xform* p) => ON_Xform_new(p, 1.0);
    public static ON_Xform* ON_Xform_new(ON_Xform* p, double d) { for (int i = 0; i < 16; i++) p->m_xform[i] = i == 15 ? 1 : i % 5 == 0 ? d : 0; return p; }
    public static ON_Xform* ON_Xform_new(ON_Xform* p, ON_3dPoint* P, ON_3dVector* X, ON_3dVector* Y, ON_3dVector* Z)
    {
      var m = new[] { X->x, Y->x, Z->x, P->x, X->y, Y->y, Z->y, P->y, X->z, Y->z, Z->z, P->z, 0, 0, 0, 1 };
      for (int i = 0; i < 16; i++) p->m_xform[i] = m[i];
      return p;
    }
    public static bool ON_Xform_IsValid(ON_Xform* p) { for (int i = 0; i < 16; i++) if (double.IsNaN(p->m_xform[i]) || Math.Abs(p->m_xform[i]) >= 1e308) return false; return true; }
    public static bool ON_Xform_IsIdentity(ON_Xform* p, double tolerance) { for (int i = 0; i < 16; i++) if (!(Math.Abs(p->m_xform[i] - (i % 5 == 0 ? 1 : 0)) <= tolerance)) return false; return true; }
    public static bool ON_Xform_IsIdentity(ON_Xform* p, int tolerance) => ON_Xform_IsIdentity(p, (double)tolerance);
    // Gaussian elimination with row pivoting on a copy; the pivot output is not used.
    public static double ON_Xform_Determinant(ON_Xform* p, void* pivot)
    {
      var a = new double[16]; double det = 1;
      for (int i = 0; i < 16; i++) a[i] = p->m_xform[i];
      for (int c = 0; c < 4; c++)
      {
        int r = c;
        for (int i = c + 1; i < 4; i++) if (Math.Abs(a[i * 4 + c]) > Math.Abs(a[r * 4 + c])) r = i;
        if (a[r * 4 + c] == 0) return 0;
        if (r != c) { det = -det; for (int j = 0; j < 4; j++) { double t = a[r * 4 + j]; a[r * 4 + j] = a[c * 4 + j]; a[c * 4 + j] = t; } }
        det *= a[c * 4 + c];
        for (int i = c + 1; i < 4; i++) for (int j = 3; j >= c; j--) a[i * 4 + j] -= a[i * 4 + c] / a[c * 4 + c] * a[c * 4 + j];
      }
      return det;
    }
    // On the left the matrix multiplies the column (x, y, z, w); on the right the row (x, y, z, w) multiplies the matrix.
    public static void ON_Xform_ActOnLeft(ON_Xform* p, double x, double y, double z, double w, void* v) { for (int i = 0; i < 4; i++) ((double*)v)[i] = p->m_xform[i * 4] * x + p->m_xform[i * 4 + 1] * y + p->m_xform[i * 4 + 2] * z + p->m_xform[i * 4 + 3] * w; }
    public static void ON_Xform_ActOnRight(ON_Xform* p, double x, double y, double z, double w, void* v) { for (int j = 0; j < 4; j++) ((double*)v)[j] = x * p->m_xform[j] + y * p->m_xform[4 + j] + z * p->m_xform[8 + j] + w * p->m_xform[12 + j]; }
    public static void* ON_4dPoint_AsDoubleArray(ON_4dPoint* p) => p;
    static ON_3dPoint Apply(ON_Xform* x, ON_3dPoint q)
    {
      var v = new double[4];
      fixed (double* pv = v) ON_Xform_ActOnLeft(x, q.x, q.y, q.z, 1, pv);
      double w = v[3] != 0 ? v[3] : 1;
      return new ON_3dPoint(v[0] / w, v[1] / w, v[2] / w);
    }
    static double LineParameter(ON_Line* p, ON_3dPoint q) { var d = Sub(p->to, p->from); double l = Dot(d, d); return l > 0 ? Dot(Sub(q, p->from), d) / l : 0; }
    static ON_3dPoint LinePointAt(ON_Line* p, double t) => new ON_3dPoint((1 - t) * p->from.x + t * p->to.x, (1 - t) * p->from.y + t * p->to.y, (1 - t) * p->from.z + t * p->to.z);
    static ON_3dVector Sub(ON_3dPoint a, ON_3dPoint b) => new ON_3dVector { x = a.x - b.x, y = a.y - b.y, z = a.z - b.z };
    static double Dot(ON_3dVector a, ON_3dVector b) => a.x * b.x + a.y * b.y + a.z * b.z;
    static double Dist(ON_3dPoint a, ON_3dPoint b) { var d = Sub(a, b); return Math.Sqrt(Dot(d, d)); }
    static bool Ok(ON_3dPoint q) => !double.IsNaN(q.x + q.y + q.z) && Math.Abs(q.x) < 1e308 && Math.Abs(q.y) < 1e308 && Math.Abs(q.z) < 1e308;
    // 2d, 2f and 4f points: constructing and comparing; the order is the dictionary order (x first, then y).
    public static ON_2fPoint* mdx(ON_2fPoint* p, float x, float y) { p->x = x; p->y = y; return p; }
    public static bool mdm(ON_2fPoint* a, ON_2fPoint* b) => a->x == b->x && a->y == b->y;
    public static bool mdl(ON_2fPoint* a, ON_2fPoint* b) => Order(a->x, a->y, b->x, b->y) <= 0;
    public static bool mdk(ON_2fPoint* a, ON_2fPoint* b) => Order(a->x, a->y, b->x, b->y) >= 0;
    public static bool mdj(ON_2fPoint* a, ON_2fPoint* b) => Order(a->x, a->y, b->x, b->y) < 0;
    public static bool mdi(ON_2fPoint* a, ON_2fPoint* b) => Order(a->x, a->y, b->x, b->y) > 0;
    public static ON_4fPoint* mcg(ON_4fPoint* p, float x, float y, float z, float w) { p->x = x; p->y = y; p->z = z; p->w = w; return p; }
    public static bool mbv(ON_4fPoint* a, ON_4fPoint* b) => a->x == b->x && a->y == b->y && a->z == b->z && a->w == b->w;
    internal static int Order(double ax, double ay, double bx, double by) => ax != bx ? (ax < bx ? -1 : 1) : ay < by ? -1 : ay > by ? 1 : 0;
    static ON_3dVector Unit(ON_3dVector v) { double l = Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); return l > 0 ? new ON_3dVector { x = v.x / l, y = v.y / l, z = v.z / l } : v; }
    static ON_3dVector Cross(ON_3dVector a, ON_3dVector b) => new ON_3dVector { x = a.y * b.z - a.z * b.y, y = a.z * b.x - a.x * b.z, z = a.x * b.y - a.y * b.x };
  }
  public unsafe partial class UnsafeNativeMethods
  {
    public static void* Allocate(ulong n) => Module1.Allocate(n);
    public static void* @new(ulong n) => Module1.Allocate(n);
    public static void delete(void* p, ulong n) => Module1.delete(p, n);
    public enum shortcut_key { }
    public static ON_2dPoint* ON_2dPoint_Construct(ON_2dPoint* p, double x, double y) { p->x = x; p->y = y; return p; }
    public static bool BND_On2dPoint_op_Equality(ON_2dPoint* a, ON_2dPoint* b) => a->x == b->x && a->y == b->y;
    public static bool BND_On2dPoint_op_LessThanOrEqual(ON_2dPoint* a, ON_2dPoint* b) => Module1.Order(a->x, a->y, b->x, b->y) <= 0;
    public static bool BND_On2dPoint_op_GreaterThanOrEqual(ON_2dPoint* a, ON_2dPoint* b) => Module1.Order(a->x, a->y, b->x, b->y) >= 0;
    public static bool BND_On2dPoint_op_LessThan(ON_2dPoint* a, ON_2dPoint* b) => Module1.Order(a->x, a->y, b->x, b->y) < 0;
    public static bool BND_On2dPoint_op_GreaterThan(ON_2dPoint* a, ON_2dPoint* b) => Module1.Order(a->x, a->y, b->x, b->y) > 0;
  }
  public unsafe partial class NativeMethods
  {
    public static void* @new(ulong n) => Module1.Allocate(n);
    public static void delete(void* p, ulong n) => Module1.delete(p, n);
  }
  public unsafe partial class CSDK_opennurbs { public static void delete(void* p, ulong n) => Module1.delete(p, n); }
}
namespace MIROZO.OpenNURBS { public class Module1 : MIROZO.Module1 { } }
namespace MIROZO.Rhino { public class Module1 : MIROZO.Module1 { } }

public struct ON_3dVector { public double x, y, z; }
public struct ON_2dPoint { public double x, y; }
public struct ON_2dVector { public double x, y; }
public struct ON_4dPoint { public double x, y, z, w; }
public struct ON_2fPoint { public float x, y; }
public struct ON_2fVector { public float x, y; }
public struct ON_3fPoint { public float x, y, z; }
public struct ON_3fVector { public float x, y, z; }
public struct ON_4fPoint { public float x, y, z, w; }
public struct ON_Interval { public double m_t0, m_t1; }
public struct ON_Line { public ON_3dPoint from, to; }
public partial struct ON_BoundingBox { public ON_3dPoint m_min, m_max; }
public unsafe struct ON_Xform { public fixed double m_xform[16]; }
public struct ON_PlaneEquation { public double x, y, z, d; }
public partial struct ON_HatchLoop { public enum eLoopType { ltOuter, ltInner } }
namespace MIROZO.Rhino
{
  public unsafe class MRhinoCppCommand
  {
    /// <summary>
    /// In this stub every command gives null for both names and false for every flag, whichever
    /// command is passed; the host's commands report their own English and local names.
    /// </summary>
    public static char* MRhinoCppCommand_EnglishCommandName(CRhinoCommand* p) => null; public static char* MRhinoCppCommand_LocalCommandName(CRhinoCommand* p) => null;
    public static bool MRhinoCppCommand_IsTransparent(CRhinoCommand* p) => false; public static bool MRhinoCppCommand_IsRepeatable(CRhinoCommand* p) => false;
    public static bool MRhinoCppCommand_IsSystem(CRhinoCommand* p) => false; public static bool MRhinoCppCommand_IsTestCommand(CRhinoCommand* p) => false;
    public static bool MRhinoCppCommand_IsUndoable(CRhinoCommand* p) => false; public static bool MRhinoCppCommand_IsAlphaCommand(CRhinoCommand* p) => false;
    public static bool MRhinoCppCommand_IsScriptRunnerCommand(CRhinoCommand* p) => false;
  }
  public unsafe class MRhinoCppCommandContext { public static CRhinoDoc* MRhinoCppCommandContext_m_doc(uint serial) => null; }
}
namespace MIROZO.Rhino
{
  public unsafe class MRhinoApp { public static CRhinoObject* GetSelectedObject(CRhinoObjectPropertiesDialogPage* page, int index, bool b) => null; }
}
