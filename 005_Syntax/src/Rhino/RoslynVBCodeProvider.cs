/*
 * Compiles Visual Basic source strings with Roslyn, taking CodeDom CompilerParameters and
 * returning CodeDom CompilerResults. Each source is parsed into its own syntax tree, and the
 * referenced assembly names are resolved to files. Core library references are added when the
 * caller gave none. The compilation is emitted either to memory or to OutputAssembly. Roslyn
 * diagnostics are then filtered and turned into CompilerError entries, so callers get the same
 * shape of result as from a CodeDom provider.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;

namespace Rhino {
  internal class RoslynVBCodeProvider
  {
    /// <summary>
    /// CompiledAssembly is set only when emit succeeds. Compile errors and warnings are returned as
    /// entries in Errors, not thrown.
    /// </summary>
    public CompilerResults CompileAssemblyFromSource(CompilerParameters options, params string[] sources)
    {
      List<Microsoft.CodeAnalysis.SyntaxTree> trees = new List<Microsoft.CodeAnalysis.SyntaxTree>();
      // Each string is parsed separately and with no path argument, so all sources end up as
      // separate trees in one compilation.
      foreach (string s in sources)
      {
        Microsoft.CodeAnalysis.SyntaxTree t = Microsoft.CodeAnalysis.VisualBasic.VisualBasicSyntaxTree.ParseText(s);
        trees.Add(t);
      }
      List<Microsoft.CodeAnalysis.MetadataReference> references = new List<Microsoft.CodeAnalysis.MetadataReference>();
      // Records whether the caller listed mscorlib, so the fallback core references below are
      // skipped in that case. The match ignores directory, extension and case, so
      // "C:\x\MSCORLIB.dll" counts.
      bool found_mscorlib = false;
      foreach(string refname in options.ReferencedAssemblies)
      {
        if(string.Equals(Path.GetFileNameWithoutExtension(refname), "mscorlib", StringComparison.InvariantCultureIgnoreCase))
          found_mscorlib = true;

        // A name that is not an existing file, such as a bare "System.dll", is looked for in the
        // directory of the runtime's core library. If it is not there either, it is dropped and no
        // reference is added.
        if(!File.Exists(refname))
        {
          string guess = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), refname);
          if(File.Exists(guess))
          {
            references.Add(Microsoft.CodeAnalysis.MetadataReference.CreateFromFile(guess));
          }
        }
        else
        {
          references.Add(Microsoft.CodeAnalysis.MetadataReference.CreateFromFile(refname));
        }
      }

      // Without CoreAssemblyFileName or a listed mscorlib, the compilation would have no
      // System.Object. Both mscorlib, loaded by full name, and the assembly that defines object
      // are added.
      if(string.IsNullOrEmpty(options.CoreAssemblyFileName) && !found_mscorlib)
      {
        System.Reflection.Assembly mscorlib = System.Reflection.Assembly.Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        if(mscorlib != null)
        {
          references.Add(Microsoft.CodeAnalysis.MetadataReference.CreateFromFile(mscorlib.Location));
        }
        references.Add(Microsoft.CodeAnalysis.MetadataReference.CreateFromFile(typeof(object).Assembly.Location));
      }

      // Under TreatWarningsAsErrors, generalDiagnosticOption escalates every warning to an error,
      // so a warning alone makes emit fail. Otherwise each diagnostic keeps its own severity.
      Microsoft.CodeAnalysis.ReportDiagnostic report;
      if(options.TreatWarningsAsErrors)
        report = Microsoft.CodeAnalysis.ReportDiagnostic.Error;
      else
        report = Microsoft.CodeAnalysis.ReportDiagnostic.Default;
      // Because embedVbCoreRuntime is on, the VB runtime helpers are compiled into the output, so
      // the reference list does not need the VB runtime library.
      Microsoft.CodeAnalysis.VisualBasic.VisualBasicCompilationOptions voptions = new Microsoft.CodeAnalysis.VisualBasic.VisualBasicCompilationOptions(
                                                                                                                                                        Microsoft.CodeAnalysis.OutputKind.DynamicallyLinkedLibrary,
                                                                                                                                                        scriptClassName: "Script",
                                                                                                                                                        rootNamespace: null,
                                                                                                                                                        optionStrict: Microsoft.CodeAnalysis.VisualBasic.OptionStrict.Off,
                                                                                                                                                          optionInfer: true,
                                                                                                                                                          optionExplicit: true,
                                                                                                                                                          optionCompareText: false,
                                                                                                                                                          embedVbCoreRuntime: true,
                                                                                                                                                          optimizationLevel: Microsoft.CodeAnalysis.OptimizationLevel.Debug,
                                                                                                                                                          checkOverflow: true,
                                                                                                                                                          generalDiagnosticOption: report,
                                                                                                                                                          xmlReferenceResolver: null
                                                                                                                                                          );
      // The assembly name is the output file name without directory or extension, e.g.
      // "C:\temp\abc.dll" gives "abc".
      Microsoft.CodeAnalysis.VisualBasic.VisualBasicCompilation csc = Microsoft.CodeAnalysis.VisualBasic.VisualBasicCompilation.Create(
                                                                                                                                        Path.GetFileNameWithoutExtension(options.OutputAssembly),
                                                                                                                                        trees,
                                                                                                                                        references,
                                                                                                                                        voptions);
      CompilerResults results = new CompilerResults(options.TempFiles);
      Microsoft.CodeAnalysis.Emit.EmitResult compileresults;
      // In-memory mode emits into a buffer and loads the bytes, so no file is written and
      // OutputAssembly only supplies the assembly name.
      if(options.GenerateInMemory)
      {
        using(MemoryStream arr = new MemoryStream())
        {
          compileresults = csc.Emit(arr);
          if(compileresults.Success)
          {
            arr.Seek(0, SeekOrigin.Begin);
            results.CompiledAssembly = System.Reflection.Assembly.Load(arr.ToArray());
          }
        }
      }
      else
      {
        // On failure any file at OutputAssembly is deleted, so an assembly already there is not
        // left behind as if it were this build's output.
        compileresults = Microsoft.CodeAnalysis.FileSystemExtensions.Emit(csc, options.OutputAssembly);
        if(compileresults.Success)
        {
          results.CompiledAssembly = Rhino.Runtime.HostUtils.LoadAssemblyFrom(options.OutputAssembly);
        }
        else if(File.Exists(options.OutputAssembly))
          File.Delete(options.OutputAssembly);
      }

      // Each kept diagnostic becomes one CompilerError. E.g. with WarningLevel 3, a level-4
      // warning is dropped, while a level-2 warning and all errors are added. A negative
      // WarningLevel turns the level filter off.
      foreach(var diag in compileresults.Diagnostics)
      {
        // As in CodeDom, warnings whose level is above options.WarningLevel are dropped, and so are
        // hidden diagnostics (unused imports), which the compiler never prints. Errors have level 0
        // and are always kept.
        if(diag.Severity != Microsoft.CodeAnalysis.DiagnosticSeverity.Hidden && !(diag.WarningLevel > 0 && options.WarningLevel >= 0 && diag.WarningLevel > options.WarningLevel))
        {
          var pos = diag.Location.GetLineSpan();
          // Roslyn positions start at 0; CodeDom's, like the editor's, start at 1.
          int line = pos.StartLinePosition.Line + 1;
          int col = pos.StartLinePosition.Character + 1;
          var tree = diag.Location.SourceTree;
          string file = null;
          if(tree != null)
            file = tree.FilePath;
          string errorId = diag.Id;
          string message = diag.GetMessage();
          CompilerError err = new CompilerError(file, line, col, errorId, message);
          // Flagged as a warning only when its level is above 0 and warnings are not treated as
          // errors. E.g. a level-1 warning under TreatWarningsAsErrors is reported with IsWarning
          // false.
          err.IsWarning = options.TreatWarningsAsErrors == false && diag.WarningLevel > 0;
          results.Errors.Add(err);
        }
      }
      return results;
    }
  }
}
