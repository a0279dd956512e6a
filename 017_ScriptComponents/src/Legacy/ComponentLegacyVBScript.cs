/*
 * Generates, compiles and documents VB.NET source for a legacy script component. CreateSource
 * fills a template resource by replacing placeholder tokens with blocks built from several inputs:
 * the component's current parameters, the script's referenced assemblies, its code and its extra
 * code. CompileSource then passes that text to a Roslyn VB provider. Inputs become ByVal arguments
 * typed by their type hint. Every output after the first becomes a ByRef Object argument, a local
 * declaration and an assignment row. The remaining members supply the type-hint menu, default
 * code, icon, identity and help page.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Text;

using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.GUI.Script;
using Grasshopper.Kernel;

namespace ScriptComponents.Legacy
{
  public class ComponentLegacyVbScript : ComponentLegacySdkGenericScript
  {
    public ComponentLegacyVbScript() : base("DotNET VB Script (LEGACY)", "VB", "A VB.NET scriptable component") { }

    protected override List<IGH_TypeHint> AvailableTypeHints
    {
      get
      {
        // A new list is built on each read. Its entries fall into runs between separators: value
        // types first, then point, vector, plane, interval and transform hints, then curve,
        // surface, Brep and mesh hints.
        return new List<IGH_TypeHint>() 
        { 
          new GH_HintSeparator(), 
          new GH_BooleanHint_VB(),
          new GH_IntegerHint_VB(), 
          new GH_DoubleHint_VB(), 
          new GH_StringHint_VB(), 
          new GH_DateTimeHint(), 
          new GH_ColorHint(), 
          new GH_HintSeparator(),
          new LS_On3dPointHint(),
          new LS_On3dVectorHint(),
          new LS_OnPlaneHint(),
          new LS_OnIntervalHint(),
          new LS_OnXFormHint(),
          new GH_HintSeparator(),
          new LS_OnLineHint(),
          new LS_OnCircleHint(),
          new LS_OnArcHint(),
          new LS_OnCurveHint(),
          new LS_OnSurfaceHint(),
          new LS_OnBrepHint(),
          new LS_OnMeshHint() 
        };
      }
    }

    protected override CompilerResults CompileSource(string source)
    {
      // Compiler parameters come from the base class's CompilerParams, and a new provider is
      // created for each compile.
      var compiler = new Rhino.RoslynVBCodeProvider();
      return compiler.CompileAssemblyFromSource(CompilerParams(), source);
    }

    protected override string CreateSource(ScriptUserData script)
    {
      if (script is null)
      { throw new ArgumentNullException("script"); }

      // Each token is replaced in turn over the whole template. The year token gets the current
      // local year at generation time, and the script's code and extra code are pasted in
      // verbatim.
      string source = ScriptComponents.My.Resources.Resources.Legacy_VB_Script_Template;
      source = source.Replace("{F1E9C364-7C5C}", CodeBlock_Imports(script));
      source = source.Replace("{D02A6304-4F0B}", DateTime.Now.Year.ToString());
      source = source.Replace("{C5D44693-359B}", CodeBlock_Parameters());
      source = source.Replace("{661C96CD-DE31}", script._source);
      source = source.Replace("{5EFBB44A-673A}", script._extra);
      source = source.Replace("{9DA6A9FD-EDED}", CodeBlock_InputParameterAssignment());
      source = source.Replace("{64702E61-FE2B}", CodeBlock_OutputParameterDeclarations());
      source = source.Replace("{1A0040B5-9A3F}", CodeBlock_ParameterSignature());
      source = source.Replace("{04BE4B3A-3ED4}", CodeBlock_ParameterAssignment());
      return source;
    }

    /// <summary>
    /// Builds an Imports line for every namespace of each referenced assembly. Any problem with a
    /// reference yields a VB comment line (leading apostrophe) instead of an Imports line. A null
    /// or empty reference list gives an empty block.
    /// </summary>
    private string CodeBlock_Imports(ScriptUserData script)
    {
      if (script is null)
      { throw new ArgumentNullException("script"); }

      if (script._references is null)
        return string.Empty;

      if (script._references.Count == 0)
        return string.Empty;

      var sb = new StringBuilder();
      foreach (var item in script._references)
      {
        if (System.IO.File.Exists(item))
        {
          try
          {
            // LoadFrom loads the assembly into the running process in order to list its
            // namespaces. A load or scan exception becomes a comment that carries the exception
            // message.
            var assembly = System.Reflection.Assembly.LoadFrom(item);
            var import_strings = GH_ScriptComponentUtilities.FindAllNameSpaces(assembly);
            // A null namespace list and an empty one produce the same comment.
            if (import_strings is null)
            { sb.AppendLine(string.Format("'No namespaces could be found for '{0}'", item)); }
            else if (import_strings.Count == 0)
            { sb.AppendLine(string.Format("'No namespaces could be found for '{0}'", item)); }
            else
            {
              foreach (var inport_string in import_strings)
              { sb.AppendLine(string.Format("Imports {0}", inport_string)); }
            }
          }
          catch (Exception ex) { sb.AppendLine(string.Format("'Import failed for '{0}': {1}", item, ex.Message)); }
        }
        else { sb.AppendLine(string.Format("'Import failed for '{0}'. File not found.", item)); }
      }

      return sb.ToString();
    }

    /// <summary>
    /// Input and output argument lists are joined with a comma only when both are non-empty.
    /// Example: item input x, list input y, no hints, and outputs [first, A] give 'ByVal x As
    /// Object, ByVal y As List(Of Object), ByRef A As Object'.
    /// </summary>
    private string CodeBlock_Parameters()
    {
      var sin = CodeBlock_InputParameters();
      var sout = CodeBlock_OutputParameters();
      if (string.IsNullOrEmpty(sin) && string.IsNullOrEmpty(sout))
        return string.Empty;
      if (string.IsNullOrEmpty(sin))
        return sout;
      else if (string.IsNullOrEmpty(sout))
        return sin;
      else
        return sin + ", " + sout;
    }

    private string CodeBlock_InputParameters()
    {
      List<string> input_data = new List<string>();
      string empty = string.Empty;
      if (Params.Input.Count == 0)
        return empty;

      for (int i = 0; i < Params.Input.Count; i++)
      {
        var p = (Param_ScriptVariable)Params.Input[i];
        // The type falls back to Object when the parameter has no hint or the hint reports an
        // empty type name.
        string type = "Object";
        if (p.TypeHint != null)
          type = p.TypeHint.TypeName;
        if (string.IsNullOrEmpty(type))
          type = "Object";

        string row;
        // Only list access wraps the type in List(Of ...); every other access keeps the bare type.
        if (p.Access == GH_ParamAccess.list)
        { row = string.Format("ByVal {0} As List(Of {1})", p.NickName, type); }
        else
        // GH_ParamAccess.item, GH_ParamAccess.tree
        { row = string.Format("ByVal {0} As {1}", p.NickName, type); }
        input_data.Add(row);
      }

      if (input_data.Count == 0) { empty = input_data[0]; }
      else { empty = string.Join(", ", input_data.ToArray()); }
      return empty;
    }

    private string CodeBlock_OutputParameters()
    {
      List<string> output_data = new List<string>();
      string empty = string.Empty;
      // Output 0 is never part of the signature, so a component with a single output contributes
      // no ByRef arguments.
      if (Params.Output.Count == 1)
        return empty;

      for (int i = 1; i < Params.Output.Count; i++)
      {
        var par = Params.Output[i];
        string row = string.Format("ByRef {0} As Object", par.NickName);
        output_data.Add(row);
      }

      if (output_data.Count == 0) { empty = output_data[0]; }
      else { empty = string.Join(", ", output_data.ToArray()); }
      return empty;
    }

    /// <summary>
    /// Fills one resource template per input with its nickname, its type name (System.Object by
    /// default) and its index. List inputs use the list template and item inputs use the item
    /// template.
    /// </summary>
    private string CodeBlock_InputParameterAssignment()
    {
      StringBuilder sb = new StringBuilder();

      for (int i = 0; i < Params.Input.Count; i++)
      {
        string nickname = Params.Input[i].NickName;
        IGH_TypeHint type_hint = ((Param_ScriptVariable)Params.Input[i]).TypeHint;
        string typename = "System.Object";
        if (type_hint != null)
        { typename = type_hint.TypeName; }
        if (string.IsNullOrEmpty(typename))
        { typename = "System.Object"; }

        string base_declaration;
        if (Params.Input[i].Access == GH_ParamAccess.list)
        { base_declaration = ScriptComponents.My.Resources.Resources.Legacy_VB_InputParamList_Template; }
        else if (Params.Input[i].Access == GH_ParamAccess.item)
        { base_declaration = ScriptComponents.My.Resources.Resources.Legacy_VB_InputParam_Template; }
        else
        {
          // Any other access, tree included, asserts and discards the whole block rather than just
          // this input. The generated source then gets no input assignments at all.
          Tracing.Assert(new Guid("{59BDA08B-E7BD-42e5-B72F-4740E62311B6}"), "Invalid Parameter Access flag. Source code generation failed.");
          return string.Empty;
        }

        string temp = base_declaration.Replace("{7F0A2DDA-D43D}", nickname);
        temp = temp.Replace("{C62D29C7-F213}", typename);
        temp = temp.Replace("{C9474A41-931A}", i.ToString());
        sb.Append(temp + Environment.NewLine);
      }
      return sb.ToString();
    }

    /// <summary>
    /// Declares a local initialised to Nothing for each output after the first, e.g. '  Dim A As
    /// System.Object = Nothing' for an output named A.
    /// </summary>
    private string CodeBlock_OutputParameterDeclarations()
    {
      StringBuilder sb = new StringBuilder();
      for (int i = 1; i < Params.Output.Count; i++)
      { sb.AppendLine(string.Format("  Dim {0} As System.Object = Nothing", Params.Output[i].NickName)); }
      return sb.ToString();
    }

    /// <summary>
    /// Lists argument names in signature order: all inputs, then outputs from index 1. Inputs x, y
    /// and outputs [first, A] give 'x, y, A'. This follows the same parameter order as
    /// CodeBlock_Parameters.
    /// </summary>
    private string CodeBlock_ParameterSignature()
    {
      List<string> names = new List<string>();
      for (int i = 0; i < Params.Input.Count; i++)
      { names.Add(Params.Input[i].NickName); }
      for (int i = 1; i < Params.Output.Count; i++)
      { names.Add(Params.Output[i].NickName); }
      return string.Join(", ", names.ToArray());
    }

    private string CodeBlock_ParameterAssignment()
    {
      StringBuilder sb = new StringBuilder();
      // Each output from index 1 gets the output template filled with its nickname and index. Rows
      // are appended with no separator added here.
      for (int i = 1; i < Params.Output.Count; i++)
      {
        string nickname = Params.Output[i].NickName;
        string row = ScriptComponents.My.Resources.Resources.Legacy_VB_OutputParam_Template;
        row = row.Replace("{7F0A2DDA-D43D}", nickname);
        row = row.Replace("{C9474A41-931A}", i.ToString());
        sb.Append(row);
      }
      return sb.ToString();
    }

    protected override String DefaultCode { get { return "    'your code goes here…"; } }

    protected override Bitmap Icon { get { return My.Resources.Resources.LegacyVBComponent; } }

    /// <summary>
    /// Fixed identifier of this component type. Grasshopper matches saved components to their class
    /// by this value, so it has to stay unchanged.
    /// </summary>
    public override Guid ComponentGuid { get { return new Guid("{FB6ABA99-FEAD-4e42-B5D8-C6DE5FF90EA6}"); } }

    /// <summary>
    /// Builds the component's help page from a title, description, contact link and a series of
    /// usage remarks, rendered to HTML by GH_HtmlFormatter.
    /// </summary>
    protected override string HtmlHelp_Source()
    {
      GH_HtmlFormatter html = new GH_HtmlFormatter
      {
        Title = "VB.NET Scripting",
        Description = @"This component attempts to compile and run user specified VB.NET code. By default, the component contains no code. You can supply code by double-clicking the component or by picking the ""Edit…"" menu item. <BR><BR>Any errors that occur during compilation are sent to the 'out' output parameter and the component menu. <BR><BR> By default, there are two input parameters {x,y} and one output parameter {A}, all of which are of type <a href=""http://msdn.microsoft.com/en-us/library/system.object.aspx"" target=""_blank"">System.Object</a>. Input and output parameters can be added, deleted and renamed through the component menu.",
        ContactURI = @"https://forum.example/"
      };

      html.AddRemark(@"If you are certain that a specific input parameter always provides data of the same type (say, Integer or OnCircle), then you can specify a type-hint for that parameter. Type-hints improve type-fidelity and runtime performance by removing some late-binding issues. <BR> Output parameters do not support type-hints at this point in spacetime.");
      html.AddRemark(@"You can use the Print() functions to echo strings to the 'out' parameter. Print works similar to <a href=""http://msdn.microsoft.com/en-us/library/system.string.format.aspx"" target=""_blank"">System.String.Format()</a>.");
      html.AddRemark(@"You can use the Reflect() functions to gain information regarding classes and methods. For example, if you wish to get more information about the data that is available through the input parameter 'x', write: <BR> Reflect(x) <BR><BR> A string with type method information will be written to the 'out' parameter. Overloaded methods will appear only once in this list. <BR><BR> If you want additional information about a specific method, then use: <BR> Reflect(x, ""MethodName"") <BR><BR> Which does provide information for all overloads.");
      html.AddRemark(@"Inside your code you can use the 'app' field which references the currently active MRhinoApp instance.");
      html.AddRemark(@"Inside your code you can use the 'doc' field which references the currently active MRhinoDoc instance.");
      html.AddRemark(@"Since your custom code ends up inside a method of a class definition, you cannot define additional custom classes or methods. If you want more information about how the compiled source code looks, you can export the code via the component menu.");
      html.AddRemark(@"All VB.NET user code is placed inside a dynamically generated class template which is then compiled into an assembly using the <a href=""http://en.wikipedia.org/wiki/Common_Language_Runtime"" target=""_blank"">CLR</a> compiler that ships with the DotNET framework. This assembly exists purely in the memory of the computer and will not be unloaded until Rhino exits.");
      return html.HtmlFormat();
    }

    /// <summary>
    /// These labels and the language setting are values the base class reads for VB source output.
    /// </summary>
    protected override String SourceCodeDialogTitle { get { return "VB Source code output"; } }
    protected override String SourceCodeFileFilter { get { return "Visual Basic code (*.vb)|*.vb"; } }
    protected override String SourceCodeProductName { get { return "Visual Basic"; } }
    protected override GH_ScriptLanguage Language { get { return GH_ScriptLanguage.VisualBasic; } }
  }
}
