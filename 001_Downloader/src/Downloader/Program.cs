/*
 * Downloads the bytes at a source URI given on the command line and writes them to a local file,
 * reporting each step in colored console text. Main reads the arguments, checks that both a source
 * and a target were found, downloads, then writes the file, returning early after printing an
 * error if any step fails. A pause flag, cleared by a SILENT argument, is passed into the Write
 * helpers, which print a message and can wait for a key press before continuing or exiting.
 */
using System;
using System.Net;
using System.IO;

namespace Downloader
{
  class Program
  {
    static void Main(string[] args)
    {
      // Set up user interface
      Console.BackgroundColor = ConsoleColor.Black;
      Console.ForegroundColor = ConsoleColor.White;
      // With no arguments at all, only an error is shown and Main ends without downloading.
      if (args == null || args.Length == 0)
      {
        WriteError("Please don't run this application again.", true); 
      } else 
      {
        // Generate consistent user information.
        WriteMessage("Grasshopper(r) downloader utility", false);
        WriteMessage("This application will attempt to download data from a specific Uri and store it in a local file.", false);
        WriteComment("Copyright (c) 2013, Example Software Ltd");
        // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this prints 32 or 64.
        WriteComment("This application is running in " + (IntPtr.Size * 8) + "-bit mode.");
        Console.WriteLine(); Console.WriteLine();

        // Parse incoming parameters.
        String source = null;
        String target = null;
        // Pausing stays on unless a SILENT argument appears anywhere in the list, matched
        // case-insensitively.
        Boolean pause = true;

        // The first non-blank, non-SILENT argument becomes the source and every later one
        // overwrites the target, so with "a b c" the target ends up as "c".
        foreach (var parameter in args)
        {
          if (String.IsNullOrWhiteSpace(parameter)) { continue; }

          // Parse custom flags.
          if (parameter.Equals("SILENT", StringComparison.OrdinalIgnoreCase))
          {
            pause = false;
            continue;
          }

          // Parse source & target fields.
          if (source == null) 
          { source = parameter; }
          else 
          { target = parameter; }
        }

        // Check invariants.
        if (source == null) { WriteError("The source argument was not correctly specified.", pause); return; }
        if (target == null) { WriteError("The target argument was not correctly specified.", pause); return; }

        WriteMessage("Source: " + source, false);
        WriteMessage("Target: " + target, false);
        Console.WriteLine();

        // Download data.
        Byte[] data = null;
        try
        {
          WriteMessage("Attempting to download remote data...", false);
          WebClient client = new WebClient();
          // A bad URI or failed request throws here, and the catch prints the exception chain and
          // exits.
          data = client.DownloadData(source);
        }
        catch (Exception ex)
        {
          WriteError("An error occured during data downloading", pause, ex);
          return;
        }

        if (data == null) { WriteError("Source data could not be downloaded.", pause); return; }
        // Worked example: 1572864 bytes prints as 1536.0KB and 1.5MB.
        WriteMessage(String.Format("Downloaded {0} bytes ({1:0.0}KB, {2:0.0}MB)", data.Length, data.Length / 1024.0, data.Length / 1048576.0), false);

        // Save local file.
        try
        {
          WriteMessage("Attempting to write local data...", false);
          File.WriteAllBytes(target, data);
          // This is the one WriteMessage call that passes the pause flag, so an interactive run
          // waits for a key after a successful write.
          WriteMessage("Write successful", pause);
        }
        catch (Exception ex)
        {
          WriteError("An error occured during local writing", pause, ex);
          return;
        }
      }
    }


    private static void WriteComment(String message)
    {
      ConsoleColor originalColor = Console.ForegroundColor;
      Console.ForegroundColor = ConsoleColor.Gray;
      Console.WriteLine(message);
      Console.ForegroundColor = originalColor;
    }
    /// <summary>
    /// Prints in white and, when pause is set, waits for a key without echoing it, then restores
    /// the previous foreground color.
    /// </summary>
    private static void WriteMessage(String message, Boolean pause)
    {
      ConsoleColor originalColor = Console.ForegroundColor;
      Console.ForegroundColor = ConsoleColor.White;
      Console.WriteLine(message);
      if (pause)
      {
        Console.ForegroundColor = ConsoleColor.White;
        Console.WriteLine("Press any key to continue");
        Console.ReadKey(true);
      }
      Console.ForegroundColor = originalColor;
    }
    private static void WriteWarning(String message, Boolean pause)
    {
      ConsoleColor originalColor = Console.ForegroundColor;
      Console.ForegroundColor = ConsoleColor.Yellow;
      Console.WriteLine(message);
      if (pause)
      {
        Console.ForegroundColor = ConsoleColor.White;
        Console.WriteLine("Press any key to continue");
        Console.ReadKey(true);
      }
      Console.ForegroundColor = originalColor;
    }
    private static void WriteError(String message, Boolean pause)
    {
      WriteError(message, pause, null);
    }
    /// <summary>
    /// Prints the message in red, then the type name and message of the exception and of each inner
    /// exception, outermost first; unlike the other helpers it leaves the foreground color changed.
    /// </summary>
    private static void WriteError(String message, Boolean pause, Exception ex)
    {
      Console.ForegroundColor = ConsoleColor.Red;
      Console.WriteLine(message);
      while (ex != null)
      {
        Console.WriteLine(" T:" + ex.GetType().Name);
        Console.WriteLine(" M:" + ex.Message);
        ex = ex.InnerException;
      }
      if (pause)
      {
        Console.ForegroundColor = ConsoleColor.White;
        Console.WriteLine();
        Console.WriteLine("Press any key to exit");
        Console.ReadKey(true);
      }
    }
  }
}
