using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace RhinoWindows.Forms.Help
{
  /// <summary>
  /// Links controls to help topics. F1 on a linked control opens its help topic or shows the
  /// context help form.
  /// </summary>
  public class HelpComponent : System.ComponentModel.Component
  {
    public static HelpComponent New(Control control, string sHelpTopicID, bool bDoRhinoHelp, IContainer container)
    {
      return new HelpComponent(control, sHelpTopicID, bDoRhinoHelp, container);
    }

    private Dictionary<Control, string> m_HelpDictionary = new Dictionary<Control, string>();
    private Dictionary<Control, string> m_RhinoHelpDictionary = new Dictionary<Control, string>();
    private HelpContextForm m_HelpContextForm = null;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private HelpComponent(Control control, string sHelpTopicID, bool bDoRhinoHelp, IContainer container)
    {
      if (null == control)
        throw new ArgumentNullException("control");

      if (null == container)
        throw new ArgumentNullException("container");

      // The container owns this component, so disposing the container also disposes it and closes
      // any open context help form.
      container.Add(this);
      InitializeComponent();

      if (bDoRhinoHelp)
        AddRhinoHelpRequest(control, sHelpTopicID);
      else
        AddHelpRequest(control, sHelpTopicID);
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // The dictionaries are set to null after clearing, so the Add and Show methods must not be
      // called after Dispose.
      base.Dispose(disposing);

      if (null != m_HelpContextForm)
      {
        m_HelpContextForm.CloseHelpContextForm();
      }
      m_HelpContextForm = null;

      m_HelpDictionary.Clear();
      m_HelpDictionary = null;

      m_RhinoHelpDictionary.Clear();
      m_RhinoHelpDictionary = null;
    }

    public void AddHelpRequest(Control control, string sHelpTopicID)
    {
      if (null != control && !String.IsNullOrEmpty(sHelpTopicID))
      {
        // A control already listed just gets its topic replaced. HelpRequested is hooked only on
        // the first add, so a single F1 never runs the handler twice.
        if (m_HelpDictionary.ContainsKey(control))
        {
          m_HelpDictionary[control] = sHelpTopicID;
        }
        else
        {
          m_HelpDictionary.Add(control, sHelpTopicID);
          control.HelpRequested += this.OnHelpRequested;
        }
      }
    }

    /// <summary>
    /// A control in both dictionaries has one handler from each, so OnHelpRequested runs twice per
    /// F1.
    /// </summary>
    public void AddRhinoHelpRequest(Control control, string sHelpTopicID)
    {
      if (null != control && !String.IsNullOrEmpty(sHelpTopicID))
      {
        if (m_RhinoHelpDictionary.ContainsKey(control))
        {
          m_RhinoHelpDictionary[control] = sHelpTopicID;
        }
        else
        {
          m_RhinoHelpDictionary.Add(control, sHelpTopicID);
          control.HelpRequested += this.OnHelpRequested;
        }
      }
    }

    public bool ShowHelp(Control control, Point screen_point)
    {
      bool rc = false;
      try
      {
        // Check if the control is in the Dictionary
        if ((null != control) && m_HelpDictionary.ContainsKey(control))
        {
          // The context form is created on first use and then reused. Dispose closes it.
          if (null == m_HelpContextForm)
            m_HelpContextForm = new HelpContextForm();

          if (null != m_HelpContextForm)
            rc = m_HelpContextForm.ShowHelp(m_HelpDictionary[control], screen_point);
        }
      }
      catch (Exception /*ex*/)
      {
      }

      return rc;
    }

    public bool ShowRhinoHelp(Control control, Point screen_point)
    {
      bool rc = false;

      if ((null != control) && m_RhinoHelpDictionary.ContainsKey(control))
        rc = HelpDictionary.Dictionary.DoHelp(m_RhinoHelpDictionary[control]);

      return rc;
    }

    /// <summary>
    /// This is the event that is raised when the user presses F1 while a form or control has focus. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // This event is raised when a form or control is active.
      // Rhino help is tried first, then the context help form.
      // The mouse position is passed to position the context help
      // in the vicinity of where the user clicked the mouse
      Control control = sender as Control;
      // Short-circuit: the context help form is tried only when Rhino help returns false.
      if (null != control)
        hlpevent.Handled = ((ShowRhinoHelp(control, hlpevent.MousePos) || ShowHelp(control, Cursor.Position)));
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
