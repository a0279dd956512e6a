/*
 * Base editor control for snippet settings. It gives subclasses empty virtual hooks for loading a
 * snippet, refreshing the UI and copying data in either direction. It also has helpers that colour
 * an input red when its text is not a valid identifier, using the same check as
 * AbstractRhinoSnippet.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Syntax.Snippets;

internal class BaseSnippetControl : UserControl
{
    private IContainer components;

    public BaseSnippetControl()
    {
        InitializeComponent();
        // Runs after the designer setup so that Rhino's form utilities act on the control as it
        // was built.
        RhinoWindows.Forms.FormUtilities.InitializeUserControl(this);
    }

    public virtual void LoadSnippet(IRhinoSnippet iSnippet)
    {
    }

    public virtual void UpdateUI()
    {
    }

    public virtual void TransposeBackEndData()
    {
    }

    public virtual void TransposeFrontEndData()
    {
    }

    protected void HighlightControl(TextBox tb)
    {
        HighlightControl(tb, tb.Text);
    }

    protected void HighlightControl(Control ctrl, string syntax)
    {
        // The control turns red when the text fails the identifier check, for example "1abc" or an
        // empty string.
        HighlightControl(ctrl, !AbstractRhinoSnippet.IsValidVBScriptField(syntax));
    }

    protected void HighlightControl(Control ctrl, bool highlight)
    {
        ctrl.BackColor = highlight ? Color.Red : SystemColors.Window;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(BaseSnippetControl));
        SuspendLayout();
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Name = "BaseSnippetControl";
        ResumeLayout(false);
    }
}
