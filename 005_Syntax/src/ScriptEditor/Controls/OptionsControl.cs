using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Microsoft.Win32;


namespace ScriptEditor.Controls
{
	#region Base Options
	
	/// <summary>
	/// Base options panel.
	/// </summary>
	class BaseOptions : IScriptEditorOptionPage
	{
		/// <summary>
		/// Gets name of page.
		/// </summary>
		public override string Name
		{
			get { return "RhinoScript Editor"; }
		}

		/// <summary>
		/// Gets description of page.
		/// </summary>
		public override string Description
		{
			get { return "RhinoScript editor base options"; }
		}
		
		/// <summary>
		/// Gets the page object.
		/// </summary>
		public override Control Page
		{
			get
            {
                // Each read of Page builds a new label with its own click handler; no instance is
                // kept.
                LinkLabel link = new LinkLabel();
			    link.Text = "RhinoScript Wiki online";
			    link.TextAlign = ContentAlignment.MiddleCenter;
			    link.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelClicked);
                return link;
			}
		}

		private void LinkLabelClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		    // Any failure to start the browser is swallowed, so a click that cannot open the link
		    // does nothing and raises no error.
		    try {
                ProcessStartInfo info = new ProcessStartInfo("http://wiki.example/developer/rhinoscript");
                System.Diagnostics.Process.Start(info);
		    }
		    catch(Exception) {}
		}
	}

	#endregion

	#region Help Options
	
	/// <summary>
	/// Help options panel.
	/// </summary>
	class HelpOptions : IScriptEditorOptionPage
	{
		private HelpOptionsPage _optionsPage;

		/// <summary>
		/// Gets name of page.
		/// </summary>
		public override string Name
		{
			get { return "Help"; }
		}

		/// <summary>
		/// Gets description of page.
		/// </summary>
		public override string Description
		{
			get { return "Help and reference options"; }
		}
		
		/// <summary>
		/// Gets the page object.
		/// </summary>
		public override Control Page
		{
			get
            {
			    // The page is built on first read only; later reads return that same instance.
			    return _optionsPage ?? (_optionsPage = new HelpOptionsPage());
			}
		}

		/// <summary>
		/// Saves the settings of the page, if it was created.
		/// </summary>
		public override void SaveSettings()
		{
			// If Page was never read, there are no settings to save, so nothing is done.
			if (_optionsPage != null)
			{
				_optionsPage.SaveSettings();
			}
		}
	}

	#endregion
}
