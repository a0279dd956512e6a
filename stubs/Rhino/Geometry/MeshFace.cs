// Stand-in for the CAD host's MeshFace (3 or 4 vertex indices; a triangle repeats C as D).
using System;

namespace Rhino.Geometry
{
  public struct MeshFace
  {
    public MeshFace(int a, int b, int c) : this(a, b, c, c) { }
    public MeshFace(int a, int b, int c, int d) { A = a; B = b; C = c; D = d; }

    public int A { get; set; }
    public int B { get; set; }
    public int C { get; set; }
    public int D { get; set; }
    public bool IsQuad => C != D;
    public bool IsTriangle => C == D;
    public static MeshFace Unset => new MeshFace(-1, -1, -1, -1);

    public int this[int index]
    {
      get
      {
        switch (index)
        {
          case 0: return A;
          case 1: return B;
          case 2: return C;
          case 3: return D;
        }
        throw new IndexOutOfRangeException();
      }
      set
      {
        switch (index)
        {
          case 0: A = value; break;
          case 1: B = value; break;
          case 2: C = value; break;
          case 3: D = value; break;
          default: throw new IndexOutOfRangeException();
        }
      }
    }

    /// <summary>Reverses the winding, keeping A first.</summary>
    public MeshFace Flip() => IsQuad ? new MeshFace(A, D, C, B) : new MeshFace(A, C, B);

    public bool IsValid() => A >= 0 && B >= 0 && C >= 0 && D >= 0 && A != B && B != C && A != C && (C == D || (D != A && D != B));
    public bool IsValid(int vertexCount) => IsValid() && A < vertexCount && B < vertexCount && C < vertexCount && D < vertexCount;
    public override string ToString() => IsQuad ? $"Q({A}, {B}, {C}, {D})" : $"T({A}, {B}, {C})";
  }
}
