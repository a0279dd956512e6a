/*
 * Hidden Rhino command that flips the shared static DarkMode flag on each run and always reports
 * success.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.UI;
using Toolbars;

namespace Toolbars.Commands
{
    [CommandStyle(Style.Hidden)]
    public class TestDarkmodeToolbars : Command {

        /// <summary>
        /// Starts false, so the first run switches it on.
        /// </summary>
        public static bool DarkMode { get; set; }

        public override string EnglishName => "TestDarkmodeToolbars";
        
        protected override Result RunCommand (RhinoDoc doc, RunMode mode)
        {
            DarkMode = !DarkMode;
            return Result.Success;
        }
    }
}
