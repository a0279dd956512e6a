/*
 * Builds a .NET assembly from a syntax tree's generated VB source and creates an object from it by
 * the tree's name. LoadOrCompileShellObject first tries to load an existing DLL at the tree's
 * compile path. If that fails, it compiles and then loads again. The plug-in settings key
 * "<Name>_ShellVersion" ties the DLL on disk to the tree's Version. Only a successful compile to
 * disk writes that key, and a load is refused unless it matches the tree's current Version.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;

namespace Syntax;

internal static class CustomSyntaxCompiler
{
    /// <summary>
    ///     loads the shell object if it exists or creates it
    /// </summary>
    public static object LoadOrCompileShellObject(SyntaxTree iTree)
    {
        // A DLL that is missing or out of date gives null here, which sends control on to
        // compiling.
        var shellObject = LoadShellObject(iTree);
        if (shellObject != null)
            return shellObject;
        if (!CompileShellObject(iTree))
        {
            Interaction.MsgBox(string.Format("Compilation of shell object {0} failed...", iTree.Name),
                MsgBoxStyle.Exclamation, "RhinoScriptEditor dll compiler");
            return null;
        }

        // Loads again because compiling only writes the DLL to disk and records its version; it
        // does not create the object.
        shellObject = LoadShellObject(iTree);
        if (shellObject == null)
        {
            Interaction.MsgBox(string.Format("Loading of shell object {0} failed...", iTree.Name),
                MsgBoxStyle.Exclamation, "RhinoScriptEditor dll loader");
            return null;
        }

        return shellObject;
    }

    /// <summary>
    ///     private function, first try to load the shell object in the assembly
    /// </summary>
    private static object LoadShellObject(SyntaxTree iTree)
    {
        object result = null;

        // check for existence of temp dll
        if (!File.Exists(iTree.CompilePath))
            return result;

        // ensure consistency between compile file and syntaxtree
        if (EditScriptPlugIn.ThePlugIn.Settings.GetInteger(iTree.Name + @"_ShellVersion", -1) != iTree.Version)
            return null;

        // Only CreateInstance below is guarded, so an exception from LoadFile reaches the caller.
        var asm = System.Reflection.Assembly.LoadFile(iTree.CompilePath);
        try
        {
            // The type name is matched ignoring case; if no type has that name, the result is
            // null.
            result = asm.CreateInstance(iTree.Name, true);
        }
        catch (Exception)
        {
            return null;
        }

        return result;
    }

    /// <summary>
    ///     private function
    /// </summary>
    private static bool CompileShellObject(SyntaxTree iTree)
    {
        if (!CompileSyntaxTree(iTree))
            return false;

        return true;
    }

    public static bool CompileSyntaxTree(SyntaxTree tree)
    {
        return CompileSyntaxTree(tree, false);
    }

    public static bool CompileSyntaxTree(SyntaxTree tree, bool memoryAssembly)
    {
        return CompileSyntaxTree(tree, memoryAssembly, null);
    }

    /// <summary>
    /// When memoryAssembly is false, the output goes to tree.CompilePath and the version setting is
    /// updated. When it is true, the assembly is only generated in memory and the setting is left
    /// alone. Messages are formatted only when log is not null.
    /// </summary>
    public static bool CompileSyntaxTree(SyntaxTree tree, bool memoryAssembly, string log)
    {
        var cp = new CompilerParameters();
        if (!memoryAssembly)
            cp.OutputAssembly = tree.CompilePath;
        // References come from the system assembly list supplied by Rhino's host utilities.
        cp.ReferencedAssemblies.AddRange(Rhino.Runtime.HostUtils.GetSystemReferenceAssemblies().ToArray());
        cp.WarningLevel = 3;
        cp.CompilerOptions = "/target:library";
        cp.GenerateExecutable = false;
        cp.GenerateInMemory = memoryAssembly;
        cp.IncludeDebugInformation = false;

        var crs = new CompilerResults(
            new TempFileCollection(Path.GetDirectoryName(tree.CompilePath), false));

        var provider = new Rhino.RoslynVBCodeProvider();
        crs = provider.CompileAssemblyFromSource(cp, tree.DotNETSource());

        foreach (var iMessage in crs.Output)
            if (log != null)
                log += string.Format("Compiler message: {0}", iMessage) + "\r\n";
        foreach (CompilerError iMessage in crs.Errors)
            if (log != null)
            {
                if (iMessage.IsWarning)
                    log += string.Format("Compiler warning: {0}", iMessage.ErrorNumber) + "\r\n";
                else
                    log += string.Format("Compiler error: {0}", iMessage.ErrorNumber) + "\r\n";
                log += string.Format(" Line : {0}", iMessage.Line) + "\r\n";
                log += string.Format(" Message: {0}", iMessage.ErrorText) + "\r\n";
            }

        // Warnings alone do not fail the compile; only real errors return false.
        if (crs.Errors.HasErrors)
            return false;

        // The version is stored only after an error-free build to disk, which is what
        // LoadShellObject checks.
        if (!memoryAssembly)
            EditScriptPlugIn.ThePlugIn.Settings.SetInteger(tree.Name + @"_ShellVersion", tree.Version);

        return true;
    }
}
