/*
 * Echoes the name of the document's current dimension style to the command line, then opens a
 * modal editor dialog built on a view model of that style.
 */
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.UI.ViewModels;
using static Commands.UI.DimstyleEdit;

namespace Commands.Commands.Developer {
	[CommandStyle(Style.Hidden)]
	public class TestEditDimstyle : Command {
		public override string EnglishName => "TestEditDimstyle";

		protected override Result RunCommand(RhinoDoc doc, RunMode mode) {
			var dimstyle = doc.DimStyles.CurrentDimensionStyle;
			// With no current style, no dialog is shown and the command still returns Success.
			if( dimstyle != null ) {
				string name = dimstyle.Name;
				RhinoApp.WriteLine( "Stylename: " + name );

				var model = new DimstyleEditViewModel(doc, dimstyle);
				var rc = RunInteractive(model);
				if (rc != Result.Success) {
					return rc;
				}
				
			}

			return Result.Success;
		}

	    /// <summary>
	    /// Returns Success once ShowModal returns, without reading how the dialog was closed.
	    /// </summary>
	    private Result RunInteractive(DimstyleEditViewModel model) {
	        var dlg = new DimstyleDialog(model);
	        dlg.ShowModal(RhinoEtoApp.MainWindow);

	        return Result.Success;
	    }
    }
}
