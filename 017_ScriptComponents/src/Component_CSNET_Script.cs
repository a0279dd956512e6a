/*
 * Builds a C# scripting component by filling text templates with code generated from the
 * component's current input and output parameters, then compiling the result with
 * CSharpCodeProvider. CreateSourceForEdit and CreateSourceForCompile both merge the user's
 * imports, RunScript parameter list, script body and additional code into a template. The compile
 * path also inserts input assignments, output declarations, the RunScript call arguments and
 * output assignments. Every generated name goes through MungeParameterName, so a nickname that
 * matches a C# keyword is emitted with an @ prefix. Outputs below FirstOutputIndex are never
 * turned into script variables.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Text;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.GUI.Script;
using Microsoft.CSharp;

namespace ScriptComponents
{
  /// <summary>
  /// C# flavour of Component_AbstractScript that supplies the C#-specific type hints, template code
  /// generation, compiler and help text.
  /// </summary>
  public class Component_CSNET_Script : Component_AbstractScript
  {
    /// <summary>
    /// Lazily filled by MungeParameterName and shared by all instances: each key is a keyword in
    /// upper case, and each value is the keyword as listed.
    /// </summary>
    private static SortedDictionary<string, string> m_keywords;

    public Component_CSNET_Script()
      : base("C# Script", "C#", "A C#.NET scriptable component")
    { }

    /// <summary>
    /// A new list is built on every read; the GH_HintSeparator entries split the hints into groups
    /// (none, scalar and value types, vector-like types, curve and solid geometry).
    /// </summary>
    protected override List<IGH_TypeHint> AvailableTypeHints
    {
      get {
        return new List<IGH_TypeHint>() {
          new GH_NullHint(),
          new GH_HintSeparator(),
          new GH_BooleanHint_CS(),
          new GH_IntegerHint_CS(),
          new GH_DoubleHint_CS(),
          new GH_ComplexHint(),
          new GH_StringHint_CS(),
          new GH_DateTimeHint(),
          new GH_ColorHint(),
          new GH_GuidHint(),
          new GH_HintSeparator(),
          new GH_Point3dHint(),
          new GH_Vector3dHint(),
          new GH_PlaneHint(),
          new GH_IntervalHint(),
          new GH_UVIntervalHint(),
          new GH_Rectangle3dHint(),
          new GH_BoxHint(),
          new GH_TransformHint(),        
          new GH_HintSeparator(),
          new GH_LineHint(),
          new GH_CircleHint(),
          new GH_ArcHint(),
          new GH_PolylineHint(),
          new GH_CurveHint(),
          new GH_SurfaceHint(),
          new GH_BrepHint(),
          new GH_MeshHint(),
          new GH_GeometryBaseHint()
        };
      }
    }

    protected override CompilerResults CompileSource(string source)
    {
      // A new provider is created for each compilation; the compiler settings come from the base
      // class's ScriptAssemblyCompilerParameters.
      var provider = new CSharpCodeProvider();
      return provider.CompileAssemblyFromSource(ScriptAssemblyCompilerParameters(), new string[] { source });
    }

    /// <summary>
    /// Fills the editing template with the imports, the RunScript parameter list, the script body
    /// and the additional code; unlike CreateSourceForCompile it inserts no input or output wiring.
    /// </summary>
    protected override string CreateSourceForEdit(ScriptSource code)
    {
      if (code == null)
        throw new ArgumentNullException("code");

      return My.Resources.Resources.CS_Edit_Template.Replace(Tag_CustomUsing, CodeBlock_Imports(code))
        .Replace(Tag_RunScriptArguments, CodeBlock_Parameters())
        .Replace(Tag_RunScriptContent, code.ScriptCode)
        .Replace(Tag_AdditionalContent, code.AdditionalCode);
    }

    /// <summary>
    /// Each Replace works on the whole string built so far, so the script and additional code are
    /// in place before the later tags are replaced.
    /// </summary>
    protected override string CreateSourceForCompile(ScriptSource script)
    {
      if (script == null) throw new ArgumentNullException("script");

      // Produces the full compilable class: imports and user code, plus generated blocks that read
      // inputs, declare outputs, call RunScript and copy results back.
      return My.Resources.Resources.CS_Script_Template.Replace(Tag_CustomUsing, CodeBlock_Imports(script))
        .Replace(Tag_RunScriptArguments, CodeBlock_Parameters())
        .Replace(Tag_RunScriptContent, script.ScriptCode)
        .Replace(Tag_AdditionalContent, script.AdditionalCode)
        .Replace(Tag_AssignInputs, CodeBlock_InputParameterAssignment())
        .Replace(Tag_DeclareOutputs, CodeBlock_OutputParameterDeclarations())
        .Replace(Tag_InvokeArguments, CodeBlock_ParameterSignature())
        .Replace(Tag_AssignOutputs, CodeBlock_ParameterAssignment());
    }

    /// <summary>
    /// Returns one using line per namespace found in each referenced assembly file, wrapped in
    /// blank lines; any failure becomes a C# comment line, so the generated source still compiles.
    /// </summary>
    private string CodeBlock_Imports(ScriptSource script)
    {
      if (script == null) throw new ArgumentNullException("script");

      // A null or empty reference list adds nothing, not even the surrounding blank lines.
      if (script.References == null) return string.Empty;
      if (script.References.Count == 0) return string.Empty;

      var builder = new StringBuilder();
      builder.AppendLine();

      foreach (var file in script.References)
      {
        if (System.IO.File.Exists(file))
        {
          try
          {
            // Loads the file as an assembly just to list its namespaces.
            var name_spaces = GH_ScriptComponentUtilities.FindAllNameSpaces(System.Reflection.Assembly.LoadFrom(file));
            if (name_spaces == null || name_spaces.Count == 0)
            {
              builder.AppendLine(string.Format("//No namespaces could be found for '{0}'", file));
              continue;
            }

            foreach (var ns in name_spaces)
            {
              if (string.IsNullOrEmpty(ns))
                continue;
              builder.AppendLine(string.Format("using {0};", ns));
            }
          }
          catch (Exception e)
          {
            // The exception message goes into the generated source as a comment, and the loop
            // moves on to the next reference.
            builder.AppendLine(string.Format("//Import failed for '{0}': {1}", file, e.Message));
            continue;
          }
        }
        else
        {
          builder.AppendLine(string.Format("//Import failed for '{0}'. File not found.", file));
        }
      }

      builder.AppendLine();
      return builder.ToString();
    }

    /// <summary>
    /// Joins the input and output declarations with a comma only when both exist, e.g. "int x,
    /// object y" and "ref object A" give "int x, object y, ref object A".
    /// </summary>
    private string CodeBlock_Parameters()
    {
      var parameters = CodeBlock_InputParameters();
      var outparameters = CodeBlock_OutputParameters();

      if (string.IsNullOrEmpty(parameters) && string.IsNullOrEmpty(outparameters))
        return string.Empty;

      if (string.IsNullOrEmpty(parameters))
        return outparameters;

      if (string.IsNullOrEmpty(outparameters))
        return parameters;

      return parameters + ", " + outparameters;
    }

    /// <summary>
    /// Declares each input as "type name", wrapped in List&lt;&gt; or DataTree&lt;&gt; for list or
    /// tree access, with "object" as the type when there is no hint or the hint's TypeName is
    /// empty.
    /// </summary>
    private string CodeBlock_InputParameters()
    {
      var parameters = new List<string>();
      var signature = string.Empty;

      if (Params.Input.Count == 0)
        return signature;

      for (int i = 0; i <= Params.Input.Count - 1; i++)
      {
        var param = (Param_ScriptVariable)Params.Input[i];

        var type = "object";
        if ((param.TypeHint != null))
          type = param.TypeHint.TypeName;
        if (string.IsNullOrEmpty(type))
          type = "object";

        var argument = string.Empty;
        // The nickname is first made a valid identifier and then escaped if it is a keyword, in
        // the same way as in every other CodeBlock method, so all generated names match.
        var text = GH_Convert.ToVariableName(param.NickName);

        text = MungeParameterName(text);

        switch (param.Access)
        {
          case GH_ParamAccess.item:
            argument = string.Format("{1} {0}", text, type);
            break;
          case GH_ParamAccess.list:
            argument = string.Format("List<{1}> {0}", text, type);
            break;
          case GH_ParamAccess.tree:
            argument = string.Format("DataTree<{1}> {0}", text, type);
            break;
          default:
            break;
        }

        parameters.Add(argument);
      }

      if (parameters.Count == 0)
        signature = parameters[0];
      else
        signature = string.Join(", ", parameters.ToArray());

      return signature;
    }

    /// <summary>
    /// Every script output is declared as "ref object name", whatever the data, because output
    /// parameters take no type hints.
    /// </summary>
    private string CodeBlock_OutputParameters()
    {
      var parameters = new List<string>();
      var signature = string.Empty;

      // If no outputs exist beyond FirstOutputIndex, the parameter list has no output part.
      if (Params.Output.Count == FirstOutputIndex)
        return signature;

      for (int i = FirstOutputIndex; i <= Params.Output.Count - 1; i++)
      {
        var text = GH_Convert.ToVariableName(Params.Output[i].NickName);
        text = MungeParameterName(text);
        parameters.Add(string.Format("ref object {0}", text));
      }

      if (parameters.Count == 0)
        signature = string.Empty;
      else
        signature = string.Join(", ", parameters.ToArray());

      return signature;
    }

    /// <summary>
    /// Emits one template snippet per input, chosen by access mode, after replacing its tokens with
    /// the parameter name, type and input index.
    /// </summary>
    private string CodeBlock_InputParameterAssignment()
    {
      var builder = new StringBuilder();

      for (int i = 0; i <= Params.Input.Count - 1; i++)
      {
        var param = (Param_ScriptVariable)Params.Input[i];
        var text = GH_Convert.ToVariableName(param.NickName);
        text = MungeParameterName(text);

        var thint = param.TypeHint;
        var type = "object";
        if ((thint != null))
          type = thint.TypeName;
        if (string.IsNullOrEmpty(type))
          type = "object";

        var code = string.Empty;
        switch (param.Access)
        {
          case GH_ParamAccess.item:
            code = My.Resources.Resources.CS_InputParamItem_Template;
            break;
          case GH_ParamAccess.list:
            code = My.Resources.Resources.CS_InputParamList_Template;
            break;
          case GH_ParamAccess.tree:
            code = My.Resources.Resources.CS_InputParamTree_Template;
            break;
          default:
            // An unknown access mode abandons the whole block and returns empty, not just the
            // current parameter.
            Tracing.Assert(new Guid("{8010B35A-3F61-40ca-BB0A-8153692FC78D}"), "Invalid Parameter Access flag. Source code generation failed.");
            return string.Empty;
        }

        // These tokens are literal placeholders in the snippet templates and are replaced with the
        // munged name, the type and the index.
        code = code.Replace("{7F0A2DDA-D43D}", text);
        code = code.Replace("{C62D29C7-F213}", type);
        code = code.Replace("{C9474A41-931A}", i.ToString());

        builder.Append(code + Environment.NewLine);
      }

      return builder.ToString();
    }

    /// <summary>
    /// Declares each script output as a local object set to null, so it can be passed by ref to
    /// RunScript.
    /// </summary>
    private string CodeBlock_OutputParameterDeclarations()
    {
      var builder = new StringBuilder();

      for (int i = FirstOutputIndex; i <= Params.Output.Count - 1; i++)
      {
        var text = GH_Convert.ToVariableName(Params.Output[i].NickName);
        text = MungeParameterName(text);
        builder.AppendLine(string.Format("  object {0} = null;", text));
      }

      return builder.ToString();
    }

    /// <summary>
    /// Builds the argument list for the RunScript call: bare input names in order, then each output
    /// name prefixed with "ref", matching the order of CodeBlock_Parameters.
    /// </summary>
    private string CodeBlock_ParameterSignature()
    {
      var signature = new List<string>();

      for (int i = 0; i <= Params.Input.Count - 1; i++)
      {
        var text = GH_Convert.ToVariableName(Params.Input[i].NickName);
        text = MungeParameterName(text);
        signature.Add(text);
      }

      for (int i = FirstOutputIndex; i <= Params.Output.Count - 1; i++)
      {
        var text = GH_Convert.ToVariableName(Params.Output[i].NickName);
        text = MungeParameterName(text);
        signature.Add("ref " + text);
      }

      return string.Join(", ", signature.ToArray());
    }

    /// <summary>
    /// Copies each output local back to its output slot; the index used is the real Params.Output
    /// index, including the FirstOutputIndex offset.
    /// </summary>
    private string CodeBlock_ParameterAssignment()
    {
      var builder = new StringBuilder();

      for (int i = FirstOutputIndex; i <= Params.Output.Count - 1; i++)
      {
        var text = GH_Convert.ToVariableName(Params.Output[i].NickName);
        text = MungeParameterName(text);

        var code = My.Resources.Resources.CS_OutputParam_Template;
        code = code.Replace("{7F0A2DDA-D43D}", text);
        code = code.Replace("{C9474A41-931A}", i.ToString());

        builder.Append(code);
      }

      return builder.ToString();
    }

    public static string MungeParameterName(string name)
    {
      if (m_keywords == null)
      {
        m_keywords = new SortedDictionary<string, string>();
        // The keyword resource is split on both newline characters and empty entries are dropped,
        // so CRLF or LF line endings both give one word per line.
        string[] words = My.Resources.Resources.CS_LanguageKeywords.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < words.Length; i++)
        {
          var word = words[i];
          m_keywords.Add(word.ToUpperInvariant(), word);
        }
      }

      // Comparing upper-case forms makes the keyword check case-insensitive.
      if (m_keywords.ContainsKey(name.ToUpperInvariant()))
        return string.Format("@{0}", name);

      return name;
    }

    protected override Bitmap Icon
    {
      get { return My.Resources.Resources.CS_24x24; }
    }

    public override Guid ComponentGuid
    {
      // Identity under which saved documents store this component; Upgrader_CS points to this same
      // value.
      get { return new Guid("{A9A8EBD2-FFF5-4c44-A8F5-739736D129BA}"); }
    }

    /// <summary>
    /// Builds the help page as HTML: title, forum contact, description, then remarks on type hints,
    /// Print, Reflect, the app and doc fields, and how user code is wrapped and compiled.
    /// </summary>
    protected override string HtmlHelp_Source() {

      var H = new GH_HtmlFormatter();
      H.Title = "C# Scripting";
      H.ContactURI = "https://forum.example/";

      H.Description = "This component attempts to compile and run user specified C# code. By default, the component contains no code. You can supply code by double-clicking the component or by picking the \"Edit…\" menu item. " +
        "<BR><BR>Any errors that occur during compilation are sent to the 'out' output parameter and the component menu. " +
        "<BR><BR> By default, there are two input parameters {x,y} and one output parameter {A}, all of which are of type <a href=\"http://msdn.microsoft.com/en-us/library/system.object.aspx\" target=\"_blank\">System.Object</a>. " +
        "Input and output parameters can be added, deleted and renamed through the component menu.";

      H.AddRemark("If you are certain that a specific input parameter always provides data of the same type (say, int or OnCircle), then you can specify a type-hint for that parameter. " +
        "Type-hints improve type-fidelity and runtime performance by removing some late-binding issues. C# is fairly picky about type safety, " +
        "so chances are you'll have to supply type-hints in order for your script to compile. <BR> Output parameters do not support type-hints at this point in spacetime.");

      H.AddRemark("You can use the Print() functions to echo strings to the 'out' parameter. Print works similar to <a href=\"http://msdn.microsoft.com/en-us/library/system.string.format.aspx\" target=\"_blank\">System.String.Format()</a>.");

      H.AddRemark("You can use the Reflect() functions to gain information regarding classes and methods. " +
        "For example, if you wish to get more information about the data that is available through the input parameter 'x', write: " +
        "<BR><BR> Reflect(x); "+
        "<BR><BR> A string with type method information will be written to the 'out' parameter. Overloaded methods will appear only once in this list. " + 
        "<BR><BR> If you want additional information about a specific method, then use: " +
        "<BR><BR> Reflect(x, \"MethodName\"); " +
        "<BR><BR> Which does provide information for all overloads.");

      H.AddRemark("Inside your code you can use the 'app' field which references the currently active MRhinoApp instance.");
      H.AddRemark("Inside your code you can use the 'doc' field which references the currently active MRhinoDoc instance.");

      H.AddRemark("Since your custom code ends up inside a method of a class definition, you cannot define additional custom classes or methods. If you want more information about how the compiled source code looks, you can export the code via the component menu.");

      H.AddRemark("All C# user code is placed inside a dynamically generated class template which is then compiled into an assembly using the " +
        "<a href=\"http://en.wikipedia.org/wiki/Common_Language_Runtime\" target=\"_blank\">CLR</a> compiler that ships with the DotNET framework. " +
        "This assembly exists purely in the memory of the computer and will not be unloaded until Rhino exits.");

      return H.HtmlFormat();
    }

    /// <summary>
    /// Tells the shared script infrastructure which language this component hosts.
    /// </summary>
    protected override GH_ScriptLanguage Language
    {
      get
      {
        return GH_ScriptLanguage.CSharp;
      }
    }

    /// <summary>
    /// Caption, file filter and product name used when the generated source is exported from the
    /// component menu.
    /// </summary>
    protected override string SourceCodeDialogTitle
    {
      get
      {
        return "C# Source code output";
      }
    }

    protected override string SourceCodeFileFilter
    {
      get
      {
        return "C# code (*.cs)|*.cs";
      }
    }

    protected override string SourceCodeProductName
    {
      get
      {
        return "C#";
      }
    }
  }
}
