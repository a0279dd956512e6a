using Xunit;

/// <summary>Each case solves one division component line through the host start. Surfaces are single-face breps (a flat
/// box is one planar face).</summary>
public class DivisionComponentsTests
{
    [Theory]
    [InlineData("Frame C=arc(1,0,0,0,1,0,-1,0,0) t=0", "F = O(1,0,0) X(0,1,0) Y(-1,0,0) Z(0,0,1)")]
    [InlineData("HFrame C=0,0,0,4,0,3 t=1", "F = O(0.8,0,0.6) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    // the vertical start is skipped in both outputs
    [InlineData("HFrames C=0,0,0,0,0,3,3,0,3 N=2", "F = O(0,0,3) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(3,0,3) X(1,0,0) Y(0,1,0) Z(0,0,1)\nt = 1 | 2")]
    [InlineData("\"Perp Frames [OBSOLETE]\" C=0,0,0,4,0,0 N=2", "F = O(4,0,0) X(0,1,0) Y(0,0,1) Z(1,0,0)\nt = 4")]
    [InlineData("PFrames C=0,0,0,4,0,0 N=2", "F = O(0,0,0) X(0,1,0) Y(0,0,1) Z(1,0,0) | O(2,0,0) X(0,1,0) Y(0,0,1) Z(1,0,0) | O(4,0,0) X(0,1,0) Y(0,0,1) Z(1,0,0)\nt = 0 | 2 | 4")]
    [InlineData("PFrame C=0,0,0,4,0,0 t=-1", "F = O(-1,0,0) X(0,1,0) Y(0,0,1) Z(1,0,0)\nWarning: Parameter is not within curve domain")]
    [InlineData("SDivide S=brep(0,0,0,2,1,0) U=2 V=1", "P = {0;0;0} 0,0,0 | 0,1,0 {0;0;1} 1,0,0 | 1,1,0 {0;0;2} 2,0,0 | 2,1,0\nN = {0;0;0} 0,0,1 | 0,0,1 {0;0;1} 0,0,1 | 0,0,1 {0;0;2} 0,0,1 | 0,0,1\nuv = {0;0;0} 0,0,0 | 0,1,0 {0;0;1} 1,0,0 | 1,1,0 {0;0;2} 2,0,0 | 2,1,0")]
    [InlineData("\"Divide Surface [OBSOLETE]\" S=brep(0,0,0,2,1,0) U=2 V=1", "P = 0,0,0 | 0,1,0 | 1,0,0 | 1,1,0 | 2,0,0 | 2,1,0\nN = 0,0,1 | 0,0,1 | 0,0,1 | 0,0,1 | 0,0,1 | 0,0,1\nuv = 0,0,0 | 0,1,0 | 1,0,0")]
    [InlineData("SFrames S=brep(0,0,0,2,1,0) U=2 V=1", "F = {0;0;0} O(0,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(0,1,0) X(1,0,0) Y(0,1,0) Z(0,0,1) {0;0;1} O(1,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(1,1,0) X(1,0,0) Y(0,1,0) Z(0,0,1) {0;0;2} O(2,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(2,1,0) X(1,0,0) Y(0,1,0) Z(0,0,1)\nuv = {0;0;0} 0,0,0 | 0,1,0 {0;0;1} 1,0,0 | 1,1,0 {0;0;2} 2,0,0 | 2,1,0")]
    [InlineData("\"Surface Frames [OBSOLETE]\" S=brep(0,0,0,2,1,0) U=2 V=1", "F = O(0,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(0,1,0) X(1,0,0) Y(0,1,0) Z(0,0,1) | O(1,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1)")]
    public void Solves(string line, string expected)
    {
        Assert.Contains(Solve.Tiny(expected), Solve.Run(line));
    }
}
