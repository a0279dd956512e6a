// Stand-in for the CAD host's start: loads plug-in assemblies, creates and loads their plug-ins, registers their
// commands by English name, then runs the lines of standard input (a command name, then the answers to its prompts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Commands;
using Rhino.FileIO;
using Rhino.PlugIns;

namespace Host
{
  static partial class Program
  {
    /// <summary>Lines starting with this word go to the node-editor host's component runner.</summary>
    internal const string ComponentKeyword = "-component";
    internal static readonly List<Assembly> Assemblies = new List<Assembly>();
    /// <summary>Plug-ins this run loaded; the host calls their shutdown when its input ends.</summary>
    static readonly List<PlugIn> LoadedPlugIns = new List<PlugIn>();
    internal static readonly Dictionary<string, Command> Commands = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);
    internal static readonly List<Tuple<FileExportPlugIn, int, string, string[]>> ExportTypes = new List<Tuple<FileExportPlugIn, int, string, string[]>>();

    [DllImport("libdl.so.2")]
    static extern IntPtr dlopen(string file, int mode);

    static int Main(string[] args)
    {
      // The host process holds its native libraries (rhcommon_c, the user32 stand-in) before plug-ins load, so their DllImports find them.
      foreach (var name in new[] { "librhcommon_c.so", "libuser32.so" })
      {
        var native = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        if (File.Exists(native)) dlopen(native, 0x102);
      }
      var doc = RhinoDoc.ActiveDoc = new RhinoDoc();
      ModalWindows.Start();
      if (Eto.Forms.Application.Instance == null) new Eto.Forms.Application(new EtoPlatform.Platform());
      EtoPlatform.Platform.Input = Console.In;
      RhinoApp.RunCommandLine = name => RunCommand(RhinoDoc.ActiveDoc, name);
      PlugIn.HostLoad = path => Load(Path.GetFullPath(path));
      Register(typeof(Program).Assembly, null);
      for (int i = 0; i < args.Length; i++)
      {
        if (args[i] == "--doc" && i + 1 < args.Length) DocumentFile.Read(doc, args[++i]);
        else if (args[i] == "--data" && i + 1 < args.Length) Rhino.ApplicationSettings.FileSettings.DataFolder = Path.GetFullPath(args[++i]);
        else Load(Path.GetFullPath(args[i]));
      }
      string line;
      while ((line = RhinoApp.ReadLine()) != null)
      {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) continue;
        if (line.StartsWith(ComponentKeyword + " ") || line == ComponentKeyword) Components.Run(line.Substring(ComponentKeyword.Length).Trim());
        else if (line.StartsWith(">")) UserActions.Act(doc, line.Substring(1).Trim());
        else RunCommand(doc, line);
      }
      // The host closes its document as it exits, then shuts its plug-ins down.
      RhinoDoc.OnCloseDocument(doc);
      foreach (var plugIn in LoadedPlugIns) plugIn.Shutdown();
      LoadedPlugIns.Clear();
      ModalWindows.CloseWindows();
      return 0;
    }

    static PlugIn Load(string path)
    {
      var assembly = Assembly.LoadFrom(path);
      Assemblies.Add(assembly);
      Type[] types;
      try { types = assembly.GetTypes(); }
      catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
      PlugIn plugIn = null;
      foreach (var t in types.Where(t => !t.IsAbstract && typeof(PlugIn).IsAssignableFrom(t)))
      {
        plugIn = (PlugIn)Activator.CreateInstance(t, true);
        string error = "";
        var contents = Rhino.Render.RenderContent.RegisteredTypes.Count;
        if (plugIn.Load(ref error) != LoadReturnCode.Success)
        {
          RhinoApp.WriteLine("Plug-in {0} failed to load: {1}", t.FullName, error);
          return null;
        }
        RhinoApp.WriteLine("Plug-in loaded: " + t.FullName);
        foreach (var content in Rhino.Render.RenderContent.RegisteredTypes.Skip(contents))
          RhinoApp.WriteLine("Render content: " + ((Rhino.Render.RenderContent)Activator.CreateInstance(content)).TypeName);
        LoadedPlugIns.Add(plugIn);
        RegisterCreated(plugIn);
        if (plugIn is FileExportPlugIn export)
        {
          var list = export.FileTypes(new FileWriteOptions());
          for (int i = 0; list != null && i < list.Types.Count; i++)
          {
            ExportTypes.Add(Tuple.Create(export, i, list.Types[i].Key, list.Types[i].Value));
            RhinoApp.WriteLine("File type: {0} [{1}]", list.Types[i].Key, string.Join(",", list.Types[i].Value));
          }
        }
      }
      Register(assembly, plugIn, types);
      return plugIn;
    }

    static void Register(Assembly assembly, PlugIn plugIn, Type[] types = null)
    {
      foreach (var t in (types ?? assembly.GetTypes()).Where(t => !t.IsAbstract && typeof(Command).IsAssignableFrom(t)))
      {
        Command.Creating = plugIn;
        var command = (Command)Activator.CreateInstance(t, true);
        Command.Creating = null;
        command.PlugIn = plugIn;
        // A plug-in loaded again (the host start run again in one process) takes its commands over.
        if (Commands.TryGetValue(command.EnglishName, out var registered) && registered.GetType() == t) Commands.Remove(command.EnglishName);
        if (Commands.ContainsKey(command.EnglishName))
        {
          RhinoApp.WriteLine("Command {0} already registered; {1} skipped", command.EnglishName, t.FullName);
          continue;
        }
        Commands.Add(command.EnglishName, command);
        if (plugIn != null) RhinoApp.WriteLine("Command: " + command.EnglishName + ((command.Styles & Style.Hidden) != 0 ? " (hidden)" : ""));
      }
    }

    /// <summary>Runs "Name", or "-Name" scripted; a leading "_" (English name) is allowed as the host allows it.</summary>
    static Result RunCommand(RhinoDoc doc, string line)
    {
      var mode = line.TrimStart('_').StartsWith("-") ? RunMode.Scripted : RunMode.Interactive;
      var name = line.TrimStart('_', '-');
      if (!Commands.TryGetValue(name, out var command))
      {
        RhinoApp.WriteLine("Unknown command: " + name);
        return Result.UnknownCommand;
      }
      Result result;
      try { result = command.Run(doc, mode); }
      catch (Exception e)
      {
        RhinoApp.WriteLine("{0} failed: {1}: {2}", command.EnglishName, e.GetType().Name, e.Message);
        result = Result.Failure;
      }
      RhinoApp.WriteLine(command.EnglishName + " result: " + result);
      return result;
    }

    /// <summary>Saves to a file type a plug-in registered through its writer, else in the host's own text format.</summary>
    internal static Result Save(RhinoDoc doc, string path, bool selectedOnly)
    {
      var ext = Path.GetExtension(path).TrimStart('.');
      var type = ExportTypes.FirstOrDefault(t => t.Item4.Any(e => string.Equals(e, ext, StringComparison.OrdinalIgnoreCase)));
      if (type == null)
      {
        DocumentFile.Write(doc, path, selectedOnly);
        return Result.Success;
      }
      var written = type.Item1.Write(path, type.Item2, doc, new FileWriteOptions { WriteSelectedObjectsOnly = selectedOnly });
      RhinoApp.WriteLine(type.Item3 + ": " + written);
      return written == WriteFileResult.Success ? Result.Success : written == WriteFileResult.Cancel ? Result.Cancel : Result.Failure;
    }
  }
}
