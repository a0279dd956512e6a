// The syntax server, the VB compiler front and the editor's text jobs in-process, as the plug-in calls them.
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alternet.Syntax.CodeCompletion;
using Xunit;

public class LibraryTests
{
  [Fact]
  public void SyntaxServerCompilesShellClassesAndRegistersThem()
  {
    // The plug-in is constructed before the static parser call, as in each test here that uses the
    // editor's state.
    new EditScriptPlugIn();
    var parser = EditScriptPlugIn.CreateDefaultVBScriptParser(true);
    var objects = ((ReflectionRepository)parser.CompletionRepository).Objects;
    // The repository must hold exactly the two shell objects, sorted by name, and the compiled
    // VBScript shell must exist in the temporary ScriptEditor folder.
    Assert.Equal(new[] { "Rhino", "VBScript" }, objects.Keys.OrderBy(k => k).ToArray());
    Assert.NotNull(objects["Rhino"].GetType().GetMethod("Print"));
    Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "ScriptEditor", "VBScript_1.dll")));
  }

  [Fact]
  public void BrokenShellDoesNotCountAsCompiled()
  {
    var path = Path.GetTempFileName();
    // A method name containing a space cannot be compiled, so CompileSyntaxTree must report false.
    File.WriteAllText(path, "<SyntaxTree Name=\"Broken\" Version=\"1\"><Method Name=\"Two Words\" /></SyntaxTree>");
    var tree = Syntax.SyntaxTree.Read(path, new Syntax.XMLLog());
    File.Delete(path);
    Assert.False(Syntax.CustomSyntaxCompiler.CompileSyntaxTree(tree, true));
  }

  [Fact]
  public void CompilerReportsLinesFromOneAndKeepsSevereWarnings()
  {
    var options = new CompilerParameters(new[] { "System.dll" }) { GenerateInMemory = true, WarningLevel = 3, OutputAssembly = "Shell" };
    var provider = new Rhino.RoslynVBCodeProvider();
    var error = provider.CompileAssemblyFromSource(options, "Public Class A\n  Sub G()\n    Dim x As Integer = y\n  End Sub\nEnd Class\n").Errors[0];
    Assert.Equal(new[] { 3, 24 }, new[] { error.Line, error.Column });
    var warning = provider.CompileAssemblyFromSource(options, "Public Class A\n  Function F() As Integer\n  End Function\nEnd Class\n").Errors.Cast<CompilerError>().Single();
    Assert.Equal(new object[] { "BC42353", true, 3 }, new object[] { warning.ErrorNumber, warning.IsWarning, warning.Line });
  }

  [Fact]
  public void TrailingSpacesGoFromEveryLineOfTheSelection()
  {
    new EditScriptPlugIn();
    var form = new Form();
    var server = new ScriptEditor.Controls.FileServer { Dock = DockStyle.Fill };
    form.Controls.Add(server);
    form.Show();
    // The first two lines end in two spaces; a selection length of 10 covers all 9 characters, and
    // the stripped text comes back with CRLF line breaks.
    ScriptEditor.Model.Documents.ActiveDocument.m_source.Text = "a  \nb  \nc";
    server.TextEditor.Selection.SelectionStart = 0;
    server.TextEditor.Selection.SelectionLength = 10;
    server.RemoveTrailingWhiteSpace();
    Assert.Equal("a\r\nb\r\nc", server.ActiveText);
    form.Close();
  }

  [Fact]
  public void EditorSettingsReadWhatTheOptionsWrite()
  {
    new EditScriptPlugIn();
    // Two persistent options are set and then loaded into a new editor, and each must show on the
    // matching editor property.
    Utility.PersistentSettings.ShowWhiteSpace = true;
    Utility.PersistentSettings.Editor_SyntaxErrorsHints = false;
    var editor = new Alternet.Editor.SyntaxEdit();
    Utility.PersistentSettings.LoadEditorSettings(editor);
    Assert.Equal(new[] { true, false }, new[] { editor.WhiteSpace.Visible, editor.SyntaxPaint.SyntaxErrorsHints });
  }
}
