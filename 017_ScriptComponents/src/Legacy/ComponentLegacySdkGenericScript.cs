/*
 * Runs user-written script code inside a Grasshopper component. The script text lives in a
 * ScriptUserData. The subclass's CreateSource wraps it into full source, RemoveTemplateTags strips
 * the marker tags, CompileSource compiles it, and the resulting "Script_Instance" type is
 * instantiated and invoked on every solve iteration. The m_assembly_expired flag gates
 * recompilation: editing the source, changing references or reading a file sets it, and CreateType
 * clears it before compiling. Inputs and outputs are variable parameters, except output 0, which
 * is a fixed text stream for compile and runtime errors. The source editor splits the generated
 * source into blocks by the same marker tags and writes its first two editable blocks back into
 * the source and extra fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Script;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ScriptComponents.Legacy
{
    public abstract class ComponentLegacySdkGenericScript : GH_Component, IGH_VarParamComponent
    {
        // Fields
        protected ScriptUserData m_script;
        /// <summary>
        /// Cached script object, reused across every iteration of a solve; CreateType sets it back
        /// to null on each recompile, so SolveInstance creates a fresh one afterwards.
        /// </summary>
        protected IGH_ScriptInstance m_script_instance;
        /// <summary>
        /// Type found in the last successful compile; it stays null after a failed compile or when
        /// there is no code, and SolveInstance then skips running.
        /// </summary>
        protected Type m_script_type;
        /// <summary>
        /// True means the next CreateType call must recompile; it starts true so the first solve
        /// always compiles.
        /// </summary>
        protected bool m_assembly_expired;
        /// <summary>
        /// Ensures the language cursor is attached only on the first activation for this component
        /// instance.
        /// </summary>
        private bool m_cursor_initialized;

        // Abstracts
        protected abstract string DefaultCode { get; }
        /// <summary>
        /// CreateType reads Errors and CompiledAssembly from the returned results, so
        /// implementations must fill both.
        /// </summary>
        protected abstract System.CodeDom.Compiler.CompilerResults CompileSource(string source);
        /// <summary>
        /// The generated text may contain the marker tags on line ends; DisplaySourceEditor uses
        /// them to build blocks, and they are removed before compiling or exporting.
        /// </summary>
        protected abstract string CreateSource(ScriptUserData code);

        /// <summary>
        /// Used only by the Export Source dialog and its command-line message, together with the
        /// next two members.
        /// </summary>
        protected abstract string SourceCodeFileFilter { get; }
        protected abstract string SourceCodeDialogTitle { get; }
        protected abstract string SourceCodeProductName { get; }

        #region (de)constructor
        /// <summary>
        /// Source starts as DefaultCode, which InstanceDescription, SolveInstance and the menu
        /// treat the same as having no code. _extra starts as an empty string, so the ordinal
        /// Equals in SourceCodeChanged has a value to compare against.
        /// </summary>
        protected ComponentLegacySdkGenericScript(string sName, string sAbbreviation, string sDescription)
          : base(sName, sAbbreviation, sDescription, "Maths", "Script")
            // category subfolder tab
        {
            this.m_script_instance = null;
            this.m_script_type = null;
            this.m_assembly_expired = true;
            this.m_script = new ScriptUserData();
            this.m_script._source = DefaultCode;
            this.m_script._extra = string.Empty;
        }
        #endregion (de)constructor

        public override void CreateAttributes()
        {
            // Replaces the default attributes with the script component's own attributes class.
            this.m_attributes = new DotNetGenericScriptComponentAttributes(this);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The default inputs x and y go through the same construction path as user-added ones,
            // so they get the same name, description, optional flag and hints.
            IGH_Param param = this.ConstructVariable(GH_VarParamSide.Input, "x");
            IGH_Param param2 = this.ConstructVariable(GH_VarParamSide.Input, "y");
            pManager.AddParameter(param);
            pManager.AddParameter(param2);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // This text output must stay at index 0: IsVariableParam refuses to let it vary,
            // CreateType writes compile messages into it, and ParametersModified and Read skip or
            // keep it by index.
            pManager.AddTextParameter("Output", "out", "Print, Reflect and Error streams", GH_ParamAccess.item);
            IGH_Param param = this.ConstructVariable(GH_VarParamSide.Output, "A");
            pManager.AddParameter(param);
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden exposure keeps this component out of the toolbar panels.
                return GH_Exposure.hidden;
            }
        }
        public override string InstanceDescription
        {
            get
            {
                // Returns null, leaving the description alone, only when the source is non-empty
                // and differs from DefaultCode; otherwise it shows the prompt.
                return (string.CompareOrdinal(this.m_script._source, this.DefaultCode) != 0) && !string.IsNullOrEmpty(this.m_script._source) ? null : "No script code. Double click the component to add script source.";
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Gap logic is turned off for output 0, the error text stream.
            DA.DisableGapLogic(0);
            if (this.m_script._source.Equals( this.DefaultCode) || string.IsNullOrEmpty(this.m_script._source))
            {
                // this is pretty clever. first the user selects the default text from the instance description and deletes it
                //     (he's going to enter the real script, right?) but then delete creates an empty string.
                //     since the default code is still viable in the background, we need to do a sanity check here for the empty string.
                base.AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, "No code supplied");
                // Marks the assembly stale, so the next solve that has real code goes through a
                // full compile instead of reusing an earlier type.
                this.m_assembly_expired = true;
            }
            else
            {
                // CreateType returns true without compiling when nothing is stale, and it also
                // returns true with a null type when both source and extra are empty, hence the
                // second check.
                if (CreateType(this.m_script) && (this.m_script_type != null))
                {
                    // The instance is created lazily once per compile; later iterations of the
                    // same solve reuse it.
                    if (this.m_script_instance == null)
                    {
                        // Activator needs a public parameterless constructor on the compiled
                        // Script_Instance type.
                        object obj2 = Activator.CreateInstance(this.m_script_type);
                        if (obj2 == null)
                        {
                            base.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Script instance is a null reference");
                            return;
                        }
                        this.m_script_instance = (IGH_ScriptInstance)obj2;
                    }

                    // Positions in this list match input parameter indices. Each entry is null, a
                    // List<object> for list access, or a single converted value for item access.
                    List<object> inputs = new List<object>(this.Params.Input.Count);
                    int lastInput = this.Params.Input.Count - 1;
                    for (int i = 0; i <= lastInput; i++)
                    {
                        if (this.Params.Input[i].Access == GH_ParamAccess.list)
                        {
                            List<IGH_Goo> data = new List<IGH_Goo>();
                            // Fills the list with the goo items of input i for the current
                            // iteration.
                            DA.GetDataList<IGH_Goo>(i, data);
                            if (data == null)
                            {
                                inputs.Add(null);
                            }
                            else
                            {
                                List<object> values = new List<object>();
                                // The cast holds because every input is built as a
                                // Param_ScriptVariable by ConstructVariable or Read.
                                IGH_TypeHint hint = ((Param_ScriptVariable)this.Params.Input[i]).TypeHint;
                                foreach (IGH_Goo goo in data)
                                {
                                    if (goo == null)
                                    {
                                        // Null items are kept as null so the list length and
                                        // positions match the incoming data.
                                        values.Add(null);
                                    }
                                    else
                                    {
                                        object value = null;
                                        if (hint != null)
                                        {
                                            // With a type hint, the goo's script value is
                                            // converted through the hint; without one, the raw
                                            // ScriptVariable value is passed on.
                                            hint.Cast(goo.ScriptVariable(), out value);
                                        }
                                        else
                                        {
                                            value = goo.ScriptVariable();
                                        }
                                        values.Add(value);
                                    }
                                }
                                inputs.Add(values);
                            }
                        }
                        else
                        {
                            IGH_Goo goo = null;
                            // Item access yields one goo for this iteration. An empty or null
                            // input is passed to the script as null, which the optional flag set
                            // in FixInputParameter allows.
                            DA.GetData<IGH_Goo>(i, ref goo);
                            if (goo == null)
                            {
                                inputs.Add(null);
                            }
                            else
                            {
                                object value = null;
                                IGH_TypeHint hint = ((Param_ScriptVariable)this.Params.Input[i]).TypeHint;
                                if (hint != null)
                                {
                                    hint.Cast(goo.ScriptVariable(), out value);
                                }
                                else
                                {
                                    value = goo.ScriptVariable();
                                }
                                inputs.Add(value);
                            }
                        }
                    }

                    try
                    {
                        // The script receives this component, the active Rhino document, the
                        // iteration index, the converted inputs and DA, so it can set its own
                        // outputs.
                        this.m_script_instance.InvokeRunScript(this, Rhino.RhinoDoc.ActiveDoc, DA.Iteration, inputs, DA);
                    }
                    catch (System.Exception exception)
                    {
                        StackTrace trace = new StackTrace(exception, true);
                        if (trace.FrameCount == 0)
                        {
                            // A trace with no frames has no line to report, so only the message is
                            // written to output 0 and raised as a warning.
                            DA.SetData(0, string.Format("error: {0} (no line number, sorry)", exception.Message));
                            base.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, exception.Message);
                        }
                        else
                        {
                            StackFrame frame = trace.GetFrame(0);
                            DA.SetData(0, string.Format("error: {0} (line: {1})", exception.Message, frame.GetFileLineNumber()));
                            base.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("{0} (line: {1})", exception.Message, frame.GetFileLineNumber()));
                        }
                    }
                }
            }
        }

        #region IGH_VarParamComponent Implementation
        /// <summary>
        /// Together with IsOutputVariable, this lets the user add and remove parameters on both
        /// sides.
        /// </summary>
        public bool IsInputVariable
        {
            get
            {
                return true;
            }
        }
        public bool IsOutputVariable
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Only output 0, the text stream, is fixed. Input 0 or output 3 give true, and output 0
        /// gives false.
        /// </summary>
        public bool IsVariableParam(GH_VarParamEventArgs e)
        {
            bool flag;
            if ((e.Side == GH_VarParamSide.Output) && (e.Index == 0))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// Subclasses override this to offer type hints; the base returns a new empty list on each
        /// call.
        /// </summary>
        protected virtual List<IGH_TypeHint> AvailableTypeHints
        {
            get
            {
                return new List<IGH_TypeHint>();
            }
        }
        /// <summary>
        /// Name and description follow NickName, so renaming a variable renames the parameter.
        /// Optional lets the script run with unconnected inputs. Hints are reassigned on every call
        /// from AvailableTypeHints.
        /// </summary>
        private void FixInputParameter(Param_ScriptVariable nparam)
        {
            nparam.Name = nparam.NickName;
            ((IGH_InstanceDescription)nparam).Description = string.Format("Script Variable {0}", nparam.NickName);
            nparam.Optional = true;
            nparam.ShowHints = true;
            nparam.Hints = this.AvailableTypeHints;
        }
        /// <summary>
        /// Output counterpart of FixInputParameter: name and description are derived from NickName,
        /// and no hints are set.
        /// </summary>
        private void FixOutputParameter(IGH_Param nparam)
        {
            nparam.Name = nparam.NickName;
            nparam.Description = string.Format("Output parameter {0}", nparam.NickName);
        }
        /// <summary>
        /// Called through the variable parameter manager when the user adds a parameter. Inputs
        /// become script variables and outputs become generic objects; any other side yields null.
        /// </summary>
        public IGH_Param ConstructVariable(GH_VarParamEventArgs e)
        {
            IGH_Param param;
            if (e.Side == GH_VarParamSide.Input)
            {
                Param_ScriptVariable nparam = new Param_ScriptVariable();
                this.FixInputParameter(nparam);
                param = nparam;
            }
            else if (e.Side == GH_VarParamSide.Output)
            {
                Param_GenericObject param3 = new Param_GenericObject();
                this.FixOutputParameter(param3);
                param = param3;
            }
            else
            {
                param = null;
            }
            return param;
        }
        /// <summary>
        /// Overload used by RegisterInputParams, RegisterOutputParams and Read, where the nickname
        /// is already known.
        /// </summary>
        public IGH_Param ConstructVariable(GH_VarParamSide side, string paramNickname)
        {
            IGH_Param param;
            if (side == GH_VarParamSide.Input)
            {
                Param_ScriptVariable nparam = new Param_ScriptVariable();

                // force set the nickname prior to fixing the param, so the description is the same
                nparam.NickName = paramNickname;
                
                this.FixInputParameter(nparam);
                param = nparam;
            }
            else if (side == GH_VarParamSide.Output)
            {
                Param_GenericObject param3 = new Param_GenericObject();

                // force set the nickname prior to fixing the param, so the description is the same
                param3.NickName = paramNickname;

                this.FixOutputParameter(param3);
                param = param3;
            }
            else
            {
                param = null;
            }
            return param;
        }
        /// <summary>
        /// Gives each side its own pool of name characters, matching the default names x, y and A:
        /// input names are drawn from xyzuvw and output names from ABCDEF, each with StackDepth 4.
        /// </summary>
        public void ManagerConstructed(GH_VarParamSide side, GH_VariableParameterManager manager)
        {
            switch (side)
            {
                case GH_VarParamSide.Input:
                    GH_StringPattern pattern = new GH_StringPattern
                    {
                        StackDepth = 4
                    };
                    pattern.SetCharPool("xyzuvw");
                    manager.NameConstructor = pattern;
                    return;

                case GH_VarParamSide.Output:
                    GH_StringPattern pattern2 = new GH_StringPattern
                    {
                        StackDepth = 4
                    };
                    pattern2.SetCharPool("ABCDEF");
                    manager.NameConstructor = pattern2;
                    return;

                default:
                    return;
            }
        }
        /// <summary>
        /// Re-applies the naming rules after the user adds, removes or renames parameters. The
        /// foreach casts every input to Param_ScriptVariable, which holds because all inputs are
        /// built that way.
        /// </summary>
        public void ParametersModified(GH_VarParamSide side)
        {
            switch (side)
            {
                case GH_VarParamSide.Input:
                    foreach (Param_ScriptVariable variable in this.Params.Input)
                    {
                        this.FixInputParameter(variable);
                    }
                    return;

                case GH_VarParamSide.Output:
                    {
                        // Starts at 1 so the name and description of the text stream at output 0
                        // are left untouched. With outputs [out, A, B], only A and B are fixed.
                        int index = 1;
                        int num3 = this.Params.Output.Count - 1;
                        for (int i = index; i <= num3; i++)
                        {
                            this.FixOutputParameter(this.Params.Output[i]);
                        }
                        return;
                    }
                default:
                    return;
            }
        }
        #endregion

        #region Internals
        /// <summary>
        /// Compiles only when the flag is set; otherwise it reports the cached result as success.
        /// </summary>
        protected bool CreateType(ScriptUserData sCode)
        {
            bool flag;
            if (!this.m_assembly_expired)
            {
                return true;
            }
            // Old compile messages are removed from output 0 before any new ones are added.
            base.Params.Output[0].ClearData();
            this.m_script_type = null;
            this.m_script_instance = null;
            // The flag is cleared before compiling, so a failing compile is not retried on every
            // solve. The type stays null until the source or references change and set the flag
            // again.
            this.m_assembly_expired = false;
            // With both source and extra empty there is nothing to compile; this returns true with
            // a null type.
            if (string.IsNullOrEmpty(sCode._source) && string.IsNullOrEmpty(sCode._extra))
            {
                return true;
            }
            // Each referenced path is added to Rhino's assembly resolver search list so it can be
            // found when the compiled script needs it.
            if (this.m_script._references != null)
            {
                IEnumerator<string> enumerator2 = this.m_script._references.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    Rhino.Runtime.AssemblyResolver.AddSearchFile(enumerator2.Current);
                }
            }
            // The order matters: the full source is generated, the marker tags are stripped, then
            // the text is compiled.
            string source = this.CreateSource(sCode);
            source = RemoveTemplateTags(source);
            System.CodeDom.Compiler.CompilerResults results = CompileSource(source);
            if (results.Errors.Count > 0)
            {
                // The index starts at -1 and is incremented before use, so messages fill items 0,
                // 1, 2… on path {0}. Two errors, one spanning two lines, give items 0, 1 and 2.
                int index = -1;
                IEnumerator enumerator = results.Errors.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    System.CodeDom.Compiler.CompilerError current = (System.CodeDom.Compiler.CompilerError)enumerator.Current;
                    // Messages starting with "Assuming assembly reference" are skipped entirely,
                    // both as runtime messages and in output 0.
                    if (!current.ErrorText.StartsWith("Assuming assembly reference", StringComparison.OrdinalIgnoreCase))
                    {
                        // A multi-line error text is split on CRLF, and each line becomes its own
                        // runtime message and its own output item.
                        List<string> list = GH_CodeBlocks.StringSplit("\r\n", current.ErrorText);
                        GH_RuntimeMessageLevel blank = GH_RuntimeMessageLevel.Warning;
                        string format = "Error: {0}";
                        if (current.IsWarning)
                        {
                            blank = GH_RuntimeMessageLevel.Remark;
                            format = "Warning: {0}";
                        }
                        format = format + $" (line {current.Line})";
                        foreach (string line in list)
                        {
                            base.AddRuntimeMessage(blank, String.Format(format, line));
                            index++;
                            base.Params.Output[0].AddVolatileData(new GH_Path(0), index, String.Format(format, line));
                        }
                    }
                }
            }
            // HasErrors ignores warnings, so code that produces only warnings still loads.
            if (results.Errors.HasErrors)
            {
                this.m_script_type = null;
                this.m_script_instance = null;
                flag = false;
            }
            else
            {
                Assembly compiledAssembly = results.CompiledAssembly;
                if (compiledAssembly == null)
                {
                    base.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Assembly could not be compiled");
                    this.m_script_type = null;
                    this.m_script_instance = null;
                    flag = false;
                }
                else
                {
                    // The compiled code must declare a type named exactly "Script_Instance"
                    // outside any namespace, or this lookup returns null.
                    this.m_script_type = compiledAssembly.GetType("Script_Instance");
                    if (this.m_script_type == null)
                    {
                        base.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Custom type could not be found in assembly");
                        this.m_script_type = null;
                        this.m_script_instance = null;
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        
        /// <summary>
        /// Builds options for a DLL written to the temp folder under a new GUID name, with debug
        /// info included, so stack frames from the compiled code can carry line numbers. Host
        /// assemblies are referenced by the location of a known type from each one.
        /// </summary>
        protected System.CodeDom.Compiler.CompilerParameters CompilerParams()
        {
            System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters
            {
                OutputAssembly = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".dll",
                GenerateExecutable = false,
                GenerateInMemory = false,
                IncludeDebugInformation = true,
                TreatWarningsAsErrors = false,
                WarningLevel = 4
            };
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Grasshopper.Instances)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(GH_IO.GH_ISerializable)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(MIROZO.OpenNURBS.IOn)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Rhino.RhinoApp)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Uri)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Activator)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Xml.Formatting)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Color)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Data.ConflictOption)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Appearance)).Location);
            parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Microsoft.VisualBasic.AppWinStyle)).Location);
            // A user reference is added only if the file exists and Assembly.LoadFile succeeds. A
            // missing file is skipped silently; a load failure is traced and skipped.
            if (this.m_script._references != null)
            {
                foreach (string str in this.m_script._references)
                {
                    if (File.Exists(str))
                    {
                        try
                        {
                            if (Assembly.LoadFile(str) == null)
                            {
                                Grasshopper.Tracing.Assert(new System.Guid("{2076F3D4-5316-4c1f-8546-4667B9B1F916}"), "Referenced Assembly failed to load: " + str);
                            }
                            else
                            {
                                parameters.ReferencedAssemblies.Add(str);
                            }
                        }
                        catch (System.Exception exception)
                        {
                            Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                            Grasshopper.Tracing.Assert(new System.Guid("{2076F3D4-5316-4c1f-8546-4667B9B1F916}"), "Referenced Assembly failed to load: " + str);
                            Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                        }
                    }
                }
            }
            return parameters;
        }
        /// <summary>
        /// Removes all six marker tags anywhere in the text. It is virtual so subclasses can strip
        /// further tags.
        /// </summary>
        protected virtual string RemoveTemplateTags(string source)
        {
            source = source.Replace("{5A4F9E75-052F}", string.Empty);
            source = source.Replace("{A212044D-CBBF}", string.Empty);
            source = source.Replace("{9B9317FF-34AE}", string.Empty);
            source = source.Replace("{D62AA8D4-DA59}", string.Empty);
            source = source.Replace("{AC616A7F-4164}", string.Empty);
            source = source.Replace("{5A6A1B50-F4A1}", string.Empty);
            return source;
        }
        #endregion

        /// <summary>
        /// Edit Source is shown in bold. Export Source is enabled only when the source is non-empty
        /// and differs from DefaultCode. MenuClosed is hooked each time the menu is built.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            ToolStripMenuItem item = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, "Edit Source…", Menu_EditClicked);
            item.Font = Grasshopper.GUI.GH_FontServer.NewFont(item.Font, FontStyle.Bold);
            Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, "Export Source…", Menu_SourceCodeClicked, (!string.IsNullOrEmpty(this.m_script._source) && (string.CompareOrdinal(this.m_script._source, this.DefaultCode) != 0)));
            Grasshopper.Kernel.GH_DocumentObject.Menu_AppendSeparator(menu);
            Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, "Referenced Assemblies…", Menu_RefAssembliesClicked);
            Grasshopper.Kernel.GH_DocumentObject.Menu_AppendSeparator(menu);
            menu.Closed += MenuClosed;
        }
        /// <summary>
        /// When an action in the menu left the assembly stale, the document is autosaved and the
        /// solution is recomputed once the menu closes.
        /// </summary>
        private void MenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.m_assembly_expired)
            {
                base.TriggerAutoSave();
                base.ExpireSolution(true);
            }
        }

        /// <summary>
        /// References are replaced only when the dialog returns OK and reports a change; that marks
        /// the assembly stale and recomputes.
        /// </summary>
        private void Menu_RefAssembliesClicked(object sender, EventArgs e)
        {
            GH_AssemblyBrowser browser = new GH_AssemblyBrowser();
            browser.AddAssemblies(this.m_script._references);
            if (browser.ShowDialog(Grasshopper.Instances.DocumentEditor) == DialogResult.OK)
            {
                if (browser.AssembliesChanged)
                {
                    this.m_script._references = new System.Collections.Generic.List<string>(browser.Assemblies);
                    this.m_assembly_expired = true;
                    base.ExpireSolution(true);
                }
            }
        }
        /// <summary>
        /// Exports the full generated source with the tags removed, rather than only the user's
        /// fragment. A write failure is reported on the Rhino command line instead of throwing.
        /// </summary>
        private void Menu_SourceCodeClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_script._source))
            {
                Microsoft.VisualBasic.Interaction.MsgBox("no code available", Microsoft.VisualBasic.MsgBoxStyle.Information, "Source code error");
                return;
            }
            string str = this.CreateSource(this.m_script);
            str = this.RemoveTemplateTags(str);

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = this.SourceCodeDialogTitle;
            dialog.Filter = this.SourceCodeFileFilter;
            if (dialog.ShowDialog(Grasshopper.Instances.DocumentEditor) == DialogResult.OK)
            {
                try
                {
                    StreamWriter writer = new StreamWriter(dialog.FileName);
                    writer.Write(str);
                    writer.Close();
                    Rhino.RhinoApp.WriteLine(this.SourceCodeProductName + " code written to: " + dialog.FileName);
                }
                catch (System.Exception exception1)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception1);
                    Rhino.RhinoApp.WriteLine(this.SourceCodeProductName + " code could not be written...");
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
        }



        private void Menu_EditClicked(object sender, EventArgs e)
        {
            this.DisplaySourceEditor();
        }
        /// <summary>
        /// Subclasses override this to pick the editor language and the cursor used while the
        /// editor loads.
        /// </summary>
        protected virtual GH_ScriptLanguage Language
        {
            get
            {
                return default(GH_ScriptLanguage);
            }
        }
        /// <summary>
        /// Does nothing when there is no active canvas. Deactivation always resets the cursor,
        /// while attaching happens only on the first activation.
        /// </summary>
        protected void SetCursor(bool activate)
        {
            if (Grasshopper.Instances.ActiveCanvas != null)
            {
                if (!activate)
                {
                    Grasshopper.Instances.CursorServer.ResetCursor(Grasshopper.Instances.ActiveCanvas);
                }
                else
                {
                    if (!this.m_cursor_initialized)
                    {
                        this.m_cursor_initialized = true;
                        if (Language == GH_ScriptLanguage.VisualBasic)
                        {
                            Grasshopper.Instances.CursorServer.AttachCursor(Grasshopper.Instances.ActiveCanvas, "GH_VB");
                        }
                        else if (Language == GH_ScriptLanguage.CSharp)
                        {
                            Grasshopper.Instances.CursorServer.AttachCursor(Grasshopper.Instances.ActiveCanvas, "GH_CS");
                        }
                        // Gives the application a chance to process pending messages, so the
                        // cursor change can show before the editor is built.
                        Rhino.RhinoApp.Wait();
                    }
                }
            }
        }
        /// <summary>
        /// Opens a script editor on the generated source. The editor is given the user's
        /// references, loaded best-effort with load failures ignored, plus the assembly holding
        /// IOn. The source is split into blocks by the marker tags.
        /// </summary>
        public void DisplaySourceEditor()
        {
            this.SetCursor(true);
            List<GH_CustomReference> list = null;
            if (this.m_script._references != null)
            {
                list = new List<GH_CustomReference>();
                foreach (string str in this.m_script._references)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            if (File.Exists(str))
                            {
                                GH_CustomReference item = new GH_CustomReference();
                                item.Assembly = Assembly.LoadFrom(str);
                                if (item.Assembly != null)
                                {
                                    list.Add(item);
                                }
                            }
                        }
                    }
                    catch (System.Exception exception2)
                    {
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception2);
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
            }
            GH_ScriptEditor editor = new GH_ScriptEditor(this.Language);
            List<GH_CustomReference> references = new List<GH_CustomReference>();
            if (list != null)
            {
                references.AddRange(list);
            }
            Assembly assembly = Assembly.GetAssembly(typeof(MIROZO.OpenNURBS.IOn));
            references.Add(new GH_CustomReference(assembly.Location, assembly));
            editor.RegisterAssemblies(references);
            GH_CodeBlocks blocks = new GH_CodeBlocks();
            // The source is split on Environment.NewLine, so it must be generated with that same
            // line ending for the tags to land at line ends.
            string[] strArray = this.CreateSource(this.m_script).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            bool lockCode = false;
            bool lockExtra = false;

            int index = 0;
            int num3 = strArray.Length - 1;
            int num2 = index;
            while (num2 <= num3)
            {
                // TrimEnd with an empty array trims whitespace, so a tag followed by trailing
                // spaces still matches.
                string str3 = strArray[num2].TrimEnd(new char[0]);

                // A line ending in the first or third tag starts a region and one ending in the
                // second or fourth tag ends it; each tag line is added with the tag removed and
                // the flag true. Lines inside a region are added with false, lines outside with
                // true.
                if (str3.EndsWith("{5A4F9E75-052F}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{5A4F9E75-052F}", string.Empty);
                    lockCode = true;
                    blocks.Add(str3, true);
                }
                else if (str3.EndsWith("{A212044D-CBBF}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{A212044D-CBBF}", string.Empty);
                    lockCode = false;
                    blocks.Add(str3, true);
                }
                else if (str3.EndsWith("{9B9317FF-34AE}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{9B9317FF-34AE}", string.Empty);
                    lockCode = true;
                    blocks.Add(str3, true);
                }
                else if (str3.EndsWith("{D62AA8D4-DA59}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{D62AA8D4-DA59}", string.Empty);
                    lockCode = false;
                    blocks.Add(str3, true);
                }

                // Extra code
                else if (str3.EndsWith("{AC616A7F-4164}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{AC616A7F-4164}", string.Empty);
                    lockExtra = true;
                }
                else if (str3.EndsWith("{5A6A1B50-F4A1}", StringComparison.OrdinalIgnoreCase))
                {
                    str3 = str3.Replace("{5A6A1B50-F4A1}", string.Empty);
                    lockExtra = false;
                }
                else if (lockExtra == false)
                {
                    blocks.Add(str3, !lockCode);
                }

                num2++;
            }

            editor.SetSourceCode(blocks);
            editor.FocusOnSource();
            GH_WindowsFormUtil.CenterFormOnCursor(editor, true);
            this.SetCursor(false);
            // The handler is attached after the source is set, and SourceCodeChanged detaches
            // itself, so it runs once per opened editor.
            editor.SourceCodeChanged += this.SourceCodeChanged;
            editor.Show(Grasshopper.Instances.DocumentEditor);
        }

        /// <summary>
        /// Mutable block 0 becomes _source and block 1 becomes _extra; a missing block gives an
        /// empty string. The editor is closed and pending events are processed before comparing.
        /// </summary>
        private void SourceCodeChanged(GH_ScriptEditor sender)
        {
            sender.SourceCodeChanged -= this.SourceCodeChanged;
            // Autosave happens on every editor commit, even when the text is unchanged.
            base.TriggerAutoSave(default(GH_AutoSaveTrigger));
            GH_CodeBlocks blocks = sender.GetSourceCode();
            GH_CodeBlock block = blocks.GetMutableCodeBlock(0);
            GH_CodeBlock block2 = blocks.GetMutableCodeBlock(1);
            string str = string.Empty;
            if (!ReferenceEquals(block, null))
            {
                str = string.Join(Environment.NewLine, block);
            }
            string str2 = string.Empty;
            if (!ReferenceEquals(block2, null))
            {
                str2 = string.Join(Environment.NewLine, block2);
            }
            sender.Hide();
            sender.Close();
            Application.DoEvents();
            // The non-short-circuit | evaluates both Equals calls, so both fields must be
            // non-null. Only a real change marks the assembly stale and recomputes.
            if (!this.m_script._source.Equals(str, StringComparison.Ordinal) | !this.m_script._extra.Equals(str2, StringComparison.Ordinal))
            {
                this.m_script._source = str;
                this.m_script._extra = str2;
                this.m_assembly_expired = true;
                base.ExpireSolution(true);
            }
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The script data is written before the base component data; Read reads it in the same
            // order.
            this.m_script.Write(writer);
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // An empty stored source falls back to DefaultCode, so the rest of the class sees the
            // usual "no code" state.
            this.m_script.Read(reader);
            if (string.IsNullOrEmpty(this.m_script._source))
            {
                this.m_script._source = this.DefaultCode;
            }
            // When an InputCache chunk exists, the parameters are rebuilt from cached nicknames:
            // output 0 is kept, every other output and all inputs are discarded, and a recompile
            // is forced.
            if (reader.ChunkExists("InputCache"))
            {
                List<IGH_Param> list = new List<IGH_Param>();
                list.Add(this.Params.Output[0]);
                this.Params.Output.Clear();
                this.Params.Output.AddRange(list);
                this.Params.Input.Clear();
                GH_IReader reader2 = reader.FindChunk("InputCache");
                if (reader2 != null)
                {
                    int num2 = 0;
                    // Count minus one is the last index, so Count 3 reads Param items 0, 1 and 2.
                    // Count 0 reads none.
                    int num3 = reader2.GetInt32("Count") - 1;
                    int index = num2;
                    while (index <= num3)
                    {
                        string str = reader2.GetString("Param", index);
                        IGH_Param param = this.ConstructVariable(GH_VarParamSide.Input, str);
                        this.Params.RegisterInputParam(param);
                        index++;
                    }
                }
                GH_IReader reader3 = reader.FindChunk("OutputCache");
                if (reader3 != null)
                {
                    int num4 = 0;
                    int num5 = reader3.GetInt32("Count") - 1;
                    int num7 = num4;
                    while (num7 <= num5)
                    {
                        string str2 = reader3.GetString("Param", num7);
                        IGH_Param param2 = this.ConstructVariable(GH_VarParamSide.Output, str2);
                        this.Params.RegisterOutputParam(param2);
                        num7++;
                    }
                }
                // Parameters were registered directly, so the change notification is raised once
                // after both sides are rebuilt.
                this.Params.OnParametersChanged();
                this.m_assembly_expired = true;
            }
            // The base data is read last, after the parameter lists have been rebuilt.
            return base.Read(reader);
        }
    }
}
