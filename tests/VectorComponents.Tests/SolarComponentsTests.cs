using Xunit;

/// <summary>Solves the (hidden) Solar Incidence component through the host start.</summary>
public class SolarComponentsTests
{
    [Fact]
    public void GreenwichMidsummerNoonInARotatedFrame()
    {
        // Sun 61.95 degrees up, a little east of south; the frame's X axis is world Y.
        var output = Solve.Run("\"Solar Incidence\" L=0,51.48,0 T=text(2024-06-21T12:00:00Z) P=plane(0,0,0,0,1,0,-1,0,0)");
        Assert.Contains("D = -0.4701487", output);
        Assert.Contains("E = 1.0812657", output);
        Assert.Contains("H = True", output);
    }
}
