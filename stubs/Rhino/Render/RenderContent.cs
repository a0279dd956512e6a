// Stand-in for the CAD host's render content base (materials, environments, textures): named parameters kept in
// memory, content styles, and the registry of the content types plug-ins register (those marked CustomRenderContent).
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Render
{
  public abstract partial class RenderContent
  {
    public enum ChangeContexts { UI, Drop, Program, Ignore, Tree, Undo, FieldInitialization, Serialize }

    readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>();
    RenderContentStyles m_styles;

    public virtual string TypeName => GetType().Name;
    public virtual string TypeDescription => TypeName;
    public RenderContentStyles Styles => m_styles;
    public void ModifyRenderContentStyles(RenderContentStyles stylesToAdd, RenderContentStyles stylesToRemove) { m_styles = (m_styles | stylesToAdd) & ~stylesToRemove; }

    /// <summary>A parameter's value; null when the content has none of that name.</summary>
    public virtual object GetParameter(string parameterName) { return m_parameters.TryGetValue(parameterName, out var v) ? v : null; }
    public virtual bool SetParameter(string parameterName, object value) { m_parameters[parameterName] = value; return true; }
    /// <summary>The parameters set, by name (for the host's document file).</summary>
    internal IEnumerable<KeyValuePair<string, object>> Parameters => m_parameters.OrderBy(p => p.Key);

    /// <summary>The content's icon; the host draws it when the content gives none.</summary>
    public virtual bool VirtualIcon(System.Drawing.Size size, out System.Drawing.Bitmap bitmap) { bitmap = null; return false; }

    static readonly List<Type> g_types = new List<Type>();
    /// <summary>The content types registered, in order.</summary>
    internal static IReadOnlyList<Type> RegisteredTypes => g_types;

    /// <summary>Registers the plug-in's content classes (those marked CustomRenderContent) with the host.</summary>
    public static Type[] RegisterContent(PlugIns.PlugIn plugin)
    {
      var types = plugin.GetType().Assembly.GetTypes()
        .Where(t => !t.IsAbstract && typeof(RenderContent).IsAssignableFrom(t) && t.IsDefined(typeof(CustomRenderContentAttribute), false)).ToArray();
      foreach (var t in types)
        if (!g_types.Contains(t)) g_types.Add(t);
      return types;
    }
  }
}
