/*
 * Adapts a document serial number and a run mode into the legacy command context, and looks up the
 * document through a native call only when it is read.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete]
  public class MRhinoCommandContext : IRhinoCommandContext
  {
    internal uint m_docSerialNumber;
    internal IRhinoCommandContext.COMMAND_STYLE m_commandstyle;

    internal MRhinoCommandContext(uint docSerialNumber, global::Rhino.Commands.RunMode mode)
    {
      m_docSerialNumber = docSerialNumber;
      m_commandstyle = IRhinoCommandContext.COMMAND_STYLE.interactive_ui;
      // Any mode other than Interactive maps to script_ui, so a Scripted run, for example, makes
      // IsInteractive() return false.
      if( mode!=global::Rhino.Commands.RunMode.Interactive )
        m_commandstyle = IRhinoCommandContext.COMMAND_STYLE.script_ui;
    }

    public virtual IRhinoCommandContext.COMMAND_STYLE m_style
    {
      get{ return m_commandstyle; }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsInteractive()
    {
      return m_commandstyle == IRhinoCommandContext.COMMAND_STYLE.interactive_ui;
    }

    /// <summary>
    /// <para>Document that contains the command-line interface through which the
    /// user will be calling your commands.</para>
    /// </summary>
    public MRhinoDoc m_doc
    {
      get
      {
        unsafe {
          // The document is looked up by serial number on every get, so each read gives a new
          // MRhinoDoc wrapper, or null when no native document matches.
          CRhinoDoc* pDoc = MRhinoCppCommandContext.MRhinoCppCommandContext_m_doc(m_docSerialNumber);
          if( pDoc!=null )
            return new MRhinoDoc(pDoc, false, this);
        }
        return null;
      }
    }

  };
}
