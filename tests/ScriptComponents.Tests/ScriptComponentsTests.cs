/*
 * Drives script components through the host start: each test writes a '-component' line, sometimes
 * followed by answer lines for windows and menus, runs it in one host process through
 * HostStart.Run, and checks the printed output. Solve wraps the single-component case in a fresh
 * 'solve' folder. Tests that need several components in one process, files on disk or a compiled
 * library call HostStart directly. HostStart.Folder deletes and recreates a folder by name, so a
 * test that reuses a name starts from an empty folder.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The script components' jobs, each through component lines of the host start.</summary>
public class ScriptComponentsTests
{
    /// <summary>
    /// Builds the host's input with the component line first and each answer on its own following
    /// line, so Solve("X", "a", "b") sends '-component X', 'a' and 'b'.
    /// </summary>
    static string Solve(string line, params string[] answers)
    {
        var lines = new string[answers.Length + 1];
        lines[0] = "-component " + line;
        answers.CopyTo(lines, 1);
        return HostStart.Run(HostStart.Folder("solve"), lines);
    }

    /// <summary>
    /// Each case sets ScriptSource through --set and passes inputs as name[:hint]=value. Worked
    /// cases: 1 + 2 prints 3; the list 1|2|3 doubled prints '2 | 4 | 6'; radius 2.5 times the V
    /// length 3 of rect(0,0,2,3) gives 7.5. The tree has branches {0;1} holding 1|2 and {0;2}
    /// holding 3, so BranchCount is 2 and Branch(1) is 3.
    /// </summary>
    [Theory]
    // item inputs without hints, and a line printed to [out]
    [InlineData("\"C# Script\" \"--set\" \"ScriptSource=A = (double)x + (double)y; Print(nameof(A));\" x=1 y=2", "out = A\nA = 3")]
    // a list input with a hint, a list output
    [InlineData("\"C# Script\" \"--set\" \"ScriptSource=A = x.Select(v => v * 2);\" x:list:double=1|2|3", "A = 2 | 4 | 6")]
    // geometry hinted and made
    [InlineData("\"C# Script\" \"--set\" \"ScriptSource=A = new Point3d(x.X, y, 0);\" x:Point3d=1,5,0 y:int=2", "A = 1,2,0")]
    // circle and two-dimensional domain hints
    [InlineData("\"C# Script\" \"--set\" \"ScriptSource=A = x.Radius * y.V.Length;\" x:Circle=circle(1,2,3,2.5) y:UVInterval=rect(0,0,2,3)", "A = 7.5")]
    // a tree input keeps its branches, each reached by its index
    [InlineData("\"C# Script\" \"--set\" \"ScriptSource=Print(x.BranchCount.ToString()); A = x.Branch(1);\" x:tree={0;1}1|2{0;2}3", "out = 2\nA = 3")]
    public void CSharpScriptRunsTheUsersCode(string line, string expected)
    {
        // Contains is used because the host prints other lines around the component's results, and
        // an expected text such as 'out = A\nA = 3' also fixes that the Print line comes first.
        Assert.Contains(expected, Solve(line));
    }

    [Fact]
    public void CompileErrorGoesToOutAndMessages()
    {
        // Only x is an input, so z is unknown and compiling fails with CS0103.
        var output = Solve("\"C# Script\" \"--set\" \"ScriptSource=A = z;\" x=1");
        // The compile error must appear twice, once as the out text and once as an 'Error:'
        // message line; the line number is matched loosely with \d+.
        Assert.Matches(@"out = Error \(CS0103\): The name `z' does not exist in the current context \(line \d+\)", output);
        Assert.Matches(@"\nError: Error \(CS0103\): .* \(line \d+\)", output);
    }

    [Fact]
    public void RunTimeExceptionIsReportedWithItsLine()
    {
        // The literal passes a backslash and n into the setting. The divisor is a variable, so the
        // script compiles and the fault appears only at run time.
        var output = Solve("\"C# Script\" \"--set\" \"ScriptSource=int a = 0;\\nA = 1 / a;\" x=1");
        Assert.Matches(@"out = error: Attempted to divide by zero\. \(line: [1-9]\d*\)", output);
        Assert.Matches(@"\nError: Attempted to divide by zero\. \(line: [1-9]\d*\)", output);
    }

    [Fact]
    public void SameSourceUsesTheCachedType()
    {
        // Print writes the location of the assembly that the script's type was loaded from.
        const string code = "\"ScriptSource=A = x; Print(GetType().Assembly.Location);\"";
        // All three components run in one host process: the first two share their source and
        // differ only in x, and the third has a different source and input y.
        var output = HostStart.Run(HostStart.Folder("cache"), "-component \"C# Script\" --set " + code + " x=1", "-component \"C# Script\" --set " + code + " x=2",
            "-component \"C# Script\" --set \"ScriptSource=A = y; Print(GetType().Assembly.Location);\" y=3");
        // Captures each printed assembly path; one is expected per component.
        var dlls = Regex.Matches(output, @"out = (\S+\.dll)");
        Assert.Equal(3, dlls.Count);
        // An equal path means the second component reused the first compiled assembly; a different
        // path for the third shows that new source is compiled again.
        Assert.Equal(dlls[0].Groups[1].Value, dlls[1].Groups[1].Value);
        Assert.NotEqual(dlls[0].Groups[1].Value, dlls[2].Groups[1].Value);
        // The reused type still reads the second component's own input, x=2.
        Assert.Contains("A = 2", output);
    }

    [Fact]
    public void ObsoleteScriptUpgradesWithItsSource()
    {
        // --upgrade swaps in the new component with the same source, so the output names it and
        // then runs it: 2 * 3 = 6, and out is (none) because nothing is printed.
        var output = Solve("Component_CSNET_Script_OBSOLETE --set \"ScriptSource=A = (double)x * 3;\" --upgrade x=2");
        Assert.Contains("Upgraded to: C# Script\nout = (none)\nA = 6", output);
    }

    [Fact]
    public void LegacyScriptRuns()
    {
        // nameof(x) prints the literal name x, and the list 4|5 passes through unchanged to A.
        Assert.Contains("out = x\nA = 4 | 5", Solve("ComponentLegacyCsScript --set \"ScriptSource=A = x; Print(nameof(x));\" x:list=4|5"));
    }

    [Fact]
    public void VisualBasicScriptsRun()
    {
        // Two VB components run in one process; 4 * 2 gives 8 and 4 + 1 gives 5, and the expected
        // text fixes their order and that only the first prints to out.
        var output = HostStart.Run(HostStart.Folder("vb"), "-component Component_VBNET_Script_OBSOLETE --set \"ScriptSource=A = x * 2 : Print(x.ToString())\" x=4",
            "-component ComponentLegacyVbScript --set \"ScriptSource=A = x + 1\" x:Double=4");
        Assert.Contains("out = 4\nA = 8\nout = (none)\nA = 5", output);
    }

    [Fact]
    public void ExportSourceWritesTheGeneratedFile()
    {
        var file = Path.Combine(HostStart.Folder("export"), "script.cs");
        // The answers fill the save dialog: '=path' types the file name and 'Save' confirms it.
        var output = Solve("\"C# Script\" --set \"ScriptSource=A = x;\" --menu \"Export Source\" x=1", "=" + file, "Save");
        Assert.Contains("C# code written to: " + file, output);
        var source = File.ReadAllText(file);
        Assert.Contains("public class Script_Instance : GH_ScriptInstance", source);
        // The generated method takes both x and y as object parameters, and the user's line sits
        // unindented inside the two-space-indented body; carriage returns are stripped so the
        // check holds with either line ending.
        Assert.Contains("private void RunScript(object x, object y, ref object A)\n  {\nA = x;\n  }", source.Replace("\r", ""));
        Assert.DoesNotContain("{5A4F9E75-052F}", source);
    }

    /// <summary>Written with its source and reference, then read back after the library moved: below the file's folder
    /// it is found; elsewhere the broken-reference window asks for it (OK waits for a path that exists).</summary>
    [Fact]
    public void WrittenAndReadBackWithReferenceRepair()
    {
        var folder = HostStart.Folder("file");
        // Refs.dll is compiled in the test folder and referenced by its absolute path; Twice(3) =
        // 6 shows the reference works before the file is written four folders deep.
        var lib = HostStart.Library(folder);
        var file = Path.Combine(folder, "a", "b", "c", "d", "script.xml");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        var written = HostStart.Run(folder, "-component \"C# Script\" --set \"ScriptSource=A = Lib.Twice(x);\" --set ReferenceCount=1 --set \"Reference(0)=" + lib + "\" x:int=3 --write " + file);
        Assert.Contains("A = 6\nWritten: " + file, written);

        // The library moves into a lib folder beside script.xml, and Twice(4) = 8 after reading
        // back shows the reference was resolved again.
        var moved = Path.Combine(Path.GetDirectoryName(file), "lib", "Refs.dll");
        Directory.CreateDirectory(Path.GetDirectoryName(moved));
        File.Move(lib, moved);
        Assert.Contains("A = 8", HostStart.Run(folder, "-component \"C# Script\" --read " + file + " x=4"));

        // Outside the file's folder tree the library is found only through the window: the first
        // OK is refused, '=' types the new path, the second OK accepts it, and Twice(5) = 10.
        var elsewhere = Path.Combine(folder, "elsewhere.dll");
        File.Move(moved, elsewhere);
        var asked = HostStart.Run(folder, "-component \"C# Script\" --read " + file + " x=5", "OK", "=" + elsewhere, "OK");
        Assert.Contains("Window: Assembly Reference could not be resolved\nButton not enabled: OK\nout = (none)\nA = 10", asked);
    }

    [Fact]
    public void ManageAssembliesAddsAndRemovesAReference()
    {
        var folder = HostStart.Folder("assemblies");
        var lib = HostStart.Library(folder);
        // The first component adds Refs.dll in Manage Assemblies (type the path, Add, OK), so
        // Twice(4) = 8. The second starts with that reference and removes it there, so Lib is
        // unknown at compile time.
        var output = HostStart.Run(folder, "-component \"C# Script\" --set \"ScriptSource=A = Lib.Twice(x);\" --menu \"Manage Assemblies\" x:int=4", "=" + lib, "Add", "OK",
            "-component \"C# Script\" --set \"ScriptSource=A = Lib.Twice(x);\" --set ReferenceCount=1 --set \"Reference(0)=" + lib + "\" --menu \"Manage Assemblies\" x:int=4", "=" + lib, "Remove", "OK");
        Assert.Contains("Window: Referenced Assemblies\nout = (none)\nA = 8\n", output);
        Assert.Contains("out = Error (CS0103): The name `Lib' does not exist", output);
    }

    // ---- faults mended ----

    [Fact]
    public void CodeEditedInTheObsoleteEditorArrivesAsWritten()
    {
        // The edited source replaces the one set: x * 10 with x = 3 gives 30.
        var output = Solve("Component_CSNET_Script_OBSOLETE --set \"ScriptSource=A = x;\" --menu \"Edit Source\" x:double=3", "1=A = x * 10;", "OK");
        Assert.Contains("out = (none)\nA = 30", output);
    }

    [Fact]
    public void RunTimeExceptionWithoutOutIsReported()
    {
        // 'Remove out' drops the out output, so the exception can only surface as an Error message
        // line.
        var output = Solve("\"C# Script\" --set \"ScriptSource=int a = 0;\\nA = 1 / a;\" --menu \"Remove out\" x=1");
        Assert.Contains("\nError: Attempted to divide by zero.", output);
    }

    [Fact]
    public void DynamicCompilesWithTheRuntimeBinder()
    {
        // dynamic needs the C# runtime binder; d + 1 with d = 2 gives 3, and no 'Exception' text
        // may appear anywhere in the output.
        var output = Solve("\"C# Script\" --set \"ScriptSource=dynamic d = x; A = d + 1;\" x:double=2");
        Assert.Contains("A = 3", output);
        Assert.DoesNotContain("Exception", output);
    }
}
