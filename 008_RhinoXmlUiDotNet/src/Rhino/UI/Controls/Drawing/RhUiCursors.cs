using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Media;
using Rhino.Runtime;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiCursors
  {
    static private Cursor m_MenuEditorInsertMenuItem;

    /// <summary>
    /// Only the insert cursor is released here; the other cached cursors keep their handles.
    /// </summary>
    static public void Dispose()
    {
      if (null != m_MenuEditorInsertMenuItem)
        m_MenuEditorInsertMenuItem.Dispose();
      m_MenuEditorInsertMenuItem = null;
    }

    static public Cursor MenuEditorInsertMenuItem
    {
      get { return GetCursorResource("MenuEditorInsertMenuItem.cur", ref m_MenuEditorInsertMenuItem); }
    }

    static private Cursor m_RightMouseSimpleCur;
    static public Cursor RightMouseSimple
    {
      get { return GetCursorResource("RightMouseSimple.cur", ref m_RightMouseSimpleCur); }
    }

    static private Cursor m_LeftMouseSimpleCur;
    static public Cursor LeftMouseSimple
    {
      get { return GetCursorResource("LeftMouseSimple.cur", ref m_LeftMouseSimpleCur); }
    }

    static private Cursor m_BucketCur;
    static public Cursor Bucket
    {
      get { return GetCursorResource("bucket.cur", ref m_BucketCur); }
    }

    static private Cursor m_DropperCur;
    static public Cursor Dropper
    {
      get { return GetCursorResource("dropper.cur", ref m_DropperCur); }
    }

    static private Cursor m_PencilCur;
    static public Cursor Pencil
    {
      get { return GetCursorResource("pencil.cur", ref m_PencilCur); }
    }

    /// <summary>
    /// Fills the cache slot on first success; on failure it stays null, so the next call tries the
    /// whole load again.
    /// </summary>
    static private Cursor GetCursorResource(string resource_item, ref Cursor cursor)
    {
      if (null != cursor)
        return cursor;
      try
      {
        // See if the our cursor folder exists
        string sCursorFolder = RuiEnvironment.TempFolder;
        // The second existence check below skips everything if the folder still could not be
        // created.
        if (!Directory.Exists(sCursorFolder))
          Directory.CreateDirectory(sCursorFolder);

        if (Directory.Exists(sCursorFolder))
        {
          // specify the path for our cursor
          string sPath = sCursorFolder  + Path.DirectorySeparatorChar + resource_item;

          // Get this assembly
          Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

          // Create the full stream for the Stream Resource associated with strResource
          using (Stream resStream = thisExe.GetManifestResourceStream("RhinoXmlUiDotNet.Resources." + resource_item))
          {
            // Load the binary data directly into memory
            if (null != resStream)
            {
              // The length cast to int limits this to resources under 2 GB.
              using (BinaryReader br = new BinaryReader(resStream))
              {
                // Read ALL the data from the ManifestResourceStream into a byte array
                byte[] btData = br.ReadBytes((int)resStream.Length);

                // Make sure we read ALL the data
                if (btData.Length == resStream.Length)
                {

                  // delete our cursor if it exists - make sure you're not using that cursor!
                  if (File.Exists(sPath))
                    File.Delete(sPath);

                  // Open an explicit FileStream over the specified path in "CreateNew Mode"  if the target file
                  // already exists, then it will throw an exception
                  using (FileStream fs = new FileStream(sPath, FileMode.CreateNew))
                  {
                    // Write the btData to the FileStream
                    fs.Write(btData, 0, btData.Length);
                    fs.Flush();
                  }
                }
              }
            }
          }

          // The Win32 loader only reads from a file path, so the resource is written out briefly
          // and removed once loaded.
          if (File.Exists(sPath))
          {
            IntPtr cursor_value = Toolbars.RhInteropServices.LoadCursorFromFile(sPath);
            if (IntPtr.Zero != cursor_value)
            {
              // The cursor is built from the handle and the private handle field is then
              // overwritten by reflection with the same value.
              cursor = new Cursor(cursor_value);
              // using reflection to change the private IntPtr handle member to our cursor since Cursor offers
              // no other way to do this - I hear you gasping in the back - chill, its OK - this *is* C#
              object boxed_cursor = cursor;
              boxed_cursor.GetType().InvokeMember("handle", 
                BindingFlags.SetField|BindingFlags.NonPublic|BindingFlags.Instance|BindingFlags.Public, null, boxed_cursor, new object[1] { cursor_value });
            }
            //delete the Cursor file if it exists
            if (File.Exists(sPath))
              File.Delete(sPath);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is reported and the method then returns whatever is cached, which may be
        // null.
        HostUtils.ExceptionReport(ex);
      }
      return cursor;
    }
  }
}
