// Stand-in for the CAD host's 4x4 Transform (real arithmetic).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public struct Transform : IEquatable<Transform>
  {
    public double M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33;
    public Transform(double diagonal) : this() { M00 = M11 = M22 = M33 = diagonal; }
    public static Transform Identity => new Transform(1);
    /// <summary>
    /// Unlike the host, whose zero transformation keeps 1 in the bottom-right entry, this stub sets
    /// all 16 entries to 0. Points still map to the origin, because a zero w is treated as 1 when a
    /// point is transformed.
    /// </summary>
    public static Transform ZeroTransformation => new Transform(0);
    public static Transform Unset { get { var t = new Transform(); for (int i = 0; i < 16; i++) t[i / 4, i % 4] = RhinoMath.UnsetValue; return t; } }
    public double this[int row, int column]
    {
      get
      {
        switch (row * 4 + column)
        {
          case 0: return M00; case 1: return M01; case 2: return M02; case 3: return M03;
          case 4: return M10; case 5: return M11; case 6: return M12; case 7: return M13;
          case 8: return M20; case 9: return M21; case 10: return M22; case 11: return M23;
          case 12: return M30; case 13: return M31; case 14: return M32; case 15: return M33;
        }
        throw new IndexOutOfRangeException();
      }
      set
      {
        switch (row * 4 + column)
        {
          case 0: M00 = value; break; case 1: M01 = value; break; case 2: M02 = value; break; case 3: M03 = value; break;
          case 4: M10 = value; break; case 5: M11 = value; break; case 6: M12 = value; break; case 7: M13 = value; break;
          case 8: M20 = value; break; case 9: M21 = value; break; case 10: M22 = value; break; case 11: M23 = value; break;
          case 12: M30 = value; break; case 13: M31 = value; break; case 14: M32 = value; break; case 15: M33 = value; break;
          default: throw new IndexOutOfRangeException();
        }
      }
    }
    public bool IsValid { get { for (int i = 0; i < 16; i++) if (!RhinoMath.IsValidDouble(this[i / 4, i % 4])) return false; return true; } }
    public bool IsIdentity => this == Identity;
    public bool IsZero { get { for (int i = 0; i < 16; i++) if (this[i / 4, i % 4] != 0) return false; return true; } }

    // Columns hold the images of the axes, last column the translation.
    static Transform FromColumns(Vector3d x, Vector3d y, Vector3d z, Vector3d t)
    {
      var m = Identity;
      m.M00 = x.X; m.M10 = x.Y; m.M20 = x.Z; m.M01 = y.X; m.M11 = y.Y; m.M21 = y.Z;
      m.M02 = z.X; m.M12 = z.Y; m.M22 = z.Z; m.M03 = t.X; m.M13 = t.Y; m.M23 = t.Z;
      return m;
    }
    static Transform Rows(Vector3d x, Vector3d y, Vector3d z) => FromColumns(x, y, z, Vector3d.Zero).Transpose3();
    Transform Transpose3()
    {
      var m = this;
      m.M01 = M10; m.M10 = M01; m.M02 = M20; m.M20 = M02; m.M12 = M21; m.M21 = M12;
      return m;
    }
    public Transform Transpose() { var m = new Transform(); for (int i = 0; i < 16; i++) m[i / 4, i % 4] = this[i % 4, i / 4]; return m; }

    public static Transform Translation(Vector3d motion) => FromColumns(Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, motion);
    public static Transform Translation(double dx, double dy, double dz) => Translation(new Vector3d(dx, dy, dz));
    public static Transform Scale(Point3d anchor, double factor) => Scale(new Plane(anchor, Vector3d.XAxis, Vector3d.YAxis), factor, factor, factor);
    public static Transform Scale(Plane plane, double x, double y, double z)
      => Shear(plane, plane.XAxis * x, plane.YAxis * y, plane.ZAxis * z);
    public static Transform Shear(Plane plane, Vector3d x, Vector3d y, Vector3d z)
    {
      var o = new Vector3d(plane.Origin);
      return Translation(o) * FromColumns(x, y, z, Vector3d.Zero) * Rows(plane.XAxis, plane.YAxis, plane.ZAxis) * Translation(-o);
    }
    public static Transform Rotation(double angle, Point3d center) => Rotation(angle, Vector3d.ZAxis, center);
    public static Transform Rotation(double angle, Vector3d axis, Point3d center) => Rotation(Math.Sin(angle), Math.Cos(angle), axis, center);
    public static Transform Rotation(double sin, double cos, Vector3d axis, Point3d center)
    {
      if (!axis.Unitize()) return Identity;
      double x = axis.X, y = axis.Y, z = axis.Z, c1 = 1 - cos;
      var r = Identity;
      r.M00 = cos + x * x * c1; r.M01 = x * y * c1 - z * sin; r.M02 = x * z * c1 + y * sin;
      r.M10 = y * x * c1 + z * sin; r.M11 = cos + y * y * c1; r.M12 = y * z * c1 - x * sin;
      r.M20 = z * x * c1 - y * sin; r.M21 = z * y * c1 + x * sin; r.M22 = cos + z * z * c1;
      var o = new Vector3d(center);
      return Translation(o) * r * Translation(-o);
    }
    public static Transform Rotation(Vector3d startDirection, Vector3d endDirection, Point3d rotationCenter)
    {
      if (!startDirection.Unitize() || !endDirection.Unitize()) return Identity;
      var axis = Vector3d.CrossProduct(startDirection, endDirection);
      double sin = axis.Length, cos = startDirection * endDirection;
      if (sin <= RhinoMath.ZeroTolerance)
      {
        if (cos > 0) return Identity;
        axis.PerpendicularTo(startDirection);
        sin = 0; cos = -1;
      }
      return Rotation(sin, cos, axis, rotationCenter);
    }
    public static Transform Mirror(Plane mirrorPlane)
    {
      return Shear(mirrorPlane, mirrorPlane.XAxis, mirrorPlane.YAxis, -mirrorPlane.ZAxis);
    }
    // Maps plane0 coordinates (a0,b0,c0) of a point to its plane1 coordinates (a1,b1,c1).
    public static Transform ChangeBasis(Plane plane0, Plane plane1)
      => Rows(plane1.XAxis, plane1.YAxis, plane1.ZAxis) * Translation(plane0.Origin - plane1.Origin) * FromColumns(plane0.XAxis, plane0.YAxis, plane0.ZAxis, Vector3d.Zero);
    public static Transform ChangeBasis(Vector3d x0, Vector3d y0, Vector3d z0, Vector3d x1, Vector3d y1, Vector3d z1)
    {
      var m1 = FromColumns(x1, y1, z1, Vector3d.Zero);
      m1.TryGetInverse(out var inv);
      return inv * FromColumns(x0, y0, z0, Vector3d.Zero);
    }
    public static Transform PlaneToPlane(Plane plane0, Plane plane1)
      => Translation(new Vector3d(plane1.Origin)) * FromColumns(plane1.XAxis, plane1.YAxis, plane1.ZAxis, Vector3d.Zero)
         * Rows(plane0.XAxis, plane0.YAxis, plane0.ZAxis) * Translation(-new Vector3d(plane0.Origin));

    public double Determinant { get { TryGetInverse(out _, out double d); return d; } }
    public bool TryGetInverse(out Transform inverse) => TryGetInverse(out inverse, out _);
    bool TryGetInverse(out Transform inverse, out double det)
    {
      var a = this; inverse = Identity; det = 1;
      for (int c = 0; c < 4; c++)
      {
        int p = c;
        for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
        if (Math.Abs(a[p, c]) < 1e-14) { det = 0; inverse = ZeroTransformation; return false; }
        if (p != c) { det = -det; for (int k = 0; k < 4; k++) { double t = a[c, k]; a[c, k] = a[p, k]; a[p, k] = t; t = inverse[c, k]; inverse[c, k] = inverse[p, k]; inverse[p, k] = t; } }
        double d = a[c, c]; det *= d;
        for (int k = 0; k < 4; k++) { a[c, k] /= d; inverse[c, k] /= d; }
        for (int r = 0; r < 4; r++)
        {
          if (r == c) continue;
          double f = a[r, c];
          if (f == 0) continue;
          for (int k = 0; k < 4; k++) { a[r, k] -= f * a[c, k]; inverse[r, k] -= f * inverse[c, k]; }
        }
      }
      return true;
    }
    public float[] ToFloatArray(bool rowDominant)
    {
      var f = new float[16];
      for (int i = 0; i < 16; i++) f[i] = (float)(rowDominant ? this[i / 4, i % 4] : this[i % 4, i / 4]);
      return f;
    }

    public static Transform operator *(Transform a, Transform b)
    {
      var m = new Transform();
      for (int r = 0; r < 4; r++)
        for (int c = 0; c < 4; c++)
          m[r, c] = a[r, 0] * b[0, c] + a[r, 1] * b[1, c] + a[r, 2] * b[2, c] + a[r, 3] * b[3, c];
      return m;
    }
    public static Point3d operator *(Transform m, Point3d p)
    {
      double w = m.M30 * p.X + m.M31 * p.Y + m.M32 * p.Z + m.M33;
      if (w == 0) w = 1;
      return new Point3d((m.M00 * p.X + m.M01 * p.Y + m.M02 * p.Z + m.M03) / w,
                         (m.M10 * p.X + m.M11 * p.Y + m.M12 * p.Z + m.M13) / w,
                         (m.M20 * p.X + m.M21 * p.Y + m.M22 * p.Z + m.M23) / w);
    }
    public static Vector3d operator *(Transform m, Vector3d v) { v.Transform(m); return v; }
    public static Transform Multiply(Transform a, Transform b) => a * b;
    public bool Equals(Transform o) { for (int i = 0; i < 16; i++) if (this[i / 4, i % 4] != o[i / 4, i % 4]) return false; return true; }
    public override bool Equals(object o) => o is Transform t && Equals(t);
    public override int GetHashCode() { int h = 0; for (int i = 0; i < 16; i++) h = h * 31 + this[i / 4, i % 4].GetHashCode(); return h; }
    public static bool operator ==(Transform a, Transform b) => a.Equals(b);
    public static bool operator !=(Transform a, Transform b) => !a.Equals(b);
    public override string ToString()
    {
      var s = new string[4];
      for (int r = 0; r < 4; r++) s[r] = FormattableString.Invariant($"{this[r, 0]},{this[r, 1]},{this[r, 2]},{this[r, 3]}");
      return string.Join("|", s);
    }
  }
}
