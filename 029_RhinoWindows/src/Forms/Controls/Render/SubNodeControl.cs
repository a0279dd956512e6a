/*
 * Wraps a native sub-node control in a WinForms control. Each property keeps a managed backing
 * field. Once the window handle exists, a native object is created for that handle and the setters
 * forward their values to it. Before that, and in the designer, values only sit in the fields, and
 * OnHandleCreated pushes them all across in one pass, so properties set early still take effect.
 * Getters for values the native side can change read them back and refresh the field. In design
 * mode the control draws a placeholder layout instead of the native UI.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Rhino;
using Rhino.Runtime.InteropWrappers;

namespace RhinoWindows.Forms.Controls.Render
{
  public class SubNodeControl : Control
  {
    /// <summary>
    /// Native object for this control. It is zero until OnHandleCreated creates it and is reset to
    /// zero after deletion in Dispose. PointerInitialized tests it before every native call except
    /// the one in SyncIsCheckedState, which checks it directly.
    /// </summary>
    IntPtr m_pointer = IntPtr.Zero;
    bool PointerInitialized { get { return IntPtr.Zero != m_pointer; } }
    bool InDesignMode
    {
      get
      {
        var type = GetType();
        // DesignMode is looked up by reflection, including non-public members. If no such property
        // is found the result is false, so the control behaves as it does at run time.
        var method = type.GetProperty("DesignMode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
        if (null == method)
          return false;
        return (bool)method.GetValue(this, null);
      }
    }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The native object is deleted once and the pointer zeroed, so later property calls
            // stop reaching it.
            if (m_pointer != IntPtr.Zero)
            {
                UnsafeNativeMethods.CRhRdkSubNodeCtrl_Delete(m_pointer);
                m_pointer = IntPtr.Zero;
            }
        }
    const int WM_CTLCOLORSTATIC = 0x0138;
    const int WM_GETFONT = 0x0031;

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      // No native object is made in the designer, so PointerInitialized stays false and OnPaint
      // draws the placeholder.
      if (InDesignMode)
        return;
      IntPtr hWnd = Handle;
      // The native object must exist before the cached field values below can be pushed to it.
      m_pointer = UnsafeNativeMethods.CRhRdkSubNodeCtrl_Create(hWnd);

      // Initialize default values
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetChildSlotName(m_pointer, m_child_slot_name ?? string.Empty);
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetCheckEnabled(m_pointer, m_check_box_enabled);
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_ShowCheck(m_pointer, m_show_check_box);
      // This sends the nullable checked state in the native -1/0/1 form.
      SyncIsCheckedState();
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_ShowAmount(m_pointer, m_show_amount_edit_control);
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmount(m_pointer, m_amount);
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmountVaries(m_pointer, m_amount_value_varies);
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmountEnabled(m_pointer, m_amount_value_enabled);

      // The native control gets a GDI font handle created from the current managed Font.
      IntPtr hFont = Font.ToHfont();
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetControlFont(m_pointer, hFont);
      // The background colour comes from the native content UI setting and is applied both to
      // BackColor and to the native control. Assigning BackColor can also raise
      // OnBackColorChanged, which sends the colour again because the pointer is already set.
      int background_color = UnsafeNativeMethods.Rdk_ContentUiBackgroundColor();
      var c = Color.FromArgb(background_color);
      this.BackColor = c;
      UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetBackgroundColor(m_pointer, background_color);
    }
      protected override void OnPaintBackground(PaintEventArgs pevent)
      {
        if (InDesignMode)
        {
          // Design-time placeholder: a dark fill with a border stands in for the native
          // background.
          pevent.Graphics.FillRectangle(SystemBrushes.ControlDark, ClientRectangle);
          pevent.Graphics.DrawRectangle(SystemPens.ControlText, ClientRectangle);
        }
        else
          base.OnPaintBackground(pevent);
      }
      protected override void OnPaint(PaintEventArgs e)
      {
        if (InDesignMode)
        {
          var back_color = this.BackColor;
          using (var back_brush = new SolidBrush(back_color))
          {
            e.Graphics.FillRectangle(back_brush, ClientRectangle);
          }

          // Example for a 200x24 client: the outline is 199x23, and the check box is at (2,2) with
          // size 19x19, so its right edge is 21.
          var overall_rect = new Rectangle(0, 0, ClientRectangle.Width- 1, ClientRectangle.Height- 1);
          var border_pen = Enabled ? SystemPens.ControlText : SystemPens.GrayText;
          e.Graphics.DrawRectangle(border_pen, overall_rect);
          var check_rect = new Rectangle(2, 2, overall_rect.Height - 4, overall_rect.Height - 4);
          if (ShowCheckBox)
            e.Graphics.DrawRectangle(CheckBoxEnabled ? SystemPens.ControlText : SystemPens.GrayText, check_rect);

          // Continuing the example, edit_width is (int)(199*0.25)=49, so edit_rect starts at
          // x=199-49-2=148 and ends at 197.
          var edit_width = (int)(overall_rect.Width * .25);
          var edit_rect = new Rectangle(overall_rect.Right - edit_width - 2, check_rect.Top, edit_width, check_rect.Height);
          if (ShowAmountEditControl)
            e.Graphics.DrawRectangle(CheckBoxEnabled ? SystemPens.ControlText : SystemPens.GrayText, edit_rect);

          // The label runs from 23 (check box shown) to 148 (amount edit shown), giving width 125.
          // With the edit hidden the label ends at 197+2=199. Math.Max keeps the width at zero or
          // more on very narrow controls.
          var label_rect = new Rectangle(ShowCheckBox ? check_rect.Right + 2 : check_rect.Left, check_rect.Top,
              Math.Max(0, (ShowAmountEditControl ? edit_rect.Left : edit_rect.Right + 2) - (ShowCheckBox ? check_rect.Right + 2 : check_rect.Left)), check_rect.Height);
          TextRenderer.DrawText(e.Graphics, "(empty - click to assign)", Font, label_rect,
            Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        back_color, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        else
          base.OnPaint(e);
      }
      protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
      // The native control relays itself out to the new client size, and Refresh then repaints at
      // once.
      if (InDesignMode || !PointerInitialized)
        return;
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_OnSizeChanged(m_pointer, this.ClientRectangle.Width, this.ClientRectangle.Height);
            Refresh();
        }
      protected override void WndProc(ref Message m)
        {
            // While the native object exists, WM_GETFONT is answered with the native font handle.
            // WM_CTLCOLORSTATIC is answered with the native brush after the current BackColor is
            // synced. The base is skipped for these two so it cannot overwrite m.Result. All other
            // messages, and every message before creation, go to the base.
            bool callbase = true;
            if (PointerInitialized)
            {
                int message = m.Msg;
                if (message == WM_GETFONT)
                {
                    m.Result = UnsafeNativeMethods.CRhRdkSubNodeCtrl_GetControlFont(m_pointer);
                    callbase = false;
                }
                else if (message == WM_CTLCOLORSTATIC)
                {
                    int background_color = BackColor.ToArgb();
                    UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetBackgroundColor(m_pointer, background_color);
                    m.Result = UnsafeNativeMethods.CRhRdkSubNodeCtrl_GetBackgroundBrush(m_pointer);
                    callbase = false;
                }
            }
            if (callbase)
                base.WndProc(ref m);
        }
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // No colour is sent before the native object exists. OnHandleCreated later sets
            // BackColor from the content UI colour anyway.
            if (!PointerInitialized)
                return;
            int background_color = BackColor.ToArgb();
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetBackgroundColor(m_pointer, background_color);
            if (Visible)
                Refresh();
        }
      protected override void OnFontChanged(EventArgs e)
      {
        base.OnFontChanged(e);
        if (!PointerInitialized)
          return;
        // A new font handle is created and sent on every font change once the native object
        // exists.
        IntPtr hFont = Font.ToHfont();
        UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetControlFont(m_pointer, hFont);
        if (Visible)
          Refresh();
      }
      /// <summary>
      /// Hidden from designer serialization. Unlike the cached properties, this value has no
      /// backing field: the getter returns Guid.Empty and the setter does nothing until the handle
      /// has been created.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Guid ParentInstanceId
      {
        get
        {
          if (!PointerInitialized)
            return Guid.Empty;
          return UnsafeNativeMethods.CRhRdkSubNodeCtrl_ParentInstanceId(m_pointer);
        }
        set
        {
          if (!PointerInitialized)
            return;
          UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetParentInstanceId(m_pointer, value);
        }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Guid[] ParentInstanceList
      {
        set
        {
          if(!PointerInitialized)
            return;
          // A null list is sent as count 0 together with the null array.
          int count = value == null ? 0 : value.Length;
          UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetParentInstanceIdList(m_pointer, count, value);
        }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool Varies
      {
        get
        {
          // Without a native object this always reports false.
          if (!PointerInitialized)
            return false;
          return UnsafeNativeMethods.CRhRdkSubNodeCtrl_Varies(m_pointer);
        }
      }

      string m_child_slot_name;
      public string ChildSlotName
      {
        get
        {
          // The name is read into a native string holder and cached, so the last value survives if
          // the native object goes away.
          if(PointerInitialized)
          {
            using (var sh = new StringHolder())
            {
              IntPtr pString = sh.NonConstPointer();
              UnsafeNativeMethods.CRhRdkSubNodeCtrl_ChildSlotName(m_pointer, pString);
              m_child_slot_name = sh.ToString();
            }
          }
          
          return m_child_slot_name;
        }
        set
        {
          // Null is stored as null but sent to the native side as an empty string.
          m_child_slot_name = value;
          if(PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetChildSlotName(m_pointer, m_child_slot_name ?? string.Empty);
        }
      }

      bool m_show_check_box = false;
      public bool ShowCheckBox
      {
        get { return m_show_check_box; }
        set
        {
          m_show_check_box = value;
          // Without a native object, a design-time change only repaints the placeholder, which
          // reads the field.
          if (PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_ShowCheck(m_pointer, m_show_check_box);
          else if (InDesignMode) // designtime hack
            Refresh();
        }
      }

      bool m_check_box_enabled = false;
      public bool CheckBoxEnabled
      {
        get
        {
          // Reading back from the native side keeps the field current if the native control
          // changed it.
          if (PointerInitialized)
            m_check_box_enabled = UnsafeNativeMethods.CRhRdkSubNodeCtrl_CheckEnabled(m_pointer);
          return m_check_box_enabled;
        }
        set
        {
          m_check_box_enabled = value;
          if (PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetCheckEnabled(m_pointer, m_check_box_enabled);
        }
      }

      /// <summary>
      /// Tri-state: null means the native state was negative.
      /// </summary>
      bool? m_is_checked = false;
      public bool? IsChecked
      {
        get
        {
          if(PointerInitialized)
          {
            // Native state mapping, e.g. -1 gives null, 0 gives false and 1 gives true.
            int state = UnsafeNativeMethods.CRhRdkSubNodeCtrl_GetCheck(m_pointer);
            if(state < 0)
              m_is_checked = null;
            else
              m_is_checked = (state>0);
        }
          return m_is_checked;
        }
        set
        {
          m_is_checked = value;
          SyncIsCheckedState();
        }
      }
      private void SyncIsCheckedState()
      {
        if (IntPtr.Zero == m_pointer)
          return;

        // Example: true sends 1, false sends 0 and null sends -1, matching the getter's mapping.
        int state = m_is_checked.HasValue ? ((m_is_checked.Value) ? 1 : 0) : -1;
        UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetCheck(m_pointer, state);
      }
      
      bool m_show_amount_edit_control = false;
      public bool ShowAmountEditControl
      {
        get { return m_show_amount_edit_control; }
        set
        {
          m_show_amount_edit_control = value;
          if (PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_ShowAmount(m_pointer, m_show_amount_edit_control);
          else if (InDesignMode) // designtime hack
            Refresh();
        }
      }

      /// <summary>
      /// The default of 1.0 is what OnHandleCreated sends if nothing was set earlier.
      /// </summary>
      double m_amount = 1.0;
      public double AmountValue
      {
        get
        {
          if (PointerInitialized)
            m_amount = UnsafeNativeMethods.CRhRdkSubNodeCtrl_GetAmount(m_pointer);
          return m_amount;
        }
        set
        {
          m_amount = value;
          if(PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmount(m_pointer, m_amount);
      }
      }

      /// <summary>
      /// Like AmountValueEnabled below, the getter refreshes the field from the native side
      /// whenever the native object exists.
      /// </summary>
      bool m_amount_value_varies = false;
      public bool AmountValueVaries
      {
        get
        {
          if (PointerInitialized)
            m_amount_value_varies = UnsafeNativeMethods.CRhRdkSubNodeCtrl_AmountVaries(m_pointer);
          return m_amount_value_varies;
        }
        set
        {
          m_amount_value_varies = value;
          if (PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmountVaries(m_pointer, m_amount_value_varies);
        }
      }

      bool m_amount_value_enabled = false;
      public bool AmountValueEnabled
      {
        get
        {
          if (PointerInitialized)
            m_amount_value_enabled = UnsafeNativeMethods.CRhRdkSubNodeCtrl_AmountEnabled(m_pointer);
          return m_amount_value_enabled;
        }
        set
        {
          m_amount_value_enabled = value;
          if (PointerInitialized)
            UnsafeNativeMethods.CRhRdkSubNodeCtrl_SetAmountEnabled(m_pointer, m_amount_value_enabled);
        }
      }

    }
}
