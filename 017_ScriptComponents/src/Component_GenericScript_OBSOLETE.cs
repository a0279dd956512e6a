/*
 * Compiles user-written script source into a temporary assembly, creates an instance of the type
 * named "Script_Instance" from it, and runs that instance once per solve iteration with the
 * component's inputs converted to plain script values. SolveInstance calls EnsureScriptAssembly,
 * which calls CreateType; CreateType recompiles only while m_assembly_expired is true, and that
 * flag is the shared state set by parameter edits, editor changes, reference changes and file
 * reads. Derived classes supply the language-specific parts: default code, source generation,
 * compilation and the export dialog texts. Generated source carries marker tags that are stripped
 * before compiling and exporting, and that the editor uses to split the source into read-only,
 * editable and hidden regions. Edited regions flow back through SourceCodeChanged into m_script,
 * which expires the assembly and triggers a new solution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Rhino;
using Rhino.UI;
using Rhino.Runtime;

using GH_IO;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Script;

using Microsoft.VisualBasic;

namespace ScriptComponents
{
    /// <summary>
    /// Abstract scripting component with variable parameters on both sides; output 0 is a fixed
    /// text stream for errors, and every other input and output can be added, removed or renamed by
    /// the user.
    /// </summary>
    public abstract class Component_GenericScript_OBSOLETE : GH_Component, IGH_VarParamComponent
    {
        /// <summary>
        /// Holds the user's main code, additional code and reference paths; it is the only script
        /// state written to and read from files.
        /// </summary>
        internal ScriptSource m_script;
        /// <summary>
        /// Compiled "Script_Instance" type, or null when nothing has compiled yet, compilation
        /// failed, or there was no code to compile.
        /// </summary>
        internal Type m_assembly_type;
        /// <summary>
        /// Created lazily from m_assembly_type and reused across solve iterations; CreateType sets
        /// it back to null whenever it recompiles, so a fresh instance follows each new type.
        /// </summary>
        internal IGH_ScriptInstance m_assembly_instance;
        /// <summary>
        /// While true, the next CreateType call recompiles; CreateType is the only method here that
        /// sets it to false.
        /// </summary>
        internal bool m_assembly_expired;
        /// <summary>
        /// Set once SetCursor has attached the language cursor, so later calls skip the attach and
        /// the message pump.
        /// </summary>
        private bool CursorAttached;

        /// <summary>
        /// Keeps a script instance available for SolveInstance, or leaves it null with a runtime
        /// message so nothing runs; both no-code branches keep the flag expired so the first real
        /// edit compiles.
        /// </summary>
        private void EnsureScriptAssembly()
        {
            if (m_script.ScriptCode.Equals(DefaultCode))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No code supplied");
                m_assembly_expired = true;
                m_assembly_type = null;
                m_assembly_instance = null;
                return;
            }
            if (string.IsNullOrEmpty(m_script.ScriptCode))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No code supplied");
                m_assembly_expired = true;
                m_assembly_type = null;
                m_assembly_instance = null;
                return;
            }

            // CreateType returns true without compiling when the flag is not expired, so a type
            // can still be null here after an earlier failed compile; it stays null until some
            // event expires the assembly again.
            if (CreateType(m_script))
            {
                if (m_assembly_type == null)
                {
                    m_assembly_instance = null;
                    return;
                }
                // Only one instance is made per compiled type, so any fields the script keeps
                // survive across iterations and solutions until the next recompile.
                if (m_assembly_instance == null)
                {
                    // The compiled type needs a public parameterless constructor, and the cast
                    // below throws if it does not implement IGH_ScriptInstance.
                    object instance = Activator.CreateInstance(m_assembly_type);
                    if (instance == null)
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Script instance is a null reference");
                        return;
                    }
                    m_assembly_instance = (IGH_ScriptInstance)instance;
                }
            }
        }

        /// <summary>
        /// Runs once per iteration; if no instance exists, nothing is written and the messages
        /// added by EnsureScriptAssembly or CreateType are what the user sees.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Applies to output 0 only, the text stream that receives exception text below and
            // compiler messages from CreateType.
            DA.DisableGapLogic(0);
            EnsureScriptAssembly();

            if (m_assembly_instance != null)
            {
                // One entry per input, in input order, so the script receives its arguments by
                // position; each entry is a single value, a List<object> or a DataTree<object>,
                // depending on that input's access.
                List<Object> inputList = new List<Object>(Params.Input.Count);
                for (int j = 0; j <= Params.Input.Count - 1; j++)
                {
                    switch (Params.Input[j].Access)
                    {
                        case GH_ParamAccess.item:
                            inputList.Add(GetItemFromParameter(DA, j));
                            break;
                        case GH_ParamAccess.list:
                            inputList.Add(GetListFromParameter(DA, j));
                            break;
                        case GH_ParamAccess.tree:
                            inputList.Add(GetTreeFromParameter(DA, j));
                            break;
                    }
                }

                try
                {
                    // Exceptions thrown inside the user's script are caught below, so a failing
                    // script produces messages rather than stopping the solve.
                    m_assembly_instance.InvokeRunScript(this, RhinoDoc.ActiveDoc, DA.Iteration, inputList, DA);
                }
                catch (Exception ex)
                {
                    // The true argument asks for file and line data, which is available because
                    // CompilerParams turns on debug information; frame 0 is the frame that threw,
                    // and GetFileLineNumber returns 0 when no line is known.
                    StackTrace st = new StackTrace(ex, true);
                    if (st.FrameCount == 0)
                    {
                        // The message goes both to output 0 at this iteration and to the
                        // component's runtime messages, so it shows on the canvas and can be wired
                        // downstream.
                        DA.SetData(0, string.Format("error: {0} (no line number, sorry)", ex.Message));
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                    }
                    else
                    {
                        StackFrame sf = st.GetFrame(0);
                        DA.SetData(0, string.Format("error: {0} (line: {1})", ex.Message, sf.GetFileLineNumber()));
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("{0} (line: {1})", ex.Message, sf.GetFileLineNumber()));
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the type hint of input number index; the cast assumes every input is a
        /// Param_ScriptVariable, which holds for inputs built by ConstructVariable.
        /// </summary>
        private object TypeCast(IGH_Goo data, int index)
        {
            Param_ScriptVariable param = (Param_ScriptVariable)Params.Input[index];
            return TypeCast(data, param.TypeHint);
        }
        /// <summary>
        /// A null item gives null, no hint gives the goo's own ScriptVariable value, and otherwise
        /// the hint converts that value and its out result is returned.
        /// </summary>
        private object TypeCast(IGH_Goo data, IGH_TypeHint hint)
        {
            if (data == null)
                return null;

            if (hint == null)
                return data.ScriptVariable();

            object rc = null;
            object value = data.ScriptVariable();
            hint.Cast(value, out rc);
            return rc;
        }

        /// <summary>
        /// If the input has no data, item stays null and TypeCast returns null; inputs are
        /// optional, so this is the normal case for unconnected inputs.
        /// </summary>
        private object GetItemFromParameter(IGH_DataAccess DA, int index)
        {
            IGH_Goo item = null;
            DA.GetData(index, ref item);
            return TypeCast(item, index);
        }
        /// <summary>
        /// Keeps item order and count, so null items become null entries; the hint is fetched once
        /// and applied to every item.
        /// </summary>
        private object GetListFromParameter(IGH_DataAccess DA, int index)
        {
            List<IGH_Goo> datalist = new List<IGH_Goo>();
            DA.GetDataList(index, datalist);
            IGH_TypeHint hint = ((Param_ScriptVariable)Params.Input[index]).TypeHint;

            List<Object> rc = new List<Object>();
            for (int i = 0; i <= datalist.Count - 1; i++)
            {
                rc.Add(TypeCast(datalist[i], hint));
            }
            return rc;
        }
        /// <summary>
        /// Rebuilds the tree branch by branch: branch i is converted item by item and added under
        /// path i, so the paths in the result match the input tree.
        /// </summary>
        private object GetTreeFromParameter(IGH_DataAccess DA, int index)
        {
            GH_Structure<IGH_Goo> tree = new GH_Structure<IGH_Goo>();
            DA.GetDataTree(index, out tree);
            IGH_TypeHint hint = ((Param_ScriptVariable)Params.Input[index]).TypeHint;

            var rc = new DataTree<Object>();

            for (int i = 0; i <= tree.PathCount - 1; i++)
            {
                var path = tree.get_Path(i);
                var branch = tree.Branches[i];
                var temp = new List<Object>();
                for (int j = 0; j <= branch.Count - 1; j++)
                {
                    temp.Add(TypeCast(branch[j], hint));
                }
                rc.AddRange(temp, path);
            }
            return rc;
        }

        /// <summary>
        /// Registers under the "Maths" category, "Script" subcategory, and starts expired with
        /// DefaultCode as the script, so the first solve reports "No code supplied" rather than
        /// compiling; DefaultCode is read here from the derived class before that class's
        /// constructor body runs.
        /// </summary>
        protected Component_GenericScript_OBSOLETE(string sName, string sAbbreviation, string sDescription)
            : base(sName, sAbbreviation, sDescription, "Maths", "Script")
        {
            this.m_assembly_type = null;
            this.m_assembly_instance = null;
            this.m_assembly_expired = true;

            this.m_script = new ScriptSource();
            this.m_script.ScriptCode = this.DefaultCode;
            this.m_script.AdditionalCode = string.Empty;
        }
        /// <summary>
        /// Compared against ScriptCode in several places to tell an untouched script from real
        /// code.
        /// </summary>
        protected abstract string DefaultCode { get; }
        protected abstract CompilerResults CompileSource(string source);
        /// <summary>
        /// Must return the complete source containing the marker tags that RemoveTemplateTags
        /// strips and DisplaySourceEditor reads.
        /// </summary>
        protected abstract string CreateSource(ScriptSource code);
        protected abstract string SourceCodeFileFilter { get; }
        protected abstract string SourceCodeDialogTitle { get; }
        protected abstract string SourceCodeProductName { get; }

        public override void CreateAttributes()
        {
            m_attributes = new GenericScriptAttributes(this);
        }

        /// <summary>
        /// Starts with inputs x and y; their nicknames come from the same pool that
        /// ManagerConstructed gives the variable-parameter manager.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            IGH_Param x = ConstructVariable(GH_VarParamSide.Input, "x");
            IGH_Param y = ConstructVariable(GH_VarParamSide.Input, "y");
            pManager.AddParameter(x);
            pManager.AddParameter(y);
        }
        /// <summary>
        /// The text output must stay at index 0: IsVariableParam protects that index,
        /// ParametersModified skips it, and CreateType and SolveInstance write into it by index.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Output", "out", "Print, Reflect and Error streams", GH_ParamAccess.item);
            IGH_Param a = ConstructVariable(GH_VarParamSide.Output, "A");
            pManager.AddParameter(a);
        }

        #region "variable-interface"
        /// <summary>
        /// Empty in this class; each call builds a new list, which FixInputParameter hands to every
        /// input as its selectable hints.
        /// </summary>
        protected virtual List<IGH_TypeHint> AvailableTypeHints
        {
            get
            {
                return new List<IGH_TypeHint>();
            }
        }
        /// <summary>
        /// Nickname, hint and wire-source changes only mark the assembly stale; the recompile
        /// happens on the next solve, for example when MenuClosed expires the solution.
        /// </summary>
        private void ParamChanged(IGH_DocumentObject sender, GH_ObjectChangedEventArgs e)
        {
            if (e.Type == GH_ObjectEventType.NickName)
            {
                m_assembly_expired = true;
            }
            if (e.Type == GH_ObjectEventType.Custom && e.CustomType == "hint_changed")
            {
                m_assembly_expired = true;
            }
            if (e.Type == GH_ObjectEventType.Sources)
            {
                m_assembly_expired = true;
            }
        }

        public bool IsInputVariable { get { return true; } }
        public bool IsOutputVariable { get { return true; } }

        /// <summary>
        /// Only output index 0 is refused, so the text output can never be removed and no variable
        /// output is placed before it.
        /// </summary>
        public bool IsVariableParam(GH_VarParamEventArgs e)
        {
            if (e.Side == GH_VarParamSide.Output && e.Index == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Derives the display name and description from the nickname, so "x" becomes "Variable x";
        /// optional inputs let the component solve with unconnected variables, and tree access
        /// allows list and tree modes.
        /// </summary>
        private void FixInputParameter(Param_ScriptVariable nparam)
        {
            nparam.Name = string.Format("Variable {0}", nparam.NickName);
            nparam.Description = string.Format("Script Variable {0}", nparam.NickName);
            nparam.AllowTreeAccess = true;
            nparam.Optional = true;
            nparam.ShowHints = true;
            nparam.Hints = this.AvailableTypeHints;
        }
        /// <summary>
        /// "A" becomes "Result A" and "Output parameter A".
        /// </summary>
        private void FixOutputParameter(IGH_Param nparam)
        {
            nparam.Name = string.Format("Result {0}", nparam.NickName);
            nparam.Description = string.Format("Output parameter {0}", nparam.NickName);
        }

        /// <summary>
        /// Called by the variable-parameter manager, which assigns the nickname from its
        /// NameConstructor; the ObjectChanged handler ties later edits of this parameter to
        /// recompilation.
        /// </summary>
        public IGH_Param ConstructVariable(GH_VarParamEventArgs e)
        {
            if (e.Side == GH_VarParamSide.Input)
            {
                Param_ScriptVariable param = new Param_ScriptVariable();
                param.ObjectChanged += ParamChanged;
                this.FixInputParameter(param);
                return param;
            }
            else if (e.Side == GH_VarParamSide.Output)
            {
                Param_GenericObject param = new Param_GenericObject();
                param.ObjectChanged += ParamChanged;
                this.FixOutputParameter(param);
                return param;
            }

            return null;
        }
        /// <summary>
        /// NickName is set before FixInputParameter or FixOutputParameter, because both derive Name
        /// and Description from it.
        /// </summary>
        public IGH_Param ConstructVariable(GH_VarParamSide side, string param_nickname)
        {
            if (side == GH_VarParamSide.Input)
            {
                Param_ScriptVariable param = new Param_ScriptVariable();
                param.ObjectChanged += ParamChanged;
                param.NickName = param_nickname;
                this.FixInputParameter(param);
                return param;
            }
            else if (side == GH_VarParamSide.Output)
            {
                Param_GenericObject param = new Param_GenericObject();
                param.ObjectChanged += ParamChanged;
                param.NickName = param_nickname;
                this.FixOutputParameter(param);
                return param;
            }

            return null;
        }

        /// <summary>
        /// New inputs are named from the characters x, y, z, u, v, w and new outputs from A through
        /// F, each pattern with a StackDepth of 4.
        /// </summary>
        public void ManagerConstructed(GH_VarParamSide side, GH_VariableParameterManager manager)
        {
            switch (side)
            {
                case GH_VarParamSide.Input:
                    var ipattern = new Grasshopper.Kernel.GH_StringPattern();
                    ipattern.StackDepth = 4;
                    ipattern.SetCharPool("xyzuvw");
                    manager.NameConstructor = ipattern;
                    break;

                case GH_VarParamSide.Output:
                    var opattern = new Grasshopper.Kernel.GH_StringPattern();
                    opattern.StackDepth = 4;
                    opattern.SetCharPool("ABCDEF");
                    manager.NameConstructor = opattern;
                    break;
            }
        }
        /// <summary>
        /// Reapplies naming and hints after parameters are added, removed or changed, then expires
        /// the assembly so the next solve compiles against the new parameter set.
        /// </summary>
        public void ParametersModified(GH_VarParamSide side)
        {
            switch (side)
            {
                case GH_VarParamSide.Input:
                    // The foreach cast throws if an input is not a Param_ScriptVariable.
                    foreach (Param_ScriptVariable param in Params.Input)
                    {
                        FixInputParameter(param);
                    }
                    break;

                case GH_VarParamSide.Output:
                    // Starts at 1 so the fixed text output keeps its own name and description.
                    for (int i = 1; i <= Params.Output.Count - 1; i++)
                    {
                        FixOutputParameter(Params.Output[i]);
                    }
                    break;
            }

            m_assembly_expired = true;
        }
        #endregion

        /// <summary>
        /// Compiles the current source and stores the "Script_Instance" type, reporting compiler
        /// messages to the canvas and output 0; returns false on failure and true on success or
        /// when there is nothing new to compile.
        /// </summary>
        private bool CreateType(ScriptSource s_code)
        {
            // this function returns TRUE if the shit went through without incidence.
            // otherwise it returns FALSE, and the shit should be voided.

            if (m_assembly_expired == false)
                return true;

            //invalidate old asssembly data
            Params.Output[0].ClearData();

            // The flag is cleared before compiling, so a failed compile stays failed, without
            // retrying on every solve, until an edit or event expires it again.
            m_assembly_type = null;
            m_assembly_instance = null;
            m_assembly_expired = false;

            // With both code parts empty, this counts as success with a null type, and
            // EnsureScriptAssembly then runs nothing.
            if (string.IsNullOrEmpty(s_code.ScriptCode) & string.IsNullOrEmpty(s_code.AdditionalCode)) { return true; }
            // Registers each user reference with Rhino's assembly resolver, so the runtime can
            // find those files when the compiled script needs them.
            if (m_script.References != null)
            {
                foreach (string path in m_script.References)
                {
                    Rhino.Runtime.AssemblyResolver.AddSearchFile(path);
                }
            }

            // Tags are stripped before compiling, so only the editor ever sees them.
            string source = CreateSource(s_code);
            source = RemoveTemplateTags(source);

            CompilerResults m_compiler_results = CompileSource(source);

            if (m_compiler_results.Errors.Count > 0)
            {
                // When the user agrees, the code is rewritten in place, the flag is set again so
                // the recursive call does not return early, and the recompile's result is
                // returned; each further match asks again, and declining stops it.
                if (AttemptFixRhinoGeometryPlaneSDKBreak(m_compiler_results, s_code))
                {
                    //fixed it, recompile source
                    m_assembly_expired = true;
                    return CreateType(s_code);
                }
            }

            // Warnings and errors both go to the canvas and to output 0, except messages starting
            // with "Assuming assembly reference"; multi-line texts become one entry per line.
            if (m_compiler_results.Errors.Count > 0)
            {
                int j = -1;
                foreach (CompilerError err in m_compiler_results.Errors)
                {
                    if (!err.ErrorText.StartsWith("Assuming assembly reference", StringComparison.OrdinalIgnoreCase))
                    {
                        List<string> lines = GH_CodeBlocks.StringSplit("\r\n", err.ErrorText);
                        GH_RuntimeMessageLevel level = GH_RuntimeMessageLevel.Error;
                        string prefix = "Error: {0}";
                        if (err.IsWarning)
                        {
                            level = GH_RuntimeMessageLevel.Warning;
                            prefix = "Warning: {0}";
                        }
                        prefix += string.Format(" (line {0})", err.Line);

                        foreach (string s in lines)
                        {
                            AddRuntimeMessage(level, string.Format(prefix, s));

                            j += 1;
                            Params.Output[0].AddVolatileData(new GH_Path(0), j, string.Format(prefix, s));
                        }
                    }
                }
            }

            // HasErrors ignores warnings, so source that only produced warnings still goes on to
            // load its type.
            if (m_compiler_results.Errors.HasErrors)
            {
                m_assembly_type = null;
                m_assembly_instance = null;
                return false;
            }

            Assembly assembly = m_compiler_results.CompiledAssembly;
            if (assembly == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Assembly could not be compiled");
                m_assembly_type = null;
                m_assembly_instance = null;
                return false;
            }

            // The lookup needs the exact name "Script_Instance" with no namespace, so the
            // generated source must declare the type at top level.
            m_assembly_type = assembly.GetType("Script_Instance");
            if ((m_assembly_type == null))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Custom type could not be found in assembly");
                m_assembly_type = null;
                m_assembly_instance = null;
                return false;
            }

            // success!!!
            return true;
        }
        /// <summary>
        /// Builds compiler settings for a DLL written to disk with debug information, so
        /// SolveInstance can report script line numbers; warnings at level 4 are reported but do
        /// not fail the build.
        /// </summary>
        protected CompilerParameters CompilerParams()
        {
            CompilerParameters m_compiler_parameters = new CompilerParameters();

            // A new GUID per call gives each compile its own temp file, for example
            // "<temp>\<guid>.dll", so a new build never overwrites an assembly that is already
            // loaded.
            m_compiler_parameters.OutputAssembly = Path.GetTempPath() + Guid.NewGuid().ToString() + ".dll";
            m_compiler_parameters.GenerateExecutable = false;
            m_compiler_parameters.GenerateInMemory = false;
            m_compiler_parameters.IncludeDebugInformation = true;
            m_compiler_parameters.TreatWarningsAsErrors = false;
            m_compiler_parameters.WarningLevel = 4;

            // Each reference is the file location of the assembly defining the named type, so
            // scripts can use Grasshopper, GH_IO, RhinoCommon and common framework libraries.
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Grasshopper.Instances)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(GH_IO.GH_ISerializable)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Rhino.RhinoApp)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Uri)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Activator)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Xml.Formatting)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Drawing.Color)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Data.ConflictOption)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Windows.Forms.Appearance)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(Microsoft.VisualBasic.AppWinStyle)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Xml.Linq.XText)).Location);
            m_compiler_parameters.ReferencedAssemblies.Add(Assembly.GetAssembly(typeof(System.Linq.IQueryable)).Location);
            // Only user references that exist on disk and load with Assembly.LoadFile are passed
            // to the compiler; a load failure is reported through Tracing.Assert and that path is
            // skipped.
            if (m_script.References != null)
            {
                foreach (string per in m_script.References)
                {
                    if (File.Exists(per))
                    {
                        try
                        {
                            Assembly.LoadFile(per);
                            m_compiler_parameters.ReferencedAssemblies.Add(per);
                        }
                        catch (Exception ex)
                        {
                            Tracing.Assert(new Guid("{800AF1E3-DFA1-420a-BA06-A7E1A5CEF8F4}"), "Referenced Assembly failed to load: " + per);
                        }
                    }
                }
            }
            return m_compiler_parameters;
        }
        /// <summary>
        /// Returns the enum's default value here; SetCursor and the script editor both read it.
        /// </summary>
        protected virtual GH_ScriptLanguage Language
        {
            get
            {
                return default(GH_ScriptLanguage);
            }
        }
        // dirty fix for wannabe programmers
        private bool AttemptFixRhinoGeometryPlaneSDKBreak(CompilerResults result, ScriptSource code)
        {
            List<int> plane_warnings = new List<int>();

            foreach (CompilerError err in result.Errors)
            {
                if (Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(err.ErrorText, "*Rhino.Geometry.Plane*Xaxis*", CompareMethod.Binary))
                {
                    plane_warnings.Add(err.Line);
                }
                else if (Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(err.ErrorText, "*Rhino.Geometry.Plane*Yaxis*", CompareMethod.Binary))
                {
                    plane_warnings.Add(err.Line);
                }
                else if (Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(err.ErrorText, "*Rhino.Geometry.Plane*Zaxis*", CompareMethod.Binary))
                {
                    plane_warnings.Add(err.Line);
                }
            }

            if (plane_warnings.Count == 0)
                return false;

            // Any answer but Yes, including the default Cancel, leaves the code untouched and lets
            // the normal error reporting run.
            DialogResult res = MessageBox.Show("The code inside this component seems to be written for an older version of RhinoCommon which used a different casing for certain properties on the Rhino.Geometry.Plane type. Would you like me to try and fix these problems on my own?", "Rhino SDK breakage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (res != DialogResult.Yes)
                return false;

            // Recorded before the code changes, so undo brings back the unmodified script.
            this.RecordUndoEvent("SDK-Break auto-fix");

            // Splitting on both newline characters with RemoveEmptyEntries drops blank lines, so
            // the rejoined code is shorter and later line numbers shift.
            string[] lines = code.ScriptCode.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i <= lines.Length - 1; i++)
            {
                lines[i] = this.FixRhinoGeometryPlaneSDKBreakLine(lines[i]);
            }

            string[] additionaldata = code.AdditionalCode.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i <= additionaldata.Length - 1; i++)
            {
                additionaldata[i] = this.FixRhinoGeometryPlaneSDKBreakLine(additionaldata[i]);
            }

            // code is the component's own ScriptSource passed in by CreateType, so the fixed text
            // replaces the stored script directly.
            code.ScriptCode = string.Join(Environment.NewLine, lines);
            code.AdditionalCode = string.Join(Environment.NewLine, additionaldata);

            return true;
        }

        /// <summary>
        /// Plain case-sensitive replacement in any member access: "p.Xaxis" becomes "p.XAxis", and
        /// any longer name beginning with ".Xaxis" is changed too.
        /// </summary>
        private string FixRhinoGeometryPlaneSDKBreakLine(string line)
        {
            line = line.Replace(".Xaxis", ".XAxis");
            line = line.Replace(".Yaxis", ".YAxis");
            line = line.Replace(".Zaxis", ".ZAxis");
            return line;
        }

        /// <summary>
        /// Removes all six marker tags wherever they appear; these are the same tags
        /// DisplaySourceEditor uses to split the source into regions.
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

        /// <summary>
        /// Attaching is done once per component, and only VB or CS get a cursor, although the flag
        /// is set either way; RhinoApp.Wait processes pending messages so the cursor shows at once.
        /// </summary>
        private void SetCursor(bool activate)
        {
            if (Instances.ActiveCanvas != null)
            {
                if (!activate)
                {
                    Instances.CursorServer.ResetCursor(Instances.ActiveCanvas);
                }
                else
                {
                    if (CursorAttached == false)
                    {
                        //only attach cursor once to help with performance
                        if (Language == GH_ScriptLanguage.VB)
                        {
                            Instances.CursorServer.AttachCursor(Instances.ActiveCanvas, "GH_VB");
                        }
                        else if (Language == GH_ScriptLanguage.CS)
                        {
                            Instances.CursorServer.AttachCursor(Instances.ActiveCanvas, "GH_CS");
                        }
                        CursorAttached = true;
                        RhinoApp.Wait();
                        //force execution of any pending messages for instant visual feedback on a slow computer
                    }
                }
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden exposure keeps the component off the toolbar, so it appears only when it
                // is already in a document.
                return GH_Exposure.hidden;
            }
        }

        #region "script source handling"
        public override string InstanceDescription
        {
            get
            {
                // Shows a hint only when the code is empty or still the default; null leaves the
                // usual description.
                if ((string.Compare(m_script.ScriptCode, DefaultCode, false) == 0) | string.IsNullOrEmpty(m_script.ScriptCode))
                    return "No script code. Double click the component to add script source.";
                else
                    return null;
            }
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            ToolStripMenuItem item = Menu_AppendItem(menu, "Edit Source…", this.Menu_EditClicked);
            item.Font = GH_FontServer.NewFont(item.Font, FontStyle.Bold);

            // Export is enabled only when there is real code, meaning not empty and not equal to
            // DefaultCode.
            Menu_AppendItem(menu, "Export Source…", this.Menu_SourceCodeClicked, !string.IsNullOrEmpty(m_script.ScriptCode) && (string.Compare(m_script.ScriptCode, DefaultCode, false) != 0));
            Menu_AppendSeparator(menu);

            Menu_AppendItem(menu, "Referenced Assemblies…", this.Menu_RefAssembliesClicked);
            Menu_AppendSeparator(menu);

            // When the menu closes, any change made through it that expired the assembly, such as
            // a type-hint change, is saved and solved.
            menu.Closed += MenuClosed;
        }

        private void MenuClosed(Object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_assembly_expired)
            {
                TriggerAutoSave();
                this.ExpireSolution(true);
            }
        }

        /// <summary>
        /// The stored reference list is replaced only when the dialog returns OK and reports a
        /// change; the assembly is then expired and the solution recomputed.
        /// </summary>
        private void Menu_RefAssembliesClicked(object sender, EventArgs e)
        {
            GH_AssemblyBrowser browser = new GH_AssemblyBrowser();
            browser.AddAssemblies(m_script.References);

            DialogResult res = browser.ShowDialog(Grasshopper.Instances.DocumentEditor);
            if (res == DialogResult.OK && browser.AssembliesChanged)
            {
                m_script.References.Clear();
                m_script.References.AddRange(browser.Assemblies);
                m_assembly_expired = true;

                this.ExpireSolution(true);
            }
        }

        /// <summary>
        /// Exports the full generated source without marker tags, the same text CreateType
        /// compiles, to a file the user chooses; the result is reported on the Rhino command line.
        /// </summary>
        private void Menu_SourceCodeClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_script.ScriptCode))
            {
                Interaction.MsgBox("no code available", MsgBoxStyle.Information, "Source code error");
                return;
            }

            string source = CreateSource(m_script);
            source = RemoveTemplateTags(source);

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = SourceCodeDialogTitle;
            dialog.Filter = SourceCodeFileFilter;

            DialogResult result = dialog.ShowDialog(Grasshopper.Instances.DocumentEditor);
            if (result == DialogResult.OK)
            {
                try
                {
                    StreamWriter writer = new StreamWriter(dialog.FileName);
                    writer.Write(source);

                    writer.Close();

                    RhinoApp.WriteLine(SourceCodeProductName + " code written to: " + dialog.FileName);
                }
                catch (Exception ex)
                {
                    RhinoApp.WriteLine(SourceCodeProductName + " code could not be written...");
                }
            }
        }
        #endregion

        #region "source editor"
        private void Menu_EditClicked(Object sender, EventArgs e)
        {
            DisplaySourceEditor();
        }

        /// <summary>
        /// Opens a non-modal editor over the generated source; the edit comes back later through
        /// the SourceCodeChanged event, not through a return value.
        /// </summary>
        public void DisplaySourceEditor()
        {
            this.SetCursor(true);

            List<GH_CustomReference> references = null;

            // Only references that are non-empty, exist and load are handed to the editor;
            // failures are skipped quietly, and the list stays null when there are no references
            // at all.
            if (m_script.References != null)
            {
                references = new List<GH_CustomReference>();

                foreach (string s in m_script.References)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(s)) { continue; }
                        if (File.Exists(s) == false) { continue; }

                        GH_CustomReference cr = new GH_CustomReference();
                        cr.Assembly = Assembly.LoadFrom(s);
                        if (cr.Assembly == null) { continue; }

                        references.Add(cr);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            GH_ScriptEditor editor = new GH_ScriptEditor(Language, (IGH_DocumentObject)this);
            editor.RegisterAssemblies(references);

            GH_CodeBlocks blocks = new GH_CodeBlocks();
            // Splitting on the whole newline string with None keeps blank lines, so editor lines
            // match the generated source one to one.
            string[] lines = CreateSource(m_script).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            bool readonly_block = false;
            bool hide_from_block = false;

            for (int i = 0; i <= lines.Length - 1; i++)
            {
                // Trailing whitespace is trimmed first, so a tag at the end of a line is still
                // found.
                string line = lines[i].TrimEnd();

                // The first two tag pairs switch read-only mode on and off; each marker line is
                // added without its tag, and lines in between are added as read-only.
                if (line.EndsWith("{5A4F9E75-052F}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{5A4F9E75-052F}", string.Empty);
                    readonly_block = true;
                    blocks.Add(line, true);
                }
                else if (line.EndsWith("{A212044D-CBBF}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{A212044D-CBBF}", string.Empty);
                    readonly_block = false;
                    blocks.Add(line, true);
                }
                else if (line.EndsWith("{9B9317FF-34AE}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{9B9317FF-34AE}", string.Empty);
                    readonly_block = true;
                    blocks.Add(line, true);
                }
                else if (line.EndsWith("{D62AA8D4-DA59}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{D62AA8D4-DA59}", string.Empty);
                    readonly_block = false;
                    blocks.Add(line, true);
                }
                else if (line.EndsWith("{AC616A7F-4164}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{AC616A7F-4164}", string.Empty);
                    hide_from_block = true;
                }
                else if (line.EndsWith("{5A6A1B50-F4A1}", StringComparison.OrdinalIgnoreCase))
                {
                    line = line.Replace("{5A6A1B50-F4A1}", string.Empty);
                    hide_from_block = false;
                }
                else
                {
                    // Normal lines outside hidden regions are added, editable unless a read-only
                    // region is open.
                    if (hide_from_block == false)
                        blocks.Add(line, !readonly_block);
                }
            }

            editor.SetSourceCode(blocks);
            editor.FocusOnSource();

            GH_WindowsFormUtil.CenterFormOnCursor(editor, true);

            // The handler is attached per editor and removes itself on the first change, so each
            // editor window applies at most one edit.
            editor.SourceCodeChanged += SourceCodeChanged;

            this.SetCursor(false);
            editor.Show(Instances.DocumentEditor);
        }

        /// <summary>
        /// Takes mutable block 0 as ScriptCode and block 1 as AdditionalCode, so the generated
        /// source must produce the editable regions in that order; a missing block gives an empty
        /// string.
        /// </summary>
        private void SourceCodeChanged(GH_ScriptEditor sender)
        {
            sender.SourceCodeChanged -= SourceCodeChanged;

            GH_CodeBlocks blocks = sender.GetSourceCode();

            GH_CodeBlock block1 = blocks.GetMutableCodeBlock(0);
            GH_CodeBlock block2 = blocks.GetMutableCodeBlock(1);

            string script = string.Empty;
            if (block1 != null)
                script = string.Join(Environment.NewLine, block1);

            string additional = string.Empty;
            if (block2 != null)
                additional = string.Join(Environment.NewLine, block2);

            Control ctrl = (Control)sender;
            ctrl.Hide();

            Form frm = (Form)sender;
            frm.Close();

            // Lets the closed editor disappear from screen before a possibly slow recompile
            // starts.
            Application.DoEvents();

            // Ordinal comparison of both parts; if nothing changed, no undo record, autosave or
            // new solution is created.
            if ((m_script.ScriptCode.Equals(script, StringComparison.Ordinal) == false) | (m_script.AdditionalCode.Equals(additional, StringComparison.Ordinal) == false))
            {
                this.TriggerAutoSave(default(GH_AutoSaveTrigger));
                this.RecordUndoEvent("Code change");

                m_script.ScriptCode = script;
                m_script.AdditionalCode = additional;

                m_assembly_expired = true;

                this.ExpireSolution(true);
            }
        }
        #endregion

        /// <summary>
        /// The script is written before the base data, and Read reads it in the same order, so the
        /// two must stay matched.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            this.m_script.Write(writer);
            return base.Write(writer);
        }
        public override bool Read(GH_IReader reader)
        {
            this.m_script.Read(reader);
            // Empty code is replaced by DefaultCode so the default-code checks apply, and the flag
            // is set so loaded code compiles on the next solve.
            if (string.IsNullOrEmpty(this.m_script.ScriptCode))
                this.m_script.ScriptCode = this.DefaultCode;

            m_assembly_expired = true;
            return base.Read(reader);
        }

    }
}
