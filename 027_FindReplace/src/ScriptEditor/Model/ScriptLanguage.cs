/*
 * Defines the two script language values: RhinoScript and IronPython.
 */
using Rhino.Runtime;

namespace ScriptEditor.Model
{
    internal enum ScriptLanguage
    {
        /// <summary>
        /// First member, so zero and the default for unset fields.
        /// </summary>
        RhinoScript,
        IronPython
    }
}
