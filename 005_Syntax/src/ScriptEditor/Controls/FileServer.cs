/*
 * Hosts the script editor: a syntax-highlighting text control bound to whichever document is
 * currently active, with a file tab strip and a status bar of line, column and procedure labels.
 * When the active document changes, the editor is switched to that document's text source, its
 * breakpoint markers are validated and the status bar is refreshed. Scripts run directly through
 * Rhino, or in debug mode as a rewritten copy in which each eligible line is prefixed with a
 * breakpoint call and an embedded support routine is appended. Most members read the shared active
 * document and the parser's syntax tree, which the load handler must set up before they are used.
 */
using Alternet.Editor;
using Alternet.Editor.Dialogs;
using Alternet.Editor.TextSource;
using Alternet.Syntax.CodeCompletion;
using Alternet.Syntax.Parsers.Advanced;
using Rhino;
using Rhino.Commands;
using ScriptEditor.Forms;
using ScriptEditor.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RhinoWindows.Forms;
using RhinoWindows.Runtime;
using Rhino.Runtime;
using System.Drawing.Design;

namespace ScriptEditor.Controls
{
    internal partial class FileServer : UserControl
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed instance.
        /// </summary>
        public static FileServer ScriptServer { get; private set; }

        /// <summary>
        /// Values are implicit, from 0 to 3 in declaration order.
        /// </summary>
        protected enum BreakPoint : int
        {
            NoBreakPoint,
            FindMark,
            ActiveBreakPoint,
            InActiveBreakpoint
        }

        // Syntax node option bit that marks a node as valid
        const int ValidNodeOption = 16;
        // Syntax node type that denotes a procedure
        const int ProcedureNodeType = 18;
        // Source state bit that triggers a status bar refresh
        const int StatusBarUpdateState = 1;
        // Syntax node types that receive a structural bracket
        static readonly int[] BracketNodeTypes = { 76, 81, 82, 84, 88, 137 };

        /// <summary>
        /// Replaced in the load handler. Its syntax tree drives breakpoint checks, bracket drawing,
        /// the status bar procedure name and the debug rewrite.
        /// </summary>
        public VbScriptParser CurrentParser = new VbScriptParser();
        ContextMenuStrip m_editmenustrip;
        /// <summary>
        /// Computed on every structure draw from the editor background, then used by the bracket
        /// drawing.
        /// </summary>
        Color m_proc_bracket_color;
        /// <summary>
        /// Half a text line in pixels. It keeps 10 until the first structure draw recomputes it.
        /// </summary>
        int    m_lineheight = 10;
        /// <summary>
        /// int.MinValue means no selection was saved when the drag entered, so drag-leave leaves
        /// the selection alone.
        /// </summary>
        int    dragdrop_SelStart = int.MinValue;
        int    dragdrop_SelLength = int.MinValue;
        /// <summary>
        /// Line index and screen Y where a drag-scroll on the line label started. Both stay -1
        /// until the first such drag.
        /// </summary>
        protected int m_ScrollStartIndex = -1;
        protected int m_ScrollStartPixel = -1;

        #region FileServer Initialization
        /// <summary>
        /// ImeMode is set to NoControl on the control before InitializeComponent creates the
        /// editor, and on the editor afterwards. The instance then publishes itself as ScriptServer
        /// and subscribes to active-document changes.
        /// </summary>
        public FileServer()
        {
            this.ImeMode = ImeMode.NoControl;
            InitializeComponent();
            m_text_editor.ImeMode = ImeMode.NoControl;

            FileServer.ScriptServer = this;

            DocumentEvents.OnSetActiveDocument += new Action<Guid>(DocumentEvents_OnScriptSetActive);

            RhinoWindows.Forms.FormUtilities.InitializeUserControl(this);
        }

        /// <summary>
        /// Runs only at run time. In the designer, DesignMode skips document loading and the Rhino
        /// calls.
        /// </summary>
        void LoadEvent(Object sender, EventArgs e)
        {
            if( !DesignMode)
            {
                LoadEventNotDesignMode();
            }
        }

        public Alternet.Editor.SyntaxEdit TextEditor
        {
            get { return this.m_text_editor; }
        }

        /// <summary>
        /// The parser is created before the settings are loaded, and the gutter image list is
        /// assigned before any document opens. When no documents are open, the first MRU record is
        /// reopened, or a new default script is created if there are no records. Keyboard mappings
        /// and the custom search dialog are set up last.
        /// </summary>
        void LoadEventNotDesignMode()
        {           
            CurrentParser = CreateDefaultVBScriptParser(true);

            LoadEditorSettings();

            // Assign efficient icon list
            m_text_editor.Gutter.Images = m_gutter_icons;

            // If there are MRU records, load the most recent one
            if (Documents.DocumentCount == 0)
            {
                MRUFileServer.InitializeMRUFileServer();
                if (MRUFileServer.MruRecordCount() > 0)
                {
                    List<FileInfo> m = MRUFileServer.GetMRURecords();
                    // The start index is min(Count, 1) - 1, so at most one file opens. With 5
                    // records, i starts at 0 and only m[0] opens. With 0 records, i starts at -1
                    // and the loop does not run.
                    for (int i = ((m.Count < 1) ? m.Count : 1) - 1; i >= 0; i--)
                        Documents.OpenDocument(m[i].FullName);
                }
                else
                {
                    Documents.NewDefaultRhinoScript(true);
                }
            }

            m_text_editor.Select();

            SetupEditorKeyboardMappings(m_text_editor);

            m_text_editor.SearchDialog = new Forms.SearchDialog();
        }

        /// <summary>
        /// Stores the menu that the first right-click later attaches to the editor. It should be
        /// called before the user right-clicks.
        /// </summary>
        public void SetMenuStrip(ContextMenuStrip strip)
        {
            this.m_editmenustrip = strip;
        }

        public static VbScriptParser CreateDefaultVBScriptParser(bool iIncludeRhinoScriptTree)
        {
            return EditScriptPlugIn.CreateDefaultVBScriptParser(iIncludeRhinoScriptTree);
        }

        #endregion

        #region Script Content Access
        /// <summary>
        /// Returns the active document's full source text. With no active document, it returns a
        /// one-line script that prints a notice.
        /// </summary>
        public string ActiveText
		{
			get 
			{
                ScriptDocument entry = Documents.ActiveDocument;
                if (entry != null)
                    return entry.m_source.Text;

                return "Call Rhino.Print(\"No active script...\" & vbCrLf)";
			}
		}

       /// <summary>
       /// Wraps the script text in a Rhino command macro that runs RunScript with echo suppressed.
       /// For content "X", the result is "! -_NoEcho -_RunScript ( X )".
       /// </summary>
       public static string GetCommandLineScript(string content)
       {
           string rvalue = "! -_NoEcho -_RunScript ( " + content + " )";
           return rvalue;
       }

        /// <summary>
        /// Decides whether a new script may start without a conflict prompt. The stack counts as
        /// clean when no script-runner command is active, or when the command stack is null or
        /// empty. With two or more commands it is not clean.
        /// </summary>
        protected bool IsCleanCommandStack()
        {
            bool inScriptCommand = Rhino.Commands.Command.InScriptRunnerCommand();
            if (!inScriptCommand)
                return true;

            Guid[] cmdStack = Rhino.Commands.Command.GetCommandStack();
            if (cmdStack == null)
                return true;

            if (cmdStack.Length < 1)
                return true;
            if (cmdStack.Length > 1)     // A CmdRunActiveScript should be the only <Script Running> command
                return false;

            Guid activeCmd = typeof(Commands.CmdRunActiveScript).GUID;
            // With exactly one command on the stack, the stack counts as clean only when that command
            // is CmdRunActiveScript.
            return activeCmd == cmdStack[0];
        }

        /// <summary>
        /// Runs the active document's own text.
        /// </summary>
        public bool RunScript()
        {
            return RunScript(null);
        }

		/// <summary>
		/// Returns false without running when there is no active document, or when the user
		/// declines the conflict prompt. A null or empty script falls back to ActiveText. Otherwise
		/// the result of HostUtils.RunRhinoScript is returned.
		/// </summary>
		public bool RunScript(string script)
		{
            if (Documents.ActiveDocument == null)
                return false;

            if (!IsCleanCommandStack())
            {
                DialogResult answer = MessageBox.Show("It appears a script is already active.\nDo you want to start another one regardless?\n\nRunning multiple scripts at the same time\ncan lead to unexpected results.", "Potential script conflict", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                    return false;
            }

            if( String.IsNullOrEmpty(script) )
                script = this.ActiveText;

            return HostUtils.RunRhinoScript(script);
		}

        /// <summary>
        /// Only Yes continues past the conflict prompt; No and Cancel both abort. The debug engine
        /// is reset before the rewritten script runs: automatic stops off, cache cleared, engine
        /// enabled. The script is then sent through the command-line macro form.
        /// </summary>
        public bool RunDebugScript()
        {
            if (Documents.ActiveDocument == null)
                return false;

            if (!IsCleanCommandStack())
            {
                DialogResult answer = MessageBox.Show("It appears a script is already active.\nDo you want to start another one regardless?\n\nRunning multiple scripts at the same time\ncan lead to unexpected results.", "Potential script conflict", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                    return false;
            }

            string debug = ComposeBreakPointScript(Utility.PersistentSettings.BreakPoint_PerLine);
            if (debug == null)
            {
                MessageBox.Show("Breakpoint code was not successfully added\nto the script. Debug mode will not run.", "Debug precompiler error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            EditScriptPlugIn.ThePlugIn.DebugEngine.BreakOnAutoPoints = false;
            EditScriptPlugIn.ThePlugIn.DebugEngine.ClearDebugCache();
            EditScriptPlugIn.ThePlugIn.DebugEngine.EngineEnabled = true;
            return RhinoApp.RunScript(GetCommandLineScript(debug), true);
        }

        /// <summary>
        /// Returns every syntax node in pre-order, starting at the root of the current tree.
        /// </summary>
        public ArrayList IterateSyntaxNodes(int line)
        {
            Alternet.Syntax.ISyntaxTree tree = CurrentParser.SyntaxTree;
            ArrayList NodeList = new ArrayList();
            IterateNodes(tree.Root, NodeList);
            return NodeList;
        }

        /// <summary>
        /// A node without the valid option bit is skipped together with its whole subtree. If the
        /// root lacks the bit, the list stays empty.
        /// </summary>
        void IterateNodes(Alternet.Syntax.ISyntaxNode node, ArrayList list)
        {
            if (((int)node.Options & ValidNodeOption) != ValidNodeOption)
                return;

            list.Add(node);
            if (node.HasChildren)
            {
                foreach (Alternet.Syntax.ISyntaxNode child in node.Childs)
                {
                    IterateNodes(child, list);
                }
            }
        }

        /// <summary>
        /// Builds the debug copy of the active script, or returns null when there is no active
        /// document, Option Explicit is missing, or the embedded resource cannot be found. Each
        /// source line is emitted once, followed by "\n". A breakpoint call, when present, is put
        /// on the same line, followed by the VBScript statement separator " : ". The debug script
        /// therefore keeps the same line numbering as the editor.
        /// </summary>
        string ComposeBreakPointScript(bool breakAllLines)
        {
            if (Documents.ActiveDocument == null)
                return null;

            Syntax.SyntaxTreeSwinger tree = new Syntax.SyntaxTreeSwinger(this.CurrentParser.SyntaxTree, Documents.ActiveDocument.m_source);
            if (!tree.IsOptionExplicitDefined)
            {
                MessageBox.Show("Only scripts which declare Option Explicit can be debugged.\nDebugging will be aborted.", "RhinoScript Debugger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }

            string BreakPointCode = "";
            Alternet.Syntax.ISyntaxTree syntaxTree = CurrentParser.SyntaxTree;
            ITextStrings lines = Documents.ActiveDocument.m_source.Lines;
            for (int i = 0; i < tree.Source.Lines.Count; i++)
            {
                // Lines that the syntax checker objects to are copied unchanged, without any
                // injected call.
                if (Syntax.SyntaxTreeSwinger.IsValidBreakPointLine(syntaxTree, lines, i) == Syntax.SyntaxTreeSwinger.BreakPointObjection.NoObjection)
                {
                    int style = tree.Source.LineStyles.GetLineStyle(i);
                    switch (style)
                    {
                        // Lines styled 0 or 2 get a user breakpoint call. Every other style,
                        // including unstyled (-1) and 1, gets an automatic call, but only when
                        // per-line breaking is enabled.
                        case 0:
                        case 2:
                            string BreakPointCall = ConstructBreakPointCall(i, BreakPointType.CustomBreakPoint, tree);
                            if(BreakPointCall != null)
                                BreakPointCode += BreakPointCall + " : ";
                            break;

                        default:
                            if (breakAllLines)
                            {
                                string AutoBreakPointCall = ConstructBreakPointCall(i, BreakPointType.AutoExecPoint, tree);
                                if(AutoBreakPointCall != null)
                                    BreakPointCode += AutoBreakPointCall + " : ";
                            }
                            break;
                    }
                }

                BreakPointCode += tree.Source.Lines[i] + "\n";
            }

            BreakPointCode += "\n";
            BreakPointCode += "\n" + "'" + new string('-', 100);
            BreakPointCode += "\n" + "'" + new string('-', 10) + " RhinoScript debugging code... Added at Runtime by the RhinoScript editor";
            BreakPointCode += "\n" + "'" + new string('-', 100);
            BreakPointCode += "\n\n";

            // The routine named in the injected calls comes from this embedded resource, appended
            // after the separator banner. Its {{PLUGINUUID}} token is replaced with the plug-in
            // id.
            Stream EmbeddedScriptBits = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ScriptEditor.Resources.BreakPoint.source");
            if (EmbeddedScriptBits == null)
                return null;

            StreamReader sr = new StreamReader(EmbeddedScriptBits);
            string BreakPointRoutine = sr.ReadToEnd();
            BreakPointRoutine = BreakPointRoutine.Replace("{{PLUGINUUID}}", EditScriptPlugIn.ThePlugIn.Id.ToString());
            sr.Close();

            BreakPointCode += BreakPointRoutine;

            return BreakPointCode;
        }

        string ConstructBreakPointCall(int lineNumber, BreakPointType breakPointType, Syntax.SyntaxTreeSwinger syntaxTree)
        {
            string BreakPointCall;
            switch (breakPointType)
            {
                case BreakPointType.CustomBreakPoint:
                    BreakPointCall = string.Format("Call RhinoScriptUserBreakPoint({0}, ", lineNumber);
                    break;

                case BreakPointType.AutoExecPoint:
                    BreakPointCall = string.Format("Call RhinoScriptAutoBreakPoint({0}, ", lineNumber);
                    break;

                default:
                    return null;
            }

            syntaxTree.SetCurrentLine(lineNumber);
            List<string> global_variables = syntaxTree.FindGlobalVariables();
            List<string> module_variables = syntaxTree.FindMemberVariables();
            List<string> local_variables = syntaxTree.FindLocalVariables();
            List<string> parameter_variables = syntaxTree.FindParameterVariables();

            BreakPointCall = BreakPointCall + ConstructBreakPointParameterCombo(global_variables) + ", ";
            BreakPointCall = BreakPointCall + ConstructBreakPointParameterCombo(local_variables) + ", ";
            BreakPointCall = BreakPointCall + ConstructBreakPointParameterCombo(parameter_variables) + ", ";
            BreakPointCall = BreakPointCall + ConstructBreakPointParameterCombo(module_variables) + ")";

            return BreakPointCall;
        }

        /// <summary>
        /// Produces two VBScript arguments, a quoted name array and a value array. For example,
        /// ["a", "b"] gives Array("a", "b"), Array(a, b). A null or empty list gives "Null, Null",
        /// so the argument count stays fixed.
        /// </summary>
        string ConstructBreakPointParameterCombo(List<string> list)
        {
            if (list == null || list.Count == 0)
                return "Null, Null";
           
            // The copy lets the names be quoted in place after the unquoted join has been taken.
            List<string> copy = new List<string>();
            copy.AddRange(list);
            string variables = string.Join(", ", copy.ToArray());

            for (int i = 0; i < list.Count; i++)
                copy[i] = string.Format("\"{0}\"", copy[i]);
            string captions = string.Join(", ", copy.ToArray());

            return string.Format("Array({0}), Array({1})", captions, variables);
        }

        /// <summary>
        /// Case-insensitive keyword test after leading whitespace is trimmed. The character after
        /// the keyword must not be a letter or digit. For example, with "dim": "  Dim x" matches,
        /// "Dimension" does not, "Dim_x" matches because '_' is neither, and "DIM" alone matches.
        /// </summary>
        public static bool CodeStringStartsWith(string iString, string iKeyword)
        {
            iString = iString.ToUpperInvariant();
            iString = iString.TrimStart();
            bool rvalue = iString.StartsWith(iKeyword.ToUpperInvariant());
            if (!rvalue)
                return false;

            if (iString.Length <= iKeyword.Length)
                return true;

            if (Char.IsLetterOrDigit(Convert.ToChar(iString.Substring(iKeyword.Length, 1))))
                return false;

            return true;
        }

        /// <summary>
        /// True if any keyword matches. An empty array yields false.
        /// </summary>
        public static bool CodeStringStartsWith(string iString, string[] iKeywords)
        {
            string[] keywords = iKeywords;
            foreach (string keyword in keywords)
            {
                if (CodeStringStartsWith(iString, keyword))
                    return true;
            }
            return false;
        }
        #endregion

        #region BreakPoint Management
        /// <summary>
        /// Revalidates the breakpoint style of every line in the active document.
        /// </summary>
        public void FixAllBreakPoints()
        {
            if (Documents.ActiveDocument == null)
                return;
            for (int i = 0; i < Documents.ActiveDocument.m_source.Lines.Count; i++)
                this.FixBreakPoint(i);
        }

        /// <summary>
        /// Acts only on lines styled 0 or 1. If the syntax checker objects to the line, the style
        /// is removed. When the PreventInvalid setting is on, the line is restyled to 2 instead of
        /// being left plain.
        /// </summary>
        public void FixBreakPoint(int iLine)
        {
            if (Documents.ActiveDocument == null)
                return;
            int style = Documents.ActiveDocument.m_source.LineStyles.GetLineStyle(iLine);

            if (style >= 0 && style <= 1)
            {
                if (Syntax.SyntaxTreeSwinger.IsValidBreakPointLine(CurrentParser.SyntaxTree, Documents.ActiveDocument.m_source.Lines, iLine) != Syntax.SyntaxTreeSwinger.BreakPointObjection.NoObjection)
                {
                    Documents.ActiveDocument.m_source.LineStyles.RemoveLineStyle(iLine);
                    if (Utility.PersistentSettings.BreakPoint_PreventInvalid)
                        Documents.ActiveDocument.m_source.LineStyles.SetLineStyle(iLine, 2);
                }
            }
       }

        /// <summary>
        /// Cycles the caret line's style from unstyled (-1) to 0 to 1 and back to unstyled. Any
        /// other style is cleared in one step. After setting 0 or 1, FixBreakPoint may immediately
        /// remove the style or turn it into 2 if the line is not a valid breakpoint. The source is
        /// flagged modified before any change.
        /// </summary>
        public void DefaultBreakPointToggle()
        {
            if (Documents.ActiveDocument == null)
                return;
            Documents.ActiveDocument.m_source.Modified = true;

            int LineIndex = Documents.ActiveDocument.m_source.Position.Y;
            int LineStyle = Documents.ActiveDocument.m_source.LineStyles.GetLineStyle(LineIndex);

            switch (LineStyle)
            {
                // No Style Information Present
                case -1:
                    Documents.ActiveDocument.m_source.LineStyles.SetLineStyle(LineIndex, 0);
                    FixBreakPoint(LineIndex);
                    break;

                // Search Mark Designator
                case 0:
                    Documents.ActiveDocument.m_source.LineStyles.SetLineStyle(LineIndex, 1);
                    FixBreakPoint(LineIndex);
                    break;

                // Active BreakPoint
                case 1:
                    Documents.ActiveDocument.m_source.LineStyles.RemoveLineStyle(LineIndex);
                    break;

                // InActive BreakPoint
                default:
                    Documents.ActiveDocument.m_source.LineStyles.RemoveLineStyle(LineIndex);
                    break;
            }
        }
        #endregion

        #region Miscellaneous Editor Controls

        /// <summary>
        /// Clears every bookmark in the active document's source.
        /// </summary>
        public void ClearAllSearchMarkers()
        {
            if (Documents.ActiveDocument == null)
                return;
            Documents.ActiveDocument.m_source.BookMarks.ClearAllBookMarks();
        }

        /// <summary>
        /// Uses plain substring search over the whole script. A prefix is therefore taken as used
        /// even when it only appears inside a longer word. For example, with prefix "arr", where
        /// both "arr" and "arr_1" occur in the text, the result is "arr_2". After 1000 taken
        /// suffixes, a GUID suffix is appended.
        /// </summary>
        public string ComposeUniqueVariableName(string iPrefix)
        {
            // Very Quick First Choice Check
            string script = ActiveText;
            if (script.IndexOf(iPrefix) == -1)
                return iPrefix;

            // Bounded Search to 1000 Unique Seeds
            for (int iter = 1; iter <= 1000; iter++) {
                string candidate = iPrefix + "_" + iter.ToString();
                if (script.IndexOf(candidate) == -1)
                    return candidate;
            }

            // Return a GUID option
            Guid unique = Guid.NewGuid();
            return iPrefix + "_" + unique.ToString();
        }

        public void DisplayFindDialog()
        {
            if (Documents.ActiveDocument != null)
                m_text_editor.DisplaySearchDialog();
        }

        public void DisplayReplaceDialog()
        {
            if (Documents.ActiveDocument != null)
                m_text_editor.DisplayReplaceDialog();
        }

        /// <summary>
        /// Focus moves to the editor before the dialog opens.
        /// </summary>
        public void DisplayGotoLineDialog()
        {
            if (Documents.ActiveDocument != null)
            {
                m_text_editor.Select();
                m_text_editor.DisplayGotoLineDialog();
            }
        }

        public void Undo()
        {
            if (Documents.ActiveDocument != null)
                Documents.ActiveDocument.m_source.Undo(false);
		}

		public void Redo()
		{
            ScriptDocument note_card = Documents.ActiveDocument;
            if (note_card != null)
                note_card.m_source.Redo();
		}

		public void FindNext()
		{
			m_text_editor.FindNextSelected();
		}

		public void FindPrevious()
		{
			m_text_editor.FindPreviousSelected();
		}

        /// <summary>
        /// Splits the selection on "\n" and trims only spaces, not tabs, from each line start. A
        /// "\r" at a line end is kept, and the result replaces the selection.
        /// </summary>
        public void RemoveLeadingWhiteSpace()
        {
            if (Documents.ActiveDocument == null)
                return;
            string text = m_text_editor.Selection.SelectedText;
            if (string.IsNullOrEmpty(text))
                return;

            string[] lines = text.Split(new string[] { "\n" }, System.StringSplitOptions.None);
            if (lines == null)
                return;

            for(int i = 0; i < lines.Length; i++)
            {
                lines[i] = lines[i].TrimStart(" ".ToCharArray());
            }

            text = string.Join("\n", lines);
            m_text_editor.Selection.SelectedText = text;
        }

        /// <summary>
        /// Trims spaces and carriage returns from each line end, so the selected lines are rejoined
        /// with "\n" alone.
        /// </summary>
        public void RemoveTrailingWhiteSpace()
        {
            if (Documents.ActiveDocument == null)
                return;
            string text = m_text_editor.Selection.SelectedText;
            if (string.IsNullOrEmpty(text))
                return;

            string[] lines = text.Split(new string[] { "\n" }, System.StringSplitOptions.None);
            if (lines == null)
                return;

            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = lines[i].TrimEnd(" \r".ToCharArray());
            }

            text = string.Join("\n", lines);
            m_text_editor.Selection.SelectedText = text;
        }

        public void ReformatActiveFile()
        {
            if (Documents.ActiveDocument != null)
                m_text_editor.Selection.SmartFormatDocument();
        }

        /// <summary>
        /// Draws the brackets once the editor control has finished painting, so they appear over
        /// the text.
        /// </summary>
        void EditorCustomDrawEvent(object sender, CustomDrawEventArgs e)
        {
            if (e.DrawStage == DrawStage.After && e.DrawState == DrawState.Control)
            {
                DrawStructures(e.Painter);
            }
        }

        /// <summary>
        /// Only the visible line range is analysed. For example, a 600-pixel-high editor showing 30
        /// lines gives a half-line of 0.5*600/30 = 10 pixels. The bracket colour shifts the
        /// background by 40 per channel, lighter on dark backgrounds and darker on light ones:
        /// white (255) becomes 215, and black becomes 40. Values are clamped to 0 to 255.
        /// </summary>
        protected void DrawStructures(Alternet.Common.IPainter p)
        {
            // Guard Against Invalid Script
            if (Documents.ActiveDocument == null)
                return;

            // Find Line Extents Displayed
            int boundY0 = m_text_editor.Scrolling.WindowOriginY;
            int boundY1 = boundY0 + m_text_editor.LinesInHeight;
            if ((boundY1 - boundY0) < 1)
                return;

            // Compute the height of a half-line 
            m_lineheight = Convert.ToInt32(0.5 * m_text_editor.Height / (boundY1 - boundY0));

            // Compose drawing color
            Color baseColor = m_text_editor.BackColor;
            int r = baseColor.R;
            int g = baseColor.G;
            int b = baseColor.B;

            if (baseColor.GetBrightness() < 0.5)
            {
                r = r + 40;
                g = g + 40;
                b = b + 40;
            }
            else
            {
                r = r - 40;
                g = g - 40;
                b = b - 40;
            }

            r = RhinoMath.Clamp(r, 0, 255);
            g = RhinoMath.Clamp(g, 0, 255);
            b = RhinoMath.Clamp(b, 0, 255);

            m_proc_bracket_color = Color.FromArgb(r, g, b);

            // Begin Recursive Analysis
            Alternet.Syntax.ISyntaxTree tree = CurrentParser.SyntaxTree;
            DrawStructuresRecursive(p, tree.Root, boundY0, boundY1);
        }

        /// <summary>
        /// Prunes nodes that lie entirely outside lines i0 to i1, and nodes that fit on one line.
        /// Their children are not visited either. Only nodes whose type is listed in
        /// BracketNodeTypes get a bracket.
        /// </summary>
        protected void DrawStructuresRecursive(Alternet.Common.IPainter g, Alternet.Syntax.ISyntaxNode node, int i0, int i1)
        {
            if (node.Range.EndPoint.Y < i0)
                return;
            if (node.Range.StartPoint.Y > i1)
                return;
            if (node.Range.Size.Height == 0)
                return;

            if (Array.IndexOf(BracketNodeTypes, node.NodeType) >= 0)
                DrawStructuralBracket(g, node.Range.StartPoint, node.Range.EndPoint);

            if (node.ChildList != null)
            {
                foreach (Alternet.Syntax.ISyntaxNode childNode in node.ChildList)
                    DrawStructuresRecursive(g, childNode, i0, i1);
            }
        }

        /// <summary>
        /// Draws a '[' shape 3 pixels left of the start point's column, with both ends shifted down
        /// by half a line. The lower end uses the start column as well, so the vertical line stays
        /// straight even when the start and end columns differ.
        /// </summary>
        protected void DrawStructuralBracket(Alternet.Common.IPainter g, Point pos_0, Point pos_1)
        {
            Point p0 = m_text_editor.TextToScreen(pos_0);
            Point p1 = m_text_editor.TextToScreen(pos_1);

            // By adding half-lines to the y-position, the vertical 
            // position ensures that it covers the body of the procedure
            // text and not the starting and ending lines.
            p0.Y += m_lineheight;
            p1.Y += m_lineheight;

            p0.X = p0.X - 3;
            p1.X = p0.X;

            g.DrawLine(p0.X, p0.Y, p0.X + 3, p0.Y, m_proc_bracket_color, 1, DashStyle.Solid);
            g.DrawLine(p0.X, p0.Y, p0.X, p1.Y, m_proc_bracket_color, 1, DashStyle.Solid);
            g.DrawLine(p1.X, p1.Y, p1.X + 3, p1.Y, m_proc_bracket_color, 1, DashStyle.Solid);
        }

        #endregion

        #region Editor Event Response Methods
        /// <summary>
        /// Refreshes the status bar only when the state flags include the status-bar bit.
        /// </summary>
        void EditorSourceStateChangedEvent(object sender, NotifyEventArgs e)
        {
            if (((int)e.State & StatusBarUpdateState) == StatusBarUpdateState)
            {
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// Attaches the stored menu on the first right-click, when the editor has none. A later
        /// SetMenuStrip call does not replace a menu that has already been attached.
        /// </summary>
        void EditorMouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && m_text_editor.ContextMenuStrip == null)
            {
                m_text_editor.ContextMenuStrip = m_editmenustrip;
            }
        }

        /// <summary>
        /// When the drag offers exactly Copy, the current selection is saved and collapsed. A drop
        /// then inserts at the caret instead of replacing highlighted text. Otherwise the sentinel
        /// is left in place, so drag-leave changes nothing.
        /// </summary>
        void EditorDragEnterEvent(object sender, DragEventArgs e)
        {
            //Eliminate Highlighted Strings as Targets for Dropped Clipboard Text
            dragdrop_SelStart = int.MinValue;
            if (e.AllowedEffect == DragDropEffects.Copy)
            {
                m_text_editor.Select();
                dragdrop_SelStart = m_text_editor.Selection.SelectionStart;
                dragdrop_SelLength = m_text_editor.Selection.SelectionLength;
                m_text_editor.Selection.SelectionLength = 0;
            }
        }

        void EditorDragLeaveEvent(object sender, EventArgs e)
        {
            //Restore Highlighting
            if (dragdrop_SelStart == int.MinValue)
                return;
            m_text_editor.Selection.SelectionStart = dragdrop_SelStart;
            m_text_editor.Selection.SelectionLength = dragdrop_SelLength;
        }

        /// <summary>
        /// Forwards the editor's modified flag change as an event for the active document's id.
        /// </summary>
        void EditorModifiedChangedEvent(object sender, EventArgs e)
        {
            ScriptDocument th = Documents.ActiveDocument;
            if (th != null)
                DocumentEvents.FireDocumentModifiedStateChange(th.Id);
        }

        /// <summary>
        /// Also wired to the editor's Click event, so the X test drops clicks to the right of the
        /// gutter. The screen cursor position is mapped to a text line, and the caret moves to
        /// column 0 of that line before the breakpoint toggle.
        /// </summary>
        void EditorGutterClickEvent(object sender, EventArgs e)
        {
            if (Documents.ActiveDocument == null)
                return;

            Point mousePt = new Point(Cursor.Position.X, Cursor.Position.Y);
            Point p = m_text_editor.PointToClient(mousePt);
            if (p.X > m_text_editor.Gutter.Width)
                return;

            Point cursor = m_text_editor.ScreenToText(p);
            cursor.X = 0;
            Documents.ActiveDocument.m_source.Position = cursor;
            this.DefaultBreakPointToggle();
        }

        /// <summary>
        /// Returns the header setting. When replaceTags is true, {DATE} and {TIME} are replaced
        /// with the current local long date and time.
        /// </summary>
        public static string CustomScriptHeader(bool replaceTags)
        {
            string header = Utility.PersistentSettings.DefaultHeader;

            if (replaceTags)
            {
                header = header.Replace("{DATE}", DateTime.Now.ToLongDateString());
                header = header.Replace("{TIME}", DateTime.Now.ToLongTimeString());
            }

            return header;
        }

        #endregion

        #region Editor Settings
        public void LoadEditorSettings()
        { Utility.PersistentSettings.LoadEditorSettings(m_text_editor); }

        public static void MatchEditors(SyntaxEdit Source, SyntaxEdit Destination)
        {
        }

        #endregion

        #region UpdateStatusBar Helper Methods
        protected int CursorColumn
        {
            get
            {
                return this.CursorPoint.X;
            }
        }

        protected int CursorLine
        {
            get
            {
                return this.CursorPoint.Y;
            }
        }

        protected System.Drawing.Point CursorPoint
        {
            get
            {
                return this.m_text_editor.Position;
            }
        }

        /// <summary>
        /// Returns the selection as absolute offsets: X is the start and Y is start plus length.
        /// For example, start 10 with length 5 gives (10, 15).
        /// </summary>
        protected System.Drawing.Point SelectionSize
        {
            get 
            {
                return new Point(m_text_editor.Selection.SelectionStart, m_text_editor.Selection.SelectionStart + m_text_editor.Selection.SelectionLength);
            }
        }
        #endregion

        #region Status Bar Control Methods
        /// <summary>
        /// With no source or empty text, the labels show placeholders. Otherwise the coordinates
        /// and the procedure name are filled in.
        /// </summary>
        public void UpdateStatusBar()
        {
            if (m_text_editor.Source == null)
            {
                lblLine.Text = "Line #";
                lblCol.Text = "Column #";
                lblProcBlock.Text = "…";
            }
            else if (m_text_editor.Text.Length == 0)
            {
                lblLine.Text = "Line #";
                lblCol.Text = "Column #";
                lblProcBlock.Text = "…";
            }
            else
            {
                UpdateStatusBarCoordinateFields();
                UpdateStatusBarBlockField();
            }
        }

        public void UpdateStatusBarCoordinateFields()
        {
            System.Drawing.Point cursor_pos = this.CursorPoint;
            lblLine.Text = string.Format("Line {0}", cursor_pos.Y + 1);
            lblCol.Text = string.Format("Column {0}", cursor_pos.X + 1);
        }

        /// <summary>
        /// Shows "…" when the parser, tree, editor selection or root is missing. When no procedure
        /// encloses the caret line, it shows "Global Scope".
        /// </summary>
        public void UpdateStatusBarBlockField()
        {
            if (this.CurrentParser == null || this.CurrentParser.SyntaxTree == null)
            {
                lblProcBlock.Text = "…";
                return;
            }
            if (m_text_editor == null || m_text_editor.Selection == null)
            {
                lblProcBlock.Text = "…";
                return;
            }

            Alternet.Syntax.ISyntaxNode RootNode = this.CurrentParser.SyntaxTree.Root;
            if (RootNode == null)
            {
                lblProcBlock.Text = "…";
                return;
            }
            System.Drawing.Point cursor_pos = this.CursorPoint;
            string procBlock = FindProcedureBlock(RootNode, cursor_pos);
            if (procBlock == null)
            {
                lblProcBlock.Text = "Global Scope";
                return;
            }
            lblProcBlock.Text = string.Format("Proc: {0}", procBlock);
        }

        /// <summary>
        /// Depth-first search that returns the name of the first procedure node whose line span
        /// contains the caret line. A subtree is skipped as soon as its root's span excludes that
        /// line.
        /// </summary>
        protected string FindProcedureBlock(Alternet.Syntax.ISyntaxNode tNode, System.Drawing.Point pos)
        {
            if( !IsInRange(tNode.Range.StartPoint, tNode.Range.EndPoint, pos) )
                return null;

            if (tNode.NodeType == ProcedureNodeType)
                return tNode.Name;

            if (tNode.ChildCount == 0)
                return null;

            foreach (Alternet.Syntax.ISyntaxNode item in tNode.Childs)
            {
                string found = FindProcedureBlock(item, pos);
                if (found != null)
                    return found;
            }

            return null;
        }

        /// <summary>
        /// Compares lines only, inclusive at both ends. Columns are ignored, so a caret anywhere on
        /// a node's first or last line counts as inside it.
        /// </summary>
        protected bool IsInRange(System.Drawing.Point A, System.Drawing.Point B, System.Drawing.Point S)
        {
            if (A.Y > S.Y)
                return false;
            if (B.Y < S.Y)
                return false;
            return true;
        }

        /// <summary>
        /// Adds one menu item for each procedure node anywhere in the tree, in pre-order. The
        /// item's Tag holds the node's text position, which the click handler reads back.
        /// </summary>
        protected void AppendProcedureBlocks(Alternet.Syntax.ISyntaxNode tNode, ToolStripDropDownMenu tMenu)
        {
            if (tNode.NodeType == ProcedureNodeType)
            {
                var item = tMenu.Items.Add(tNode.Name, null, new EventHandler(RespondToProcBlockMenuClick));
                item.Tag = tNode.Position;
            }

            foreach (Alternet.Syntax.ISyntaxNode item in tNode.Childs)
            {
                AppendProcedureBlocks(item, tMenu);
            }
        }


        /// <summary>
        /// Moves the selection to the tagged position, scrolls it into view and selects that whole
        /// line. Any exception is reported on the Rhino command line instead of being raised.
        /// </summary>
        protected void RespondToProcBlockMenuClick(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Point TextPt = (System.Drawing.Point)((ToolStripItem)sender).Tag;
                m_text_editor.Selection.SelectionStart = m_text_editor.Source.TextPointToAbsolutePosition(TextPt);
                m_text_editor.MakeVisible(TextPt, true);
                m_text_editor.Selection.Clear();
                m_text_editor.Selection.SelectLine();
                m_text_editor.Refresh();
            }
            catch (Exception ex)
            {
                RhinoApp.WriteLine("Goto ProcBlock delegate failed.");
                RhinoApp.WriteLine("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Adds "Global variables" and "Local variables" submenus for the scope at the given line.
        /// A submenu is left out when its list is null or empty. It needs an active document, which
        /// its caller checks first.
        /// </summary>
        protected void AppendScopeVariables(int iLine, ToolStripDropDownMenu tMenu)
        {
            Syntax.SyntaxTreeSwinger syntaxTree = new Syntax.SyntaxTreeSwinger(this.CurrentParser.SyntaxTree, Documents.ActiveDocument.m_source );
            syntaxTree.SetCurrentLine(iLine);
            List<string> global_variables = syntaxTree.FindGlobalVariables();
            List<string> local_variables = syntaxTree.FindLocalVariables();
            if (global_variables != null && global_variables.Count > 0)
            {
                var globalMenu = (ToolStripMenuItem)tMenu.Items.Add("Global variables");
                foreach (string item in global_variables)
                    globalMenu.DropDownItems.Add(item);
            }
            if (local_variables != null && local_variables.Count > 0)
            {
                var localMenu = (ToolStripMenuItem)tMenu.Items.Add("Local variables");
                foreach (string item in local_variables)
                    localMenu.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// With no active document, the editor is emptied, made read-only and greyed. Otherwise the
        /// document's saved view state is restored before its source is attached. The document is
        /// then reformatted, its breakpoints are revalidated and the key mappings are reapplied.
        /// The status bar is refreshed in both cases.
        /// </summary>
        private void DocumentEvents_OnScriptSetActive(Guid script_id)
        {
            ScriptDocument ed = Documents.ActiveDocument;

            if (ed == null)
            {
                m_text_editor.Enabled = false;
                m_text_editor.ReadOnly = true;
                m_text_editor.Source = null;
                m_text_editor.BackColor = SystemColors.Control;
            }
            else
            {
                m_text_editor.Enabled = true;
                m_text_editor.ReadOnly = false;
                ed.Recall_GUI_Specifics(m_text_editor);
                m_text_editor.Source = ed.m_source;
                m_text_editor.BackColor = Utility.PersistentSettings.Editor_BackColor;
                ReformatActiveFile();
                FixAllBreakPoints();
                SetupEditorKeyboardMappings(m_text_editor);
            }

            UpdateStatusBar();
        }

        protected bool m_IsScrollingStatusBar = false;
        /// <summary>
        /// Starts a drag-scroll on the line label. It records the screen Y and the caret line,
        /// which later moves are measured from. Non-left buttons and empty documents leave
        /// scrolling off.
        /// </summary>
        private void LineLabelMouseDownEvent(object sender, MouseEventArgs e)
        {
            m_IsScrollingStatusBar = false;

            if (e.Button != MouseButtons.Left)
                return;
            if (m_text_editor.Source == null) 
                return;
            if (m_text_editor.Source.Text.Length == 0) 
                return;

            m_ScrollStartPixel = Cursor.Position.Y;
            m_ScrollStartIndex = CursorLine;
            m_IsScrollingStatusBar = true;
            m_text_editor.Selection.SelectLine();
            m_text_editor.MakeVisible(CursorPoint);
        }

        private void LineLabelMouseMoveEvent(object sender, MouseEventArgs e)
        {
             if (!m_IsScrollingStatusBar)
                return;

             if (e.Button != MouseButtons.Left)
             {
                 m_IsScrollingStatusBar = false;
                 return;
             }

            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;

            Rectangle scrRect = Screen.FromPoint(Cursor.Position).Bounds;
            if (y < scrRect.Top + 2)
            {
                Cursor.Position = new Point(x, scrRect.Bottom - 3);
                m_ScrollStartPixel += scrRect.Height - 3;
            }

            if (y > scrRect.Bottom - 2)
            {
                Cursor.Position = new Point(x, scrRect.Top + 3);
                m_ScrollStartPixel -= scrRect.Height - 3;
            }

            int offsetLine = (y - m_ScrollStartPixel)/4;
            int seekPosition = m_text_editor.Source.TextPointToAbsolutePosition(new System.Drawing.Point(0, m_ScrollStartIndex+offsetLine));

            m_text_editor.Selection.Clear();
            m_text_editor.Selection.SelectionStart = seekPosition;
            m_text_editor.Selection.SelectLine();
            m_text_editor.MakeVisible(new System.Drawing.Point(0, m_ScrollStartIndex+offsetLine));
            m_text_editor.Refresh();
            this.lblLine.Refresh();
        }

        /// <summary>
        /// Ends drag-scrolling. Moves also end it when the left button is no longer held.
        /// </summary>
        private void LineLabelMouseUpEvent(object sender, MouseEventArgs e)
        {
            m_IsScrollingStatusBar = false;
        }

        /// <summary>
        /// Builds a new popup on each click, listing every procedure and the variables in scope at
        /// the caret line. It opens at the label's top-left corner only when it has items.
        /// </summary>
        private void ProcBlockLabelMouseDownEvent(object sender, MouseEventArgs e)
        {
            if (Documents.ActiveDocument == null)
                return;

            ToolStripDropDownMenu procmenu = new ToolStripDropDownMenu();
            Alternet.Syntax.ISyntaxNode RootNode = this.CurrentParser.SyntaxTree.Root;
            if (RootNode == null)
                return;    // We should never get here.

            AppendProcedureBlocks(RootNode, procmenu);
            AppendScopeVariables(this.CursorPoint.Y, procmenu);
            procmenu.ShowImageMargin = false;
            procmenu.ShowCheckMargin = false;
            
            if (procmenu.Items.Count > 0)
                procmenu.Show(this.lblProcBlock, new Point(0, 0)); 
        }
        #endregion

        #region Auto-generated Code
        Panel Panel1;
        FileTabControl FileTab;
        Alternet.Editor.SyntaxEdit m_text_editor;
        System.ComponentModel.IContainer components;
        private Label lblCol;
        private Label lblLine;
        private Label lblSep1;
        private Label lblStatSep1;
        private Label lblProcBlock;
        private Label lblSep2;
        private ImageList m_gutter_icons;

        #endregion

        #region Windows Forms Designer Generated Code
        /// <summary>
        /// Disposes the designer components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the gutter icons (keys 0 to 3), the status labels and the editor, and applies
        /// layout from resources. It wires every handler used above, including both GutterClick and
        /// Click to EditorGutterClickEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileServer));
            this.m_gutter_icons = new System.Windows.Forms.ImageList(this.components);
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lblProcBlock = new System.Windows.Forms.Label();
            this.lblSep2 = new System.Windows.Forms.Label();
            this.lblCol = new System.Windows.Forms.Label();
            this.lblSep1 = new System.Windows.Forms.Label();
            this.lblStatSep1 = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.m_text_editor = new Alternet.Editor.SyntaxEdit(this.components);
            this.FileTab = new ScriptEditor.Controls.FileTabControl();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gutter_icons
            // 
            this.m_gutter_icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_gutter_icons.ImageStream")));
            this.m_gutter_icons.TransparentColor = System.Drawing.Color.Magenta;
            this.m_gutter_icons.Images.SetKeyName(0, "Null_Marker.bmp");
            this.m_gutter_icons.Images.SetKeyName(1, "Active_BreakPoint.bmp");
            this.m_gutter_icons.Images.SetKeyName(2, "Inactive_BreakPoint.bmp");
            this.m_gutter_icons.Images.SetKeyName(3, "Invalid_BreakPoint.bmp");
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.lblProcBlock);
            this.Panel1.Controls.Add(this.lblSep2);
            this.Panel1.Controls.Add(this.lblCol);
            this.Panel1.Controls.Add(this.lblSep1);
            this.Panel1.Controls.Add(this.lblStatSep1);
            this.Panel1.Controls.Add(this.lblLine);
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.Name = "Panel1";
            // 
            // lblProcBlock
            // 
            resources.ApplyResources(this.lblProcBlock, "lblProcBlock");
            this.lblProcBlock.Name = "lblProcBlock";
            this.lblProcBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProcBlockLabelMouseDownEvent);
            // 
            // lblSep2
            // 
            this.lblSep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSep2, "lblSep2");
            this.lblSep2.Name = "lblSep2";
            // 
            // lblCol
            // 
            resources.ApplyResources(this.lblCol, "lblCol");
            this.lblCol.Name = "lblCol";
            // 
            // lblSep1
            // 
            this.lblSep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSep1, "lblSep1");
            this.lblSep1.Name = "lblSep1";
            // 
            // lblStatSep1
            // 
            resources.ApplyResources(this.lblStatSep1, "lblStatSep1");
            this.lblStatSep1.Name = "lblStatSep1";
            // 
            // lblLine
            // 
            resources.ApplyResources(this.lblLine, "lblLine");
            this.lblLine.Name = "lblLine";
            this.lblLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LineLabelMouseDownEvent);
            this.lblLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LineLabelMouseMoveEvent);
            this.lblLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LineLabelMouseUpEvent);
            // 
            // SyntaxEdit
            // 
            this.m_text_editor.AutoCorrection = true;
            this.m_text_editor.BackColor = System.Drawing.SystemColors.Window;
            this.m_text_editor.BorderStyle = Alternet.Common.EditBorderStyle.None;
            this.m_text_editor.Braces.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.m_text_editor.Braces.BracesOptions = ((Alternet.Editor.TextSource.BracesOptions)(3));
            this.m_text_editor.CodeCompletionChars = new char[] {
        '.',
        '(',
        ','};
            this.m_text_editor.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.m_text_editor, "m_text_editor");
            this.m_text_editor.EditMargin.PenColor = System.Drawing.SystemColors.ControlLight;
            this.m_text_editor.EditMargin.Position = 0;
            this.m_text_editor.Gutter.BookMarkImageIndex = 0;
            this.m_text_editor.Gutter.LineNumbersAlignment = System.Drawing.StringAlignment.Far;
            this.m_text_editor.Gutter.LineNumbersForeColor = System.Drawing.SystemColors.ControlText;
            this.m_text_editor.Gutter.LineNumbersLeftIndent = 5;
            this.m_text_editor.Gutter.LineNumbersRightIndent = 3;
            this.m_text_editor.Gutter.Options = ((Alternet.Editor.GutterOptions)(11));
            this.m_text_editor.Gutter.OutliningLeftIndent = 0;
            this.m_text_editor.Gutter.OutliningRightIndent = 0;
            this.m_text_editor.Gutter.UserMarginBackColor = System.Drawing.Color.Transparent;
            this.m_text_editor.Gutter.Width = 20;
            this.m_text_editor.Gutter.WrapImageIndex = -1;
            this.m_text_editor.HyperText.HighlightHyperText = true;
            this.m_text_editor.LineSeparator.ContentDividerColor = System.Drawing.SystemColors.ControlDark;
            this.m_text_editor.LineSeparator.HighlightBackColor = System.Drawing.SystemColors.Control;
            this.m_text_editor.LineSeparator.HighlightForeColor = System.Drawing.SystemColors.ControlText;
            this.m_text_editor.LineSeparator.LineColor = System.Drawing.SystemColors.Control;
            this.m_text_editor.LineSeparator.Options = ((Alternet.Editor.SeparatorOptions)(16));
            this.m_text_editor.Name = "m_text_editor";
            this.m_text_editor.NavigateOptions = ((Alternet.Editor.TextSource.NavigateOptions)(15));
            this.m_text_editor.Outlining.AllowOutlining = true;
            this.m_text_editor.Outlining.ImageSize = 8;
            this.m_text_editor.Outlining.OutlineColor = System.Drawing.SystemColors.ControlDark;
            this.m_text_editor.Scrolling.Options = ((Alternet.Editor.ScrollingOptions)(7));
            this.m_text_editor.Scrolling.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.m_text_editor.SearchGlobal = false;
            this.m_text_editor.Selection.Options = ((Alternet.Editor.SelectionOptions)(5888));
            this.m_text_editor.UseDefaultMenu = false;
            this.m_text_editor.WhiteSpace.EofSymbol = '■';
            this.m_text_editor.WhiteSpace.SymbolColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_text_editor.WhiteSpace.TabSymbol = '●';
            this.m_text_editor.GutterClick += new System.EventHandler(this.EditorGutterClickEvent);
            this.m_text_editor.SourceStateChanged += new Alternet.Editor.NotifyEvent(this.EditorSourceStateChangedEvent);
            this.m_text_editor.ModifiedChanged += new System.EventHandler(this.EditorModifiedChangedEvent);
            this.m_text_editor.CustomDraw += new Alternet.Editor.CustomDrawEvent(this.EditorCustomDrawEvent);
            this.m_text_editor.Click += new System.EventHandler(this.EditorGutterClickEvent);
            this.m_text_editor.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorDragEnterEvent);
            this.m_text_editor.DragLeave += new System.EventHandler(this.EditorDragLeaveEvent);
            this.m_text_editor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorMouseDownEvent);
            // 
            // FileTabControl
            // 
            this.FileTab.AllowDrop = true;
            this.FileTab.BackColor = System.Drawing.SystemColors.Control;
            this.FileTab.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.FileTab, "FileTab");
            this.FileTab.Name = "FileTab";
            // 
            // FileServer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_text_editor);
            this.Controls.Add(this.FileTab);
            this.Controls.Add(this.Panel1);
            this.Name = "FileServer";
            this.Load += new System.EventHandler(this.LoadEvent);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
