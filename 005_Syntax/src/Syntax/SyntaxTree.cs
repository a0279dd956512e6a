using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Syntax
{
  /// <summary>
  /// A script object known to the editor (its name, version and methods with their parameters), read
  /// from a .syntaxml file or defined in code. Its shell is a .NET class with the same members, built
  /// from DotNETSource(), whose instance serves code completion.
  /// </summary>
  class SyntaxTree
  {
    public class Method
    {
      public string Name;
      public string[] Parameters;
    }

    public string Name { get; private set; }
    public int Version { get; private set; }
    public List<Method> Methods { get; } = new List<Method>();
    public object Instance { get; private set; }

    /// <summary>Where the shell library is built (the temporary folder, by name and version).</summary>
    public string CompilePath
    {
      get { return Path.Combine(Path.GetTempPath(), "ScriptEditor", string.Format("{0}_{1}.dll", Name, Version)); }
    }

    /// <summary>The core tree: the VBScript functions the editor's own generated code calls.</summary>
    public static SyntaxTree CreateCoreTree(XMLLog log)
    {
      var tree = new SyntaxTree { Name = "VBScript", Version = 1 };
      tree.Methods.Add(new Method { Name = "UBound", Parameters = new[] { "arrayName" } });
      tree.Methods.Add(new Method { Name = "Array", Parameters = new[] { "arglist" } });
      return tree;
    }

    /// <summary>Reads a .syntaxml file: a SyntaxTree element (Name, Version) of Method elements with Parameter elements.</summary>
    public static SyntaxTree Read(string path, XMLLog log)
    {
      try
      {
        var root = XDocument.Load(path).Root;
        var tree = new SyntaxTree { Name = (string)root.Attribute("Name"), Version = (int?)root.Attribute("Version") ?? 0 };
        foreach (var m in root.Elements("Method"))
          tree.Methods.Add(new Method { Name = (string)m.Attribute("Name"), Parameters = m.Elements("Parameter").Select(p => (string)p.Attribute("Name")).ToArray() });
        return tree;
      }
      catch (Exception ex)
      {
        log.Add(string.Format("{0}: {1}", path, ex.Message));
        return null;
      }
    }

    public void SortContent()
    {
      Methods.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
    }

    public void InstantiateInstance()
    {
      Directory.CreateDirectory(Path.GetDirectoryName(CompilePath));
      Instance = CustomSyntaxCompiler.LoadOrCompileShellObject(this);
    }

    /// <summary>The shell class in Visual Basic; members that are .NET keywords are bracketed.</summary>
    public string DotNETSource()
    {
      var vb = new StringBuilder();
      vb.AppendLine("Public Class " + Name);
      foreach (var m in Methods)
      {
        var name = ParserUtil.IsDotNETKeyword(m.Name) ? "[" + m.Name + "]" : m.Name;
        var args = string.Join(", ", m.Parameters.Select(p => "Optional ByVal " + p + " As Object = Nothing"));
        vb.AppendLine(string.Format("  Public Function {0}({1}) As Object", name, args));
        vb.AppendLine("    Return Nothing");
        vb.AppendLine("  End Function");
      }
      vb.AppendLine("End Class");
      return vb.ToString();
    }
  }
}
