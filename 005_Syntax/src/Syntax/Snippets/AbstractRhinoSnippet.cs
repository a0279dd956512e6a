/*
 * Shared base for code snippets. Each subclass rebuilds its lines in m_Source from its own
 * settings when RefactorSnippetSource is called. GetSnippet and SnippetSource expose those lines,
 * and a snippet with no lines is invalid. It also holds the identifier check used to validate
 * names typed into snippet editors.
 */
using System;
using Rhino.Runtime;

namespace Syntax.Snippets;

internal abstract class AbstractRhinoSnippet : IRhinoSnippet
{
    public abstract string Name { get; }
    public abstract string Description { get; }
    public abstract bool RefactorSnippetSource();
    public event EventHandler SnippetSourceChanged;
    /// <summary>
    /// Subclasses clear and refill this buffer in RefactorSnippetSource; it is the only state that
    /// GetSnippet reads.
    /// </summary>
    protected StringStream m_Source = new StringStream();

    public virtual string Organization => "Robert TelteRa & Associates";

    public virtual string Category => "Misc";

    public virtual string[] GetSnippet()
    {
        return m_Source.StringArray;
    }

    public StringStream SnippetSource => m_Source;

    public virtual bool IsValidSnippet => m_Source.LineCount > 0;

    /// <summary>
    /// Returning null means no editor control; subclasses with settings override this.
    /// </summary>
    public virtual BaseSnippetControl SnippetFrontend()
    {
        return null;
    }

    public void OnSnippetSourceChanged()
    {
        if (SnippetSourceChanged != null)
            SnippetSourceChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Requires a letter first, then only letters, digits or underscores. "my_var" passes, while
    /// "2x", "a b" and an empty or null string fail.
    /// </summary>
    public static bool IsValidVBScriptField(string Field)
    {
        if (string.IsNullOrEmpty(Field))
            return false;
        if (!char.IsLetter(Field[0]))
            return false;
        foreach (var c in Field)
            if (!char.IsLetterOrDigit(c) & c!='_')
                return false;
        return true;
    }
}
