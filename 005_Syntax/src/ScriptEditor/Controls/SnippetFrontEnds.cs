/*
 * Gives each loop snippet a panel of controls for its settings, laid out by SnippetRows as
 * top-down rows. Each front end copies the snippet's fields into its controls in
 * TransposeBackEndData and copies them back in TransposeFrontEndData. UpdateUI enables or
 * reformats controls according to the check boxes. LoadSnippet first swaps the proposed variable
 * names for ones the active script does not use, then fills the controls. Edits reach the snippet
 * only when TransposeFrontEndData runs.
 */
using System;
using System.Windows.Forms;
using Syntax.Snippets;

namespace ScriptEditor.Controls
{
  /// <summary>
  /// Builds a front end's rows: a label and its input control. Names proposed for new variables are
  /// ones the active script does not use yet.
  /// </summary>
  static class SnippetRows
  {
    /// <summary>
    /// A check box shows the label as its own caption, so only other controls get a separate Label
    /// placed before them. The label also becomes the control's Name. The control is returned with
    /// the type it was passed as, so callers can store it directly in a field.
    /// </summary>
    public static T Add<T>(Control parent, string label, T control) where T : Control
    {
      control.Name = label;
      if (control is CheckBox box) box.Text = label;
      else parent.Controls.Add(new Label { Text = label, AutoSize = true });
      parent.Controls.Add(control);
      return control;
    }

    public static FlowLayoutPanel Panel(Control owner)
    {
      // Top-down flow without wrapping puts each label and each control on its own line, in the
      // order they are added.
      var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
      owner.Controls.Add(panel);
      return panel;
    }

    public static NumericUpDown Number(decimal min, decimal max)
    {
      // Uses one decimal place by default; the fail-safe threshold and integer loops set zero
      // afterwards.
      return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = 1 };
    }

    public static string Unique(string name)
    {
      // With no script server set, the proposed name is returned unchanged.
      return FileServer.ScriptServer == null ? name : FileServer.ScriptServer.ComposeUniqueVariableName(name);
    }
  }

  class DoLoopFrontEnd : BaseSnippetControl
  {
    DoLoopSnippet m_snippet;
    readonly TextBox m_variable;
    readonly CheckBox m_declare, m_counter, m_failsafe;
    /// <summary>
    /// Takes whole numbers from 1 to 1,000,000; its decimal places are set to zero when its row is
    /// added.
    /// </summary>
    readonly NumericUpDown m_threshold = SnippetRows.Number(1, 1000000);

    public DoLoopFrontEnd()
    {
      var panel = SnippetRows.Panel(this);
      m_counter = SnippetRows.Add(panel, "Iteration counter", new CheckBox());
      m_variable = SnippetRows.Add(panel, "Counter variable", new TextBox());
      m_declare = SnippetRows.Add(panel, "Declare variable", new CheckBox());
      m_failsafe = SnippetRows.Add(panel, "Fail-safe", new CheckBox());
      SnippetRows.Add(panel, "Fail-safe threshold", m_threshold).DecimalPlaces = 0;
      m_variable.TextChanged += (s, e) => HighlightControl(m_variable);
      // Either check box changes which controls UpdateUI enables.
      m_counter.CheckedChanged += (s, e) => UpdateUI();
      m_failsafe.CheckedChanged += (s, e) => UpdateUI();
    }

    public override void LoadSnippet(IRhinoSnippet iSnippet)
    {
      m_snippet = (DoLoopSnippet)iSnippet;
      // The name is made unique before the controls are filled, so the text box shows the replaced
      // name.
      m_snippet.m_VariableName = SnippetRows.Unique(m_snippet.m_VariableName);
      TransposeBackEndData();
    }

    public override void TransposeBackEndData()
    {
      m_variable.Text = m_snippet.m_VariableName;
      m_declare.Checked = m_snippet.m_DeclareVariable;
      m_counter.Checked = m_snippet.m_IterationCounter;
      m_failsafe.Checked = m_snippet.m_EnableFailSafe;
      // Setting Value outside 1 to 1,000,000 makes NumericUpDown throw
      // ArgumentOutOfRangeException.
      m_threshold.Value = m_snippet.m_FailSafeThreshold;
      // Setting Checked above can fire UpdateUI midway, while the fail-safe box still holds its
      // old state; this final call brings the enabled states in line with all the loaded values.
      UpdateUI();
    }

    public override void TransposeFrontEndData()
    {
      m_snippet.m_VariableName = m_variable.Text;
      m_snippet.m_DeclareVariable = m_declare.Checked;
      m_snippet.m_IterationCounter = m_counter.Checked;
      m_snippet.m_EnableFailSafe = m_failsafe.Checked;
      m_snippet.m_FailSafeThreshold = (int)m_threshold.Value;
    }

    /// <summary>The counter's settings apply only with a counter; the threshold only with the fail-safe.</summary>
    public override void UpdateUI()
    {
      // With the counter off, the variable, declare and fail-safe boxes are disabled, and the
      // conjunction below disables the threshold too. With the counter on and the fail-safe off,
      // everything except the threshold is enabled.
      m_variable.Enabled = m_declare.Enabled = m_failsafe.Enabled = m_counter.Checked;
      m_threshold.Enabled = m_counter.Checked && m_failsafe.Checked;
    }
  }

  class ForNextFrontEnd : BaseSnippetControl
  {
    ForNextSnippet m_snippet;
    readonly TextBox m_variable;
    readonly CheckBox m_declare, m_integer, m_last;
    /// <summary>
    /// All three boxes range from -1,000,000 to 1,000,000.
    /// </summary>
    readonly NumericUpDown m_start = SnippetRows.Number(-1000000, 1000000), m_end = SnippetRows.Number(-1000000, 1000000), m_step = SnippetRows.Number(-1000000, 1000000);

    public ForNextFrontEnd()
    {
      var panel = SnippetRows.Panel(this);
      m_variable = SnippetRows.Add(panel, "Variable", new TextBox());
      m_declare = SnippetRows.Add(panel, "Declare variable", new CheckBox());
      SnippetRows.Add(panel, "Start", m_start);
      SnippetRows.Add(panel, "End", m_end);
      SnippetRows.Add(panel, "Step", m_step);
      m_integer = SnippetRows.Add(panel, "Integer", new CheckBox());
      m_last = SnippetRows.Add(panel, "Ensure last iteration", new CheckBox());
      m_variable.TextChanged += (s, e) => HighlightControl(m_variable);
      // Only the integer box triggers UpdateUI here.
      m_integer.CheckedChanged += (s, e) => UpdateUI();
    }

    public override void LoadSnippet(IRhinoSnippet iSnippet)
    {
      m_snippet = (ForNextSnippet)iSnippet;
      m_snippet.m_VariableName = SnippetRows.Unique(m_snippet.m_VariableName);
      TransposeBackEndData();
    }

    public override void TransposeBackEndData()
    {
      m_variable.Text = m_snippet.m_VariableName;
      m_declare.Checked = m_snippet.m_DeclareVariable;
      // Each double is cast to decimal; a value outside the control's range makes the Value setter
      // throw.
      m_start.Value = (decimal)m_snippet.m_StartValue;
      m_end.Value = (decimal)m_snippet.m_EndValue;
      m_step.Value = (decimal)m_snippet.m_StepValue;
      m_integer.Checked = m_snippet.m_IsInteger;
      m_last.Checked = m_snippet.m_EnsureLastIteration;
      UpdateUI();
    }

    public override void TransposeFrontEndData()
    {
      m_snippet.m_VariableName = m_variable.Text;
      m_snippet.m_DeclareVariable = m_declare.Checked;
      m_snippet.m_StartValue = (double)m_start.Value;
      m_snippet.m_EndValue = (double)m_end.Value;
      m_snippet.m_StepValue = (double)m_step.Value;
      m_snippet.m_IsInteger = m_integer.Checked;
      m_snippet.m_EnsureLastIteration = m_last.Checked;
    }

    /// <summary>Integer loops take whole numbers.</summary>
    public override void UpdateUI()
    {
      // Changes only how many decimals the three boxes show: zero for integer loops, one
      // otherwise.
      foreach (var n in new[] { m_start, m_end, m_step })
        n.DecimalPlaces = m_integer.Checked ? 0 : 1;
    }
  }

  class NestedArrayFrontEnd : BaseSnippetControl
  {
    NestedArrayLoopSnippet m_snippet;
    readonly TextBox m_a, m_b, m_array;
    readonly CheckBox m_declare, m_full, m_similar;

    public NestedArrayFrontEnd()
    {
      var panel = SnippetRows.Panel(this);
      m_array = SnippetRows.Add(panel, "Array", new TextBox());
      m_a = SnippetRows.Add(panel, "Outer variable", new TextBox());
      m_b = SnippetRows.Add(panel, "Inner variable", new TextBox());
      m_declare = SnippetRows.Add(panel, "Declare variables", new CheckBox());
      m_full = SnippetRows.Add(panel, "Full iteration", new CheckBox());
      m_similar = SnippetRows.Add(panel, "Skip equal indices", new CheckBox());
      // Each handler casts its sender, so whichever of the three boxes changed is the one
      // highlighted.
      foreach (var box in new[] { m_array, m_a, m_b })
        box.TextChanged += (s, e) => HighlightControl((TextBox)s);
      m_full.CheckedChanged += (s, e) => UpdateUI();
    }

    public override void LoadSnippet(IRhinoSnippet iSnippet)
    {
      m_snippet = (NestedArrayLoopSnippet)iSnippet;
      // Both iteration variables get unique names; the array name is kept as given.
      m_snippet.m_IterationVariableA = SnippetRows.Unique(m_snippet.m_IterationVariableA);
      m_snippet.m_IterationVariableB = SnippetRows.Unique(m_snippet.m_IterationVariableB);
      TransposeBackEndData();
    }

    public override void TransposeBackEndData()
    {
      m_array.Text = m_snippet.m_ArrayName;
      m_a.Text = m_snippet.m_IterationVariableA;
      m_b.Text = m_snippet.m_IterationVariableB;
      m_declare.Checked = m_snippet.m_DeclareVariables;
      m_full.Checked = m_snippet.m_FullIteration;
      m_similar.Checked = m_snippet.m_PreventSimilar;
      UpdateUI();
    }

    public override void TransposeFrontEndData()
    {
      m_snippet.m_ArrayName = m_array.Text;
      m_snippet.m_IterationVariableA = m_a.Text;
      m_snippet.m_IterationVariableB = m_b.Text;
      m_snippet.m_DeclareVariables = m_declare.Checked;
      m_snippet.m_FullIteration = m_full.Checked;
      m_snippet.m_PreventSimilar = m_similar.Checked;
    }

    /// <summary>Equal indices come up only in a full iteration.</summary>
    public override void UpdateUI()
    {
      m_similar.Enabled = m_full.Checked;
    }
  }
}
