/*
 * A For…Next snippet built from public fields that an editor control sets. The loop header is
 * written in one of three forms, and a Step clause is added only for a step other than 1. A
 * commented exit line and body placeholder follow, then Next.
 */
using ScriptEditor.Controls;

namespace Syntax.Snippets;

internal class ForNextSnippet : AbstractRhinoSnippet
{
    public string m_VariableName = "i";
    public bool m_DeclareVariable;
    public double m_StartValue;
    public double m_EndValue = 100;
    public double m_StepValue = 1;
    public bool m_IsInteger = true;
    public bool m_EnsureLastIteration;

    public override string Category => "Syntax";

    public override string Description => "Create a simple For…Next loop";

    public override string Name => "For…Next";

    public override bool RefactorSnippetSource()
    {
        m_Source.Clear();

        if (m_DeclareVariable)
            m_Source.Add(string.Format("Dim {0}", m_VariableName));

        string forLine = null;

        // Raising the end value by half a step lets a fractional loop reach its end value. For
        // example start 0, end 100 and step 1 gives "For i = 0.0 To 100.0 + 0.5*1"; the outer #0.0
        // format has no effect on the string that is already built.
        if (m_EnsureLastIteration)
            // this will ensure a last iteration but also might cause one iteration too many
            forLine = string.Format("For {0} = {1:#0.0} To {2:#0.0}", m_VariableName, m_StartValue,
                string.Format("{0:#0.0} + 0.5*{1}", m_EndValue, m_StepValue));
        else if (m_IsInteger)
            forLine = string.Format("For {0} = {1} To {2}", m_VariableName, m_StartValue, m_EndValue);
        else
            forLine = string.Format("For {0} = {1:#0.0} To {2:#0.0}", m_VariableName, m_StartValue, m_EndValue);

        // A step of 1 is left out because it is the loop's default. A step of 2 adds " Step 2",
        // and a step of 0.5 in the fractional form adds " Step 0.5".
        if (m_StepValue != 1)
        {
            if (m_IsInteger)
                forLine += string.Format(" Step {0}", m_StepValue);
            else
                forLine += string.Format(" Step {0:#0.0}", m_StepValue);
        }

        m_Source.Add(forLine);
        m_Source.Add("'If <CustomEvaluation> Then Exit For");
        m_Source.Add("'<Add loop code>");
        m_Source.Add("Next");

        return true;
    }

    public override BaseSnippetControl SnippetFrontend()
    {
        var newControl = new ForNextFrontEnd();
        newControl.LoadSnippet(this);
        return newControl;
    }
}
