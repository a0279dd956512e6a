/*
 * Provides the "Plug-ins" page of the Options dialog, and a command-line form of it through
 * RunScript. At the command line, a looping option prompt sends the user to one of three paths.
 * LoadPlugins loads plug-ins by name or by file path. GeneratePluginInfo builds a command or
 * file-type report for one plug-in or for all. ShowList builds a report of loaded and unloaded
 * plug-ins. Each report goes to the history window, a file, the clipboard or a modal popup. The
 * popup stores its text in m_display_text so its Copy All and Save As handlers can reuse it, and
 * the panel is created lazily on first request.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using Rhino;
using Rhino.UI;
using Rhino.Commands;
using Rhino.PlugIns;
using Rhino.Input;
using Rhino.Input.Custom;
using Eto.Forms;
using Eto.Drawing;
using Image = System.Drawing.Image;
using Size = Eto.Drawing.Size;
using Localization = Rhino.UI.Localization;
using SaveFileDialog = Eto.Forms.SaveFileDialog;
using Dialog = Eto.Forms.Dialog;

namespace Commands.UI
{
    public class PluginManagerPage : OptionsDialogPage
    {
        /// <summary>
        /// Created on first read of PageControl. While it is null, OnApply has nothing to apply and
        /// reports success.
        /// </summary>
        private PluginManagerPanel m_page_control;
        /// <summary>
        /// Cache for PageImage, so the image file is loaded on the first read only.
        /// </summary>
        private Image m_page_image;
        /// <summary>
        /// Gets the image used next to the "Plug-ins" name in the OptionsDialog
        /// </summary>
        public override Image PageImage => m_page_image ?? (m_page_image = CommandsPlugIn.GetImage("rhp_file@16x.png"));
        /// <summary>
        /// Text shown in the popup dialog, used by its Copy All and Save As buttons.
        /// </summary>
        private string m_display_text = string.Empty;

        /// <summary>
        /// Creates the page. The name appears in the Options
        /// dialog's TreeView control
        /// </summary>
        public PluginManagerPage() : base("Plug-ins") { }

        /// <summary>
        /// Gets the name to be used to title this option page
        /// </summary>
        public override string LocalPageTitle
        {
            get
            {
                var assembly = typeof(PluginManagerPage).Assembly;
                return Localization.LocalizeString("Plug-ins", assembly, 1286);
            }
        }

        /// <summary>
        /// Gets the page control associated with this options dialog page.
        /// This control is the thing that is parented in the Dialog when this page is
        /// active.
        /// </summary>
        public override object PageControl => m_page_control ?? (m_page_control = new PluginManagerPanel());

        /// <summary>
        /// Shows help about the current page
        /// </summary>
        public override void OnHelp() => RhinoHelp.Show("options/plug-ins.htm");

        /// <summary>
        /// Called when user has clicked Apply or OK.  This function
        /// should take any ui action that needs to happen, store the values, and
        /// update the configuration of Rhino.
        /// </summary>
        public override bool OnApply() => m_page_control == null || m_page_control.OnApply();

        /// <summary>
        /// Called to run the OptionsDialogPage without using the Option Dialog Box 
        /// </summary>
        public override Result RunScript(RhinoDoc doc, RunMode mode)
        {
            // Option indices are 1-based in the order the options are added: Load = 1, Commands =
            // 2, FileTypes = 3, ShowList = 4. The switch below depends on that order.
            var go = new Rhino.Input.Custom.GetOption();
            go.SetCommandPrompt(Localization.LocalizeString("Choose plug-in option", 1017));
            go.AddOption(Localization.LocalizeString("Load", 1025));
            go.AddOption(Localization.LocalizeString("Commands", 1026));
            go.AddOption(Localization.LocalizeString("FileTypes", 1027));
            go.AddOption(Localization.LocalizeString("ShowList", 1028));
            // Repeats so several actions can run in one command. Any result other than an option
            // click (Enter, Escape and so on) ends the loop.
            while (true)
            {
                go.Get();
                if (go.Result() != GetResult.Option)
                    break;
                switch (go.OptionIndex())
                {
                    case 1:
                        LoadPlugins();
                        break;
                    case 2:
                        // The same method serves both the Commands and FileTypes options. The flag
                        // is false for the command report and true for the file-type report.
                        GeneratePluginInfo(false);
                        break;
                    case 3:
                        GeneratePluginInfo(true);
                        break;
                    case 4:
                        ShowList();
                        break;
                }
            }
            // Returns Cancel whatever the actions did, including successful loads or writes.
            return Result.Cancel;
        }

        private void ShowPopupDialog(string displayText)
        {
            // Stored before the dialog is built because the Copy and Save handlers read this
            // field, not the text area. The field keeps the last popup's text after the dialog
            // closes.
            m_display_text = displayText;
            // Read-only and unwrapped so that long report lines stay whole and can only be copied,
            // not edited.
            var textarea = new TextArea()
            {
                ReadOnly = true,
                Text = displayText,
                Wrap = false,
            };

            var btn_copy = new Button()
            {
                Text = Localization.LocalizeString("Copy All", 1406)
            };
            var btn_save = new Button
            {
                Text = Localization.LocalizeString("Save As...", 1407)
            };
            var btn_close = new Button
            {
                Text = Localization.LocalizeString("Close", 1408)
            };

            // Close is static and finds its dialog through the sender. Copy and Save are instance
            // handlers because they need m_display_text.
            btn_copy.Click += Btn_copy_Click;
            btn_save.Click += Btn_save_Click;
            btn_close.Click += Btn_close_Click;

            var popup = new Dialog
            {
                Title = Localization.LocalizeString("Plug-in Manager", 1409),
                MinimumSize = new Size(500, 500),
                Padding = new Padding(10, 10),
                Resizable = true,
                Content = new TableLayout
                {
                    Spacing = new Size(10, 10),
                    Rows =
                    {
                        new TableRow(textarea)
                        {
                            // Makes the text row take all extra height when the resizable dialog
                            // grows, so the button row keeps its natural height.
                            ScaleHeight = true
                        },
                        new StackLayout
                        {
                            Orientation = Orientation.Horizontal,
                            HorizontalContentAlignment = Eto.Forms.HorizontalAlignment.Right,
                            Spacing = 5,
                            Items =
                            {
                                null,
                                btn_copy,
                                btn_save,
                                btn_close
                            }
                        }
                    }
                }
            };

            // Blocks until the dialog is closed, with Rhino's main window as the owner.
            popup.ShowModal(RhinoEtoApp.MainWindow);
        }

        static void Btn_close_Click(object sender, EventArgs e)
        {
            // Ignores any sender that is not a Button.
            if (!(sender is Button btn))
            {
                return;
            }

            // Walks up the layout built in ShowPopupDialog: button, then StackLayout, then
            // TableLayout, then Dialog. If that nesting changes, the type check fails and Close
            // does nothing.
            if ((btn.Parent.Parent.Parent is Dialog popup))
            {
                popup.Close();
            }
        }

        void Btn_save_Click(object sender, EventArgs e)
        {
            // Saves whatever text the most recent popup showed.
            BrowseSaveToDisk(m_display_text);
        }

        void Btn_copy_Click(object sender, EventArgs e)
        {
            // Assigning Text places the string on the system clipboard. The Clipboard object is
            // not used afterwards.
            var clipboard = new Clipboard { Text = m_display_text };
        }

        void ShowList() 
        {
            // The loaded/unloaded report is built before the destination is asked for, so it
            // reflects plug-in state at the time ShowList starts.
            string rc = GetGeneralPluginInfo();
            var go = new Rhino.Input.Custom.GetOption();
            go.SetCommandPrompt(Localization.LocalizeString("Text destination", 1410));
            // The default string is shown as the Enter choice. Pressing Enter returns Nothing with
            // OptionIndex -1, which the mapping below turns into 1 (history window).
            go.SetDefaultString(Localization.LocalizeString("HistoryWindow", 1411));
            go.AddOption(Localization.LocalizeString("HistoryWindow", 1412));
            go.AddOption(Localization.LocalizeString("File", 1413));
            go.AddOption(Localization.LocalizeString("Clipboard", 1414));
            go.AddOption(Localization.LocalizeString("Dialog", 1415));
            go.AcceptNothing(true);
            go.Get();
            // Only Cancel aborts. Any other non-option result falls through and is treated like
            // option index -1.
            if (go.Result() == GetResult.Cancel)
                return;
            // Example: the user presses Enter, OptionIndex is -1, option becomes 1, and the report
            // is printed to the history window.
            int option = (go.OptionIndex() == -1) ? 1 : go.OptionIndex();
            switch (option)
            {
                case 1:
                    RhinoApp.WriteLine(rc);
                    break;
                case 2:
                    // Accepts either a typed file name or the Browse option, which opens the save
                    // dialog instead.
                    var gs = new Rhino.Input.Custom.GetString();
                    gs.SetCommandPrompt(Localization.LocalizeString("Save file name", 1416));
                    gs.AddOption(Localization.LocalizeString("Browse", 1417));
                    gs.Get();
                    // Escape or any other result leaves without writing.
                    if (gs.Result() != GetResult.String && gs.Result() != GetResult.Option)
                        break;
                    if (gs.Result() == Rhino.Input.GetResult.Option)
                    {
                        BrowseSaveToDisk(rc);
                        break;
                    }

                    var test_path = gs.StringResult();
                    var parent_path = System.IO.Path.GetDirectoryName(test_path); // this will be empty if only a filename is given
                    // For a bare name such as "report.txt" the parent is empty, and
                    // Directory.Exists("") is false. A bare name is therefore rejected, and a full
                    // path with an existing folder is needed.
                    if (!System.IO.Directory.Exists(parent_path))
                    {
                        // The message quotes the whole typed path, not just the folder that was
                        // checked.
                        RhinoApp.WriteLine(Localization.LocalizeString($"Directory \"{test_path}\" does not exist", 1418));
                        break;
                    }
                    WritePluginInfoToDisk(rc, gs.StringResult());
                    break;
                case 3:
                    var clipboard = new Clipboard { Text = rc };
                    break;
                case 4:
                    ShowPopupDialog(rc);
                    break;
            }
        }

        /// <summary>
        /// Maps the plug-in type to a localized label. Any value not matched by one of the seven
        /// cases gives "Unknown".
        /// </summary>
        static string PluginTypeString(PlugInType pluginType)
        {
            switch (pluginType)
            {
                case PlugInType.Digitizer:
                    return Localization.LocalizeString("Digitizer", 1419);
                case PlugInType.DisplayEngine:
                    return Localization.LocalizeString("Display Engine", 1420);
                case PlugInType.DisplayPipeline:
                    return Localization.LocalizeString("Display Pipeline", 1421);
                case PlugInType.FileExport:
                    return Localization.LocalizeString("File Export", 1422);
                case PlugInType.FileImport:
                    return Localization.LocalizeString("File Import", 1423);
                case PlugInType.Render:
                    return Localization.LocalizeString("Render", 1424);
                case PlugInType.Utility:
                    return Localization.LocalizeString("Utility", 1425);
                default:
                    return Localization.LocalizeString("Unknown", 1426);
            }
        }

        /// <summary>
        /// Builds two sections from one snapshot of the installed plug-ins: first those currently
        /// loaded, then those installed but not loaded. A section with no matches keeps only its
        /// header.
        /// </summary>
        string GetGeneralPluginInfo()
        {
            var sb = new StringBuilder();
            sb.AppendLine("--------------------------------------------------------------------------");
            sb.AppendLine(Localization.LocalizeString("Currently loaded plug-ins", 1427));
            sb.AppendLine("--------------------------------------------------------------------------");

            Dictionary<Guid, string> installed = PlugIn.GetInstalledPlugIns();
            foreach (var kvp in installed)
            {
                // Info is fetched per plug-in id, and the loaded flag decides whether the entry
                // belongs in this section.
                PlugInInfo info = PlugIn.GetPlugInInfo(kvp.Key);
                if (!info.IsLoaded)
                    continue;
                var type = PluginTypeString(info.PlugInType);
                sb.AppendLine(Localization.LocalizeString($"Plug-in: {info.Name}", 1428));
                sb.AppendLine(Localization.LocalizeString($"Plug-in Type: {type}", 1429));
                sb.AppendLine(Localization.LocalizeString($"File: {info.FileName}", 1430));
                // Contact fields are tab-indented under the name, type and file lines and are
                // printed even when empty.
                sb.AppendLine($"\t{info.Organization}");
                sb.AppendLine($"\t{info.Address}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Country: {info.Country}", 1431)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Phone: {info.Phone}", 1432)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Fax: {info.Fax}", 1433)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"On the web: {info.WebSite}", 1434)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Email: {info.Email}", 1435)}");
            }

            sb.AppendLine("--------------------------------------------------------------------------");
            sb.AppendLine(Localization.LocalizeString("Registered, unloaded plug-ins", 1436));
            sb.AppendLine("--------------------------------------------------------------------------");

            // Second pass over the same dictionary with the test reversed, so every installed
            // plug-in appears in exactly one section.
            foreach (var kvp in installed)
            {
                PlugInInfo info = PlugIn.GetPlugInInfo(kvp.Key);
                if (info.IsLoaded)
                    continue;
                var type = PluginTypeString(info.PlugInType);
                sb.AppendLine(Localization.LocalizeString($"Plug-in: {info.Name}", 1437));
                sb.AppendLine(Localization.LocalizeString($"Plug-in Type: {type}", 1438));
                sb.AppendLine(Localization.LocalizeString($"File: {info.FileName}", 1439));
                sb.AppendLine($"\t{info.Organization}");
                sb.AppendLine($"\t{info.Address}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Country: {info.Country}", 1440)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Phone: {info.Phone}", 1441)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Fax: {info.Fax}", 1442)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"On the web: {info.WebSite}", 1443)}");
                sb.AppendLine($"\t{Localization.LocalizeString($"Email: {info.Email}", 1444)}");
            }

            return sb.ToString();
        }

        void GeneratePluginInfo(bool filetypes)
        {
            var gs = new Rhino.Input.Custom.GetString();
            // AcceptNothing lets Enter return an empty string. The lookup methods treat empty or
            // null input as "all installed plug-ins".
            gs.SetCommandPrompt(Localization.LocalizeString("Plug-in name or ID. Press Enter for all:", 1445));
            gs.AcceptNothing(true);
            while(true)
            {
                // The name's result is not checked here. The destination prompt always follows,
                // and the name result is only tested after the switch.
                gs.Get();

                var go = new Rhino.Input.Custom.GetOption();
                go.SetCommandPrompt(Localization.LocalizeString("Text destination", 1446));
                go.SetDefaultString(Localization.LocalizeString("HistoryWindow", 1447));
                go.AddOption(Localization.LocalizeString("HistoryWindow", 1448));
                go.AddOption(Localization.LocalizeString("File", 1449));
                go.AddOption(Localization.LocalizeString("Clipboard", 1450));
                go.AddOption(Localization.LocalizeString("Dialog", 1451));
                go.AcceptNothing(true);
                go.Get();
                // Cancelling the destination leaves without producing a report.
                if (go.Result() == GetResult.Cancel)
                    break;

                // Same mapping as in ShowList: Enter gives OptionIndex -1, which becomes 1
                // (history window).
                int option = (go.OptionIndex() == -1) ? 1 : go.OptionIndex();
                switch (option)
                {
                    case 1:
                        // Each case builds its report only after the destination is chosen, using
                        // the name typed earlier. An unknown name or id yields an empty string.
                        RhinoApp.WriteLine(filetypes ?
                            GetPluginInfoFileTypesAsString(gs.StringResult()) :
                            GetPluginInfoAsString(gs.StringResult()));
                        // Every case in the switch returns. The code after the switch runs only
                        // for a destination result that is neither Cancel nor one of the four
                        // options.
                        return;
                    case 2:
                        var gss = new Rhino.Input.Custom.GetString();
                        gss.SetCommandPrompt(Localization.LocalizeString("Save file name", 1452));
                        gss.AddOption(Localization.LocalizeString("Browse", 1453));
                        gss.Get();
                        if (gss.Result() != GetResult.String && gss.Result() != GetResult.Option)
                            return;
                        if (gss.Result() == Rhino.Input.GetResult.Option)
                        {
                            BrowseSaveToDisk(filetypes ? 
                                GetPluginInfoFileTypesAsString(gs.StringResult()) : 
                                GetPluginInfoAsString(gs.StringResult()));
                            return;
                        }

                        var test_path = gss.StringResult();
                        // As in ShowList, a bare file name has an empty parent folder and is
                        // rejected with the message below.
                        var parent_path = System.IO.Path.GetDirectoryName(test_path); // this will be empty if only a filename is given
                        if (!System.IO.Directory.Exists(parent_path))
                        {
                            RhinoApp.WriteLine(Localization.LocalizeString($"Directory \"{test_path}\" does not exist", 1454));
                            return;
                        }
                        WritePluginInfoToDisk(filetypes
                            ? GetPluginInfoFileTypesAsString(gs.StringResult())
                            : GetPluginInfoAsString(gs.StringResult()), gss.StringResult());
                        return;
                    case 3:
                        // Both branches assign the report to the clipboard through Text. They
                        // differ only in which report is built.
                        var clipboard = filetypes
                            ? new Clipboard { Text = GetPluginInfoFileTypesAsString(gs.StringResult()) }
                            : new Clipboard { Text = GetPluginInfoAsString(gs.StringResult()) };
                        return;
                    case 4:
                        ShowPopupDialog(filetypes ?
                            GetPluginInfoFileTypesAsString(gs.StringResult()) :
                            GetPluginInfoAsString(gs.StringResult()));
                        return;
                }

                // Reached only when no case ran. The loop then asks for the name again unless that
                // prompt was cancelled.
                if (gs.Result() == GetResult.Cancel)
                    break;
            }
        }

        void BrowseSaveToDisk(string displayText)
        {
            // Eto save dialog limited to a .txt filter. The chosen name is passed on as returned.
            var sf = new SaveFileDialog();
            sf.Filters.Add(new FileFilter(Localization.LocalizeString("Text files (*.txt)", 1455), Localization.LocalizeString(".txt", 1456)));
            sf.Title = Localization.LocalizeString("Save Text File", 1457);

            DialogResult result = sf.ShowDialog(RhinoEtoApp.MainWindow);
            // A cancelled or closed dialog writes nothing.
            if (result != DialogResult.Ok)
                return;

            WritePluginInfoToDisk(displayText, sf.FileName);
        }

        /// <summary>
        /// Turns user input into a list of plug-in ids and formats their file types. The input can
        /// be empty (all installed plug-ins in dictionary order), GUID text (that one plug-in if
        /// installed), or a plug-in name matched ignoring case. Unmatched input returns an empty
        /// string.
        /// </summary>
        string GetPluginInfoFileTypesAsString(string userinput)
        {
            var ids = new List<Guid>();
            string rc = string.Empty;

            var dict = PlugIn.GetInstalledPlugIns();
            if (string.IsNullOrEmpty(userinput))
            {
                // null user input means use the entire list of plug-ins
                foreach (var kvp in dict)
                    ids.Add(kvp.Key);
                rc = CreatePluginInfoFileTypesStrings(ids);
            }
            else
            {
                Guid id;
                // GUID text is tried first, so a name that happens to parse as a GUID is treated
                // as an id.
                if (Guid.TryParse(userinput, out id))
                {
                    var pair = dict.FirstOrDefault(c => c.Key == id);
                    // FirstOrDefault over the dictionary returns a default pair whose key is
                    // Guid.Empty when no entry matches. An empty key here therefore means the id
                    // is not installed.
                    if (pair.Key == Guid.Empty)
                    {
                        return rc;
                    }
                    ids.Add(pair.Key);
                    rc = CreatePluginInfoFileTypesStrings(ids);
                }
                else
                {
                    var plugins = PlugIn.GetInstalledPlugInNames().ToList();
                    // Case-insensitive match: "myplugin" finds "MyPlugIn". The id is then looked
                    // up by the exact spelling from the name list.
                    int index = plugins.FindIndex(c => c.Equals(userinput, StringComparison.OrdinalIgnoreCase));
                    if (index == -1)
                    {
                        return rc;
                    }
                    // Maps the matched name back to its id by comparing dictionary values with the
                    // listed spelling.
                    var plugin = dict.FirstOrDefault(c => c.Value == plugins[index]);
                    ids.Add(plugin.Key);
                    rc = CreatePluginInfoFileTypesStrings(ids);
                }
            }
            return rc;
        }

        /// <summary>
        /// Same input resolution as GetPluginInfoFileTypesAsString, but feeds the command-list
        /// formatter. It is static because it uses no instance state.
        /// </summary>
        static string GetPluginInfoAsString(string userinput)
        {
            var ids = new List<Guid>();
            string rc = string.Empty;

            var dict = PlugIn.GetInstalledPlugIns();
            // Empty or null input selects every installed id in dictionary order.
            if( String.IsNullOrEmpty(userinput) )
            {
                // null user input means use the entire list of plug-ins
                ids.AddRange(dict.Select(p => p.Key));
                rc = CreatePluginInfoStrings(ids);
            }
            else
            {
                Guid id;
                if (Guid.TryParse(userinput, out id))
                {
                    var pair = dict.FirstOrDefault(c => c.Key == id);
                    if (pair.Key == Guid.Empty)
                    {
                        return rc;
                    }
                    ids.Add(pair.Key);
                    rc = CreatePluginInfoStrings(ids);
                }
                else
                {
                    var plugins = PlugIn.GetInstalledPlugInNames().ToList();
                    int index = plugins.FindIndex(c => c.Equals(userinput, StringComparison.OrdinalIgnoreCase));
                    if (index == -1)
                    {
                        return rc;
                    }
                    var plugin = dict.FirstOrDefault(c => c.Value == plugins[index]);
                    ids.Add(plugin.Key);
                    rc = CreatePluginInfoStrings(ids);
                }
            }
            return rc;
        }

        /// <summary>
        /// For each id writes name, file and loaded state. Plug-ins whose type is not exactly
        /// FileImport or FileExport get a note and no extension list. Import/export plug-ins with
        /// no descriptions get "No file types defined". Otherwise each description goes on its own
        /// double-tab-indented line.
        /// </summary>
        static string CreatePluginInfoFileTypesStrings(IEnumerable<Guid> pluginIds)
        {
            var sb = new StringBuilder();
            sb.AppendLine("--------------------------------------------------------------------------");
            sb.AppendLine(Localization.LocalizeString("Plug-in file type list", 1458));
            sb.AppendLine("--------------------------------------------------------------------------");
            foreach (var id in pluginIds)
            {
                var info = PlugIn.GetPlugInInfo(id);
                sb.AppendLine(Localization.LocalizeString($"Plug-in name: {info.Name}", 1459));
                sb.AppendLine(Localization.LocalizeString($"File: {info.FileName}", 1460));
                sb.AppendLine(Localization.LocalizeString($"Loaded: {info.IsLoaded}", 1461));
                // Example: a Utility plug-in gets its three header lines plus the "not a file
                // import/export" note, and continue skips the rest.
                if (info.PlugInType != PlugInType.FileImport && info.PlugInType != PlugInType.FileExport){
                    sb.AppendLine(Localization.LocalizeString("Plug-in is not a file import/export plug-in", 1462));
                    continue;
                }
                if (!info.FileTypeDescriptions.Any())
                {
                    sb.AppendLine(Localization.LocalizeString("No file types defined", 1463));
                }
                else
                {
                    sb.AppendLine(Localization.LocalizeString("\tExtensions:", 1464));
                    foreach (var type in info.FileTypeDescriptions)
                    {
                        sb.AppendLine($"\t\t{type}");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// For each id writes name, file and loaded state, then one tab-indented line per command
        /// name. A plug-in with no commands gets only the three lines.
        /// </summary>
        static string CreatePluginInfoStrings(IEnumerable<Guid> pluginIds)
        {
            var sb = new StringBuilder();
            sb.AppendLine("--------------------------------------------------------------------------");
            sb.AppendLine(Localization.LocalizeString("Plug-in command list", 1465));
            sb.AppendLine("--------------------------------------------------------------------------");
            foreach (var id in pluginIds)
            {
                var info = PlugIn.GetPlugInInfo(id);
                sb.AppendLine(Localization.LocalizeString($"Plug-in name: {info.Name}", 1466));
                sb.AppendLine(Localization.LocalizeString($"File: {info.FileName}", 1467));
                sb.AppendLine(Localization.LocalizeString($"Loaded: {info.IsLoaded}", 1468));
                foreach (var cmdName in info.CommandNames)
                {
                    sb.AppendLine($"\t{cmdName}");
                }
            }
            return sb.ToString();
        }

        static void WritePluginInfoToDisk(string plugininfo, string filename)
        {
            try
            {
                // File.CreateText creates the file or overwrites an existing one, writing UTF-8.
                // The using block closes the writer even if Write throws.
                using (System.IO.StreamWriter writer = System.IO.File.CreateText(filename))
                {
                    writer.Write(plugininfo);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a bad path or denied access, is reported in the command
                // history rather than passed to the caller, so callers cannot tell whether the
                // write succeeded.
                RhinoApp.WriteLine(e.Message);
            }
        }

        void LoadPlugins()
        {
            // Typing a string loads by installed name. The FileName option leads to a second
            // prompt for a path or a browse dialog.
            var gs = new Rhino.Input.Custom.GetString();
            gs.SetCommandPrompt(Localization.LocalizeString("Plug-in name or ID", 1469));
            gs.AddOption(Localization.LocalizeString("FileName", 1470));
            // Keeps asking after each load attempt, so several plug-ins can be loaded in one run.
            // Load failures print a message but do not end the loop.
            while (true)
            {
                gs.Get();
                // Enter, Escape or any other non-string result at the main prompt ends loading.
                if (gs.Result() != GetResult.String && gs.Result() != GetResult.Option)
                    break;

                if (gs.Result() == GetResult.String)
                {
                    // Load plug-in by name
                    LoadPluginByName(gs.StringResult());
                }
                if (gs.Result() == GetResult.Option)
                {
                    var gssub = new Rhino.Input.Custom.GetString();
                    gssub.SetCommandPrompt(Localization.LocalizeString("Plug-in file name", 1471));
                    gssub.AddOption(Localization.LocalizeString("Browse", 1472));
                    gssub.Get();
                    // Escape at the file-name prompt ends the whole loading loop, not just this
                    // sub-prompt.
                    if (gssub.Result() != GetResult.Option && gssub.Result() != GetResult.String)
                        break;

                    if (gssub.Result() == GetResult.String)
                    {
                        // Load plug-in by path
                        LoadPluginByPath(gssub.StringResult());
                    }

                    if (gssub.Result() == GetResult.Option)
                    {
                        var path = BrowseForPlugin();
                        // A cancelled browse also ends the loop.
                        if (path == null)
                            break;

                        LoadPluginByPath(path);
                    }
                }
            }
        }

        /// <summary>
        /// Load a plug-in from a path to a .rhp plug-in file
        /// </summary>
        /// <param name="path">The path to the .rhp file</param>
        static void LoadPluginByPath(string path)
        {
            string not_found_open = Localization.LocalizeString("not found, unable to open", 1473);
            // An empty path returns silently. A null path passes this check, then fails
            // File.Exists, which returns false for null, and prints the not-found message.
            if (path == string.Empty)
            {
                return;
            }

            string errorString = Localization.LocalizeString("Error loading plug-in", 1474);
            if (!System.IO.File.Exists(path))
            {
                // Example: "C:\x\a.rhp" missing prints "C:\x\a.rhp not found, unable to open".
                RhinoApp.WriteLine($"{path} {not_found_open}");
                return;
            }

            Guid id;
            // Only LoadPlugInResult.Success is silent. Every other result prints the same generic
            // error, and the returned id is not used.
            var loaded = PlugIn.LoadPlugIn(path, out id);
            if (loaded == LoadPlugInResult.Success)
            {
                return;
            }

            RhinoApp.WriteLine(errorString);
        }

        static void LoadPluginByName(string name)
        {
            if (name == string.Empty)
            {
                return;
            }

            string errorString = Localization.LocalizeString("Error loading plug-in", 1475);
            var dict = PlugIn.GetInstalledPlugIns();

            // this check means that a plug-in can only be loaded by name this way.
            if (!dict.ContainsValue(name))
            {
                RhinoApp.WriteLine(Localization.LocalizeString("Invalid plug-in or ID", 1476));
                return;
            }

            // Takes the first id whose name matches exactly. With duplicate names, the
            // dictionary's enumeration order decides which one.
            var id = (from kvp in dict where kvp.Value == name select kvp.Key).FirstOrDefault();
            var info = PlugIn.GetPlugInInfo(id);
            // A plug-in that is already loaded is skipped without a message.
            if (info.IsLoaded)
            {
                // already loaded
                return;
            }

            bool loadprotected;
            // Reads the plug-in's load-protection flag and passes it straight to LoadPlugIn.
            info.IsLoadProtected(out loadprotected);
            var success = PlugIn.LoadPlugIn(id, loadprotected, true);
            // A false return prints the generic error. A true return is silent.
            if (success)
            {
                return;
            }
            RhinoApp.WriteLine(errorString);
        }


        /// <summary>
        /// Gets a plug-in file name to load.
        /// </summary>
        /// <returns>The plug-in file name, or null if none was chosen</returns>
        static string BrowseForPlugin()
        {
            // Uses Rhino's plug-in file picker owned by the main window. Both null and empty
            // results become null, which is the only value LoadPlugins checks for.
            string rc = RhinoGet.GetFileName(GetFileNameMode.LoadPlugIn, string.Empty, Localization.LocalizeString("Load Plug-in", 1375), RhinoEtoApp.MainWindow);
            if (!string.IsNullOrEmpty(rc))
                return rc;
            return null;
        }
    }
}
