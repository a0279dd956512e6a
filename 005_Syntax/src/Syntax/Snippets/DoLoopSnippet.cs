/*
 * A Do…Loop snippet built from public fields that its editor control sets. When the counter is on,
 * it declares the variable if asked, starts it at -1 and increments it at the top of each pass. It
 * can also add an exit once the counter passes the threshold.
 */
using ScriptEditor.Controls;

namespace Syntax.Snippets;

internal class DoLoopSnippet : AbstractRhinoSnippet
{
    public string m_VariableName = "intCount";
    public bool m_DeclareVariable;
    public bool m_IterationCounter;
    public int m_FailSafeThreshold = 1000;
    public bool m_EnableFailSafe;

    public override string Category => "Syntax";

    public override string Description => "Create a potentially infinite loop";

    public override string Name => "Do…Loop";

    public override bool RefactorSnippetSource()
    {
        m_Source.Clear();

        if (m_IterationCounter)
        {
            if (m_DeclareVariable)
                m_Source.Add(string.Format("Dim {0}", m_VariableName));
            // Starting at -1 makes the counter read 0 on the first pass, since the increment is
            // the first line inside the loop.
            m_Source.Add(string.Format("{0} = -1", m_VariableName));
        }

        m_Source.Add("Do");

        if (m_IterationCounter)
        {
            m_Source.Add(string.Format("{0} = {0} + 1", m_VariableName));
            // With the defaults, this emits "If intCount > 1000 Then Exit Do". The fail-safe is
            // only written when the iteration counter is on, because it tests that variable.
            if (m_EnableFailSafe)
                m_Source.Add(string.Format("If {0} > {1} Then Exit Do", m_VariableName, m_FailSafeThreshold));
        }

        m_Source.Add("'<Add loop code here>");
        m_Source.Add("'<Add additional exit statement>");
        m_Source.Add("Loop");

        return true;
    }

    public override BaseSnippetControl SnippetFrontend()
    {
        var newControl = new DoLoopFrontEnd();
        newControl.LoadSnippet(this);
        return newControl;
    }
}
