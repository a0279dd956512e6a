using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

/// <summary>
/// Set m_bWriteLog to true to allow one log. The first write clears it, so later exceptions never
/// overwrite the file.
/// </summary>
abstract class UnhandledExceptionLogger
{
  public static bool m_bWriteLog;
  /// <summary>
  /// Writes an exception to the current user's desktop directory.
  /// If for any reason the file write or information retrieval 
  /// fails, an exception is not thrown.
  /// </summary>
  /// <param name="title">Title of the error. A descriptive sentence normally.</param>
  /// <param name="sender">Object which initiated the Unhandled exception.</param>
  /// <param name="ex">The exception that is to be written.</param>
  private static void WriteException(string title, Object sender, Exception ex)
  {
    StreamWriter file = null;
    Exception temp_ex = null;

    temp_ex = null;

    if( m_bWriteLog ) {
      // Cleared before the write is tried, so a failed write still counts as the one allowed log.
      m_bWriteLog = false;

      // Save log to desktop
      string filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
      // The same file name is used every time, so an existing file from an earlier crash is
      // replaced.
      filename = System.IO.Path.Combine(filename, "RhinoDotNetCrash.txt");

      file = null;
      try
      {
	file = new StreamWriter(filename);
	file.WriteLine(title);
	file.WriteLine();
	
	if (sender != null)
	  file.WriteLine("SENDER: {0}\n", sender);
	
	if (ex != null)
	  {
	    Type ex_type = ex.GetType();
	    if( ex_type != null )
	      file.WriteLine("EXCEPTION: " + ex_type.ToString());
	    else
	      file.WriteLine("EXCEPTION");

	    file.WriteLine("MESSAGE: " + ex.Message);
	    file.WriteLine("SOURCE: " + ex.Source);
	    file.WriteLine("CALL STACK");
	    file.Write(ex.StackTrace);
	    
	    // At most 10 inner exceptions are written, which keeps a very long or looping
	    // InnerException chain from running on without end.
	    int i;
	    for( i = 0, temp_ex = ex.InnerException; 
		 i<10 && temp_ex != null; 
		 i++, temp_ex=temp_ex.InnerException )
	      {
		// write inner exception
		file.WriteLine();
		file.WriteLine("INNER EXCEPTION");
		file.WriteLine("MESSAGE: " + temp_ex.Message);
		file.WriteLine("SOURCE: " + temp_ex.Source);
		file.WriteLine("CALL STACK");
		file.Write(temp_ex.StackTrace);
	      }
	  }
	else
	  {
	    // no exception info available. attempt to write the current stack trace.
	    file.WriteLine("NO EXCEPTION DATA - Attempting to retrieve stack trace");
	    // With no exception object there is no stack trace to read from, so the stack of the
	    // logging call itself is written.
	    file.Write(System.Environment.StackTrace);
	  }

      }
      catch(Exception) 
      {
	// simply ignore problems writing file
      }
      finally
      {
	// make sure we close the file nicely
	if( file != null )
	  file.Close();
      }
    }
  }

  /// <summary>
  /// Callback function for Application::ThreadException events.
  /// </summary>
  /// <param name="sender">Object which initiated the Thread exception</param>
  /// <param name="args">The arguments for the Thread exception</param>
  public static void UnhandledThreadException(Object sender, ThreadExceptionEventArgs args)
  {
    Exception ex = null;

    if( args != null )
      ex = args.Exception;

    // The exception is rethrown after logging, so this handler records the failure but does not
    // swallow it.
    WriteException("System::Windows::Forms::Application::ThreadException event occured", sender, ex);

    if (ex != null)
      throw ex;
    else
      throw new Exception("UnhandledThreadException from Rhino.NET");
  }


  /// <summary>
  /// Callback function for AppDomain::UnhandledException events 
  /// </summary>
  /// <param name="sender">Domain in which the exception originated</param>
  /// <param name="args">Arguments defining the exception</param>

  public static void UnhandledDomainException(Object sender, UnhandledExceptionEventArgs args)
  {
    // ExceptionObject may not be an Exception, in which case ex stays null and a generic exception
    // is thrown after logging.
    Exception ex = null;
	
    if( args != null )
      ex = args.ExceptionObject as Exception;

    WriteException("System::AppDomain::CurrentDomain->UnhandledException event occured", sender, ex);
	
    if (ex != null)
      throw ex;
    else
      throw new Exception("UnhandledDomainException from Rhino.NET");
  }
}
