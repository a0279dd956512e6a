/*
 * Generates and compiles C# source for a legacy Grasshopper script component. CreateSource fills a
 * resource template by replacing marker tokens with blocks built from the component's current
 * parameters and the user's ScriptUserData: namespace imports found in referenced assemblies, the
 * parameter list, input unpacking, output declarations and output assignments. CompileSource then
 * hands that text to the CodeDom C# provider. Every output loop starts at index 1, so output 0
 * never appears in the generated signature. The remaining members supply type hints, help HTML and
 * language-specific labels to the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI.Script;
using GH_IO;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;

namespace ScriptComponents.Legacy
{
   /// <summary>
   /// Implements the compiler and source generator for a C# script.
   /// </summary>
   public class ComponentLegacyCsScript : ComponentLegacySdkGenericScript
   {
      /// <summary>
      /// Builds a fresh list on every access; the separator entries divide the hints into three
      /// groups: scalar and simple values, geometric values, and geometry types.
      /// </summary>
      protected override List<IGH_TypeHint> AvailableTypeHints
      {
         get
         {
            return new List<IGH_TypeHint>
            {
                new GH_HintSeparator(),
                new GH_BooleanHint_CS(),
                new GH_IntegerHint_CS(),
                new GH_DoubleHint_CS(),
                new GH_StringHint_CS(),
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

      /// <summary>
      /// Initializes a new instance of the ComponentLegacyCsScript class.
      /// </summary>
      public ComponentLegacyCsScript()
         : base("DotNET C# Script (LEGACY)", "C#", "A C#.NET scriptable component")
      {
      }

      /// <summary>Compile c# source into an assembly.</summary>
      /// <returns>
      /// The compiler results.
      /// </returns>
      /// <param name='source'>A universe of code to use when compiling.</param>
      protected override System.CodeDom.Compiler.CompilerResults CompileSource(string source)
      {
         // Compile options come from the inherited CompilerParams(); compile errors are reported
         // inside the returned results rather than thrown.
         Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
         return provider.CompileAssemblyFromSource(CompilerParams(), source);
      }

      /// <summary>Using the user source code, generate full, compilable source code.</summary>
      /// <returns>
      /// Compilable source code.
      /// </returns>
      /// <param name='script'>Object containing user source code and references.</param>
      protected override string CreateSource(ScriptUserData script)
      {
         if (script == null)
            throw new ArgumentNullException("script");

         // Each Replace swaps every occurrence of one marker token for a generated block, and
         // tokens the template lacks are left as they are. Because user code is inserted before
         // the later blocks, a marker that happens to appear inside user code would also be
         // replaced by the calls that follow it.
         string temp = ScriptComponents.My.Resources.Resources.Legacy_CS_Script_Template;
         temp = temp.Replace("{F1E9C364-7C5C}", CodeBlock_Imports(script));
         // Inserts the current calendar year, so source regenerated in a different year differs in
         // this spot.
         temp = temp.Replace("{D02A6304-4F0B}", DateTime.Now.Year.ToString());
         temp = temp.Replace("{C5D44693-359B}", CodeBlock_Parameters());
         // User code and extra code go in verbatim; if either field is null, String.Replace treats
         // the null replacement as empty and simply removes the marker.
         temp = temp.Replace("{661C96CD-DE31}", script._source);
         temp = temp.Replace("{5EFBB44A-673A}", script._extra);
         temp = temp.Replace("{9DA6A9FD-EDED}", CodeBlock_InputParameterAssignment());
         temp = temp.Replace("{64702E61-FE2B}", CodeBlock_OutputParameterDeclarations());
         temp = temp.Replace("{1A0040B5-9A3F}", CodeBlock_ParameterSignature());
         temp = temp.Replace("{04BE4B3A-3ED4}", CodeBlock_ParameterAssignment());
         return temp;
      }

      /// <summary>
      /// Emits one using line per namespace found in each referenced file. A missing file, a load
      /// failure or an assembly with no namespaces becomes a C# comment line instead of an
      /// exception, so a bad reference shows up in exported source without stopping generation. A
      /// null or empty reference list yields an empty string.
      /// </summary>
      string CodeBlock_Imports(ScriptUserData script)
      {
         if (script == null)
            throw new ArgumentNullException("script");

         //Search user supplied references for a list of namespaces.
         //Build C# import code.
         if (script._references == null)
            return string.Empty;
         if (script._references.Count == 0)
            return string.Empty;

         var temp = new System.Text.StringBuilder();
         foreach (string loc in script._references)
         {
            if (System.IO.File.Exists(loc))
            {
               try
               {
                  // Assembly.LoadFrom loads the file into the running process, and it stays loaded
                  // there for the life of the application domain.
                  List<string> names = GH_ScriptComponentUtilities.FindAllNameSpaces(Assembly.LoadFrom(loc));
                  if (names == null)
                  {
                     temp.AppendLine(string.Format("//No namespaces could be found for '{0}'", loc));
                     continue;
                  }
                  if (names.Count == 0)
                  {
                     temp.AppendLine(string.Format("//No namespaces could be found for '{0}'", loc));
                     continue;
                  }

                  // Namespaces shared by several references are emitted once per reference; C#
                  // accepts repeated using directives with only a warning.
                  foreach (string name in names)
                     temp.AppendLine(string.Format("using {0};", name));
               }
               catch (Exception ex)
               {
                  temp.AppendLine(string.Format("//Import failed for '{0}': {1}", loc, ex.Message));
                  continue;
               }
            }
            else
            {
               //loc is a file that does not exist!
               temp.AppendLine(string.Format("//Import failed for '{0}'. File not found.", loc));
            }
         }

         return temp.ToString();
      }

      /// <summary>
      /// Joins the input and output declaration lists with a comma only when both are non-empty.
      /// Example: inputs 'object x, object y' and outputs 'ref object A' give 'object x, object y,
      /// ref object A'; with no extra outputs the result is just 'object x, object y'.
      /// </summary>
      string CodeBlock_Parameters()
      {
         string strA = CodeBlock_InputParameters();
         string strB = CodeBlock_OutputParameters();
         string combos = string.Empty;

         if (string.IsNullOrEmpty(strA) && string.IsNullOrEmpty(strB))
            combos = string.Empty;
         else if (string.IsNullOrEmpty(strA))
            combos = strB;
         else if (string.IsNullOrEmpty(strB))
            combos = strA;
         else
            combos = strA + ", " + strB;

         return combos;
      }

      /// <summary>
      /// Declares inputs in order: the type comes from the hint's TypeName, falling back to object
      /// when there is no hint or it gives an empty name, and list-access inputs are wrapped as
      /// List&lt;T&gt;. Example: item input x with no hint and list input pts whose hint name is
      /// double give 'object x, List&lt;double&gt; pts'. No inputs returns an empty string.
      /// </summary>
      string CodeBlock_InputParameters()
      {
         var source = new List<string>();
         string paramStr = string.Empty;

         //iterate over input params.
         if (this.Params.Input.Count == 0)
            return paramStr;

         for (int i = 0; i <= this.Params.Input.Count - 1; i++)
         {
            // The cast expects every input to be a Param_ScriptVariable; any other parameter type
            // throws InvalidCastException here.
            var parameter = (Grasshopper.Kernel.Parameters.Param_ScriptVariable)this.Params.Input[i];

            //decide which typename we will attach to the parameter
            string typeName = "object";
            if (parameter.TypeHint != null)
               typeName = parameter.TypeHint.TypeName;
            if (string.IsNullOrEmpty(typeName))
               typeName = "object";

            string paramName = string.Empty;
            // Any access other than list, tree access included, is declared as a single item.
            if (parameter.Access == GH_ParamAccess.list)
               paramName = string.Format("List<{1}> {0}", parameter.NickName, typeName);
            else
               paramName = string.Format("{1} {0}", parameter.NickName, typeName);

            //add paramName to list
            source.Add(paramName);
         }

         if (source.Count == 0)
            paramStr = source[0];
         else
            paramStr = string.Join(", ", source.ToArray());

         return paramStr;
      }

      /// <summary>
      /// Declares outputs from index 1 onward as 'ref object name'. Example: outputs out, A, B give
      /// 'ref object A, ref object B'. With only the first output present it returns an empty
      /// string.
      /// </summary>
      string CodeBlock_OutputParameters()
      {
         var source = new List<string>();
         string paramStr = string.Empty;

         //iterate over output params.
         if (this.Params.Output.Count == 1)
            return paramStr;

         //skip output param[0]. It is always 'out'.
         for (int i = 1; i <= this.Params.Output.Count - 1; i++)
         {
            IGH_Param parameter = this.Params.Output[i];
            string paramName = string.Format("ref object {0}", parameter.NickName);

            //add paramName to list
            source.Add(paramName);
         }

         if (source.Count == 0)
            paramStr = source[0];
         else
            paramStr = string.Join(", ", source.ToArray());

         return paramStr;
      }

      /// <summary>
      /// Fills the list or item input template once per input, substituting the nickname, the type
      /// name and the parameter index, with one block per line. Example: the third input gets '2'
      /// as its index. An input whose access is neither list nor item raises a trace assertion and
      /// discards the whole block by returning an empty string.
      /// </summary>
      string CodeBlock_InputParameterAssignment()
      {
         var source = new System.Text.StringBuilder();

         for (int i = 0; i <= Params.Input.Count - 1; i++)
         {
            string paramName = Params.Input[i].NickName;
            var parameter = (Grasshopper.Kernel.Parameters.Param_ScriptVariable)this.Params.Input[i];

            IGH_TypeHint hint = parameter.TypeHint;
            string typeName = "object";
            if (hint != null)
               typeName = hint.TypeName;
            if (string.IsNullOrEmpty(typeName))
               typeName = "object";

            string myContent = string.Empty;
            if (this.Params.Input[i].Access == GH_ParamAccess.list)
               myContent = ScriptComponents.My.Resources.Resources.Legacy_CS_InputParamList_Template;
            else if (this.Params.Input[i].Access == GH_ParamAccess.item)
               myContent = ScriptComponents.My.Resources.Resources.Legacy_CS_InputParam_Template;
            else
            {
               Grasshopper.Tracing.Assert(new Guid("{A19D1222-F009-46c6-8DB4-70390DF4D1C4}"), "Invalid Parameter Access flag. Source code generation failed.");
               return string.Empty;
            }

            myContent = myContent.Replace("{7F0A2DDA-D43D}", paramName);
            myContent = myContent.Replace("{C62D29C7-F213}", typeName);
            myContent = myContent.Replace("{C9474A41-931A}", i.ToString());

            source.Append(myContent + System.Environment.NewLine);
         }

         return source.ToString();
      }

      /// <summary>
      /// Each output after index 0 becomes a local initialised to null. C# requires a variable
      /// passed by ref to be definitely assigned first, and these names are passed with ref in the
      /// signature block.
      /// </summary>
      string CodeBlock_OutputParameterDeclarations()
      {
         var source = new System.Text.StringBuilder();

         for (int i = 1; i <= Params.Output.Count - 1; i++)
         {
            string paramName = Params.Output[i].NickName;
            source.AppendLine(string.Format("  object {0} = null;", paramName));
         }

         return source.ToString();
      }

      /// <summary>
      /// Lists argument names rather than declarations: the inputs by nickname, then outputs from
      /// index 1 prefixed with ref. Example: inputs x, y and outputs out, A give 'x, y, ref A'.
      /// This follows the same order as CodeBlock_Parameters, so arguments line up with the
      /// declared parameters.
      /// </summary>
      string CodeBlock_ParameterSignature()
      {
         var paramNames = new List<string>();

         for (int i = 0; i <= Params.Input.Count - 1; i++)
            paramNames.Add(Params.Input[i].NickName);

         for (int i = 1; i <= Params.Output.Count - 1; i++)
            paramNames.Add("ref " + Params.Output[i].NickName);

         return string.Join(", ", paramNames.ToArray());
      }

      /// <summary>
      /// Fills the output template once per output from index 1 with its nickname and index. The
      /// pieces are appended with no separator, so any line break between them must come from the
      /// template text itself.
      /// </summary>
      string CodeBlock_ParameterAssignment()
      {
         var source = new System.Text.StringBuilder();
         string template = null;
         string name = null;
         for (int i = 1; i <= Params.Output.Count - 1; i++)
         {
            //get nickname from list
            name = Params.Output[i].NickName;
            template = ScriptComponents.My.Resources.Resources.Legacy_CS_OutputParam_Template;
            template = template.Replace("{7F0A2DDA-D43D}", name);
            template = template.Replace("{C9474A41-931A}", i.ToString());
            source.Append(template);
         }

         return source.ToString();
      }

      /// <summary>
      /// Initial user code shown for a new component; it is a single comment line, so it compiles
      /// to an empty body.
      /// </summary>
      protected override string DefaultCode
      {
         //this is the default code for this language
         get { return "    //your code here…"; }
      }

      protected override System.Drawing.Bitmap Icon
      {
         //this is the icon for this language
         get { return My.Resources.Resources.LegacyCSComponent; }
      }

      /// <summary>
      /// This value must never change, because Grasshopper uses it to recognise this component
      /// type, including in saved files.
      /// </summary>
      public override Guid ComponentGuid
      {
         //return a stable unique identifier for this component
         get { return new Guid("{88C3F2B5-27F7-48a2-9528-1397FAD62B93}"); }
      }

      /// <summary>
      /// Assembles the HTML help text: a title, description and contact link, followed by remarks
      /// added in the order they are displayed, each using the same gray and green palette.
      /// </summary>
      protected override string HtmlHelp_Source()
      {
         // Sets up the Html help explanation in the Source text tab.

         var help = new GH_HtmlFormatter();
         help.Title = "C# Scripting";
         help.Description = "This component attempts to compile and run user specified C# code. " +
             "By default, the component contains no code. You can supply code by double-clicking the component or by picking the \"Edit…\" menu item. " +
             "<BR><BR>Any errors that occur during compilation are sent to the 'out' output parameter and the component menu. " +
             "<BR><BR> By default, there are two input parameters {x,y} and one output parameter {A}, all of which are of type " +
             "<a href=\"http://msdn.microsoft.com/en-us/library/system.object.aspx\" target=\"_blank\">System.Object</a>. " +
             "Input and output parameters can be added, deleted and renamed through the component menu.";
         help.ContactURI = "https://forum.example/";

         help.AddRemark("If you are certain that a specific input parameter always provides data of the same type (say, int or OnCircle), " +
             "then you can specify a type-hint for that parameter. " +
             "Type-hints improve type-fidelity and runtime performance by removing some late-binding issues. " +
             "" +
             "C# is fairly picky about type safety, so chances are you'll have to supply type-hints in order for your script to compile. " +
             "<BR> Output parameters do not support type-hints at this point in spacetime.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);

         help.AddRemark("You can use the Print() functions to echo strings to the 'out' parameter. " +
             "Print works similar to <a href=\"http://msdn.microsoft.com/en-us/library/system.string.format.aspx\" " +
             "target=\"_blank\">System.String.Format()</a>.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);

         help.AddRemark("You can use the Reflect() functions to gain information regarding classes and methods. " +
             "For example, if you wish to get more information about the data that is available through the input parameter 'x', write: " +
             "<BR><BR> Reflect(x); <BR><BR> " +
             "A string with type method information will be written to the 'out' parameter. " +
             "Overloaded methods will appear only once in this list. " +
             "<BR><BR> If you want additional information about a specific method, then use: " +
             "<BR><BR> Reflect(x, \"MethodName\"); <BR><BR> " +
             "Which does provide information for all overloads.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);

         help.AddRemark("Inside your code you can use the 'app' field which references the currently active MRhinoApp instance.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);
         help.AddRemark("Inside your code you can use the 'doc' field which references the currently active MRhinoDoc instance.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);

         help.AddRemark("Since your custom code ends up inside a method of a class definition, you cannot define additional custom classes or methods. " +
             "If you want more information about how the compiled source code looks, you can export the code via the component menu.", GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);

         help.AddRemark("All C# user code is placed inside a dynamically generated class template which is then compiled into an assembly using the " +
             "<a href=\"http://en.wikipedia.org/wiki/Common_Language_Runtime\" target=\"_blank\">CLR</a> compiler that ships with the DotNET framework. " +
             "This assembly exists purely in the memory of the computer and will not be unloaded until Rhino exits.",
             GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);
         return help.HtmlFormat();
      }

      protected override GH_ScriptLanguage Language
      {
         get { return GH_ScriptLanguage.CSHARP; }
      }

      protected override string SourceCodeDialogTitle
      {
         get { return ("C# Source code output"); }
      }

      /// <summary>
      /// Standard file-dialog filter format: a description, a pipe, then the file pattern.
      /// </summary>
      protected override string SourceCodeFileFilter
      {
         get { return ("C# code (*.cs)|*.cs"); }
      }

      protected override string SourceCodeProductName
      {
         get { return ("C#"); }
      }
   }
}
