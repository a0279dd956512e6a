/*
 * Generates, compiles and documents a VB.NET script component by filling a text template from
 * resources with code built from the component's current input and output parameters. CreateSource
 * is the hub: it calls the private CodeBlock_ helpers, and each one reads Params afresh and
 * returns a fragment of VB code that replaces one token in the template. CompileSource then hands
 * the finished text to a Roslyn-based VB code provider using the base class's compiler parameters.
 * Every output-related helper starts at output index 1, so the first output never appears in the
 * generated declarations, signature or assignments. The remaining overrides provide the type-hint
 * menu, default code, icon, help page and export-dialog strings that the base class reads.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI.Script;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ScriptComponents.My.Resources;

namespace ScriptComponents
{
    public class Component_VBNET_Script_OBSOLETE : Component_GenericScript_OBSOLETE
    {
        public Component_VBNET_Script_OBSOLETE()
            : base("VB Script", "VB", "A VB.NET scriptable component")
        {
        }

        /// <summary>
        /// A new list is built on every read, so callers never share hint instances. The separator
        /// entries split the hints into groups, and the list order is kept as written.
        /// </summary>
        protected override List<IGH_TypeHint> AvailableTypeHints =>
            new List<IGH_TypeHint>
            {
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_NullHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_HintSeparator(),

                // Primitive
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_BooleanHint_VB(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_IntegerHint_VB(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_DoubleHint_VB(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_ComplexHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_StringHint_VB(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_DateTimeHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_ColorHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_GuidHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_HintSeparator(),

                // Misc
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_Point3dHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_Vector3dHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_PlaneHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_IntervalHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_UVIntervalHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_Rectangle3dHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_BoxHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_TransformHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_HintSeparator(),

                // Curve
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_LineHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_CircleHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_ArcHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_PolylineHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_CurveHint(),

                // Geometry
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_SurfaceHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_BrepHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_MeshHint(),
                (IGH_TypeHint) new Grasshopper.Kernel.Parameters.Hints.GH_GeometryBaseHint()
            };

        /// <summary>
        /// Only one source string is compiled. Every compiler setting comes from the base class's
        /// CompilerParams, so references and output options are changed there and not here.
        /// </summary>
        protected override CompilerResults CompileSource(string source)
        {
            var codeProvider = new Rhino.RoslynVBCodeProvider();
            var parameters = CompilerParams();
            return codeProvider.CompileAssemblyFromSource(parameters, new[]
            {
                source
            });
        }

        /// <summary>
        /// The order of replacements matters because later calls also scan text inserted by earlier
        /// ones. If the script code or additional code contains one of the later tokens, that token
        /// is substituted as well. The current year is written into the output, so the generated
        /// text can change from one year to the next even when the parameters stay the same.
        /// </summary>
        protected override string CreateSource(ScriptSource script)
        {
            if (script == null)
                throw new ArgumentNullException("script");

            var source = Resources.VB_Script_Template;
            source = source.Replace("{F1E9C364-7C5C}", CodeBlock_Imports(script));
            source = source.Replace("{D02A6304-4F0B}", DateTime.Now.Year.ToString());
            source = source.Replace("{C5D44693-359B}", CodeBlock_Parameters());
            source = source.Replace("{661C96CD-DE31}", script.ScriptCode);
            source = source.Replace("{5EFBB44A-673A}", script.AdditionalCode);
            source = source.Replace("{9DA6A9FD-EDED}", CodeBlock_InputParameterAssignment());
            source = source.Replace("{64702E61-FE2B}", CodeBlock_OutputParameterDeclarations());
            source = source.Replace("{1A0040B5-9A3F}", CodeBlock_ParameterSignature());
            source = source.Replace("{04BE4B3A-3ED4}", CodeBlock_ParameterAssignment());
            return source;
        }

        /// <summary>
        /// Builds one line per reference path. Readable assemblies yield an Imports line for each
        /// non-empty namespace found. Any failure is written as a line starting with an apostrophe,
        /// which is a VB comment, so a bad reference shows up in the exported source without
        /// stopping the template from compiling.
        /// </summary>
        private string CodeBlock_Imports(ScriptSource script)
        {
            if (script == null)
                throw new ArgumentNullException("script");

            if (script.References == null)
                return string.Empty;
            if (script.References.Count == 0)
                return string.Empty;

            var sb = new StringBuilder();
            foreach (var reference in script.References)
            {
                // A missing file is reported without being loaded. Only paths that exist reach
                // Assembly.LoadFrom, which loads the assembly into the running process.
                if (System.IO.File.Exists(reference))
                {
                    try
                    {
                        var assembly = Assembly.LoadFrom(reference);
                        var names = GH_ScriptComponentUtilities.FindAllNameSpaces(assembly);

                        if (names == null || names.Count == 0)
                            sb.AppendLine(string.Format("'No namespaces could be found for '{0}'", reference));
                        else
                        {
                            foreach (var name in names)
                                if (name != null && name.Length != 0)
                                    sb.AppendLine(string.Format("Imports {0}", name));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Inside the catch, the exception is recorded in the VB runtime's Err
                        // state and then cleared again, so no error state is left behind after the
                        // message line is written.
                        ProjectData.SetProjectError(ex);
                        var exception = ex;
                        sb.AppendLine(string.Format("'Import failed for '{0}': {1}", reference, exception.Message));
                        ProjectData.ClearProjectError();
                    }
                }
                else
                    sb.AppendLine(string.Format("'Import failed for '{0}'. File not found.", reference));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Joins input and output declarations into one parameter list and leaves out the comma
        /// when either side is empty. For example, inputs "ByVal x As Object, ByVal y As Object"
        /// and outputs "ByRef A As Object" give "ByVal x As Object, ByVal y As Object, ByRef A As
        /// Object".
        /// </summary>
        private string CodeBlock_Parameters()
        {
            var inpars = CodeBlock_InputParameters();
            var outpars = CodeBlock_OutputParameters();

            if (string.IsNullOrEmpty(inpars) && string.IsNullOrEmpty(outpars))
                return string.Empty;
            if (string.IsNullOrEmpty(inpars))
                return outpars;
            if (string.IsNullOrEmpty(outpars))
                return inpars;
            return inpars + ", " + outpars;
        }

        /// <summary>
        /// Declares each input as a ByVal parameter, with a shape that depends on its access mode.
        /// The type comes from the hint's TypeName, or falls back to plain "Object" when there is
        /// no hint or the name is empty. For a list input x whose hint name is T, the result is
        /// "ByVal x As List(Of T)".
        /// </summary>
        private string CodeBlock_InputParameters()
        {
            var items = new List<string>();
            var result = string.Empty;

            if (Params.Input.Count == 0)
                return result;

            var l = Params.Input.Count - 1;
            for (var i = 0; i <= l; i++)
            {
                // Each input is cast to Param_ScriptVariable to reach TypeHint. An input of any
                // other type makes this cast throw.
                var param = (Param_ScriptVariable) Params.Input[i];

                var typeName = "Object";
                if (param.TypeHint != null)
                    typeName = param.TypeHint.TypeName;
                if (string.IsNullOrEmpty(typeName))
                    typeName = "Object";

                var code = string.Empty;
                // An access value outside item, list and tree leaves code empty, and the empty
                // string is still added to the joined list.
                switch (param.Access)
                {
                    case GH_ParamAccess.item:
                        code = string.Format("ByVal {0} As {1}", param.NickName, typeName);
                        break;
                    case GH_ParamAccess.list:
                        code = string.Format("ByVal {0} As List(Of {1})", param.NickName, typeName);
                        break;
                    case GH_ParamAccess.tree:
                        code = string.Format("ByVal {0} As DataTree(Of {1})", param.NickName, typeName);
                        break;
                }

                items.Add(code);
            }

            if (items.Count == 0)
                result = items[0];
            else
                result = string.Join(", ", items.ToArray());

            return result;
        }

        /// <summary>
        /// Outputs become ByRef Object parameters so the script can write values back to the
        /// caller. Index 0 is skipped, so a component with only one output adds nothing to the
        /// parameter list.
        /// </summary>
        private string CodeBlock_OutputParameters()
        {
            var items = new List<string>();
            var result = string.Empty;

            if (Params.Output.Count == 1)
                return result;

            var l = Params.Output.Count - 1;
            for (var i = 1; i <= l; i++)
            {
                var param = Params.Output[i];

                string code;
                code = string.Format("ByRef {0} As Object", param.NickName);
                items.Add(code);
            }

            if (items.Count == 0)
                result = items[0];
            else
                result = string.Join(", ", items.ToArray());

            return result;
        }

        /// <summary>
        /// Fills one input template per input, choosing the item, list or tree template by access
        /// mode. Each template gets the nickname, the type name and the input's position index, so
        /// the generated code reads input i by position.
        /// </summary>
        private string CodeBlock_InputParameterAssignment()
        {
            var sb = new StringBuilder();

            var l = Params.Input.Count - 1;
            for (var i = 0; i <= l; i++)
            {
                var info = Params.Input[i];
                var name = info.NickName;

                // Unlike the signature, this falls back to the fully qualified System.Object, also
                // for an empty TypeName from a hint.
                var typeName = "System.Object";
                var th = ((Param_ScriptVariable) Params.Input[i]).TypeHint;
                if (th != null)
                    typeName = th.TypeName;
                if (string.IsNullOrEmpty(typeName))
                    typeName = "System.Object";

                string code;

                // An unknown access flag raises a tracing assert and returns an empty string for
                // the whole block. Lines already built for earlier inputs are discarded in that
                // case.
                switch (Params.Input[i].Access)
                {
                    case GH_ParamAccess.item:
                        code = Resources.VB_InputParamItem_Template;
                        break;
                    case GH_ParamAccess.list:
                        code = Resources.VB_InputParamList_Template;
                        break;
                    case GH_ParamAccess.tree:
                        code = Resources.VB_InputParamTree_Template;
                        break;
                    default:
                        Grasshopper.Tracing.Assert(new Guid("{59BDA08B-E7BD-42e5-B72F-4740E62311B6}"), "Invalid Parameter Access flag. Source code generation failed.");
                        return string.Empty;
                }

                // Populate fields
                code = code.Replace("{7F0A2DDA-D43D}", name);
                code = code.Replace("{C62D29C7-F213}", typeName);
                // The index is the input's position in Params.Input, so reordering inputs changes
                // which slot each generated line reads.
                code = code.Replace("{C9474A41-931A}", i.ToString());
                sb.Append(code + Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Declares a local Object variable, initialised to Nothing, for each output from index 1
        /// on. For outputs [out, A], this gives the single line "  Dim A As System.Object =
        /// Nothing".
        /// </summary>
        private string CodeBlock_OutputParameterDeclarations()
        {
            var sb = new StringBuilder();

            var m = Params.Output.Count - 1;
            for (var i = 1; i <= m; i++)
                sb.AppendLine(string.Format("  Dim {0} As System.Object = Nothing", Params.Output[i].NickName));

            return sb.ToString();
        }

        /// <summary>
        /// Lists bare nicknames, inputs first and then outputs from index 1 on. This is the same
        /// order in which CodeBlock_Parameters declares them, so a positional argument list built
        /// from this text matches that declaration. For inputs x, y and outputs out, A, the result
        /// is "x, y, A".
        /// </summary>
        private string CodeBlock_ParameterSignature()
        {
            var items = new List<string>();

            var l = Params.Input.Count - 1;
            for (var i = 0; i <= l; i++)
                items.Add(Params.Input[i].NickName);

            var m = Params.Output.Count - 1;
            for (var i = 1; i <= m; i++)
                items.Add(Params.Output[i].NickName);

            return string.Join(", ", items.ToArray());
        }

        /// <summary>
        /// Fills the output template once for each output from index 1 on, using the nickname and
        /// the output's position index. Unlike the input block, no newline is added between
        /// entries, so any line break has to come from the template itself.
        /// </summary>
        private string CodeBlock_ParameterAssignment()
        {
            var sb = new StringBuilder();
            var template = Resources.VB_OutputParam_Template;

            var m = Params.Output.Count - 1;
            for (var i = 1; i <= m; i++)
            {
                var name = Params.Output[i].NickName;
                var code = template;

                code = code.Replace("{7F0A2DDA-D43D}", name);
                code = code.Replace("{C9474A41-931A}", i.ToString());
                sb.Append(code);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The text starts with a VB comment apostrophe, so the default script compiles to a method
        /// that does nothing.
        /// </summary>
        protected override string DefaultCode => "    'your code goes here…";
        protected override System.Drawing.Bitmap Icon => Resources.VB_24x24;

        /// <summary>
        /// The fixed GUID is how Grasshopper identifies this component type. Changing it would stop
        /// existing saved definitions from matching this class.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{1E9E08FC-C31E-49eb-A36C-90DE5E62E5F5}"); }
        }

        /// <summary>
        /// Builds the component's help page as HTML. The description and remarks use inline BR tags
        /// and anchor markup, which the formatter passes into its output.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var h = new GH_HtmlFormatter()
            {
                Title = "VB.NET Scripting",
                Description = "This component attempts to compile and run user specified VB.NET code. " +
                              "By default, the component contains no code. You can supply code by double-clicking the component or by picking the \"Edit…\" menu item. " +
                              "<BR><BR>Any errors that occur during compilation are sent to the 'out' output parameter and the component menu. " +
                              "<BR><BR> By default, there are two input parameters {x,y} and one output parameter {A}, all of which are of type " +
                              "<a href=\"http://msdn.microsoft.com/en-us/library/system.object.aspx\" target=\"_blank\">System.Object</a>. Input and output parameters can be " +
                              "added, deleted and renamed through the component menu.",
                ContactURI = "https://forum.example/"
            };

            h.AddRemark("If you are certain that a specific input parameter always provides data of the same type (say, Integer or OnCircle), then you can specify a type-hint for that parameter. Type-hints improve type-fidelity and runtime performance " +
                "by removing some late-binding issues. <BR> Output parameters do not support type-hints at this point in spacetime.");
            h.AddRemark("You can use the Print() functions to echo strings to the 'out' parameter. Print works similar to " +
                "<a href=\"http://msdn.microsoft.com/en-us/library/system.string.format.aspx\" target=\"_blank\">System.String.Format()</a>.");
            h.AddRemark("You can use the Reflect() functions to gain information regarding classes and methods. For example, if you wish to get more information about the data that is available through the input parameter 'x', write: " +
                "<BR> Reflect(x) " +
                "<BR><BR> A string with type method information will be written to the 'out' parameter. Overloaded methods will appear only once in this list. " +
                "<BR><BR> If you want additional information about a specific method, then use: " +
                "<BR> Reflect(x, \"MethodName\") " +
                "<BR><BR> Which does provide information for all overloads.");
            h.AddRemark("Inside your code you can use the 'app' field which references the currently active MRhinoApp instance.");
            h.AddRemark("Inside your code you can use the 'doc' field which references the currently active MRhinoDoc instance.");
            h.AddRemark("Since your custom code ends up inside a method of a class definition, you cannot define additional custom classes or methods. " +
                "If you want more information about how the compiled source code looks, you can export the code via the component menu.");
            h.AddRemark("All VB.NET user code is placed inside a dynamically generated class template which is then compiled into an assembly " +
                "using the <a href=\"http://en.wikipedia.org/wiki/Common_Language_Runtime\" target=\"_blank\">CLR</a> compiler that " +
                "ships with the DotNET framework. This assembly exists purely in the memory of the computer and will not be unloaded until Rhino exits.");
            return h.HtmlFormat();
        }

        /// <summary>
        /// These four values are read by the base class when it offers the generated source for
        /// export and when it selects the language.
        /// </summary>
        protected override string SourceCodeDialogTitle => "VB Source code output";
        protected override string SourceCodeFileFilter => "Visual Basic code (*.vb)|*.vb";
        protected override string SourceCodeProductName => "Visual Basic";
        protected override GH_ScriptLanguage Language => GH_ScriptLanguage.VisualBasic;
    }
}
