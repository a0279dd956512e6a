using Xunit;

/// <summary>Each case solves one plane component line through the host start.</summary>
public class PlaneComponentsTests
{
    [Theory]
    [InlineData("3PX A=plane(0,0,1) B=plane(2,0,0,0,1,0,0,0,1) C=plane(0,3,0,0,0,1,1,0,0)", "Pt = 2,3,1\nAB = Line(2,0,1; 2,1,1)\nAC = Line(0,3,1; -1,3,1)\nBC = Line(2,3,0; 2,3,1)")]
    [InlineData("PAdjust P=plane(1,2,3) N=1,0,0", "P = O(1,2,3) X(0,0,-1) Y(0,1,0) Z(1,0,0)")]
    [InlineData("\"Align Plane\" P=plane(0,0,0) D=0,1,0", "Y(-1,6.12323399573677E-17,0) Z(0,0,1)\nA = 1.5707963267949")]
    [InlineData("\"Align Planes\" P=plane(0,0,0)|plane(0,0,5,0,1,0,-1,0,0)", "P = O(0,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(0,0,5) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    [InlineData("\"Construct Plane\" O=1,2,3 X=2,0,0 Y=1,1,0", "Pl = O(1,2,3) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    [InlineData("DePlane P=plane(1,2,3,0,1,0,-1,0,0)", "O = 1,2,3\nX = 0,1,0\nY = -1,0,0\nZ = 0,0,1")]
    [InlineData("\"Plane 3Pt\" A=0,0,0 B=2,0,0 C=0,0,3", "Pl = O(0,0,0) X(1,0,0) Y(0,0,1) Z(0,-1,0)")]
    [InlineData("\"Plane Closest Point\" S=2,3,4 P=plane(0,0,1)", "P = 2,3,1\nuv = 2,3,0\nD = 3")]
    [InlineData("PlFit P=0,0,0|1,0,0|0,1,0|1,1,1", "Pl = O(0.5,0.5,0.25) X(0.541774320163778,0.541774320163779,0.64262055057565) Y(0.707106781186547,-0.707106781186547,2.77555756156289E-17) Z(0.454401349041875,0.454401349041875,-0.766184591321079)\ndx = 0.262855201")]
    [InlineData("LnLn A=line(0,0,0,2,0,0) B=line(5,5,0,5,5,2)", "Pl = O(0,0,0) X(1,0,0) Y(0,0,1) Z(0,-1,0)")]
    [InlineData("LnLn A=line(0,0,0,2,0,0) B=line(0,5,0,3,5,0)", "Pl = (none)\nError: Lines are parallel, plane orientation is undefined")]
    [InlineData("LnPt L=line(1,0,0,3,0,0) P=0,4,0", "Pl = O(1,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    [InlineData("\"Plane Normal\" O=1,1,1 Z=0,0,-2", "P = O(1,1,1) X(-1,0,0) Y(0,1,0) Z(0,0,-1)")]
    [InlineData("\"Plane Offset\" O=-2", "Pl = O(0,0,-2) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    [InlineData("\"Plane Origin\" B=plane(0,0,0,0,1,0,0,0,1) O=5,6,7", "Pl = O(5,6,7) X(0,1,0) Y(0,0,1) Z(1,0,0)")]
    [InlineData("PPX A=plane(0,0,2) B=plane(3,0,0,0,1,0,0,0,1)", "L = Line(3,0,2; 3,1,2)")]
    [InlineData("PlReg P=plane(0,0,5,0,1,0,0,0,1) B=plane(0,1,0,1,0,0,0,0,1)|plane(0,0,7)|plane(0,1,1,1,0,0,0,-1,1)", "R = PolylineCurve(0,1,1; 0,1,7; 0,-5,7; 0,1,1) D(0,3)")]
    [InlineData("PRot P=plane(0,0,0) A@deg=90", "P = O(0,0,0) X(6.12323399573677E-17,1,0) Y(-1,6.12323399573677E-17,0) Z(0,0,1)")]
    [InlineData("XY O=1,2,3", "P = O(1,2,3) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    [InlineData("XZ O=1,2,3", "P = O(1,2,3) X(1,0,0) Y(0,0,1) Z(0,-1,0)")]
    [InlineData("YZ O=1,2,3", "P = O(1,2,3) X(0,1,0) Y(0,0,1) Z(1,0,0)")]
    // Align Planes: a plane tilted 135° keeps the master's x-axis (minimal rotation), not a flipped one
    [InlineData("\"Align Planes\" P=plane(0,0,0)|plane(0,0,0,1,0,0,0,-1,1)", "| O(0,0,0) X(1,0,0) Y(0,-0.707106781186547,0.707106781186547)")]
    [InlineData("PlReg B=plane(1,0,0,0,1,0,0,0,1)|plane(0,2,0,0,0,1,1,0,0)", "R = (none)\nError: At least 3 valid intersections are needed to create a planar region")]
    public void Solves(string line, string expected)
    {
        Assert.Contains(Solve.Tiny(expected), Solve.Run(line));
    }
}
