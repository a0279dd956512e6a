using Xunit;

/// <summary>Point components solved by name through the host start, each on small made-up input.</summary>
public class PointComponentsTests
{
    [Theory]
    [InlineData("\"Closest Point\" P=1,1,0 C=0,0,0|3,0,0|1,2,0", "P = 1,2,0\ni = 2\nD = 1")]
    [InlineData("\"Closest Points\" P=1,1,0 C=0,0,0|3,0,0|1,2,0 N=2", "P = 1,2,0 | 0,0,0\ni = 2 | 0\nD = 1 | 1.4142135623731")]
    [InlineData("\"Cloud Display\" P=0,0,0|1,1,1 C=text(red)|text(blue)|text(lime)", "Message: Fuzzy\nError: You must supply equal amounts of colours and points")]
    [InlineData("\"Construct Point\" X=1 Y=2 Z=3", "Pt = 1,2,3")]
    [InlineData("\"Cull Duplicates\" P=0,0,0|0.05,0,0|1,0,0|1,0.02,0|5,5,5", "P = 0.025,0,0 | 1,0.01,0 | 5,5,5\nI = 0 | 2 | 4\nV = 2 | 2 | 1\nMessage: Average")]
    [InlineData("Deconstruct P=1,2,3", "X = 1\nY = 2\nZ = 3")]
    [InlineData("Distance A=0,0,0 B=3,4,0", "D = 5")]
    [InlineData("\"Dot Display\" P=1,2,3 C=255,0,0 S=-1", "Message: Lazy\nError: C: Data conversion failed from Point to Colour")]
    [InlineData("\"Numbers to Points\" N=1|2|3|4 M=text(zx)", "P = 2,0,1 | 4,0,3")]
    [InlineData("\"Plane Coordinates\" P=11,2,3 S=plane(10,0,0,0,1,0,-1,0,0)", "X = 2\nY = -1\nZ = 3")]
    [InlineData("Barycentric A=0,0,0 B=4,0,0 C=0,4,0 U=2 V=1 W=1", "P = 1,1,0")]
    [InlineData("\"Point Cylindrical\" P=plane(10,0,0,0,1,0,-1,0,0) A=0 R=2 E=3", "Pt = 10,2,3")]
    [InlineData("\"Point Cylindrical\" A@deg=90 R=2", "Pt = 1.22464679914735E-16,2,0")]
    [InlineData("\"Point Groups\" P=0,0,0|0.5,0,0|5,0,0|5.5,0,0|9,9,9 D=1", "G = {0;0} 9,9,9 {0;1} 5.5,0,0 | 5,0,0 {0;2} 0.5,0,0 | 0,0,0\nI = {0;0} 4 {0;1} 3 | 2 {0;2} 1 | 0")]
    [InlineData("\"Point Oriented\" P=plane(10,0,0,0,1,0,-1,0,0) U=1 V=2 W=3", "Pt = 8,1,3")]
    [InlineData("\"Point Polar\" xy=0 z=0.7853981633974483 d=2", "Pt = 1.4142135623731,0,1.41421356237309")]
    [InlineData("\"Point Polar\" xy@deg=90 z@deg=45 d=2", "Pt = 8.65956056235493E-17,1.4142135623731,1.41421356237309")]
    [InlineData("\"To Polar\" P=0,2,2", "P = 1.5707963267949\nT = 0.785398163397448\nR = 2.82842712474619")]
    [InlineData("\"Points to Numbers\" P=1,2,3|4,5,6 M=text(zx)", "N = 3 | 1 | 6 | 4")]
    [InlineData("\"Populate 3D\" R=box(0,0,0,10,10,2) N=2 S=1", "P = 2.48668584157093,1.10743977181029,0.934021359744492 | 8.75821513997308,7.96144287938319,0.440451798234345")]
    [InlineData("\"Populate 2D\" R=rect(0,0,4,4) N=2 S=1", "P = 0.994674336628371,0.442975908724114,0 | 3.99156420491243,3.50328605598923,0")]
    [InlineData("\"Populate Geometry\" G=mesh(0,0,0,1,0,0,1,1,0;0,1,2) N=2 S=1", "P = 0.948281379924931,0.532989320127754,0 | 0.178202114083064,0.00413004961057106,0")]
    [InlineData("\"Populate Geometry\" G=brep(0,0,0,2,1,0) N=2 S=1", "P = 0.221487954362057,0.467010679872246,0 | 1.98375219292182,0.806301604866191,0")]
    [InlineData("\"Pull Point\" P=1,1,5 G=0,0,0|plane(0,0,0)|line(0,0,0,4,0,0)|brep(0,0,3,2,2,4)", "P = 1,1,4\nD = 1\nMessage: Closest")]
    [InlineData("\"Sort Points\" P=3,0,0|1,0,0|2,5,0", "P = 1,0,0 | 2,5,0 | 3,0,0\nI = 1 | 2 | 0")]
    [InlineData("\"Sort Along Curve\" P=3,0,0|1,0,0|2,5,0 C=0,0,0,4,0,0", "P = 1,0,0 | 2,5,0 | 3,0,0\nI = 1 | 2 | 0")]
    [InlineData("\"Coordinate Mask\" String=yx|ZYX|q", "Output = YX | ZYX | <null>\nError: Data conversion failed from Text to Coordinate Mask")]
    // upgraders: with no system plane set, the old components become Construct Point and Deconstruct
    [InlineData("VectorComponents.PointComponents.Component_ConstructPoint_OBSOLETE --upgrade X=1 Y=2 Z=3", "Upgraded to: Construct Point\nPt = 1,2,3")]
    [InlineData("VectorComponents.PointComponents.Component_DeconstructPoint_OBSOLETE --upgrade P=1,2,3", "Upgraded to: Deconstruct\nX = 1")]
    // mended: the hexagon's corner array was never made; written: the sphere cloud's momentum (Motion)
    [InlineData("\"Grid Hexagonal [OBSOLETE]\" P=plane(0,0,0) R=2 S=1", "C = PolylineCurve(1,0,0; 0.5,0.866025403784439,0;")]
    [InlineData("\"Spherical Cloud\" C=0,0,0 R=2 N=2", "C = 0.308369460466412,1.37448647408848,-1.41975181225433 | -0.308763235422135,-1.37421701561862,1.41992706095627")]
    public void Solves(string line, string expected)
    {
        Assert.Contains(Solve.Tiny(expected), Solve.Run(line));
    }
}
