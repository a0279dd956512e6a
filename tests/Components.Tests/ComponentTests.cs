/*
 * Runs single component lines through the Host.exe start program under mono and checks what it
 * prints. Run loads the three component libraries that sit beside the test assembly. It feeds one
 * "-component" line on standard input and returns standard output followed by standard error. Each
 * expectation is a substring of that text, so a case can check only part of the output. For
 * example, the Shear case checks just the first row of its transform.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Components.Tests
{
    /// <summary>Each case runs one component line through the host start (Host.exe) with the three component libraries loaded.</summary>
    public class ComponentTests
    {
        /// <summary>
        /// CodeBase is a URI, so it goes through Uri.LocalPath to give a file path whose directory
        /// holds Host.exe and the libraries.
        /// </summary>
        static readonly string Bin = Path.GetDirectoryName(new System.Uri(typeof(ComponentTests).Assembly.CodeBase).LocalPath);

        static string Run(string line)
        {
            // Each library path is wrapped in quotes so a directory with spaces still reaches the
            // host as one argument.
            var libs = new[] { "AnalysisComponents", "SurfaceComponentsSolidComponents", "LinearXForms" }
                .Select(n => "\"" + Path.Combine(Bin, n + ".dll") + "\"");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Host.exe") + "\" " + string.Join(" ", libs))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(start))
            {
                // The host receives exactly one component line, so each run solves one component.
                p.StandardInput.WriteLine("-component " + line);
                // Closing standard input tells the host there is no more input, so it can finish
                // instead of waiting.
                p.StandardInput.Close();
                // Results and warnings or errors may come on either stream, so both are joined
                // into one string to search.
                var output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                // Carriage returns are dropped so that expectations written with "\n" match on any
                // platform.
                return output.Replace("\r", "");
            }
        }

        /// <summary>
        /// The expected numbers come from simple polylines. 0,0,0 to 3,4,0 is 5 long and on to
        /// 3,4,12 is 12 more, so Length gives 17. The domain 0.5..1.5 covers half of each segment
        /// (2.5 + 6 = 8.5). Parameter 1.5 splits the curve into 5 + 6 = 11 before and 6 after.
        /// </summary>
        [Theory]
        // 010 curve analysis
        [InlineData("Closed C=0,0,0,1,0,0,1,1,0,0,0,0", "C = True\nP = False")]
        [InlineData("AnalysisComponents.Component_Closed_OBSOLETE C=0,0,0,1,0,0", "C = False")]
        [InlineData("\"Closed [OBSOLETE]\" --upgrade C=circle(0,0,0,2)", "Upgraded to: Closed\nC = True\nP = True")]
        [InlineData("\"End Points\" C=0,0,0,3,4,0", "S = 0,0,0\nE = 3,4,0")]
        [InlineData("Length C=0,0,0,3,4,0,3,4,12", "L = 17")]
        [InlineData("\"Length Domain\" C=0,0,0,3,4,0,3,4,12 D=0.5,1.5", "L = 8.5")]
        [InlineData("\"Length Parameter\" C=0,0,0,3,4,0,3,4,12 P=1.5", "L- = 11\nL+ = 6")]
        [InlineData("\"Curve Domain\" C=0,0,0,3,4,0,3,4,12 D=0,10", "C = PolylineCurve(0,0,0; 3,4,0; 3,4,12) D(0,10)\nD = 0,2")]
        [InlineData("\"Segment Lengths\" C=0,0,0,3,4,0,3,4,12,4,4,12", "Sl = 1\nSd = 2,3\nLl = 12\nLd = 1,2")]
        [InlineData("Planar C=arc(1,0,0,0,1,0,-1,0,0)", "p = True\nP = O(0,0,0) X(1,0,0) Y(0,1,0) Z(0,0,1)\nD = 0")]
        [InlineData("Planar C=0,0,0,1,0,0,1,1,0,1,1,1", "p = False")]
        // 020 split: the kernel split is not available, so the component's failure branch returns the brep
        [InlineData("\"Split Brep\" B=brep(0,0,0,1,1,1) C=brep(0.5,0,0,2,1,1)", "R = Brep(0,0,0;1,0,0;1,1,0;0,1,0;0,0,1;1,0,1;1,1,1;0,1,1)\nWarning: Split did not succeed")]
        // 030 transforms, morph, array, trigonometry and matrices
        [InlineData("Orient G=1,0,0 A=plane(0,0,0) B=plane(10,0,0,0,1,0,-1,0,0)", "G = 10,1,0\nX = Transform(0,-1,0,10; 1,0,0,0; 0,0,1,0; 0,0,0,1)")]
        [InlineData("LinearXForms.Component_Orient_OBSOLETE G=1,0,0 A=plane(0,0,0) B=plane(10,0,0,0,1,0,-1,0,0)", "G = 10,1,0")]
        [InlineData("\"Box Mapping\" G=1,1,1 S=box(0,0,0,2,2,2) T=box(10,0,0,14,1,2)", "G = 12,0.5,1")]
        [InlineData("\"Rectangle Mapping\" G=1,1,0 S=rect(0,0,2,2) T=rect(10,0,14,1)", "G = 12,0.5,0")]
        [InlineData("\"Shear Angle\" G=0,0,2 P=plane(0,0,0) Ax=0 Ay=0.7853981633974483", "G = 1.41421356237309,0,1.4142135623731")]
        [InlineData("LinearXForms.Component_ShearAngle_OBSOLETE G=0,0,2 P=plane(0,0,0) Ax=0 Ay=0.7853981633974483", "G = 1.41421356237309,0,1.4142135623731")]
        [InlineData("Shear G=0,0,2 P=plane(0,0,0) Grip=0,0,1 T=1,0,1", "G = 2,0,2\nX = Transform(1,0,1,0;")]
        [InlineData("LinearXForms.Component_ShearVector_OBSOLETE G=0,0,2 P=plane(0,0,0) Grip=0,0,1 T=1,0,1", "G = 2,0,2")]
        [InlineData("\"Curve Array\" G=0,0,0 C=0,0,0,4,0,0 N=3", "G = 0,0,0 | 2,0,0 | 4,0,0")]
        [InlineData("\"Bend Deform\" G=poly(0,0,0,4,0,0) B=arc(0,0,0,1.41421356237,0.58578643763,0,2,2,0)", ",2.8584073")]
        [InlineData("RTrig A@deg=30 R=2", "P = 1\nQ = 1.73205080756888\nR = 2")]
        [InlineData("Trig A@deg=90 B@deg=45 P=2", "C = 0.785398163397448\nP = 2\nQ = 1.41421356237309\nR = 1.41421356237309")]
        [InlineData("CCentre A=0,0,0 B=4,0,0 C=1,3,0", "C = 2,1,0\nAB = Line(2,0,0; 2,2,0)")]
        [InlineData("\"Transform Matrix\" Number=1|0|0|5|0|1|0|6|0|0|1|7|0|0|0|1", "Output = Transform(1,0,0,5; 0,1,0,6; 0,0,1,7; 0,0,0,1)")]
        [InlineData("\"Display Matrix\" Transform=xform(1,0,0,5,0,1,0,6,0,0,1,7,0,0,0,1)", "Output = Matrix(1,0,0,5; 0,1,0,6; 0,0,1,7; 0,0,0,1)")]
        public void Solves(string line, string expected)
        {
            // The check is Contains, not Equal, so any extra output the host prints around the
            // expected lines is allowed.
            Assert.Contains(expected, Run(line));
        }

        [Fact]
        public void RainBasinWritesDrainageImage()
        {
            // The image goes to a fixed temp path and is deleted first, so a file left by an
            // earlier run cannot satisfy the checks.
            var png = Path.Combine(Path.GetTempPath(), "rainbasin-test.png");
            File.Delete(png);
            // The mesh is one quad over four vertices at heights 1, 0, 0 and 1, and P names the
            // PNG file that the component writes.
            Run("\"Rain Basin Measurer\" S=mesh(0,0,1,2,0,0,2,2,0,0,2,1;0,1,2,3) A=0.5 P=" + png);
            using (var image = new Bitmap(png))
            {
                Assert.Equal(new Size(4, 4), image.Size);
                // A non-white corner pixel shows that the drainage result was painted, not just
                // that a blank file of the right size exists.
                Assert.NotEqual(Color.White.ToArgb(), image.GetPixel(0, 0).ToArgb());
            }
        }

        /// <summary>
        /// These cases cover error messages and boundaries. 100° + 100° is more than 180°, so Trig
        /// reports an error. The reversed domain 1.5..0.5 gives the signed length -8.5. Without D,
        /// Curve Domain keeps the curve's own domain 0..5, which is the length of the 3,4,0 line.
        /// </summary>
        [Theory]
        [InlineData("Trig A@deg=100 B@deg=100", "Error: Alpha and Beta angles sum up to more than Pi")]
        [InlineData("\"Transform Matrix\" Number=1|2|3", "Output = (none)\nError: A Transformation Matrix requires a list of exactly 16 numbers")]
        [InlineData("\"Box Mapping\" G=1,1,1 S=box(0,0,0,0,2,2) T=box(10,0,0,14,1,2)", "Error: Source box cannot be degenerate")]
        [InlineData("\"Bend Deform\" G=1,0,0 B=arc(0,0,0,0.000000001,0.000000001,0,0.000000002,0,0)", "Error: Bending arc segment is too small")]
        [InlineData("Length", "L = (none)\nWarning: Input parameter C failed to collect data")]
        [InlineData("\"Length Domain\" C=0,0,0,3,4,0,3,4,12 D=1.5,0.5", "L = -8.5")]
        [InlineData("\"Curve Domain\" C=0,0,0,3,4,0", "C = LineCurve(0,0,0; 3,4,0) D(0,5)\nD = 0,5")]
        // A right triangle: one bisector runs parallel to an edge, which must not count as a meeting at its start.
        [InlineData("CCentre A=0,0,0 B=2,0,0 C=0,2,0", "C = 1,1,0\nAB = Line(1,0,0; 1,1,0)")]
        public void ReportsErrorsAndEdgeCases(string line, string expected)
        {
            Assert.Contains(expected, Run(line));
        }
    }
}
