/*
 * Turns user-written script text into a compiled type and runs it as a Grasshopper component with
 * a variable number of inputs and outputs. Edits arrive through SourceCodeChanged, which stores
 * the text in ScriptSource, drops the cached ScriptAssembly and expires the solution. On the next
 * solve, GetScriptInstance asks CreateScriptType to hash the source and parameter layout, reuse or
 * build the generated source through the subclass hooks, strip the template tags and compile it.
 * The resulting type is kept in static caches shared by every script component. SolveInstance then
 * casts each input through its type hint and passes the values to the instance's InvokeRunScript.
 * An optional text output at index 0, called [out], receives compiler messages and exception text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.CodeDom.Compiler;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Attributes;
using Grasshopper.GUI;
using Grasshopper.GUI.Script;

namespace ScriptComponents
{

  /// <summary>
  /// Subclasses supply the language-specific parts: template generation for editing and compiling,
  /// the compiler call, and the export dialog texts.
  /// </summary>
  public abstract class Component_AbstractScript : GH_Component, IGH_VariableParameterComponent
  {
    #region fields
    /// <summary>
    /// Static set of compiler warning numbers to suppress, shared by all script components; it is
    /// filled from settings on the first IgnoreWarning call and then only read.
    /// </summary>
    static SortedDictionary<string, bool> ignoreWarnings;
    /// <summary>
    /// Formatted "Error (..)" and "Warning (..)" lines from the latest compile attempt;
    /// CreateScriptType clears it first, and SolveInstance turns the lines into runtime messages.
    /// </summary>
    readonly List<string> CompilerErrors = new List<string>();
    private ScriptSource _ScriptSource;
    /// <summary>
    /// Per-component pairing of compiled type and live instance; setting it to null makes the next
    /// GetScriptInstance rebuild, though a static cache hit can avoid recompiling.
    /// </summary>
    private CompiledScript _ScriptAssembly;
    /// <summary>
    /// Lets SetCursor attach the language cursor only once per component, since nothing shown sets
    /// it back to true.
    /// </summary>
    private bool cur = true;
    #endregion

    protected Component_AbstractScript(string name, string nickname, string description)
      : base(name, nickname, description, "Maths", "Script")
    {
      // Both code strings start empty rather than null, so the ordinal Equals calls in
      // SourceCodeChanged can run on a fresh component.
      ScriptSource = new ScriptSource();
      ScriptSource.ScriptCode = string.Empty;
      ScriptSource.AdditionalCode = string.Empty;
    }

    #region ICreateSource
    /// <summary>
    /// Create the source code for the scripting language.
    /// Called right before editor is displayed.
    /// </summary>
    protected abstract string CreateSourceForEdit(ScriptSource code);

    /// <summary>
    /// Create the source code for the scripting language.
    /// Called right before source code is written to file.
    /// </summary>
    protected abstract string CreateSourceForCompile(ScriptSource code);

    /// <summary>
    /// Compile source code and create executable in memory
    /// </summary>
    protected abstract CompilerResults CompileSource(string source);
    #endregion

    #region custom tags for template code
    /// <summary>
    /// Marker strings that subclasses place in template source; ShowScriptEditor uses the RunScript
    /// and Additional start/end pairs to find editable regions, and ClearTemplateTags removes every
    /// marker before compiling or exporting.
    /// </summary>
    protected const string Tag_CustomUsing = "{F1E9C364-7C5C}";

    protected const string Tag_RunScriptStart = "{5A4F9E75-052F}";
    protected const string Tag_RunScriptArguments = "{C5D44693-359B}";
    protected const string Tag_RunScriptContent = "{661C96CD-DE31}";
    protected const string Tag_RunScriptEnd = "{A212044D-CBBF}";

    protected const string Tag_AdditionalStart = "{9B9317FF-34AE}";
    protected const string Tag_AdditionalContent = "{5EFBB44A-673A}";
    protected const string Tag_AdditionalEnd = "{D62AA8D4-DA59}";

    protected const string Tag_InvokeScriptStart = "{AC616A7F-4164}";
    protected const string Tag_InvokeScriptEnd = "{5A6A1B50-F4A1}";

    protected const string Tag_AssignInputs = "{9DA6A9FD-EDED}";
    protected const string Tag_AssignOutputs = "{04BE4B3A-3ED4}";
    protected const string Tag_DeclareOutputs = "{64702E61-FE2B}";

    protected const string Tag_InvokeArguments = "{1A0040B5-9A3F}";
    #endregion

    #region SolveInstance implementation
    public override void CreateAttributes()
    {
      m_attributes = new GenericScriptAttributes(this);
    }

    protected override void BeforeSolveInstance()
    {
      base.BeforeSolveInstance();

      // GetScriptInstance may compile here, so the user's BeforeRunScript hook runs before the
      // first iteration and compile errors are already collected when SolveInstance starts.
      IGH_ScriptInstance script = GetScriptInstance();
      if (script != null)
        script.BeforeRunScript();
    }

    protected override void AfterSolveInstance()
    {
      base.AfterSolveInstance();

      IGH_ScriptInstance script = GetScriptInstance();
      if (script != null)
        script.AfterRunScript();
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // With [out] present, gap logic is turned off for output 0.
      if (HasOutParameter)
        DA.DisableGapLogic(0);

      // using the component is possible only if the code can compiled and instanciated
      IGH_ScriptInstance script = GetScriptInstance();

      // define compilation errors as such
      if (DA.Iteration == 0 && CompilerErrors.Count > 0)
      {
        // add compiler errors to standard component description
        foreach (string s in CompilerErrors)
        {
          // The prefix test relies on the "Error (" and "Warning (" formats built in
          // CreateScriptType; reporting only on iteration 0 shows each message once per solution
          // instead of once per iteration.
          if (s.StartsWith("Error", StringComparison.OrdinalIgnoreCase))
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, s);
          if (s.StartsWith("Warning", StringComparison.OrdinalIgnoreCase))
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, s);
        }

        if (HasOutParameter)
          DA.SetDataList(0, CompilerErrors);
      }

      // only call user code if compilation and instanciation of code was successfull
      if (script != null)
      {
        // collect data into arguments list
        List<object> arguments = new List<object>(Math.Max(0, Params.Input.Count - 1));
        // One argument is added per input, in input order, shaped by access: a single cast value,
        // a list of cast values, or a DataTree of cast values.
        for (int i = 0; i < Params.Input.Count; i++)
          switch (Params.Input[i].Access)
          {
            case GH_ParamAccess.item:
              arguments.Add(GetItemFromParameter(DA, i));
              break;
            case GH_ParamAccess.list:
              arguments.Add(GetListFromParameter(DA, i));
              break;
            case GH_ParamAccess.tree:
              arguments.Add(GetTreeFromParameter(DA, i));
              break;
          }

        // call code
        try
        {
          // meat of all ...
          script.InvokeRunScript(this, RhinoDoc.ActiveDoc, DA.Iteration, arguments, DA);
        }
        catch (Exception e)
        {
          // catch any unhandled exceptions in user's code and report them as a fatal 
          if (HasOutParameter)
          {
            // Passing true asks for file and line info. That info exists because the compiler
            // parameters include debug information; frame 0 is the frame that threw.
            StackTrace trace = new StackTrace(e, true);

            if (trace.FrameCount == 0)
            {
              DA.SetData(0, string.Format("error: {0} (no line number available, sorry)", e.Message));
              AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
            else
            {
              StackFrame frame = trace.GetFrame(0);
              DA.SetData(0, string.Format("error: {0} (line: {1})", e.Message, frame.GetFileLineNumber()));
              AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("{0} (line: {1})", e.Message, frame.GetFileLineNumber()));
            }
          }
          else
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        }
      }
    }

    #region casting dynamic parameters to script variables
    // input parameter --> script variable
    private object GetItemFromParameter(IGH_DataAccess DA, int index)
    {
      // If the input has no item, data stays null, and TypeCast then hands null to the script.
      IGH_Goo data = null;
      DA.GetData(index, ref data);

      return TypeCast(data, index);
    }

    // input list parameter --> IEnumerable<scriptvariables>
    private object GetListFromParameter(IGH_DataAccess DA, int index)
    {
      List<IGH_Goo> list = new List<IGH_Goo>();
      DA.GetDataList(index, list);

      // The hard cast assumes every input is a Param_ScriptVariable, which is what CreateParameter
      // creates for inputs.
      IGH_TypeHint hint = ((Param_ScriptVariable)Params.Input[index]).TypeHint;

      List<object> values = new List<object>();
      for (int i = 0; i < list.Count; i++)
        values.Add(TypeCast(list[i], hint));

      return values;
    }

    // input tree parameter --> IEnumerable<IEnumerable<scriptvariables>>
    private object GetTreeFromParameter(IGH_DataAccess DA, int index)
    {
      GH_Structure<IGH_Goo> tree = new GH_Structure<IGH_Goo>();
      // GetDataTree's out argument replaces the preallocated structure.
      DA.GetDataTree(index, out tree);

      IGH_TypeHint hint = ((Param_ScriptVariable)Params.Input[index]).TypeHint;

      DataTree<object> values = new DataTree<object>();

      // Each branch is rebuilt under the same path, so the tree's shape is kept while its items
      // are cast one by one.
      for (int p = 0; p < tree.PathCount; p++)
      {
        GH_Path path = tree.Paths[p];
        List<IGH_Goo> list = tree.Branches[p];

        List<object> objList = new List<object>();
        for (int i = 0; i < list.Count; i++)
          objList.Add(TypeCast(list[i], hint));

        values.AddRange(objList, path);
      }

      return values;
    }

    private object TypeCast(IGH_Goo data, int index)
    {
      Param_ScriptVariable param = (Param_ScriptVariable)Params.Input[index];

      return TypeCast(data, param.TypeHint);
    }

    /// <summary>
    /// A null item gives null; no hint gives the item's own ScriptVariable value; otherwise the
    /// hint converts that value, and whatever Cast leaves in target is returned.
    /// </summary>
    private object TypeCast(IGH_Goo data, IGH_TypeHint hint)
    {
      if (data == null) return null;
      if (hint == null) return data.ScriptVariable();

      object scriptVariable = data.ScriptVariable();

      object target = null;
      hint.Cast(scriptVariable, out target);

      return target;
    }
    #endregion

    #endregion

    public override void AddedToDocument(GH_Document document)
    {
      // Removing before adding keeps a single subscription if the component is added to a document
      // more than once.
      Params.ParameterChanged -= ParameterChanged;
      Params.ParameterChanged += ParameterChanged;
    }

    public override void RemovedFromDocument(GH_Document document)
    {
      Params.ParameterChanged -= ParameterChanged;
    }

    private void ParameterChanged(object sender, GH_ParamServerEventArgs e)
    {
      // Events that can change the generated source or the data invalidate the compiled script and
      // expire the solution; the listed cosmetic events are ignored, and any other event type
      // falls to default and is treated as a change.
      switch (e.OriginalArguments.Type)
      {
        case GH_ObjectEventType.PersistentData:
        case GH_ObjectEventType.Sources:
          ScriptAssembly = null;
          ExpireSolution(true);
          return;
        case GH_ObjectEventType.NickName:
        case GH_ObjectEventType.Description:
        case GH_ObjectEventType.Phantom:
        case GH_ObjectEventType.BeforeAttributes:
        case GH_ObjectEventType.AfterAttributes:
        case GH_ObjectEventType.BeforeSelection:
        case GH_ObjectEventType.AfterSelection:
        case GH_ObjectEventType.RuntimeMessages:
        case GH_ObjectEventType.Clipboard:
          return;
        default:
          ScriptAssembly = null;
          ExpireSolution(true);
          return;
      }
    }

    public static bool IgnoreWarning(CompilerError warning)
    {
      // Only warnings can be suppressed; real errors always pass through to CompilerErrors.
      if (!warning.IsWarning)
        return false;

      return IgnoreWarning(warning.ErrorNumber);
    }

    public static bool IgnoreWarning(string warning)
    {
      // Lazy load: if the settings file has no entries, it is seeded with one default warning
      // number and saved, so later sessions read that entry back. Lookup is an exact match on the
      // error-number string.
      if (ignoreWarnings == null)
      {
        ignoreWarnings = new SortedDictionary<string, bool>();

        var server = new GH_SettingsServer("grasshopper_ignorewarnings");
        if (server.Count == 0)
        {
          server.SetValue("CS1702");
          server.WritePersistentSettings();
        }

        foreach (string s in server.EntryNames())
          ignoreWarnings.Add(s, true);
      }

      return ignoreWarnings.ContainsKey(warning);
    }

    #region language, source and type getters

    protected virtual GH_ScriptLanguage Language
    {
      // The base returns the enum's default value; subclasses override it, and SetCursor and the
      // C# reference in ScriptAssemblyCompilerParameters depend on it.
      get { return default(GH_ScriptLanguage); }
    }

    public ScriptSource ScriptSource
    {
      get { return _ScriptSource; }
      set { _ScriptSource = value; }
    }

    private CompiledScript ScriptAssembly
    {
      get { return _ScriptAssembly; }
      set { _ScriptAssembly = value; }
    }

    /// <summary>
    /// Hash of everything that changes the generated source: the script text, every input's
    /// intrinsic and extrinsic data, and the description of each output but [out].
    /// </summary>
    private Guid ComputeScriptHash(ScriptSource source)
    {
      if (source == null)
        throw new ArgumentNullException("source");
      if (Params == null)
        throw new ArgumentNullException("params");

      // The bytes written here decide cache identity: two components with equal source, equal
      // input data settings and equal output descriptions get the same Guid and share a cached
      // type or failure.
      MemoryStream stream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(stream);

      source.WriteHashData(writer);

      foreach (IGH_Param parameter in Params.Input)
        GH_ComponentParamServer.WriteParamHashData(writer, parameter, GH_ParamHashFields.Intrinsics | GH_ParamHashFields.Extrinsics);

      // Starts at FirstOutputIndex to skip the [out] parameter when one exists, so every real
      // output is hashed.
      for (int j = FirstOutputIndex; j < Params.Output.Count; j++)
        GH_ComponentParamServer.WriteParamHashData(writer, Params.Output[j], GH_ParamHashFields.Description);

      Guid hash = GH_Convert.ToSHA_Hash(stream);
      writer.Close();
      stream.Dispose();
      return hash;
    }

    private IGH_ScriptInstance GetScriptInstance()
    {
      // Lookup order is cached instance, then cached type without an instance, then a full rebuild
      // from source; every failure path nulls ScriptAssembly so the next call tries again.
      if (ScriptAssembly != null)
      {
        // use cache
        if (ScriptAssembly.Instance != null)
          return ScriptAssembly.Instance;

        // Cached script assembly, but not instance!?
        if (ScriptAssembly.Type != null)
        {
          object instance = Activator.CreateInstance(ScriptAssembly.Type);
          if (instance == null)
          {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Script instance cannot be constructed.");
            ScriptAssembly = null;
            return null;
          }
          // The cast requires the compiled type to implement IGH_ScriptInstance.
          ScriptAssembly.Instance = (IGH_ScriptInstance)instance;
          return ScriptAssembly.Instance;
        }

        // do not use cached Script instance
        ScriptAssembly = null;
      }

      // no cached Assembly information available, create new
      if (ScriptSource == null)
      {
        ScriptAssembly = null;
        return null;
      }
      else if (ScriptSource.IsEmpty)
      {
        // This warning is added each time an empty source is asked for an instance, which
        // SolveInstance and the Before/After hooks do on every solve.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "No code supplied");
        ScriptAssembly = null;
        return null;
      }

      // create script type
      Type type = CreateScriptType(ScriptSource);
      // On compile failure CreateScriptType has already filled CompilerErrors, which SolveInstance
      // reports on iteration 0.
      if (type == null)
        return null;

      // create and store ScriptInstance based on cached Assembly
      ScriptAssembly = new CompiledScript(type);
      // CompiledScript uses an "as" cast, so a type that does not implement IGH_ScriptInstance
      // ends up here with a null Instance.
      if (ScriptAssembly.Instance == null)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Script instance is a null reference");
        ScriptAssembly = null;
        return null;
      }

      return ScriptAssembly.Instance;
    }

    /// <summary>
    /// Class that contains the assembly (type) information for the compiled instance
    /// required for each new script component instance on a definition.  Once the
    /// assembly compilation occurs with a script component, it doesn't need to reoccur
    /// for each instance since the assembly's type is what will be loaded into an
    /// instance of the script.
    /// </summary>
    private class CompiledScript
    {
      private System.Type _Type;
      private IGH_ScriptInstance _Instance;

      public System.Type Type
      {
        get { return _Type; }
        set { _Type = value; }
      }

      public IGH_ScriptInstance Instance
      {
        get { return _Instance; }
        set { _Instance = value; }
      }

      /// <summary>
      /// The instance is created at once; Instance stays null when the created object is not an
      /// IGH_ScriptInstance.
      /// </summary>
      public CompiledScript(System.Type type)
      {
        if (type == null)
          throw new ArgumentNullException("type");

        Type = type;
        object instance = Activator.CreateInstance(type);
        if (instance != null)
          Instance = instance as IGH_ScriptInstance;
      }
    }

    /// <summary>
    /// Static caches keyed by ComputeScriptHash, shared by every script component in the process;
    /// only Menu_DestroyAssemblyCaches empties them. Failures keep their message lines so a
    /// known-bad source is reported without being recompiled.
    /// </summary>
    private static SortedDictionary<Guid, Type> cachedAssemblies = new SortedDictionary<Guid, Type>();
    private static SortedDictionary<Guid, List<string>> cachedFailures = new SortedDictionary<Guid, List<string>>();

    private Type CreateScriptType(ScriptSource source)
    {
      // Cleared before the cache checks, so a cache hit on a type returns with no messages,
      // including any warnings from the original compile.
      CompilerErrors.Clear();

      if (source == null) return null;
      // Whitespace-only script and additional code return null without adding any message.
      if (string.IsNullOrWhiteSpace(source.ScriptCode) && string.IsNullOrWhiteSpace(source.AdditionalCode)) return null;

      Guid source_hash = ComputeScriptHash(source);

      // See if an assembly for this definition has already been cached
      if (cachedAssemblies.ContainsKey(source_hash))
        return cachedAssemblies[source_hash];

      // See if there are known failures for this assembly
      if (cachedFailures.ContainsKey(source_hash))
      {
        List<string> temp = cachedFailures[source_hash];
        if (temp != null)
          CompilerErrors.AddRange(temp);

        return null;
      }

      // Each referenced file is added to Rhino's assembly resolver search list before compiling.
      if (source.References != null)
        foreach (string reference in source.References)
          Rhino.Runtime.AssemblyResolver.AddSearchFile(reference);

      // The text compiled here is also the text Menu_SourceCodeClicked exports.
      string source_text = CreateSourceForCompile(source);
      source_text = ClearTemplateTags(source_text);

      var output = CompileSource(source_text);

      // collect error and warning messages
      foreach (CompilerError err in output.Errors)
      {
        if (IgnoreWarning(err))
          continue;

        var list = GH_CodeBlocks.StringSplit(Environment.NewLine, err.ErrorText);

        string stag = @"Error ({0}): {1}";
        if (err.IsWarning)
          stag = @"Warning ({0}): {1}";

        if (err.Line > 0)
          stag += string.Format(" (line {0})", err.Line);

        foreach (string s in list)
          CompilerErrors.Add(string.Format(stag, err.ErrorNumber, s));
      }

      // If errors occurred stop processing
      if (output.Errors.HasErrors)
      {
        // Add to known failures
        if (!cachedFailures.ContainsKey(source_hash))
          cachedFailures.Add(source_hash, new List<string>(CompilerErrors));
        return null;
      }

      // Get compiled assembly object
      Assembly assembly = output.CompiledAssembly;
      if (assembly == null)
      {
        // These two failures are not cached, so every later attempt recompiles the same source.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Assembly was not properly compiled");
        return null;
      }

      // Get script type
      System.Type type = assembly.GetType("Script_Instance");
      if (type == null)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Custom type could not be found in assembly");
        return null;
      }

      // Cache type for other instances of this source
      if (!cachedAssemblies.ContainsKey(source_hash))
        cachedAssemblies.Add(source_hash, type);

      // Success!
      return type;
    }

    #endregion

    #region different compiler parameter settings
    /// <summary>
    /// Create new CompilerParameters that will compile this Assembly.
    /// </summary>
    protected CompilerParameters ScriptAssemblyCompilerParameters()
    {
      // The assembly is written as a uniquely named DLL in the temp folder. Debug information
      // gives SolveInstance line numbers from stack traces, and warning level 4 reports every
      // warning before IgnoreWarning filters them.
      CompilerParameters compilation_parameters = new CompilerParameters();
      // None of this code should be executeable
      compilation_parameters.OutputAssembly = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".dll";
      compilation_parameters.GenerateExecutable = false;
      compilation_parameters.GenerateInMemory = false;
      compilation_parameters.IncludeDebugInformation = true;
      compilation_parameters.TreatWarningsAsErrors = false;
      compilation_parameters.WarningLevel = 4;

      // Minimum DLLs I would expect every script to need
      foreach (string dll in GH_ScriptEditor.DefaultAssemblyLocations())
        compilation_parameters.ReferencedAssemblies.Add(dll);

      if (Language == GH_ScriptLanguage.CSharp)
      {
        Assembly compiler = null;
        // For C#, the assembly holding the runtime binder is referenced so that code using dynamic
        // can compile.
        try { compiler = typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly; }
        catch (Exception e)
        {
          Rhino.Runtime.HostUtils.ExceptionReport(e);
        }
        if (compiler != null) compilation_parameters.ReferencedAssemblies.Add(compiler.Location);
      }

      if (this.ScriptSource != null && this.ScriptSource.References != null)
      {
        foreach (string reference in this.ScriptSource.References)
        {
          // Files that are missing are skipped without a message. A file that fails a trial load
          // is reported through Tracing.Assert and left out of the references, so compilation goes
          // on without it.
          if (File.Exists(reference))
          {
            try
            {
              // Ensure that this dll can actually be referenced by making sure it can actually be loaded!
              Assembly.LoadFile(reference);
              compilation_parameters.ReferencedAssemblies.Add(reference);
            }
            catch (Exception e)
            {
              Tracing.Assert(new Guid("{800AF1E3-DFA1-420a-BA06-A7E1A5CEF8F4}"), "Referenced Assembly failed to load: " + reference);
            }
          }
        }
      }

      return compilation_parameters;
    }

    protected virtual string ClearTemplateTags(string source)
    {
      // Every occurrence of each marker is removed; the method is virtual so subclasses can strip
      // markers of their own.
      source = source.Replace(Tag_CustomUsing, string.Empty);

      source = source.Replace(Tag_RunScriptStart, string.Empty);
      source = source.Replace(Tag_RunScriptEnd, string.Empty);
      source = source.Replace(Tag_RunScriptContent, string.Empty);
      source = source.Replace(Tag_RunScriptArguments, string.Empty);

      source = source.Replace(Tag_AdditionalStart, string.Empty);
      source = source.Replace(Tag_AdditionalEnd, string.Empty);
      source = source.Replace(Tag_AdditionalContent, string.Empty);

      source = source.Replace(Tag_InvokeScriptStart, string.Empty);
      source = source.Replace(Tag_InvokeScriptEnd, string.Empty);

      source = source.Replace(Tag_AssignInputs, string.Empty);
      source = source.Replace(Tag_AssignOutputs, string.Empty);
      source = source.Replace(Tag_DeclareOutputs, string.Empty);

      source = source.Replace(Tag_InvokeArguments, string.Empty);

      return source;
    }
    #endregion

    #region cursor
    // sets the cursor into edit mode
    private void SetCursor(bool activate)
    {
      // activate false always resets the cursor; activate true attaches it only while cur is still
      // true, then lets Rhino process pending messages so the change shows.
      if (Instances.ActiveCanvas != null)
        if (!activate)
          Instances.CursorServer.ResetCursor(Instances.ActiveCanvas);
        else if (cur)
        {
          if (Language == GH_ScriptLanguage.VisualBasic)
            Instances.CursorServer.AttachCursor(Instances.ActiveCanvas, "GH_VB");
          else if (Language == GH_ScriptLanguage.CSharp)
            Instances.CursorServer.AttachCursor(Instances.ActiveCanvas, "GH_CS");

          cur = false;
          Rhino.RhinoApp.Wait();
        }
    }
    #endregion

    #region ui events and code solving
    protected override Bitmap Icon
    {
      // no icon
      get { return null; }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary;
      }
    }

    public override string InstanceDescription
    {
      get
      {
        // Shown while there is no code, so the tooltip tells the user how to start.
        if (ScriptSource == null || ScriptSource.IsEmpty) {
          return "No script code. Double click the component to add script source.";
        }

        return base.InstanceDescription;
      }
    }

    protected virtual List<IGH_TypeHint> AvailableTypeHints
    {
      // The base offers no type hints; a new list is returned on each get, and
      // VariableParameterMaintenance assigns it to every script input.
      get { return new List<IGH_TypeHint>(); }
    }

    /// <summary>
    /// Append the component menu.
    /// Use Menu_AppendItem overloads to add items to the context menu.
    /// </summary>
    protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
    {
      ToolStripMenuItem editbutton = Menu_AppendItem(menu, "Edit Source…", new EventHandler(Menu_EditClicked));
      editbutton.Font = GH_FontServer.NewFont(editbutton.Font, FontStyle.Bold);

      // Export is enabled only when ScriptCode has text; AdditionalCode alone does not enable it.
      bool enabled = false;
      if ((this.ScriptSource != null) && (!string.IsNullOrEmpty(this.ScriptSource.ScriptCode)))
        enabled = true;

      if (HasOutParameter)
        Menu_AppendItem(menu, "Remove out", Menu_ReinstateOutClicked).ToolTipText = "Hide the [out] parameter";
      else
        Menu_AppendItem(menu, "Reinstate out", Menu_ReinstateOutClicked).ToolTipText = "Display the [out] parameter again";

      Menu_AppendItem(menu, "Export Source…", Menu_SourceCodeClicked, enabled);
      Menu_AppendItem(menu, "Manage Assemblies…", new EventHandler(Menu_RefAssembliesClicked));
      Menu_AppendSeparator(menu);

      ToolStripMenuItem tooltip_text = Menu_AppendItem(menu, "Tooltip Text");
      ToolStripMenuItem tooltip_desc = Menu_AppendItem(menu, "Tooltip Description");
      Menu_AppendTextItem(tooltip_text.DropDown, this.TooltipText, Menu_TooltipTextKeyDown, null, true, 200, true);
      Menu_AppendTextItem(tooltip_desc.DropDown, this.TooltipDesc, Menu_TooltipDescKeyDown, null, true, 300, true);

      Menu_AppendSeparator(menu);
      // The count covers the static caches, so it includes entries created by every script
      // component, not only this one.
      int count = cachedAssemblies.Count + cachedFailures.Count;
      Menu_AppendItem(menu, string.Format("Destroy Caches ({0})", count), Menu_DestroyAssemblyCaches, (count > 0)).ToolTipText = "Erase all cached compiler results. Ideally you should never have to do this.";
      Menu_AppendSeparator(menu);
    }

    /// <summary>
    /// Captures all key events, and marks the menu text as "dirty" when
    /// the menu text has been changed.
    /// </summary>
    private void Menu_TooltipTextKeyDown(GH_MenuTextBox sender, System.Windows.Forms.KeyEventArgs e)
    {
      // The change is committed only on Return and only when the text differs, so no empty undo
      // records are made.
      if (e.KeyCode == System.Windows.Forms.Keys.Return && TooltipText != sender.Text)
      {
        RecordUndoEvent("Tooltip Text");
        this.TooltipText = sender.Text;
      }
    }
    private void Menu_TooltipDescKeyDown(GH_MenuTextBox sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return && TooltipDesc != sender.Text)
      {
        RecordUndoEvent("Tooltip Description");
        this.TooltipDesc = sender.Text;
      }
    }
    /// <summary>
    /// Occurs when the user clicks the custom item. It reinstates the [out] parameter if it has been deleted before.
    /// </summary>
    private void Menu_ReinstateOutClicked(Object sender, EventArgs e)
    {
      // Toggles [out]: removes output 0, or inserts a list-access text output at index 0, keeping
      // it first so HasOutParameter detects it.
      if (HasOutParameter)
      {
        RecordUndoEvent("Remove out");
        Params.UnregisterOutputParameter(Params.Output[0], true);
        ExpireSolution(true);
      }
      else
      {
        RecordUndoEvent("Reinstate out");
        var param = new Param_String();
        param.Access = GH_ParamAccess.list;
        param.Name = "out";
        param.NickName = "out";
        param.Description = "Print, Reflect and Error streams";
        Params.RegisterOutputParam(param, 0);
        ExpireSolution(true);
      }
    }

    private void Menu_DestroyAssemblyCaches(Object sender, EventArgs e)
    {
      // Drops every cached type and known failure for all script components; each component keeps
      // its own ScriptAssembly until something invalidates it.
      cachedAssemblies.Clear();
      cachedFailures.Clear();
    }

    private void Menu_RefAssembliesClicked(Object sender, EventArgs e)
    {
      if (this.ScriptSource == null) this.ScriptSource = new ScriptSource();

      var assemblybrowser = new GH_AssemblyBrowser();
      GH_WindowsFormUtil.CenterFormOnCursor(assemblybrowser, true);

      GH_Document doc = OnPingDocument();
      if (doc != null)
      {
        SortedDictionary<string, bool> asms = new SortedDictionary<string, bool>();
        // Keys are uppercased so references that differ only in case count as the same file; true
        // marks this component's own entries.
        foreach (string asm in this.ScriptSource.References) asms.Add(asm.ToUpperInvariant(), true);

        List<string> extra_asms = new List<string>();
        // References used by other script components in the same document, and not already here,
        // are offered as a "Document" group in the browser.
        foreach (IGH_DocumentObject obj in doc.Objects)
        {
          if (obj == this) continue;
          if (obj is Component_AbstractScript)
          {
            Component_AbstractScript cs = (Component_AbstractScript)obj;
            foreach (string asm in cs.ScriptSource.References)
            {
              if (asms.ContainsKey(asm.ToUpperInvariant()) == false)
              {
                asms.Add(asm.ToUpperInvariant(), false);
                extra_asms.Add(asm);
              }
            }
          }
        }

        assemblybrowser.AssignExtraAssemblies("Document", extra_asms);
      }

      assemblybrowser.AddAssemblies(ScriptSource.References);
      DialogResult rc = assemblybrowser.ShowDialog(Instances.DocumentEditor);
      // The reference list is replaced and the script invalidated only when the dialog returns OK
      // and reports a change.
      if (rc == DialogResult.OK)
        if (assemblybrowser.AssembliesChanged)
        {
          this.ScriptSource.References.Clear();
          this.ScriptSource.References.AddRange(assemblybrowser.Assemblies);

          ScriptAssembly = null;
          ExpireSolution(true);
        }
    }

    private void Menu_SourceCodeClicked(Object sender, EventArgs e)
    {
      if (this.ScriptSource != null)
      {
        if (string.IsNullOrEmpty(this.ScriptSource.ScriptCode))
        {
          MessageBox.Show("No code available", "Source code error", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        // The dialog filter and title come from the subclass; write failures are caught and
        // reported only as a line in the Rhino command history.
        SaveFileDialog dlg = new SaveFileDialog();
        dlg.Title = this.SourceCodeDialogTitle;
        dlg.Filter = this.SourceCodeFileFilter;
        DialogResult rc = dlg.ShowDialog(Instances.DocumentEditor);
        if (rc == DialogResult.OK)
          try
          {
            string source_text = CreateSourceForCompile(this.ScriptSource);
            source_text = ClearTemplateTags(source_text);

            StreamWriter writer = new StreamWriter(dlg.FileName);
            writer.Write(source_text);
            writer.Close();

            string txt = string.Format(@"{0} code written to: {1}", this.SourceCodeProductName, dlg.FileName);
            RhinoApp.WriteLine(txt);
          }
          catch (Exception ex)
          {
            string txt = string.Format(@"{0} code could not be written...", this.SourceCodeProductName);
            RhinoApp.WriteLine(txt);
          }
      }
    }

    protected abstract string SourceCodeFileFilter { get; }

    protected abstract string SourceCodeDialogTitle { get; }

    protected abstract string SourceCodeProductName { get; }

    /// <summary>
    /// When the user clicks Edit, we will show the editor
    /// </summary>
    private void Menu_EditClicked(Object sender, EventArgs e)
    {
      ShowScriptEditor();
    }

    public void ShowScriptEditor()
    {
      SetCursor(true);
      // load referenced assemblies
      List<GH_CustomReference> references = new List<GH_CustomReference>();
      // Referenced assemblies are loaded so the editor can use them; empty paths, missing files
      // and load exceptions are skipped without a message.
      if (this.ScriptSource != null)
        foreach (string reference_path in this.ScriptSource.References)
        {
          try
          {
            if (string.IsNullOrEmpty(reference_path))
              continue;
            if (!File.Exists(reference_path))
              continue;

            GH_CustomReference custom = new GH_CustomReference();
            custom.Assembly = Assembly.LoadFrom(reference_path);
            if (custom.Assembly == null)
              continue;

            references.Add(custom);
          }
          catch (Exception)
          {
          }
        }

      // Create new editing window
      GH_ScriptEditor editor = new GH_ScriptEditor(Language, this);
      editor.AddButton(new GH_ShrinkEditorButton());
      editor.AddButton(new GH_FontPickButton());
      editor.AddButton(new GH_PreviewSnippetButton());
      editor.AddButton(new GH_BeforeAfterSolveInstanceSnippetButton());
      editor.AddButton(new RunScriptButton(this));
      editor.RegisterAssemblies(references);

      // create source code
      string[] text = CreateSourceForEdit(this.ScriptSource).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

      // Format text into code blocks
      GH_CodeBlocks code = new GH_CodeBlocks();
      // The flag is true for template lines outside a marker pair and false for lines between
      // markers. Example: "void RunScript(..) {<start>", "  body", "}<end>" give true, false,
      // true. Markers only count at line end after trailing whitespace is trimmed.
      bool source = true;
      for (int i = 0; i < text.Length; i++)
      {
        string line = text[i].TrimEnd();

        if (line.EndsWith(Tag_RunScriptStart, StringComparison.OrdinalIgnoreCase))
        {
          line = line.Replace(Tag_RunScriptStart, string.Empty);
          code.Add(line, source);
          source = false;
        }
        else if (line.EndsWith(Tag_RunScriptEnd, StringComparison.OrdinalIgnoreCase))
        {
          line = line.Replace(Tag_RunScriptEnd, string.Empty);
          source = true;
          code.Add(line, source);
        }
        else if (line.EndsWith(Tag_AdditionalStart, StringComparison.OrdinalIgnoreCase))
        {
          line = line.Replace(Tag_AdditionalStart, string.Empty);
          code.Add(line, source);
          source = false;
        }
        else if (line.EndsWith(Tag_AdditionalEnd, StringComparison.OrdinalIgnoreCase))
        {
          line = line.Replace(Tag_AdditionalEnd, string.Empty);
          source = true;
          code.Add(line, source);
        }
        else
          code.Add(line, source);
      }
      // Consecutive lines with the same flag are joined into blocks; SourceCodeChanged reads the
      // first two editable ones back as script and additional code.
      code.MergeConsecutiveBlocks();

      // Assign code to editor
      editor.SetSourceCode(code);
      // (-1, -1) means no stored position, so the editor keeps its default placement until one has
      // been saved.
      if (m_editorPosition.X > 0 && m_editorPosition.Y > 0)
        editor.SetCurrentPosition(m_editorPosition);

      // Show Editor
      GH_WindowsFormUtil.CenterFormOnCursor(editor, true);
      // Both handlers are removed in SourceCodeEditorClosed, so a destroyed editor no longer calls
      // into this component.
      editor.SourceCodeChanged += SourceCodeChanged;
      editor.HandleDestroyed += SourceCodeEditorClosed;

      SetCursor(false);
      editor.Show(Instances.DocumentEditor);
    }

    private void SourceCodeEditorClosed(object sender, EventArgs e)
    {
      GH_ScriptEditor editor = sender as GH_ScriptEditor;

      if (editor != null)
      {
        // Detach event
        editor.SourceCodeChanged -= SourceCodeChanged;
        editor.HandleDestroyed -= SourceCodeEditorClosed;
      }
    }
    /// <summary>
    /// Set from the editor on each code change and saved by Write only when both coordinates are
    /// positive.
    /// </summary>
    private System.Drawing.Point m_editorPosition = new System.Drawing.Point(-1, -1);

    /// <summary>
    /// Reached from the editor's SourceCodeChanged event and from RunScriptButton; mutable block 0
    /// is taken as the RunScript body and block 1 as additional code, following their order in the
    /// template.
    /// </summary>
    public void SourceCodeChanged(GH_ScriptEditor editor)
    {
      // Retrieve and store script source code and window properties.
      m_editorPosition = editor.CurrentPosition;

      GH_CodeBlocks blocks = editor.GetSourceCode();

      GH_CodeBlock script_block = blocks.GetMutableCodeBlock(0);
      GH_CodeBlock additional_block = blocks.GetMutableCodeBlock(1);

      string script = string.Empty;
      if (script_block != null)
        script = String.Join(Environment.NewLine, script_block);

      string additional = string.Empty;
      if (additional_block != null)
        additional = String.Join(Environment.NewLine, additional_block);

      // allow user to open two new scripts before updating
      System.Windows.Forms.Application.DoEvents();

      if (this.ScriptSource == null)
        this.ScriptSource = new ScriptSource();

      // Update if either script source or additional source are different.
      if ((!this.ScriptSource.ScriptCode.Equals(script, StringComparison.Ordinal)) ||
          (!this.ScriptSource.AdditionalCode.Equals(additional, StringComparison.Ordinal)))
      {
        RecordUndoEvent("Code change");
        this.ScriptSource.ScriptCode = script;
        this.ScriptSource.AdditionalCode = additional;

        // the UI also creates autosaves ... the definition might have been saved a long time ago
        this.TriggerAutoSave(default(GH_AutoSaveTrigger));

        // by setting the assembly to zero will force the component to recompile 
        // the code the next time the DefaultSolveCapability is triggered
        ScriptAssembly = null;
        ExpireSolution(true);
      }
    }

    #region custom run button

    /// <summary>
    /// Editor button that commits the current text through SourceCodeChanged, which recompiles and
    /// expires the solution without closing the window.
    /// </summary>
    private class RunScriptButton : GH_ScriptEditorButton
    {
      public RunScriptButton(Component_AbstractScript owner)
      {
        m_owner = owner;
      }

      /// <summary>
      /// Dropping the owner stops later clicks from reaching a component whose editor is gone; the
      /// icon is disposed and will be reloaded lazily if asked for again.
      /// </summary>
      public override void FormHandleDestroyed(GH_ScriptEditor window)
      {
        base.FormHandleDestroyed(window);

        m_owner = null;

        if (m_icon != null)
        {
          m_icon.Dispose();
          m_icon = null;
        }
      }

      public override Bitmap Icon
      {
        get
        {
          if (m_icon == null)
            m_icon = My.Resources.Resources.RunScriptButton_24x24;

          return m_icon;
        }
      }

      public override bool HighlightOnHover
      {
        get { return true; }
      }

      public override void PopulateTooltip(object sender, GH_TooltipDisplayEventArgs e)
      {
        e.Icon = this.Icon;
        e.Title = "Run Script";
        e.Text = "Run the current script without closing the editor";
      }

      public override void RespondToMouseDown(GH_ScriptEditor window, System.Windows.Forms.MouseEventArgs e)
      {
        // The editor first caches its current script before the owner reads it back.
        window.CacheCurrentScript();
        if (m_owner != null)
          m_owner.SourceCodeChanged(window);
      }

      private Component_AbstractScript m_owner;
      private Bitmap m_icon;
    }
    #endregion ~custom run button

    #region tooltip
    /// <summary>
    /// Override of the default tooltip text.
    /// </summary>
    public string TooltipText
    {
      get { return (m_tooltipText); }
      set { m_tooltipText = value; }
    }
    /// <summary>
    /// Override of the default tooltip description.
    /// </summary>
    public string TooltipDesc
    {
      get { return (m_tooltipDesc); }
      set { m_tooltipDesc = value; }
    }
    /// <summary>
    /// Empty string means no override; Write stores these only when non-empty, and Read resets them
    /// before reading.
    /// </summary>
    private string m_tooltipText = string.Empty;
    private string m_tooltipDesc = string.Empty;
    #endregion

    #endregion

    #region preview members
    /// <summary>
    /// Override of standard ClippingBox implementation.
    /// </summary>
    public override BoundingBox ClippingBox
    {
      get
      {
        // Only an already built instance adds its box; this getter never compiles, and an invalid
        // box from the script is ignored.
        BoundingBox box = base.ClippingBox;

        if (ScriptAssembly != null)
          if (ScriptAssembly.Instance != null)
          {
            var rc = ScriptAssembly.Instance.ClippingBox;
            if (rc.IsValid) box.Union(rc);
          }

        return box;
      }
    }

    /// <summary>
    /// Override of standard DrawViewportMeshes implementation.
    /// </summary>
    public override void DrawViewportMeshes(IGH_PreviewArgs args)
    {
      base.DrawViewportMeshes(args);

      // Script preview is drawn only once a compiled instance exists, after the component's
      // standard preview.
      if (ScriptAssembly != null)
        if (ScriptAssembly.Instance != null)
          ScriptAssembly.Instance.DrawViewportMeshes(args);
    }

    /// <summary>
    /// Override of standard DrawViewportWires implementation.
    /// </summary>
    public override void DrawViewportWires(IGH_PreviewArgs args)
    {
      base.DrawViewportWires(args);

      if (ScriptAssembly != null)
        if (ScriptAssembly.Instance != null)
          ScriptAssembly.Instance.DrawViewportWires(args);
    }
    #endregion

    #region handling parameters
    internal bool HasOutParameter
    {
      get
      {
        // Any text parameter at output 0 counts as [out]; CreateParameter makes outputs of the
        // generic object type, so user-added outputs are not mistaken for it.
        if (Params.Output.Count == 0) return false;
        if (Params.Output[0] is Param_String) return true;
        return false;
      }
    }
    internal int FirstOutputIndex
    {
      // Index of the first script output: 1 when [out] occupies slot 0, else 0.
      get { return HasOutParameter ? 1 : 0; }
    }

    /// <summary>
    /// IGH_Component implementation.
    /// Registers the input parameters
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      IGH_Param A = CreateParameter(GH_ParameterSide.Input, 0);
      IGH_Param B = CreateParameter(GH_ParameterSide.Input, 1);

      // The nicknames created by CreateParameter are replaced so the default inputs are always
      // named x and y.
      A.NickName = "x";
      B.NickName = "y";

      pManager.AddParameter(A);
      pManager.AddParameter(B);
    }

    /// <summary>
    /// IGH_Component implementation.
    /// Registers the output parameters.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      // [out] is registered first so it takes index 0, followed by one generic script output.
      pManager.AddTextParameter("out", "out", "Print, Reflect and Error streams", GH_ParamAccess.list);

      IGH_Param D = CreateParameter(GH_ParameterSide.Output, 1);

      pManager.AddParameter(D);

      VariableParameterMaintenance();
    }
    #endregion

    #region variableparametermanager interface

    public bool CanInsertParameter(GH_ParameterSide side, int index)
    {
      // Blocking insertion before [out] keeps it at index 0, which HasOutParameter and
      // FirstOutputIndex depend on.
      if (side == GH_ParameterSide.Output && HasOutParameter && index == 0)
        return false;

      return true;
    }

    public bool CanRemoveParameter(GH_ParameterSide side, int index)
    {
      return true;
    }

    public IGH_Param CreateParameter(GH_ParameterSide side, int index)
    {
      // A new parameter changes the generated source, so the compiled script is dropped.
      ScriptAssembly = null;

      switch (side)
      {
        case GH_ParameterSide.Input:
          Param_ScriptVariable input = new Param_ScriptVariable();
          // The nickname is chosen so it does not collide with existing input nicknames, drawing
          // on the given letters.
          input.NickName = GH_ComponentParamServer.InventUniqueNickname("xyzuvw", Params.Input);
          return input;
        case GH_ParameterSide.Output:
          Param_GenericObject output = new Param_GenericObject();
          output.NickName = GH_ComponentParamServer.InventUniqueNickname("ABCDEF", Params.Output);
          return output;
        default:
          return null;
      }
    }

    public bool DestroyParameter(GH_ParameterSide side, int index)
    {
      // Removal is always allowed; only the compiled script is invalidated.
      ScriptAssembly = null;

      return true;
    }

    public void VariableParameterMaintenance()
    {
      for (int i = Params.Input.Count - 1; i >= 0; i--)
      {
        IGH_Param param = Params.Input[i];

        // Name is copied from NickName and the description rebuilt, so renaming a parameter's
        // nickname also renames it.
        param.Name = param.NickName;
        param.Description = string.Format("Script Variable {0}", param.NickName);

        // apply settings only to script variables
        if (param is Param_ScriptVariable)
        {
          Param_ScriptVariable variable = param as Param_ScriptVariable;
          // Every script input may take tree access, is optional and offers the subclass's type
          // hints.
          variable.AllowTreeAccess = true;
          variable.Optional = true;

          variable.ShowHints = true;
          variable.Hints = this.AvailableTypeHints;
        }
      }

      int firstpar = FirstOutputIndex;
      // Starting at FirstOutputIndex leaves [out]'s name and description untouched.
      for (int i = Params.Output.Count - 1; i >= firstpar; i--)
      {
        IGH_Param param = Params.Output[i];

        param.Name = param.NickName;
        param.Description = string.Format("Output parameter {0}", param.NickName);
      }

      // Parameter maintenance can change names used in the generated source, so the script is
      // invalidated.
      ScriptAssembly = null;
    }
    #endregion

    #region serialization
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // store script source code
      if (this.ScriptSource != null)
        this.ScriptSource.Write(writer);

      if (!string.IsNullOrEmpty(this.TooltipText))
        writer.SetString("TooltipTextOverride", this.TooltipText);

      if (!string.IsNullOrEmpty(this.TooltipDesc))
        writer.SetString("TooltipDescriptionOverride", this.TooltipDesc);

      // The flag is always written, so Read can restore or remove [out] to match.
      writer.SetBoolean("OutParameter", HasOutParameter);

      if (m_editorPosition.X > 0 && m_editorPosition.Y > 0)
        writer.SetDrawingPoint("EditorPosition", m_editorPosition);

      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      this.ScriptSource = new ScriptSource();
      // A fresh ScriptSource replaces the current one, and ScriptCode is forced non-null for the
      // comparisons in SourceCodeChanged.
      this.ScriptSource.Read(reader);

      if (string.IsNullOrEmpty(this.ScriptSource.ScriptCode))
        this.ScriptSource.ScriptCode = string.Empty;

      m_editorPosition = new System.Drawing.Point(-1, -1);
      if (reader.ItemExists("EditorPosition"))
        m_editorPosition = reader.GetDrawingPoint("EditorPosition");

      // if this document was saved with an out parameter, create one now
      bool hasOut = HasOutParameter;
      // The current state is the default, so a file without the key leaves [out] as it is.
      reader.TryGetBoolean("OutParameter", ref hasOut);

      // When the saved flag differs, [out] is inserted at index 0 as item access, or output 0 is
      // removed.
      if (hasOut != HasOutParameter)
        if (hasOut)
        {
          var param = new Param_String();
          param.Access = GH_ParamAccess.item;
          param.NickName = "out";
          param.Name = "out";
          param.Description = "Print, Reflect and Error streams";
          Params.RegisterOutputParam(param, 0);
        }
        else Params.UnregisterOutputParameter(Params.Output[0], true);

      // Messages from before loading are dropped, and the cached script is cleared so the loaded
      // source is compiled or fetched from the cache.
      CompilerErrors.Clear();
      // invalidate script instance, will trigger recompilation during next solution
      ScriptAssembly = null;

      // Reset first so tooltip keys missing from the file leave no overrides from before loading.
      TooltipText = string.Empty;
      TooltipDesc = string.Empty;
      reader.TryGetString("TooltipTextOverride", ref m_tooltipText);
      reader.TryGetString("TooltipDescriptionOverride", ref m_tooltipDesc);

      return base.Read(reader);
    }

    #endregion

  }
}
