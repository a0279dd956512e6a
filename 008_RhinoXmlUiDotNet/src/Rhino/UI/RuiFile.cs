using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.PlugIns;
using Rhino.Runtime;
using Rhino.UI.Controls;
using System.IO;
using Rhino.UI.XML;
using System.Xml;

namespace Rhino.UI
{
  class RuiFile: IDisposable
  {
    /// <summary>
    /// Use this to sort rui files in a list or combobox
    /// </summary>
    public static Comparison<RuiFile> CompareRuiFiles
    {
      get
      {
        if (m_Compare == null) m_Compare = new CompareRuiFile();
        return m_Compare.Compare;
      }
    }

    private class CompareRuiFile : IComparer<RuiFile>
    {
      /// <summary>
      /// Null sorts first. The invariant culture keeps the order independent of the UI language, so
      /// "abc" and "ABC" compare equal.
      /// </summary>
      public int Compare(RuiFile x, RuiFile y)
      {
        if (x == null && y == null) return 0;
        if (x == null) return -1;
        if (y == null) return 1;
        return String.Compare(
                  x.FileAlias,
                  y.FileAlias,
                  StringComparison.InvariantCultureIgnoreCase
                  );
      }
    }

    /// <summary>
    /// Use this to sort toolbars/groups in a list or combobox
    /// </summary>
    private class CompareToolBarObject : IComparer<Object>
    {
      /// <summary>
      /// Objects that are neither groups nor toolbars compare as empty text and sort before named
      /// ones.
      /// </summary>
      public int Compare(Object x, Object y)
      {
        if (x == null && y == null) return 0;
        if (x == null) return -1;
        if (y == null) return 1;
        return String.Compare(
                  RuiFile.TextFromObject(x),
                  RuiFile.TextFromObject(y),
                  StringComparison.InvariantCultureIgnoreCase
                  );
      }
    }

    private static CompareRuiFile m_Compare;

    protected bool m_bIsModified;

    private Guid m_plugin_id = Guid.Empty;
    private MacroCollection m_MacroCollection;
    private MenuCollection m_MenuCollection;
    private MenuCollection m_ExtendRhinoMenus;
    private ToolBarGroupCollection m_ToolBarGroupCollection;
    private ToolBarCollection m_ToolBarCollection;
    private BitmapCollections m_BitmapSets;
    protected string m_sFileName;
    protected string m_sFileAlias = String.Empty;
    internal Guid m_GuidFile = Guid.NewGuid();
    private uint m_iDefaultLocale = 1033; //always default to English for backward compatibility
    private string m_LoadScript;

    public RuiFile(bool bLibraryFile)
    {
      IsLibraryFile = bLibraryFile;
    }

    public override string ToString()
    {
      string sName = FileAlias;
      if (string.IsNullOrEmpty(sName))
      {
        sName = FileName;
      }
      return sName;
    }

    /// <summary>
    /// Each collection is nulled after disposal, so a later property access creates a new empty one
    /// rather than returning a disposed one.
    /// </summary>
    public void Dispose()
    {
      if (m_MacroCollection != null) m_MacroCollection.Dispose();
      m_MacroCollection = null;
      if (m_MenuCollection != null) m_MenuCollection.Dispose();
      m_MenuCollection = null;
      if (m_ExtendRhinoMenus != null) m_ExtendRhinoMenus.Dispose();
      m_ExtendRhinoMenus = null;
      if (m_ToolBarGroupCollection != null) m_ToolBarGroupCollection.Dispose();
      m_ToolBarGroupCollection = null;
      if (m_ToolBarCollection != null) m_ToolBarCollection.Dispose();
      m_ToolBarCollection = null;
      if (m_BitmapSets != null) m_BitmapSets.Dispose();
      m_BitmapSets = null;
    }

    /// <summary>
    /// Extract human readble title (use for ToString method)
    /// </summary>
    /// <param name="obj">An object of type ToolBarGroup, ToolBar (otherwise an empty string is returned)</param>
    /// <returns>human readble title or an empty string</returns>
    public static string TextFromObject(Object obj)
    {
      ToolBarGroup tbg = obj as ToolBarGroup;
      if (tbg != null) return tbg.TextString;
      ToolBar tb = obj as ToolBar;
      if (tb != null) return tb.TextString;
      return string.Empty;
    }

    /// <summary>
    /// Build a sorted list of toolbars and toolbar groups
    /// </summary>
    /// <remarks>
    /// Toolbars that are the single toolbar of a group are not added to this list.
    /// This is used for the toolbar and toolbar group pop up menu list in Rhino
    /// </remarks>
    public List<Object> GetSortedToolbarAndGroupList()
    {
      // Toolbars that are the only toolbar of a group are shown through their group alone.
      // Example: group A holding T1, group B holding T2 and T3, and toolbars T1 to T4 give A, B,
      // T2, T3, T4 sorted by text.
      List<Object> list = new List<Object>();
      List<Object> sorted_list = new List<Object>();

      foreach (ToolBarGroup tbgroup in ToolBarGroups)
      {
        if (tbgroup.Count == 1)
        {
          // If ToolBar() returns null, nothing is hidden, and the group is still listed.
          ToolBar tb = tbgroup.ItemFrom(0).ToolBar();
          if (tb != null) list.Add(tb);
        }
        sorted_list.Add(tbgroup);
      }

      foreach (ToolBar tb in ToolBars)
      {
        if (!list.Contains(tb)) sorted_list.Add(tb);
      }

      CompareToolBarObject compare = new CompareToolBarObject();
      sorted_list.Sort(compare.Compare);

      return sorted_list;
    }

    /// <summary>
    /// File name dialog for rui files.
    /// </summary>
    /// <param name="bOpen">true to get open file name, false to get a save file name</param>
    /// <param name="wParent">Dialog owner</param>
    /// <param name="bUseFileDialog">If true, a ui dialog is used to pick the filename</param>
    /// <param name="sDefFileName">Default filename</param>
    /// <returns>Returns cancel if the command was cancelled, returns failure if there was a problem, and success if the user picked a file name.</returns>
    public static Result GetRuiFileName(bool bOpen, IWin32Window wParent, bool bUseFileDialog, string sDefFileName, out string sFileName)
    {
      // For saves, the start folder is seeded once from the last file in the collection. It is
      // kept in a static field for later calls.
      if (!bOpen)
      {
        if (string.IsNullOrEmpty(m_sInitialSaveRuiDirectory) && RuiEnvironment.FileCollection.Count > 0)
        {
          m_sInitialSaveRuiDirectory = Path.GetDirectoryName(RuiEnvironment.FileCollection.FileFrom(RuiEnvironment.FileCollection.Count - 1).FileName);
        }
      }

      if (string.IsNullOrEmpty(m_sInitialSaveRuiDirectory))
      {
        Controls.Internal.Utilities.RhinoRoamingProfileToolBarFolder(out m_sInitialSaveRuiDirectory);
      }

      string[] sFileDescriptions;
      string[] sExts;
      if (bOpen)
      {
        sFileDescriptions = new string[] {Localization.LocalizeString("RUI", 126), Localization.LocalizeString("V4 Toolbar files", 127) };
        sExts = new string[] { ".rui", ".tb" };
      }
      else
      {
        sFileDescriptions = new string[] {Localization.LocalizeString("RUI", 128) };
        sExts = new string[] { ".rui" };
      }
      string sInitialDirectory = bOpen ? string.Empty : m_sInitialSaveRuiDirectory;
      // The default name is passed by ref, so the last picked name becomes the default for the
      // next call without one.
      Result rc = GetFileNameHelper(wParent, sDefFileName, sFileDescriptions, sExts, ref m_sDefaultRuiFileName, ref sInitialDirectory, bOpen, bUseFileDialog, out sFileName);

      if (!bOpen)
      {
        m_sInitialSaveRuiDirectory = sInitialDirectory;
      }
      return rc;
    }
    static string m_sInitialSaveRuiDirectory = string.Empty;
    static string m_sDefaultRuiFileName;

    bool LoadFileValidatePlugIn { get; set; }

    /// <summary>
    /// read/import a .rui file into the current shell.
    /// </summary>
    /// <param name="sFileName">File to read.</param>
    /// <param name="bPrintErrors">true to print file reading exceptions, false to print nothing</param>
    /// <param name="validatePlugIn">(added 26 Sep 2011) True to fail the load if the rui file is associated with a plug-in</param>
    /// <returns>true if the file was read without exceptions, false if there were exceptions or the file does not exist</returns>
    public bool LoadFile(string sFileName, bool bPrintErrors, bool validatePlugIn)
    {
      // This is kept in a property because ParseMainNodes runs as a parser callback and reads it
      // there.
      LoadFileValidatePlugIn = validatePlugIn;
      // This is cleared so a script from an earlier load cannot run after a file with no scripts
      // element.
      m_LoadScript = null;

      if (!System.IO.File.Exists(sFileName))
      {
        if (bPrintErrors)
          RhinoApp.Write(String.Format(Localization.LocalizeString("File \"{0}\" does not exist.\n", 131), sFileName));
        return false;
      }

      bool rc = false;
      // While this is true, the IsModified setter ignores true, so parsing does not mark the file
      // modified. It is reset after the catch, so an exception cannot leave it set.
      IsReadingFile = true;
      // The name and alias are set even if the parse later fails.
      m_sFileName = sFileName;
      m_sFileAlias = RuiEnvironment.FileCollection.BuildFileAlias(sFileName);

      try
      {
        FileParser parser = new FileParser();
        // Errors thrown from ParseMainNodes (version, library ID, plug-in) land in the catch and
        // leave rc false.
        rc = parser.Parse(sFileName, ParseMainNodes);

        // After the rui file has been parsed and all the toolbar groups are
        // created, make sure the display style of all toolbar items are set 
        // correctly. This fixes problems with icon visibility not persisting.
        for (int i = 0; i < ToolBarGroups.Count; i++)
        {
          var group = ToolBarGroups.InternalFastItemFrom(i);
          if (null != group)
            group.SynchToolBarItemDisplayStyle();
        }
      }
      catch (Exception e)
      {
        if (bPrintErrors)
          RhinoApp.Write(String.Format(Localization.LocalizeString("Exception reading file \"{0}\"\nException: {1}\n", 132), sFileName, e.Message));
      }

      IsReadingFile = false;

      // The load script runs only after a successful parse and after IsReadingFile is cleared,
      // through the command line with echo off.
      if (rc)
      {
        if (!string.IsNullOrEmpty(m_LoadScript))
        {
          RhinoApp.RunScript("NoEcho ! RunScript (" + m_LoadScript + ")", false);
        }
      }

      return rc;
    }

    /// <summary>
    /// Write an .rui file using the RUI version 2 format
    /// </summary>
    /// <param name="bPrintErrors">true to write file errors, false to write nothing</param>
    public bool SaveFile(bool bPrintErrors)
    {
      return SaveFile(FileName, bPrintErrors);
    }

    /// <summary>
    /// Show a message box unless files are being saved during the shutdown process.
    /// </summary>
    /// <param name="message">message to show</param>
    internal static void ShutdownMessageBox(String message)
    {
      // During shutdown saving no box is shown, so the save does not wait on user input.
      if (RhinoXmlUiDotNet.RhinoXmlUiRuiManager.SavingFilesOnShutdown) return;
      MessageBox.Show(
        text: message,
        caption: Localization.LocalizeString("Error Saving RUI File", 151),
        buttons: MessageBoxButtons.OK,
        icon: MessageBoxIcon.Information,
        defaultButton: MessageBoxDefaultButton.Button1,
        options: MessageBoxOptions.DefaultDesktopOnly
        );
    }

    internal static void ShutdownMessageBox(Exception exception, String messageString)
    {      
      // The layout is the text, a newline, then for each exception in the inner chain: a blank
      // line, the message, a blank line and the stack trace. With no text and no exception, no box
      // is shown.
      string message = messageString ?? string.Empty;
      if (!string.IsNullOrEmpty(message))
      {
        message += Environment.NewLine;
      }
      
      for (Exception exp = exception; (exp != null); exp = exp.InnerException)
      {
        if (!string.IsNullOrEmpty(message))
          message += "\n\n";
        message += exp.Message + "\n\n" + exp.StackTrace;
      }

      // Show the shutdown message box
      if (!string.IsNullOrEmpty(message))
        ShutdownMessageBox(message);
    }

    /// <summary>
    /// Write an .rui file using the RUI version 2 format
    /// </summary>
    /// <param name="bPrintErrors">true to write file errors, false to write nothing</param>
    public bool SaveFile(string sFileName, bool bPrintErrors)
    {
      // The checks run in order: empty name, directory, then read-only. Each failure prints only
      // when bPrintErrors is set, shows the box unless shutting down, and returns false before
      // anything is written.
      string sError;
      if (String.IsNullOrEmpty(sFileName))
      {
        sError = Localization.LocalizeString("Unable to save unnamed file.\n", 133);
        if (bPrintErrors)
          RhinoApp.Write(sError);

        // Show the shutdown message box
        ShutdownMessageBox(sError);
        return false;
      }

      if (Directory.Exists(sFileName))
      {
        sError = String.Format(Localization.LocalizeString("File name is a directory name, unable to save file \"{0}\".\n", 134), sFileName);
        if (bPrintErrors)
          RhinoApp.Write(sError);

        // Show the shutdown message box
        ShutdownMessageBox(sError);
        return false;
      }

      // Only an existing target is checked for read-only. A new file name goes straight to
      // writing.
      if (File.Exists(sFileName))
      {
        FileAttributes att = File.GetAttributes(sFileName);
        if ((att & FileAttributes.ReadOnly) != 0)
        {
          sError = String.Format(Localization.LocalizeString("File \"{0}\" is read-only.\n", 135), sFileName);
          if (bPrintErrors)
            RhinoApp.Write(sError);

          // Show the shutdown message box
          ShutdownMessageBox(sError);
          return false;
        }
      }

      bool rc = false;
      // Writing goes to a temp file first, so a failed write never touches the existing file. The
      // tick count makes successive temp names differ.
      string sTempFile = RuiEnvironment.TempFolder + System.IO.Path.DirectorySeparatorChar + "$TempRUI$" + Environment.TickCount + ".temp";
      try
      {
        FileWriter writer = new FileWriter();
        rc = writer.WriteNew(sTempFile, System.Text.Encoding.UTF8, WriteEvent);
      }
      catch (Exception e)
      {
        string sExcetionError = String.Format(Localization.LocalizeString("Exception writing file \"{0}\"\nException: {1}\n", 136),
          sFileName, e.Message);

        // Write the exception message
        if (bPrintErrors)
          RhinoApp.Write(sExcetionError);

        // Show the shutdown message box
        ShutdownMessageBox(e, sExcetionError);

        // Delete the temp file
        if (File.Exists(sTempFile))
          SafeDeleteFile(sTempFile);
      }

      if (rc)
      {
        // Try to save as a temp file first and then move it to the new file if the save succeeds.
        bool bBackedUp = false;
        if (File.Exists(sFileName))
        {
          // Any older backup is removed first because File.Move throws when the destination
          // exists.
          SafeDeleteFile(sFileName + ".rui_bak");
          try
          {
            // After a successful save the previous content remains as name + ".rui_bak". Only the
            // temp file is deleted.
            File.Move(sFileName, sFileName + ".rui_bak");
            bBackedUp = true;
          } 
          catch(Exception e)
          {
            // If the backup rename fails, the save stops before the move, so the original stays in
            // place.
            rc = false;
            string sExcetionError = String.Format(Localization.LocalizeString("Unable to rename existing file \"{0}\" as back up file)\n", 137), sFileName);
            RhinoApp.WriteLine("Exception: \n" + e.Message);

            // Write the exception message
            if (bPrintErrors)
              RhinoApp.Write(sExcetionError);

            // Show the shutdown message box
            ShutdownMessageBox(e, sExcetionError);
          }
        }

        // Move the temp file to the destination file
        if(rc)
        {
          try
          {
            // This move also fails if the destination exists, which is why the original had to be
            // renamed first.
            File.Move(sTempFile, sFileName);
          }
          catch (Exception exception)
          {
            string messageString = String.Format(Localization.LocalizeString("Unable to replace existing RUI file \"{0}\" with temporary file \"{0}\".\n", 245), sFileName, sTempFile);

            // Put the original file back in place
            if (bBackedUp && !File.Exists(sFileName))
            {
              try
              {
                File.Move(sFileName + ".rui_bak", sFileName);
              }
              catch (Exception ex)
              {
                HostUtils.ExceptionReport(ex);
              }
            }

            // Show the shutdown message box
            ShutdownMessageBox(exception, messageString);

            rc = false;
          }
        }

        // This runs on every path after a successful write. After a successful move the temp no
        // longer exists, and the delete does nothing.
        SafeDeleteFile(sTempFile);

        if (rc)
        {
          // This comparison ignores case, unlike the FileName setter. A save under a new name
          // retargets this object and rebuilds its alias.
          if (String.Compare(m_sFileName, sFileName, StringComparison.InvariantCultureIgnoreCase) != 0)
          {
            m_sFileName = sFileName;
            m_sFileAlias = String.Empty;
            m_sFileAlias = RuiEnvironment.FileCollection.BuildFileAlias(sFileName);
          }
          // Clearing IsModified also clears the flags of the four collections.
          IsModified = false;
        }
      }

      return rc;
    }
    
    /// <summary>
    /// Failures are reported rather than thrown, so cleanup paths never raise.
    /// </summary>
    private static void SafeDeleteFile(string sFileName)
    {
      try
      {
        if (File.Exists(sFileName))
          File.Delete(sFileName);
      }
      catch (Exception ex) 
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    /// <summary>
    /// Common code for GetOpenRuiFileName and GetSaveRuiFileName
    /// </summary>
    /// <param name="wParent">Dialog owner</param>
    /// <param name="bOpen">true to get open file name, false to get a save file name</param>
    /// <param name="bUseFileDialog">true if dialog will appear to get input from the user, false if input will come from RhinoGet.GetString</param>
    /// <param name="sDefFileName">Default filename</param>
    /// <param name="sInitialDirectory">Directory to start from.</param>
    /// <param name="sInitialFileName">File to start from.</param>
    /// <param name="sFileName">[out] File path that was picked.</param>
    private static Result GetFileNameHelper(IWin32Window wParent, string sDefFileName, string[] sFileDescriptions, string[] sExts,
      ref string sInitialFileName, ref string sInitialDirectory, bool bOpen, bool bUseFileDialog, out string sFileName)
    {
      // sFileName is null on every path but success. Bad descriptions or extensions return
      // Failure, while a cancelled dialog or any exception returns Cancel. Extensions are
      // normalized in the caller's array, so "rui" becomes ".rui".
      sFileName = null;

      try
      {
        // Add '.' before file extension if it does not already have one.
        if (sFileDescriptions == null || sExts == null ||
            sFileDescriptions.Length < 1 || sFileDescriptions.Length != sExts.Length)
        {
          return Result.Failure;
        }
        for (int i = 0; i < sExts.Length; i++)
        {
          if (string.IsNullOrEmpty(sExts[i]))
            return Result.Failure;
          if (sExts[i][0] != '.')
          {
            sExts[i] = '.' + sExts[i];
          }
        }

        if (!bUseFileDialog)
        {
          // The command-line path uses only the first extension.
          Result rc = GetFileNameString(sDefFileName, sExts[0], bOpen, out sFileName);
          if (rc == Result.Success)
          {
            sInitialFileName = sFileName;
          }
          return rc;
        }

        if (wParent == null)
        {
          wParent = RhinoApp.MainWindow();
        }

        FileDialog fd;
        if (!bOpen) fd = new SaveFileDialog();
        else fd = new OpenFileDialog();

        fd.Filter = string.Empty;
        string saAll = string.Empty;
        string sAllType = string.Empty;
        // With "RUI"/".rui" and "V4 Toolbar files"/".tb", the filter is "RUI(*.rui)|*.rui|V4
        // Toolbar files(*.tb)|*.tb|" followed by the localized All entry with "*.rui;*.tb".
        for (int i = 0; i < sFileDescriptions.Length; i++ )
        {
          if (string.IsNullOrEmpty(fd.Filter))
          {
            fd.Filter = string.Format("{0}(*{1})|*{1}", sFileDescriptions[i], sExts[i]);
          }
          else
          {
            fd.Filter += string.Format("|{0}(*{1})|*{1}", sFileDescriptions[i], sExts[i]);
          }

          if (sFileDescriptions.Length > 1)
          {
            if (string.IsNullOrEmpty(saAll))
            {
              saAll = Localization.LocalizeString("All (*", 138) + sExts[i];
              sAllType = "*" + sExts[i];
            }
            else
            {
              saAll = saAll + ";*" + sExts[i];
              sAllType = sAllType + ";*" + sExts[i];
            }
          }
        }

        if (!string.IsNullOrEmpty(saAll))
        {
          saAll += ")";
          fd.Filter += "|" + saAll + "|" + sAllType;
          // FilterIndex is one-based, so Length + 1 selects the appended All entry, which is 3 in
          // the example above.
          fd.FilterIndex = sExts.Length + 1;
        }
        else
        {
          fd.FilterIndex = 1;
        }

        fd.RestoreDirectory = true;
        if (bOpen) fd.CheckFileExists = true;
        // An empty default falls back to the name picked last time.
        if (string.IsNullOrEmpty(sDefFileName))
        {
          sDefFileName = sInitialFileName;
        }
        fd.FileName = sDefFileName;

        // For open, the roaming toolbar folder always replaces the passed directory. For save, the
        // folder of an existing default file wins.
        if (bOpen) Controls.Internal.Utilities.RhinoRoamingProfileToolBarFolder(out sInitialDirectory);
        else
        {
          if (File.Exists(sDefFileName)) 
            sInitialDirectory = Path.GetDirectoryName(sDefFileName);
        }
        fd.InitialDirectory = sInitialDirectory;

        // An existing default file is split into folder and bare name. This overrides the
        // InitialDirectory set just above.
        if (!string.IsNullOrEmpty(sDefFileName))
        {
          if (File.Exists(sDefFileName))
          {
            fd.FileName = Path.GetFileName(sDefFileName);
            fd.InitialDirectory = Path.GetDirectoryName(sDefFileName);
          }
        }

        if (fd.ShowDialog(wParent) == DialogResult.OK)
        {
          sFileName = fd.FileName;
          sInitialFileName = fd.FileName;
          // The chosen file's folder is returned through ref. GetRuiFileName keeps it only for
          // saves.
          sInitialDirectory = Path.GetDirectoryName(sInitialFileName);
          return Result.Success;
        }
      }
      catch (Exception e)
      {
        HostUtils.ExceptionReport(e);
      }

      return Result.Cancel;
    }

    /// <summary>
    /// Get a RUI file name as a string.
    /// </summary>
    /// <param name="sDefFileName">Default file name.</param>
    /// <param name="sExt">Extension if file name is not specified.</param>
    /// <param name="bOpen">true if this is an open file name.</param>
    /// <param name="sFileName">[out] Output </param>
    private static Result GetFileNameString(string sDefFileName, string sExt, bool bOpen, out string sFileName)
    {
      // Empty input is accepted only when a default exists, and Enter then returns the default. A
      // typed name that does not end with the extension gets it appended, so "tools" becomes
      // "tools.rui".
      sFileName = null;

      GetString gs = new GetString();
      gs.SetCommandPrompt(bOpen ? Localization.LocalizeString("File to read", 139) : Localization.LocalizeString("Save file name", 140));
      if (string.IsNullOrEmpty(sDefFileName))
      {
        gs.AcceptNothing(false);
      }
      else
      {
        gs.AcceptNothing(true);
        gs.SetDefaultString(sDefFileName);
      }
      gs.Get();

      // Cancel and other command results are passed through unchanged.
      if (gs.CommandResult() != Result.Success) return gs.CommandResult();

      if (gs.Result() == GetResult.Nothing)
      {
        sFileName =  sDefFileName;
      }
      else if (gs.Result() == GetResult.String)
      {
        sFileName = gs.StringResult();

        if (!String.IsNullOrEmpty(sExt))
        { 
          if (sFileName.Length < (sExt.Length + 1))
          {
            sFileName = sFileName + sExt;
          }
          else if (String.Compare(sExt, sFileName.Substring(sFileName.Length - sExt.Length)) != 0)
          {
            sFileName = sFileName + sExt;
          }
        }
      }

      if (!string.IsNullOrEmpty(sFileName))
        return Result.Success;

      return Result.Failure;
    }

    /// <summary>
    /// The attribute is written only when the sidebar's embedded group belongs to this file.
    /// Otherwise it is omitted, and the load side finds nothing to restore.
    /// </summary>
    private void WriteSideBarAttribut(XmlWriter writer, string sAtt, ToolBarGroupDockBar sidebar)
    {
      if (null != sidebar && null != sidebar.GroupControl.EmbeddedToolBarGroup &&
          sidebar.GroupControl.EmbeddedToolBarGroup.File.ID == ID)
      {
        writer.WriteAttributeString(sAtt, sidebar.GroupControl.EmbeddedToolBarGroup.ID.ToString());
      }
    }
    
    /// <summary>
    /// The written version 2.0 is what ParseMainNodes accepts. plug_in_guid is omitted when empty.
    /// Library files write only macros, bitmaps and scripts, matching what the parser reads for
    /// them. The scripts element is always written, and empty text runs nothing on load.
    /// </summary>
    private void WriteEvent(XmlWriter writer)
    {
      writer.WriteStartElement("RhinoUI");
      writer.WriteAttributeString("major_ver", "2");
      writer.WriteAttributeString("minor_ver", "0");
      writer.WriteAttributeString("guid", ID.ToString());
      if (Guid.Empty != PlugInID)
        writer.WriteAttributeString("plug_in_guid", PlugInID.ToString());
      writer.WriteAttributeString("localize", Localize.ToString());
      writer.WriteAttributeString("default_language_id", m_iDefaultLocale.ToString());

      WriteSideBarAttribut(writer, "sidebar_one", RhinoXmlUiDotNet.RhinoXmlUiRuiManager.Sidebar1);
      
      if (!IsLibraryFile)
      {
        ExtendRhinoMenus.Write(writer);
        Menus.Write(writer);
        ToolBarGroups.Write(writer);
        ToolBars.Write(writer);
      }
      Macros.Write(writer);
      Bitmaps.Write(writer);
      
      writer.WriteElementString("scripts", m_LoadScript);

      writer.WriteEndElement();

      ToolBarGroupDockBar[] sidebars = RhinoXmlUiDotNet.RhinoXmlUiRuiManager.Sidebars;
      if (null != sidebars)
      {
        for (int i = 0; i < sidebars.Length; i++)
        {
          ToolBarGroupDockBar sidebar = sidebars[i];
          if (null != sidebar && null != sidebar.GroupControl &&
            null != sidebar.GroupControl.EmbeddedToolBarGroup &&
            sidebar.GroupControl.EmbeddedToolBarGroup.File.ID == ID)
          {
            sidebar.GroupControl.EmbeddedToolBarGroup = sidebar.GroupControl.EmbeddedToolBarGroup;
          }
        }
      }
    }

    /// <summary>
    /// Only a root element named RhinoUI (any case) is read, and other nodes are ignored. Version:
    /// major must be exactly 2 and minor must be present and not negative. A missing major stays 0
    /// and a missing minor stays -1, so both are rejected. A 2.5 file is accepted.
    /// </summary>
    private void ParseMainNodes(XmlNode node)
    {
      if (string.IsNullOrEmpty(node.Name)) 
        return;
      if (string.Compare(node.Name, "RhinoUI", true) != 0) 
        return;
      int iMajor = 0;
      int iMinor = -1;
      StringParse.GetNodeAttributeInt(node, "major_ver", ref iMajor);
      StringParse.GetNodeAttributeInt(node, "minor_ver", ref iMinor);
      if (iMajor != 2 || iMinor < 0)
      {
        throw new Exception(Localization.LocalizeString("Invalid file version", 141));
      }
      // Starting from ID means a missing guid attribute leaves ruiFileID equal to the current ID.
      Guid ruiFileID = ID;
      bool hasRuiFileID = StringParse.GetNodeAttributeGuid(node, "guid", ref ruiFileID);
      // A library file must carry a non-empty guid that no loaded library uses, and it adopts that
      // guid. Other files adopt the stored guid only when it is free in both collections.
      // Otherwise they keep the guid made at construction, so loading the same file twice gives
      // two distinct IDs.
      if (IsLibraryFile)
      {
        if (!hasRuiFileID || ruiFileID == Guid.Empty)
        {
          throw new Exception(Localization.LocalizeString("Library file is missing file ID", 142));
        }
        if (RuiEnvironment.LibraryFileCollection.FileIndex(ruiFileID) >= 0)
        {
          throw new Exception(Localization.LocalizeString("Library file ID is currently in use by another library: ", 143) + ruiFileID);
        }
        m_GuidFile = ruiFileID;
      }
      else
      {
        if (hasRuiFileID && ID != ruiFileID && Guid.Empty != ruiFileID &&
            RuiEnvironment.FileCollection.FileIndex(ruiFileID) < 0 &&
            RuiEnvironment.LibraryFileCollection.FileIndex(ruiFileID) < 0)
        {
          // if its not a library file and its not in the app, and we don't have this guid
          m_GuidFile = ruiFileID;
        }
      }

      // An absent attribute leaves m_plugin_id as it was.
      StringParse.GetNodeAttributeGuid(node, "plug_in_guid", ref m_plugin_id);

      // The load fails when the plug-in is not registered, or when it is load protected and not
      // loaded. A loaded protected plug-in passes.
      if (LoadFileValidatePlugIn && !m_plugin_id.Equals(Guid.Empty))
      {
        bool loaded, protect;
        if (!Rhino.PlugIns.PlugIn.PlugInExists(m_plugin_id, out loaded, out protect))
          throw new Exception(String.Format(Localization.LocalizeString("The plug-in {0} associated with this file is not found", 113), m_plugin_id.ToString().ToUpper()));

        if (protect && !loaded)
          throw new Exception(String.Format(Localization.LocalizeString("The plug-in {0} associated with this file is load protected", 114), m_plugin_id.ToString().ToUpper()));
      }

      // Localize and the default locale keep their current values when their attributes are
      // absent.
      bool localize = Localize;
      StringParse.GetNodeAttributeBool(node, "localize", ref localize);
      Localize = localize;

      StringParse.GetNodeAttributeUInt(node, "default_language_id", ref m_iDefaultLocale);

      // Parse the sidebar saving attributes.
      RuiSettings.m_SideBar1 = ParseSideBarAtts(node, "sidebar_one", RuiSettings.m_SideBar1, RhinoXmlUiDotNet.RhinoXmlUiRuiManager.Sidebar1);

      // Every check that can throw runs before any child is parsed, so a rejected file adds
      // nothing to the collections.
      NodeIterator.IterateSiblings(node.FirstChild, ParseMainCollectionNodes);
    }

    /// <summary>
    /// Settings are filled only when none exist or both guids are empty, so the first loaded file
    /// naming a group keeps it. When settings is null, sidebar must not be null.
    /// </summary>
    SidebarSaveSettings ParseSideBarAtts(XmlNode node, string sAttr, SidebarSaveSettings settings, ToolBarGroupDockBar sidebar)
    {
      Guid groupGuid = Guid.Empty;

      bool doIt = (null == settings) || ((Guid.Empty == settings.m_guidFile) && (Guid.Empty == settings.m_guidGroup));

      // Got a new group guid ID?
      if (doIt && StringParse.GetNodeAttributeGuid(node, sAttr, ref groupGuid) && Guid.Empty != groupGuid)
      {
        if (null == settings)
          settings = new SidebarSaveSettings(sidebar.DockBarID, ID, groupGuid, sidebar.DockBarID == RhinoXmlUiDotNet.RhinoXmlUiRuiManager.Sidebar1ID);
        else
        {
          settings.m_guidFile = ID;
          settings.m_guidGroup = groupGuid;
        }
      }

      return settings;
    }

    /// <summary>
    /// Tags are matched case-insensitively, and unknown tags are skipped. Library files silently
    /// skip menus, toolbars and groups. A collection that fails to parse throws, aborting LoadFile,
    /// while collections parsed before it keep their content.
    /// </summary>
    void ParseMainCollectionNodes(XmlNode node)
    {
      if (string.IsNullOrEmpty(node.Name)) return;
      bool rc = true;
      if (string.Compare(node.Name, Macros.RuiTag, true) == 0)
      {
        rc = Macros.Parse(node);
      }
      else if (string.Compare(node.Name, Menus.RuiTag, true) == 0)
      {
        if (!IsLibraryFile)
          rc = Menus.Parse(node);
      }
      else if (string.Compare(node.Name, ExtendRhinoMenus.RuiTag, true) == 0)
      {
        if (!IsLibraryFile)
          rc = ExtendRhinoMenus.Parse(node);
      }
      else if (string.Compare(node.Name, ToolBars.RuiTag, true) == 0)
      {
        if (!IsLibraryFile)
          rc = ToolBars.Parse(node);
      }
      else if (string.Compare(node.Name, ToolBarGroups.RuiTag, true) == 0)
      {
        if (!IsLibraryFile)
          rc = ToolBarGroups.Parse(node);
      }
      else if (string.Compare(node.Name, "scripts", true) == 0)
      {
        m_LoadScript = node.InnerText;
      }
      else if (string.Compare(node.Name, "plug_in_id", true) == 0)
      {
        // This tag has been obsolete
      }
      else if (string.Compare(node.Name, "bitmaps", true) == 0)
      {
        rc = Bitmaps.ParseBitmaps(node);
      }
      if (!rc)
      {
        throw new Exception(Localization.LocalizeString("Error parsing collection", 144));
      }
    }

    /// <summary>
    /// Get if the file is in the process of being read.
    /// </summary>
    public bool IsReadingFile { get; private set; }

    /// <summary>
    /// Get or set if the file has not been saved since it was last modified.
    /// </summary>
    public bool IsModified
    {
      // Only the macro, menu, toolbar group and toolbar collections are consulted besides the own
      // flag.
      get
      {
        return Macros.IsModified || Menus.IsModified || ToolBarGroups.IsModified || ToolBars.IsModified || m_bIsModified;
      }
      set
      {
        // Setting true during a read is dropped. Setting false always applies and clears the
        // collection flags.
        if (value && IsReadingFile)
          return;

        m_bIsModified = value;
        if (!value)
        {
          Macros.IsModified = false;
          Menus.IsModified = false;
          ToolBarGroups.IsModified = false;
          ToolBars.IsModified = false;
        }
      }
    }

    private bool Localize { get; set; }

    /// <summary>
    /// The collections are created on first access with this file as owner. After Dispose, they
    /// come back empty.
    /// </summary>
    internal MacroCollection Macros
    {
      get
      {
        return m_MacroCollection ?? (m_MacroCollection = new MacroCollection(this));
      }
    }
    internal MenuCollection Menus
    {
      get
      {
        // The second argument is the only difference between Menus and ExtendRhinoMenus.
        return m_MenuCollection ?? (m_MenuCollection = new MenuCollection(this, false));
      }
    }
    internal MenuCollection ExtendRhinoMenus
    {
      get
      {
        return m_ExtendRhinoMenus ?? (m_ExtendRhinoMenus = new MenuCollection(this, true));
      }
    }
    internal ToolBarGroupCollection ToolBarGroups
    {
      get
      {
        return m_ToolBarGroupCollection ?? (m_ToolBarGroupCollection = new ToolBarGroupCollection(this));
      }
    }
    internal ToolBarCollection ToolBars
    {
      get
      {
        return m_ToolBarCollection ?? (m_ToolBarCollection = new ToolBarCollection(this));
      }
    }
    internal BitmapCollections Bitmaps
    {
      get
      {
        return m_BitmapSets ?? (m_BitmapSets = new BitmapCollections(this));
      }
    }
    public string FileName
    {
      get { return m_sFileName; }

      // This comparison is case sensitive, and the alias is rebuilt only when the name changes.
      internal set
      {
        if (String.Compare(m_sFileName, value, false) != 0 )
        {
          m_sFileName = value;
          m_sFileAlias = String.Empty;
          m_sFileAlias = RuiEnvironment.FileCollection.BuildFileAlias(value);
        }
      }
    }

    public Guid ID { get { return m_GuidFile; } }

    public Guid PlugInID
    {
      get { return m_plugin_id; }
      set
      {
        // The file is marked modified only on a real change. During a read the mark is dropped.
        if (value != m_plugin_id)
        {
          m_plugin_id = value;
          IsModified = true;
        }
      }
    }

    public string FileAlias
    {
      get { return m_sFileAlias; }
    }

    public string FileFolder
    {
      get
      {
        // This is null when the file has no name yet.
        if (!string.IsNullOrEmpty(FileName))
        {
          return Path.GetDirectoryName(FileName);
        }
        return null;
      }
    }

    /// <summary>
    /// Get or set the default locale
    /// </summary>
    public uint DefaultLocale
    {
      get {return m_iDefaultLocale;}

      set
      {
        if (m_iDefaultLocale != value)
          IsModified = true;
        m_iDefaultLocale = value;
      }
    }

    /// <summary>
    /// Imports a toolbar and all of the toolbars this toolbar links to from an
    /// other file into this file
    /// </summary>
    /// <param name="tbSrc">toolbar to import from another file. This toolbar should not be from this file.</param>
    /// <returns>returns null if import was unsuccessful, otherwise returns the toolbar in this file which was imported from another file.</returns>
    public ToolBar ImportToolBarFromOtherFile(ToolBar tbSrc)
    {
      // The macro outputs are not needed for a whole-toolbar import and are dropped.
      ToolBar tbDest;
      Guid macLeftGuid, macRightGuid, macLeftLib, macRightLib;
      ImportToolBarOrItemFromOtherFile(tbSrc, null, out tbDest, out macLeftGuid, out macLeftLib, out macRightGuid, out macRightLib);
      return tbDest;
    }

    /// <summary>
    /// Imports a toolbar and all of the toolbars this toolbar links to from an
    /// other file into this file
    /// </summary>
    /// <param name="tbiSrc">toolbar item to import from another file. This toolbar should not be from this file.</param>
    /// <returns>
    /// returns null if import was unsuccessful or item did not link to a toolbar, otherwise returns the
    /// GUIDs of the toolbar, macro and bitmap ids which were imported from another toolbar. The GUIDs will be {toolbarguid, macroguid, bitmapguid}
    /// returne GUID array is by [3, 2]
    /// [0,0] single macro guid,     [0,1] single macro bitmap guid,
    /// [1,0] multi macro guid,      [1,1] multi macro bitmap guid
    /// [2,0] linked toolbar guid,   [2,1] empty
    /// </returns>
    public Guid[,] ImportToolBarItemFromOtherFile(ToolBarItem tbItemSrc)
    {
      // An array is returned only when at least one macro output is non-empty. Row 0 is the left
      // macro ID and its library ID, and row 1 is the right pair. Row 2 holds the first imported
      // toolbar, which is the item's linked toolbar because that toolbar is queued first.
      List<ToolBar> tbOut;
      Guid macLeftGuid, macRightGuid, macLeftLib, macRightLib;
      if (ImportToolBarOrItemFromOtherFile(null, tbItemSrc, out tbOut, out macLeftGuid, out macLeftLib, out macRightGuid, out macRightLib))
      {
        if (Guid.Empty != macLeftGuid || Guid.Empty != macRightGuid)
        {
          // tool bar item is marked to check for library guid, so macLeft and macRight id could be boolean items or macros.
          // so we need to check for something which would actually change in the toolbar item to see if we should figure out if
          // the imported command was a macro or not.

          var rc = new Guid[,]
            {
              { macLeftGuid,  macLeftLib},
              { macRightGuid, macRightLib},
              { (tbOut != null && tbOut.Count > 0 && tbItemSrc.LinkedToolBar != null) ? tbOut[0].ID : Guid.Empty, Guid.Empty}
            };
          return rc;
        }
      }
      return null;
    }


    /// <summary>
    /// Imports a toolbar and all of the toolbars this toolbar links to from an
    /// other file into this file
    /// </summary>
    /// <param name="tbSrc">toolbar to import from another file. This toolbar should not be from this file. tbiSrc must be null to use this parameter.</param>
    /// <param name="tbiSrc">toolbar item to import from another file. This toolbar item should not be from this file. tbiSrc must be null to use this parameter.</param>
    /// <param name="tbOut">This is filled with all of the toolbars contained in this file which were imported from another file. If this input was not a toolbar this will br null;</param>
    /// <param name="macLeftOut">This is the macro guid of the item in the toolbar specified in tbSrc. If a toolbar is being inported, this will hold the GUID which is a buttons is labled in the toolbar specified in tbSrc. If a toolbar item is being imported this is the left mouse click. If the toolbar is in the plugin library, the real guid will be the value of macLeftLibID.</param>
    /// <param name="macRightOut">This is the macro guid of the item to the right in the toolbar specified in tbSrc. If a toolbar is being inported, this will hold the GUID which is a buttons is labled in the toolbar specified in tbSrc. If a toolbar item is being imported this is the right mouse click. If the toolbar is in the plugin library, the real guid will be the value of macRightLibID.</param>
    /// <param name="macLeftLibOut">This guid returned is the guid of the plugin of the command specified in macGuidOut's return value, this could be the same as this file if the command is a self contained macro in this file. This guid is used for the Library Popup Menu option.</param>
    /// <param name="macRightLibOut">This guid returned is the guid of the plugin of the command specified in macGuidOut's return value, this could be the same as this file if the command is a self contained macro in this file. This guid is used for the Library Popup Menu option.</param>
    /// <returns>returns false if import was unsuccessful, otherwise returns true</returns>
    public bool ImportToolBarOrItemFromOtherFile(ToolBar tbSrc, ToolBarItem tbiSrc, out ToolBar tbOut,
                                                  out Guid macLeftOut, out Guid macLeftLibOut, out Guid macRightOut, out Guid macRightLibOut)
    {
      // A single toolbar is wrapped in a list. tbOut is the first imported toolbar, which is the
      // copy of tbSrc because linked toolbars are appended after it.
      List<ToolBar> tbs = null;
      if (tbSrc != null)
      {
        tbs = new List<ToolBar>();
        tbs.Add(tbSrc);
      }
      tbOut = null;
      List<ToolBar> tbOutList;
      bool rc = ImportToolBarOrItemFromOtherFile(tbs, tbiSrc, out tbOutList, out macLeftOut, out macLeftLibOut, out macRightOut, out macRightLibOut);
      if (rc && tbOutList != null && tbOutList.Count > 0)
      {
        tbOut = tbOutList[0];
      }

      return rc;
    }

    /// <summary>
    /// Imports a toolbar and all of the toolbars this toolbar links to from an
    /// other file into this file
    /// </summary>
    /// <param name="tbSrc">toolbar to import from another file. This toolbar should not be from this file. tbiSrc must be null to use this parameter.</param>
    /// <param name="tbiSrc">toolbar item to import from another file. This toolbar item should not be from this file. tbiSrc must be null to use this parameter.</param>
    /// <param name="tbOut">This is filled with all of the toolbars contained in this file which were imported from another file. If this input was not a toolbar this will br null;</param>
    /// <param name="macLeftOut">This is the macro guid of the item in the toolbar specified in tbSrc. If a toolbar is being inported, this will hold the GUID which is a buttons is labled in the toolbar specified in tbSrc. If a toolbar item is being imported this is the left mouse click.</param>
    /// <param name="macRightOut">This is the macro guid of the item to the right in the toolbar specified in tbSrc. If a toolbar is being inported, this will hold the GUID which is a buttons is labled in the toolbar specified in tbSrc. If a toolbar item is being imported this is the right mouse click.</param>
    /// <param name="macLeftLibOut">This guid returned is the guid of the plugin of the command specified in macGuidOut's return value, this could be the same as this file if the command is a self contained macro in this file. This guid is used for the Library Popup Menu option.</param>
    /// <param name="macRightLibOut">This guid returned is the guid of the plugin of the command specified in macGuidOut's return value, this could be the same as this file if the command is a self contained macro in this file. This guid is used for the Library Popup Menu option.</param>
    /// <returns>returns false if import was unsuccessful, otherwise returns true</returns>
    public bool ImportToolBarOrItemFromOtherFile(List<ToolBar> tbSrc, ToolBarItem tbiSrc, out List<ToolBar> tbOut,
                                                  out Guid macLeftOut, out Guid macLeftLibOut, out Guid macRightOut, out Guid macRightLibOut)
    {
      tbOut = new List<ToolBar>();
      macLeftOut = Guid.Empty;
      macLeftLibOut = Guid.Empty;
      macRightOut = Guid.Empty;
      macRightLibOut = Guid.Empty;

      Macro macLeft = null;
      Macro macRight = null;

      // The previous cursor is restored after the catch, so it comes back even when the import
      // throws.
      Cursor cur = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        RuiFile fileSrc = tbSrc != null && tbSrc.Count > 0 ? tbSrc[0].File : null;
        if (fileSrc == null && tbiSrc != null)
          fileSrc = tbiSrc.File;
        // An item that links to a toolbar also imports that toolbar, so the link can be rewired.
        if (tbSrc == null && tbiSrc != null && tbiSrc.LinkedToolBar != null)
        {
          tbSrc = new List<ToolBar>();
          tbSrc.Add(tbiSrc.LinkedToolBar);
        }

        // Importing from this same file, or from no file, does nothing and leaves every output
        // empty.
        if (fileSrc != null && ID != fileSrc.ID)
        {
          // These dictionaries map source IDs to destination IDs. A value of Guid.Empty means the
          // item is queued but not yet created in this file.
          Dictionary<Guid, Guid> dictToolbars = new Dictionary<Guid, Guid>();
          Dictionary<Guid, Guid> dictMacros = new Dictionary<Guid, Guid>();
          Dictionary<Guid, Guid> dictBitmaps = new Dictionary<Guid, Guid>();

          RuiFile tempFileSrc = null;
          if (tbSrc != null)
          {
            foreach (ToolBar tbCheck in tbSrc)
            {
              // make sure the toolbars being imported are not already in the library
              if (tbCheck != null)
              {
                if (tempFileSrc == null)
                  tempFileSrc = tbCheck.File;

                if (!dictToolbars.ContainsKey(tbCheck.ID))
                  dictToolbars.Add(tbCheck.ID, Guid.Empty);
              }
            }
          }

          List<ToolBar> tbWork = new List<ToolBar>();
          if(tbSrc != null)
            tbWork.AddRange(tbSrc);

          List<Macro> macros = new List<Macro>();

          if (tbiSrc != null)
          {
            macLeft = tbiSrc.LeftMacro;
            macRight = tbiSrc.RightMacro;

            // An item macro that belongs to another library is not copied. Its macro ID and
            // library ID are passed out unchanged instead.
            bool ignoreMacroLeftLib = (tbiSrc.LeftMacroLibraryID != Guid.Empty && tbiSrc.LeftMacroLibraryID != ID);
            bool ignoreMacroRightLib = (tbiSrc.RightMacroLibraryID != Guid.Empty && tbiSrc.RightMacroLibraryID != ID);

            // save off the macro info if we are importing the command proper, otherwise import the macro for a future specific easy import.
            if (ignoreMacroLeftLib)
            {
              macLeftLibOut = tbiSrc.LeftMacroLibraryID;
              macLeftOut = tbiSrc.LeftMacroID;
            }
            if (ignoreMacroRightLib)
            {
              macRightLibOut = tbiSrc.RightMacroLibraryID;
              macRightOut = tbiSrc.RightMacroID;
            }

            Macro[] macsLocal = {(ignoreMacroLeftLib ? null : macLeft), (ignoreMacroRightLib ? null : macRight)};
            foreach(Macro macWork in macsLocal)
              ImportMacroHelper(fileSrc, macWork, ref macros, ref dictMacros, ref dictBitmaps);
          }

          // tbWork grows while it is walked: each linked toolbar not yet seen is appended, so the
          // whole link graph is collected, breadth first. dictToolbars stops cycles and
          // duplicates. Example: A links B and B links A, so tbWork ends as A, B.
          for(int i=0; i<tbWork.Count; i++)
          {
            ToolBar tb = tbWork[i];
            for(int j=0; j<tb.Count; j++)
            {
              ToolBarItem tbi = tb.ItemFrom(j);
              if(tbi != null)
              {
                Macro[] macs = {(tbi.LeftMacroLibraryID == Guid.Empty || tbi.LeftMacroLibraryID == ID) ? tbi.LeftMacro : null,
                                (tbi.RightMacroLibraryID == Guid.Empty || tbi.RightMacroLibraryID == ID) ? tbi.RightMacro : null};

                foreach(Macro macWork in macs)
                {
                  ImportMacroHelper(fileSrc, macWork, ref macros, ref dictMacros, ref dictBitmaps);
                }

                ToolBar tbLink = tbi.LinkedToolBar;
                if (tbLink != null && !dictToolbars.ContainsKey(tbLink.ID))
                {
                  dictToolbars.Add(tbLink.ID, Guid.Empty);
                  tbWork.Add(tbLink);
                }
              }
            }
          }

          // now lets import alll the macros which weren't in the library already
          for (int i = 0; i < macros.Count; i++)
          {
            // A macro already imported earlier from the same source macro is reused rather than
            // cloned again. A clone gets a new ID, a name made unique by NewItemName, its
            // provenance, and its bitmap ID remapped (Guid.Empty when the bitmap was not copied).
            Macro m = Macros.ImportedItemFrom(fileSrc.ID, macros[i].ID);
            if (m != null)
            {
              dictMacros[macros[i].ID] = m.ID;
            }
            else
            {
              m = macros[i].Clone();
              if (m != null)
              {
                m.m_ImportedFromFile = fileSrc.ID;
                m.m_ImportedFromItem = macros[i].ID;
                m.TextString = Macros.NewItemName(m.TextString);
                m.CreateID();
                m.BitmapID = dictBitmaps.ContainsKey(m.BitmapID) ? dictBitmaps[m.BitmapID] : Guid.Empty;
                int iIndex = Macros.AddItem(m);
                if (iIndex >= 0)
                  dictMacros[macros[i].ID] = Macros.InternalFastItemFrom(iIndex).ID;
              }
            }
          }

          // For an item import, the outputs become the destination macro IDs once the macros
          // exist.
          if (macLeft != null && dictMacros.ContainsKey(macLeft.ID))
            macLeftOut = dictMacros[macLeft.ID];
          if (macRight != null && dictMacros.ContainsKey(macRight.ID))
            macRightOut = dictMacros[macRight.ID];

          // now loop through all of the toolbars and add them. If we change their guid we need to know
          // which ones are linked to toolbars
          for (int i = 0; i < tbWork.Count; i++)
          {
            ToolBar tbSrcWork = tbWork[i];
            ToolBar tbDestWork = tbSrcWork.Clone();

            if (tbDestWork != null)
            {
              tbDestWork.TextString = ToolBars.NewItemName(tbDestWork.TextString);
              tbDestWork.CreateID();
              tbDestWork.m_ImportedFromFile = fileSrc.ID;
              tbDestWork.m_ImportedFromItem = tbSrcWork.ID;
              tbDestWork.BitmapID = Guid.Empty;

              // Copy bitmaps
              if (tbSrcWork.BitmapID != Guid.Empty)
              {
                Bitmap bmp16 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, tbSrcWork.BitmapID, true);
                Bitmap bmp20 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Normal, tbSrcWork.BitmapID, true);
                Bitmap bmp24 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Large, tbSrcWork.BitmapID, true);
                if (bmp16 != null && bmp20 != null && bmp24 != null)
                {
                  Guid newID = Bitmaps.AddItem(bmp16, bmp20, bmp24);
                  if (newID != Guid.Empty)
                  {
                    dictBitmaps.Add(tbSrcWork.BitmapID, newID);
                    tbDestWork.BitmapID = newID;
                  }
                }
              }

              // This records the source-to-destination toolbar ID that the next pass uses to
              // rewrite LinkedToolBarID.
              dictToolbars[tbSrcWork.ID] = tbDestWork.ID;
            }

            tbWork[i] = tbDestWork;
          }

          // ok now every toolbar in the Library should be unique, lets add it
          Guid toolbarFileSrcID = tempFileSrc != null ? tempFileSrc.ID : (tbiSrc != null ? tbiSrc.File.ID : Guid.Empty);
          for (int i = 0; i < tbWork.Count; i++)
          {
            ToolBar tbWork2 = tbWork[i];
            if (tbWork2 != null)
            {
              for (int j = 0; j < tbWork2.Count; j++)
              {
                ToolBarItem tbi = tbWork2.ItemFrom(j);
                if (tbi != null)
                {
                  tbi.CreateID();
                  for (int k = 0; k < 2; k++)
                  {
                    Guid macScriptGuid = k < 1 ? tbi.LeftMacroLibraryID : tbi.RightMacroLibraryID;
                    Guid macScriptIDGuid = k < 1 ? tbi.LeftMacroID : tbi.RightMacroID;
                    Guid commandToUse = Guid.Empty;
                    if (macScriptGuid != Guid.Empty && macScriptGuid != toolbarFileSrcID)
                    {
                      commandToUse = macScriptIDGuid;
                    }
                    else if (macScriptIDGuid != Guid.Empty && dictMacros.ContainsKey(macScriptIDGuid))
                    {
                      commandToUse = dictMacros[macScriptIDGuid];
                    }

                    if (k < 1)
                      tbi.LeftMacroID = commandToUse;
                    else
                      tbi.RightMacroID = commandToUse;

                  }

                  // Links to toolbars that were not imported in this call are cleared rather than
                  // left pointing into the source file.
                  if (tbi.LinkedToolBarID != Guid.Empty && dictToolbars.ContainsKey(tbi.LinkedToolBarID))
                  {
                    tbi.LinkedToolBarID = dictToolbars[tbi.LinkedToolBarID];
                  }
                  else
                    tbi.LinkedToolBarID = Guid.Empty;
                }
              }
            }

            // tbOut receives the instance held by the collection, not the working clone, which is
            // disposed right after.
            int iImportedToolbar = ToolBars.AddItem(tbWork2);
            if (iImportedToolbar >= 0)
            {
              // this is critical to put at the end so we can retrieve the correct toolbar when we need it.
              tbOut.Add(ToolBars.InternalFastItemFrom(iImportedToolbar));
            }

            tbWork2.Dispose();
            tbWork[i] = null;
          }

        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }

      Cursor.Current = cur;

      return tbOut != null || Guid.Empty != macLeftOut || Guid.Empty != macRightOut;
    }

    /// <summary>
    /// Helper function to import macros used by toolbar items.
    /// </summary>
    /// <param name="fileSrc">Source file.</param>
    /// <param name="m">Macros to import from the source file.</param>
    /// <param name="macros">[out] Macros that were imported from the source file.</param>
    /// <param name="dictMacros">[out] Correspondence between source file macros and destination file macros.</param>
    /// <param name="dictBitmaps">[out] Correspondence between source file bitmaps and destintaion file bitmaps.</param>
    private void ImportMacroHelper(RuiFile fileSrc, Macro m, ref List<Macro> macros,
      ref Dictionary<Guid, Guid> dictMacros, ref Dictionary<Guid, Guid> dictBitmaps)
    {
      // Each source macro is handled once per import. If an earlier import of it exists but no
      // longer matches, its provenance is cleared so it stays as an ordinary macro of this file,
      // and a fresh copy is queued.
      if (m != null && !dictMacros.ContainsKey(m.ID))
      {
        // make sure the macro isn't already in the library with the same guid
        Macro macLib = Macros.ImportedItemFrom(fileSrc.ID, m.ID);
        if (macLib != null && !macLib.MacrosAreEqual(m, false))
        {
          macLib.m_ImportedFromFile = Guid.Empty;
          macLib.m_ImportedFromItem = Guid.Empty;
          macLib = null;
        }

        if (macLib != null)
        {
          dictMacros.Add(m.ID, macLib.ID);
        }
        else
        {
          macros.Add(m);
          dictMacros.Add(m.ID, Guid.Empty);

          // Each source bitmap is copied at most once. It is copied only when all three sizes can
          // be extracted.
          if (Guid.Empty != m.BitmapID && !dictBitmaps.ContainsKey(m.BitmapID))
          {
            Bitmap bmp16 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, m.BitmapID, true);
            Bitmap bmp20 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Normal, m.BitmapID, true);
            Bitmap bmp24 = fileSrc.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Large, m.BitmapID, true);
            if (bmp16 != null && bmp20 != null && bmp24 != null)
            {
              dictBitmaps.Add(m.BitmapID, Bitmaps.AddItem(bmp16, bmp20, bmp24));
            }
          }
        }
      }
    }

    /// <summary>
    /// Get or set if the RuiFile is a library file.
    /// </summary>
    /// <remarks>
    /// Library files do not have toolbars, toolbar groups,
    /// menus, or extend rhino menus.  They just have macros and bitmaps.
    /// </remarks>
    public bool IsLibraryFile { get; set; }
  }
}
