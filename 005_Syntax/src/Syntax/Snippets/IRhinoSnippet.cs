using System;

namespace Syntax.Snippets
{
  /// <summary>A code snippet: its lines, how they are made, and the control that sets them up.</summary>
  interface IRhinoSnippet
  {
    string Name { get; }
    string Description { get; }
    string Category { get; }
    string Organization { get; }
    string[] GetSnippet();
    bool RefactorSnippetSource();
    bool IsValidSnippet { get; }
    BaseSnippetControl SnippetFrontend();
    event EventHandler SnippetSourceChanged;
  }
}
