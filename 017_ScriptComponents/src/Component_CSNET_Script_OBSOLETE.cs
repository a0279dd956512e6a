/*
 * Builds and compiles the C# source for a Grasshopper script component. CreateSource fills a
 * resource text template by swapping marker tokens for blocks built from the component's
 * referenced assemblies, current input and output parameters and the user's script text.
 * CompileSource then hands the finished text to the CodeDom C# compiler. Each block reads the
 * parameter lists again, so the parameter list, call arguments, declarations and assignments agree
 * only while the parameters are not changed during one generation. Inputs are read from index 0,
 * while outputs are read from index 1 onward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
namespace ScriptComponents
{
    /// <summary>
    /// A C# variant of the generic script component, supplying the language-specific pieces: the
    /// type-hint menu, source generation, compilation, help text and export-dialog settings.
    /// </summary>
    public class Component_CSNET_Script_OBSOLETE : Component_GenericScript_OBSOLETE
    {
        public Component_CSNET_Script_OBSOLETE() : base("C# Script", "C#", "A C#.NET scriptable component")
        {
        }

        /// <summary>
        /// A new list is built on every read, so callers may change it freely. The separator
        /// entries split the hints into groups: the empty hint, simple values, geometric primitives
        /// and then curves and other geometry.
        /// </summary>
        protected override List<IGH_TypeHint> AvailableTypeHints
        {
            get
            {
                return new List<IGH_TypeHint>
                {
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

        /// <summary>
        /// The CodeDom provider reports compile errors in the returned CompilerResults rather than
        /// throwing, so the caller must check its Errors collection. The compiler options come from
        /// the inherited CompilerParams.
        /// </summary>
        protected override System.CodeDom.Compiler.CompilerResults CompileSource(string source)
        {
            var cs = new Microsoft.CSharp.CSharpCodeProvider();
            var cp = this.CompilerParams();
            var rc = cs.CompileAssemblyFromSource(cp, new[] { source });
            return rc;
        }

        /// <summary>
        /// The template holds marker tokens, and each is replaced in turn with one generated block.
        /// The order matters: the user's ScriptCode and AdditionalCode go in before the later
        /// markers are replaced. So any later marker text inside the user's code would be swapped
        /// as well.
        /// </summary>
        protected override string CreateSource(ScriptSource script)
        {
            if (script == null)
            {
                throw new ArgumentNullException(nameof(script));
            }
            var source_code = ScriptComponents.My.Resources.Resources.CS_Script_Template;
            source_code = source_code.Replace("{F1E9C364-7C5C}", CodeBlock_Imports(script));
            // The year marker gets the current year at the moment of generation, so the same
            // script can yield different text in different years.
            source_code = source_code.Replace("{D02A6304-4F0B}", DateTime.Now.Year.ToString());
            source_code = source_code.Replace("{C5D44693-359B}", CodeBlock_Parameters());
            source_code = source_code.Replace("{661C96CD-DE31}", script.ScriptCode);
            source_code = source_code.Replace("{5EFBB44A-673A}", script.AdditionalCode);
            source_code = source_code.Replace("{9DA6A9FD-EDED}", CodeBlock_InputParameterAssignment());
            source_code = source_code.Replace("{64702E61-FE2B}", CodeBlock_OutputParameterDeclarations());
            source_code = source_code.Replace("{1A0040B5-9A3F}", CodeBlock_ParameterSignature());
            source_code = source_code.Replace("{04BE4B3A-3ED4}", CodeBlock_ParameterAssignment());
            return source_code;
        }

        /// <summary>
        /// Turns each reference path into "using" lines for every namespace found in that assembly.
        /// Failures are written as "//" comment lines, so one bad reference does not stop the rest.
        /// For example, an existing file with namespaces Foo and Foo.Bar gives "using Foo;" and
        /// "using Foo.Bar;". A missing path gives "//Import failed for '...'. File not found."
        /// </summary>
        private string CodeBlock_Imports(ScriptSource script)
        {
            if (script == null)
            {
                throw new ArgumentNullException(nameof(script));
            }
            if (script.References == null)
                return string.Empty;
            if (script.References.Count == 0)
                return string.Empty;
            var sb = new StringBuilder();
            foreach (var location in script.References)
            {
                if (System.IO.File.Exists(location))
                {
                    try
                    {
                        // Assembly.LoadFrom loads the file into the current process. Load errors
                        // such as a bad image are caught below and turned into a comment that
                        // carries the exception message.
                        var referenced_asm = System.Reflection.Assembly.LoadFrom(location);
                        var typenames = Grasshopper.Kernel.GH_ScriptComponentUtilities.FindAllNameSpaces(referenced_asm);
                        if (typenames == null)
                            sb.AppendLine(string.Format("//No namespaces could be found for '{0}'", location));
                        else if (typenames.Count == 0)
                            sb.AppendLine(string.Format("//No namespaces could be found for '{0}'", location));
                        else
                        {
                            foreach (var typename in typenames)
                            {
                                // Empty namespace names are skipped, because they would produce an
                                // invalid "using ;" line.
                                if (!string.IsNullOrEmpty(typename))
                                    sb.AppendLine(string.Format("using {0};", typename));
                            }
                        }
                    } catch (Exception ex) {
                        sb.AppendLine(string.Format("//Import failed for '{0}': {1}", location, ex.Message));
                    }
                }
                else
                    sb.AppendLine(string.Format("//Import failed for '{0}'. File not found.", location));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins the input and output declarations into one parameter list. The comma is added only
        /// when both sides have text. For example, "object x, object y" and "ref object A" become
        /// "object x, object y, ref object A".
        /// </summary>
        private string CodeBlock_Parameters()
        {
            string input = CodeBlock_InputParameters();
            string output = CodeBlock_OutputParameters();
            if (string.IsNullOrEmpty(input) && string.IsNullOrEmpty(output))
                return string.Empty;

            if (string.IsNullOrEmpty(input))
                return output;
            if (string.IsNullOrEmpty(output))
                return input;
            return input + ", " + output;
        }

        /// <summary>
        /// Builds one typed declaration per input. The type is the hint's TypeName, or "object"
        /// when there is no hint or its name is empty. Access decides the shape: a nickname x with
        /// hint double and list access becomes "List&lt;double&gt; x", and tree access becomes
        /// "DataTree&lt;double&gt; x".
        /// </summary>
        private string CodeBlock_InputParameters()
        {
            var rc = new List<string>();
            string input = string.Empty;
            if (Params.Input.Count == 0)
                return input;
            for (int i = 0; i < Params.Input.Count; i++)
            {
                // Every input is assumed to be a Param_ScriptVariable. Any other parameter type
                // makes this cast throw InvalidCastException.
                var p = (Param_ScriptVariable)Params.Input[i];
                var type = "object";
                if (p.TypeHint != null)
                    type = p.TypeHint.TypeName;
                if (string.IsNullOrEmpty(type))
                    type = "object";

                var text = string.Empty;
                switch (p.Access)
                {
                case GH_ParamAccess.item:
                    text = string.Format("{1} {0}", p.NickName, type);
                    break;
                case GH_ParamAccess.list:
                    text = string.Format("List<{1}> {0}", p.NickName, type);
                    break;
                case GH_ParamAccess.tree:
                    text = string.Format("DataTree<{1}> {0}", p.NickName, type);
                    break;
                }
                rc.Add(text);
            }

            if (rc.Count == 0)
                input = rc[0];
            else
                input = string.Join(", ", rc.ToArray());
            return input;
        }

        /// <summary>
        /// Each output from index 1 onward becomes "ref object Name", so the generated method can
        /// set it for the caller.
        /// </summary>
        private string CodeBlock_OutputParameters()
        {
            var rc = new List<string>();
            string output = string.Empty;
            if (Params.Output.Count == 1)
                return output;
            for (int i = 1; i < Params.Output.Count; i++)
            {
                var p = Params.Output[i];
                var text = string.Format("ref object {0}", p.NickName);
                rc.Add(text);
            }
            if (rc.Count == 0)
                output = rc[0];
            else
                output = string.Join(", ", rc.ToArray());
            return output;
        }

        /// <summary>
        /// Builds the code that moves data from each input into its variable. It picks an item,
        /// list or tree template by access, then fills in the nickname, type name and zero-based
        /// input index. Each filled template is followed by a newline.
        /// </summary>
        private string CodeBlock_InputParameterAssignment()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < Params.Input.Count; i++)
            {
                var varName = Params.Input[i].NickName;
                var p = (Param_ScriptVariable)Params.Input[i];
                var type = "object";
                if (p.TypeHint != null)
                    type = p.TypeHint.TypeName;
                if (string.IsNullOrEmpty(type))
                    type = "object";
                var tpl = string.Empty;
                switch (Params.Input[i].Access)
                {
                case GH_ParamAccess.item:
                    tpl = ScriptComponents.My.Resources.Resources.CS_InputParamItem_Template;
                    break;
                case GH_ParamAccess.list:
                    tpl = ScriptComponents.My.Resources.Resources.CS_InputParamList_Template;
                    break;
                case GH_ParamAccess.tree:
                    tpl = ScriptComponents.My.Resources.Resources.CS_InputParamTree_Template;
                    break;
                // An unknown access flag raises a trace assertion and returns an empty block for
                // all inputs, dropping whatever was already built.
                default:
                    Grasshopper.Tracing.Assert(new Guid("{8010B35A-3F61-40ca-BB0A-8153692FC78D}"), "Invalid Parameter Access flag. Source code generation failed.");
                    return string.Empty;
                }
                tpl = tpl.Replace("{7F0A2DDA-D43D}", varName);
                tpl = tpl.Replace("{C62D29C7-F213}", type);
                tpl = tpl.Replace("{C9474A41-931A}", i.ToString());
                sb.Append(tpl + Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Declares a null object local for each output from index 1 onward. These locals are
        /// passed by ref through the argument list below and read back afterwards.
        /// </summary>
        private string CodeBlock_OutputParameterDeclarations()
        {
            var sb = new StringBuilder();
            for (int i = 1; i < Params.Output.Count; i++)
            {
                var name = Params.Output[i].NickName;
                sb.AppendLine(string.Format("  object {0} = null;", name));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the call arguments in the same order as the parameter list: input nicknames
        /// first, then "ref" and each output nickname. With inputs x, y and one output A this gives
        /// "x, y, ref A". Changing the order here without changing it in the parameter list would
        /// mismatch arguments and parameters.
        /// </summary>
        private string CodeBlock_ParameterSignature()
        {
            var buffer = new List<string>();
            for (int i = 0; i < Params.Input.Count; i++)
            {
                var name = Params.Input[i].NickName;
                buffer.Add(name);
            }
            for (int i = 1; i < Params.Output.Count; i++)
            {
                var name = Params.Output[i].NickName;
                buffer.Add("ref " + name);
            }
            return string.Join(", ", buffer.ToArray());
        }

        /// <summary>
        /// Fills the output template once per output from index 1 onward, with its nickname and its
        /// Grasshopper output index. Unlike the input block, no newline is added, so any line
        /// breaks must come from the template itself.
        /// </summary>
        private string CodeBlock_ParameterAssignment()
        {
            var sb = new StringBuilder();
            for (int i = 1; i < Params.Output.Count; i++)
            {
                var varName = Params.Output[i].NickName;
                var tp = ScriptComponents.My.Resources.Resources.CS_OutputParam_Template;
                tp = tp.Replace("{7F0A2DDA-D43D}", varName);
                tp = tp.Replace("{C9474A41-931A}", i.ToString());
                sb.Append(tp);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The starting script body shown for new components, indented to sit inside the generated
        /// method.
        /// </summary>
        protected override string DefaultCode
        {
            get
            {
                return "    //your code here…";
            }
        }

        protected override Bitmap Icon
        {
            get
            {
                return ScriptComponents.My.Resources.Resources.CS_24x24;
            }
        }

        /// <summary>
        /// Grasshopper identifies the component type by this GUID, so changing it stops existing
        /// definitions from matching this class.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{F5E3456B-DCFC-4faa-AC4E-7804CB75EE6D}");
            }
        }

        /// <summary>
        /// Builds the HTML help page: a title, a description and remarks covering type hints,
        /// Print, Reflect, the app and doc fields, and how the code is compiled.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter
            {
                Title = "C# Scripting",
                Description = @"This component attempts to compile and run user specified C# code. By default, the component contains no code. You can supply code by double-clicking the component or by picking the ""Edit…"" menu item. <BR><BR>" +
                @"Any errors that occur during compilation are sent to the 'out' output parameter and the component menu. <BR><BR>" + 
                @" By default, there are two input parameters {x,y} and one output parameter {A}, all of which are of type <a href=""http://msdn.microsoft.com/en-us/library/system.object.aspx"" target=""_blank"">System.Object</a>. Input and output parameters can be added, deleted and renamed through the component menu.",
                ContactURI = "https://discourse.example/"
            };
            formatter.AddRemark(@"If you are certain that a specific input parameter always provides data of the same type (say, int or OnCircle), then you can specify a type-hint for that parameter. Type-hints improve type-fidelity and runtime performance by removing some late-binding issues. C# is fairly picky about type safety, so chances are you'll have to supply type-hints in order for your script to compile. <BR> Output parameters do not support type-hints at this point in spacetime.");
            formatter.AddRemark(@"You can use the Print() functions to echo strings to the 'out' parameter. Print works similar to <a href=""http://msdn.microsoft.com/en-us/library/system.string.format.aspx"" target=""_blank"">System.String.Format()</a>.");
            formatter.AddRemark(@"You can use the Reflect() functions to gain information regarding classes and methods. For example, if you wish to get more information about the data that is available through the input parameter 'x', write: <BR><BR> Reflect(x); <BR><BR> A string with type method information will be written to the 'out' parameter. Overloaded methods will appear only once in this list. <BR><BR> If you want additional information about a specific method, then use: <BR><BR> Reflect(x, ""MethodName""); <BR><BR> Which does provide information for all overloads.");
            formatter.AddRemark(@"Inside your code you can use the 'app' field which references the currently active MRhinoApp instance.");
            formatter.AddRemark(@"Inside your code you can use the 'doc' field which references the currently active MRhinoDoc instance.");
            formatter.AddRemark(@"Since your custom code ends up inside a method of a class definition, you cannot define additional custom classes or methods. If you want more information about how the compiled source code looks, you can export the code via the component menu.");
            formatter.AddRemark(@"All C# user code is placed inside a dynamically generated class template which is then compiled into an assembly using the <a href=""http://en.wikipedia.org/wiki/Common_Language_Runtime"" target=""_blank"">CLR</a> compiler that ships with the DotNET framework. This assembly exists purely in the memory of the computer and will not be unloaded until Rhino exits.");
            return formatter.HtmlFormat();
        }

        /// <summary>
        /// Tells the inherited script editor which language rules to apply to the code.
        /// </summary>
        protected override Grasshopper.GUI.Script.GH_ScriptLanguage Language
        {
            get
            {
                return Grasshopper.GUI.Script.GH_ScriptLanguage.CS;
            }
        }

        protected override string SourceCodeDialogTitle
        {
            get
            {
                return "C# Source code output";
            }
        }

        /// <summary>
        /// Uses the Windows Forms file dialog filter syntax: a description, a pipe, then the file
        /// pattern.
        /// </summary>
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
