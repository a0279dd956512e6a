/*
 * A snippet of two nested loops over one array, built from public fields. The full form runs both
 * indices over every element and can skip pairs where the indices are equal. The partial form
 * starts the inner index after the outer one, so each pair is visited once.
 */
using ScriptEditor.Controls;

namespace Syntax.Snippets;

internal class NestedArrayLoopSnippet : AbstractRhinoSnippet
{
    public string m_IterationVariableA = "i";
    public string m_IterationVariableB = "j";
    public string m_ArrayName = "<YourArrayVariable>";
    public bool m_DeclareVariables;
    public bool m_FullIteration;
    /// <summary>
    /// This flag only affects the full form; the partial form never pairs an index with itself.
    /// </summary>
    public bool m_PreventSimilar = true;

    public override string Category => "Syntax";

    public override string Description => "Array iteration with nested loops";

    public override string Name => "Nested array iteration";

    public override bool RefactorSnippetSource()
    {
        m_Source.Clear();

        if (m_DeclareVariables)
            m_Source.Add(string.Format("Dim {0}, {1}", m_IterationVariableA, m_IterationVariableB));

        if (m_FullIteration)
        {
            // full iteration
            m_Source.Add(string.Format("For {0} = 0 To UBound({1})", m_IterationVariableA, m_ArrayName));
            m_Source.Add(string.Format("For {0} = 0 To UBound({1})", m_IterationVariableB, m_ArrayName));
            // Wraps the body in an If so that equal indices are skipped. With UBound 2, this
            // leaves 6 of the 9 index pairs.
            if (m_PreventSimilar)
                m_Source.Add(string.Format("If {0} <> {1} Then", m_IterationVariableA, m_IterationVariableB));
            m_Source.Add("'<Add optional exit statements>");
            m_Source.Add("'<Add comparison code>");
            // The End If is written only when the matching If was written, so the block stays
            // balanced.
            if (m_PreventSimilar)
                m_Source.Add("End If");
            m_Source.Add("Next");
            m_Source.Add("Next");
        }
        else
        {
            // incomplete iteration
            m_Source.Add(string.Format("For {0} = 0 To UBound({1})-1", m_IterationVariableA, m_ArrayName));
            m_Source.Add(string.Format("For {0} = {1}+1 To UBound({2})", m_IterationVariableB,
                m_IterationVariableA, m_ArrayName));
            m_Source.Add("'<Add optional exit statements>");
            m_Source.Add("'<Add comparison code>");
            m_Source.Add("Next");
            m_Source.Add("Next");
        }

        return true;
    }

    public override BaseSnippetControl SnippetFrontend()
    {
        var newControl = new NestedArrayFrontEnd();
        newControl.LoadSnippet(this);
        return newControl;
    }
}
