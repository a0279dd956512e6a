using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RhinoSplash
{
  /// <summary>
  /// What the splash controls ask of the program that shows them: file icons, opening links and
  /// the open-file dialog. Data can be replaced by the host.
  /// </summary>
  internal static class SplashController
  {
    static SplashController() { Data = new SplashData(); }

    public static SplashData Data { get; set; }

    public static void ShowFileOpenDialog()
    {
      Data.ShowFileOpenDialog();
    }
  }

  internal class SplashData
  {
    /// <summary>
    /// Raised with the path the user chose in the open-file dialog.
    /// </summary>
    public event EventHandler<string> FileChosen;

    public virtual void ShowFileOpenDialog()
    {
      using (var dlg = new OpenFileDialog { Filter = "3DM models (*.3dm)|*.3dm|All files (*.*)|*.*" })
      {
        if (dlg.ShowDialog() == DialogResult.OK && FileChosen != null)
          FileChosen(this, dlg.FileName);
      }
    }

    public virtual void OpenLink(string url)
    {
      Process.Start(url);
    }

    /// <summary>
    /// The small shell icon of an existing file, as a recent-file row holds it; null (no icon) for anything else.
    /// </summary>
    public virtual Image GetFileIcon(string path)
    {
      if (!File.Exists(path))
        return null;
      using (var icon = Icon.ExtractAssociatedIcon(path))
        return icon == null ? null : new Bitmap(icon.ToBitmap(), SystemInformation.SmallIconSize);
    }
  }
}
