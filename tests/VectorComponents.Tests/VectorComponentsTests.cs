using System.Linq;
using System.Windows.Forms;
using VectorComponents.VectorComponents;
using Xunit;

/// <summary>Each case solves one vector component line through the host start.</summary>
public class VectorComponentsTests
{
    [Theory]
    [InlineData("Vec X=3 Y=4", "V = 3,4,0\nL = 5")]
    [InlineData("DeVec V=1,2,3", "X = 1\nY = 2\nZ = 3")]
    [InlineData("\"Unit X\" F=2.5", "V = 2.5,0,0")]
    [InlineData("\"Unit Y\"", "V = 0,1,0")]
    [InlineData("\"Unit Z\" F=-3", "V = 0,0,-3")]
    [InlineData("Angle A=1,0,0 B=0,1,0", "A = 1.5707963267949\nR = 4.71238898038469")]
    [InlineData("Angle A=1,0,0 B=0,1,0 P=plane(0,0,0,0,1,0,1,0,0)", "A = 4.71238898038469\nR = 1.5707963267949")]
    [InlineData("VLen V=3,4,0", "L = 5")]
    [InlineData("Vec2Pt A=1,1,0 B=4,5,0 U=true", "V = 0.6,0.8,0\nL = 1")]
    [InlineData("Unit V=0,0,5", "V = 0,0,1")]
    [InlineData("Rev V=1,-2,3", "V = -1,2,-3")]
    [InlineData("Amp V=3,4,0 A=10", "V = 6,8,0")]
    [InlineData("VRot V=1,0,0 X=0,0,2 A@deg=180", "V = -1,1.22464679914735E-16,0")]
    [InlineData("XProd A=2,0,0 B=0,3,0", "V = 0,0,6\nL = 6")]
    [InlineData("DProd A=1,2,3 B=4,5,6", "D = 32")]
    [InlineData("Angle A=0,0,1 B=1,0,0 P=plane(0,0,0)", "A = (none)\nR = (none)\nError: First vector is zero-length after projection onto the Plane")]
    public void Solves(string line, string expected)
    {
        Assert.Contains(Solve.Tiny(expected), Solve.Run(line));
    }

    // Display only: the data part runs without messages, the drawing is plain.
    [Theory]
    [InlineData("VDis A=0,0,0|1,1,1 V=1,1,1")]
    [InlineData("VDisEx P=0,0,0 V=1,0,0 C=text(255,0,0) W=3")]
    public void Displays(string line)
    {
        Assert.Equal("", Solve.Run(line).Trim());
    }

    // "Apply Gradient" was appended with its state as the enabled flag, so it could never be switched on.
    [Fact]
    public void ApplyGradientMenuItemIsEnabled()
    {
        var menu = new ToolStripDropDown();
        new Component_VectorDisplay().AppendMenuItems(menu);
        var item = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Apply Gradient");
        Assert.True(item.Enabled);
        Assert.False(item.Checked);
    }
}
