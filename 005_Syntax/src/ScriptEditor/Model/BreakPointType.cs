namespace ScriptEditor.Model
{
  /// <summary>A break point the user set, or an automatic one before every valid line.</summary>
  enum BreakPointType
  {
    CustomBreakPoint,
    AutoExecPoint
  }
}
