// Stand-in for the CAD host's Matrix: product and inverse (Gauss-Jordan).
using System;
namespace Rhino.Geometry
{
  public partial class Matrix
  {
    public static Matrix operator *(Matrix a, Matrix b)
    {
      var m = new Matrix(a.RowCount, b.ColumnCount);
      for (int r = 0; r < a.RowCount; r++)
        for (int c = 0; c < b.ColumnCount; c++)
          for (int k = 0; k < a.ColumnCount; k++) m[r, c] += a[r, k] * b[k, c];
      return m;
    }

    public bool Invert(double zeroTolerance)
    {
      int n = RowCount;
      if (n != ColumnCount) return false;
      var a = Duplicate();
      var inv = new Matrix(n, n);
      for (int i = 0; i < n; i++) inv[i, i] = 1;
      for (int c = 0; c < n; c++)
      {
        int p = c;
        for (int r = c + 1; r < n; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
        if (Math.Abs(a[p, c]) <= zeroTolerance) return false;
        for (int k = 0; k < n; k++) { var t = a[c, k]; a[c, k] = a[p, k]; a[p, k] = t; t = inv[c, k]; inv[c, k] = inv[p, k]; inv[p, k] = t; }
        double d = a[c, c];
        for (int k = 0; k < n; k++) { a[c, k] /= d; inv[c, k] /= d; }
        for (int r = 0; r < n; r++)
          if (r != c && a[r, c] != 0)
          {
            double f = a[r, c];
            for (int k = 0; k < n; k++) { a[r, k] -= f * a[c, k]; inv[r, k] -= f * inv[c, k]; }
          }
      }
      for (int r = 0; r < n; r++) for (int c = 0; c < n; c++) this[r, c] = inv[r, c];
      return true;
    }
  }
}
