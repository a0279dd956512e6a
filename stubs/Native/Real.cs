// Stands in for the native plain-data types (points, vectors, intervals, lines, planes, transforms), memory and the nested native enums.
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
public unsafe struct ON_Xform { public fixed double m_xform[16]; }
public struct ON_PlaneEquation { public double x, y, z, d; }
public partial struct ON_HatchLoop { public enum eLoopType { ltOuter, ltInner } }
namespace MIROZO.Rhino
{
  public unsafe class MRhinoCppCommand
  {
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
