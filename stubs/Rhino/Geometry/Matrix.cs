// Stand-in for the CAD host's general Matrix (row-major storage).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public partial class Matrix
  {
    double[,] m_v;
    public Matrix(int rowCount, int columnCount) { m_v = new double[rowCount, columnCount]; }
    public Matrix(Transform xform) : this(4, 4) { for (int i = 0; i < 16; i++) m_v[i / 4, i % 4] = xform[i / 4, i % 4]; }
    public int RowCount => m_v.GetLength(0);
    public int ColumnCount => m_v.GetLength(1);
    public bool IsValid => true;
    public bool IsSquare => RowCount == ColumnCount;
    public double this[int row, int column] { get => m_v[row, column]; set => m_v[row, column] = value; }
    public Matrix Duplicate() { var d = new Matrix(RowCount, ColumnCount); Array.Copy(m_v, d.m_v, m_v.Length); return d; }
    public bool Transpose()
    {
      var t = new double[ColumnCount, RowCount];
      for (int r = 0; r < RowCount; r++) for (int c = 0; c < ColumnCount; c++) t[c, r] = m_v[r, c];
      m_v = t; return true;
    }
  }
}
