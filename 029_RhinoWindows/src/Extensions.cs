using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using Rhino;
using RhinoWindows.Runtime;

namespace RhinoWindows
{
  public static class Extensions
  {
    /// <summary>
    /// Creates a WindowInteropHelper with Rhino's main window is the owner 
    /// </summary>
    /// <param name="window">The window this extension method will operate off of</param>
    public static System.Windows.Interop.WindowInteropHelper MakeRhinoMainWindowTheOwner(this System.Windows.Window window)
    {
      return new System.Windows.Interop.WindowInteropHelper(window) { Owner = RhinoApp.MainWindowHandle() };
    }
    /// <summary>
    /// Get whether the window is modal or not.
    /// </summary>
    /// <param name="window">The window this extension method will operate off of</param>
    public static bool IsModal(this System.Windows.Window window)
    {
      // Reads the private WPF field that ShowDialog sets, since Window exposes no public modal
      // flag. The field name must match the running framework, otherwise this throws.
      var field_info = typeof(System.Windows.Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      if (field_info == null)
        throw new ApplicationException("IsModal is unable to access field");
      return (bool)field_info.GetValue(window);
    }
    /// <summary>
    /// Set whether the window is modal or not
    /// </summary>
    /// <param name="window">The window this extension method will operate off of</param>
    /// <param name="modal">Whether the window is modal</param>
    public static void SetIsModal(this System.Windows.Window window, bool modal)
    {
      // Writes the same private field ShowDialog uses, so IsModal and anything else reading that
      // field will see the new value.
      var field_info = typeof(System.Windows.Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      if (field_info==null)
        throw new ApplicationException("SetIsModal is unable to access field");
      field_info.SetValue(window, modal);
    }
    /// <summary>
    /// Applies a standard behavior to a window with a pick custom command button.
    /// "standard behavior" means that 
    /// the pick method is guaranteed to be called on the RhinoApp thread
    /// that called ShowModalDialog/Show/ShowSemiModal on the window,
    /// the owner window is made semi-transparent while the pick method is called,
    /// and the window is hidden while the pick method is called for modal windows.
    /// </summary>
    public static void PushPickButton(this System.Windows.Window window, EventHandler<EventArgs> pickFunction)
    {
      if (pickFunction == null)
        throw new ArgumentNullException("pickFunction");

      var wdform = RhinoWindows.Forms.WindowsInterop.ObjectAsIWin32Window(window);
      if (wdform == null)
        return;

      var winHandle = wdform.Handle;

      if (IntPtr.Zero == winHandle)
        return;

      // Modal windows are hidden and shown again through the native host, which returns a context
      // that must be passed back to RHC_PushPickButtonShow. Modeless windows are simply hidden and
      // shown.
      if (window.IsModal())
      {
        var pick_context = UnsafeNativeMethods.RHC_PushPickButtonHide(winHandle);
        if (pick_context == IntPtr.Zero)
          return;

        // A pick exception is reported, not rethrown, so the native show call after this block
        // always runs and the dialog comes back.
        try
        {
          // Flushes pending work and moves focus to the main window before picking, so picks go to
          // the viewports and not to the hidden dialog.
          RhinoApp.Wait();
          RhinoApp.SetFocusToMainWindow();
          pickFunction(window, EventArgs.Empty);
        }
        catch (Exception ex)
        {
          Rhino.Runtime.HostUtils.ExceptionReport(ex);
        }
        UnsafeNativeMethods.RHC_PushPickButtonShow(pick_context);
      }
      else
      {
        // Unlike the modal path, nothing catches an exception here, so a throwing pick leaves the
        // window hidden.
        window.Hide();
        RhinoApp.Wait();
        RhinoApp.SetFocusToMainWindow();
        pickFunction(window, EventArgs.Empty);
        window.Show();
       }
    }

    /// <summary>
    /// Settings live under "window-positions" and then under the window type's full name, in the
    /// plug-in that owns the type's assembly. Returns null when no plug-in owns the assembly or a
    /// child cannot be made.
    /// </summary>
    private static Rhino.PersistentSettings SettingsChildFromWindowType(Type type)
    {
      var plugin = Rhino.PlugIns.PlugIn.Find(type.Assembly);
      if (plugin == null)
        return null;
      var top = plugin.WindowPositionSettings.AddChild("window-positions");
      if (top == null)
        return null;
      // Hides these generated entries from the settings UI.
      top.HiddenFromUserInterface = true;
      var type_settings = top.AddChild(type.FullName);
      if (type_settings != null)
        type_settings.HiddenFromUserInterface = true;
      return type_settings;
    }

    /// <summary>
    /// Saves the window's position to application settings
    /// </summary>
    /// <param name="window">WPF window to save position of</param>
    public static void SavePosition(this System.Windows.Window window)
    {
      var type = window.GetType();
      var type_settings = SettingsChildFromWindowType(type);
      if (type_settings == null)
        return;

      // RestoreBounds holds the normal-state rectangle even while the window is minimized or
      // maximized. Casting to int truncates, so 10.7 is stored as 10.
      var rectangle = window.RestoreBounds;

      // Font family and size are saved alongside the bounds. RestorePosition rejects bounds saved
      // under a different font, because the layout size depends on the font.
      type_settings.SetString("FontFamily", window.FontFamily.Source);
      type_settings.SetDouble("FontSize", window.FontSize);
      type_settings.SetRectangle("RestoreBounds", System.Drawing.Rectangle.FromLTRB((int)rectangle.Left, (int)rectangle.Top, (int)rectangle.Right, (int)rectangle.Bottom));
   }

    /// <summary>
    /// Shifts the rectangle, without resizing it, so that it lies inside the screen that GetBounds
    /// picks for it. Right and bottom are clamped before left and top, so a rectangle larger than
    /// the screen ends up aligned to the top-left. For example, with screen 0..1920 and rect
    /// Left=1800 Width=300, the rectangle moves by -180 to Left=1620.
    /// </summary>
    static System.Drawing.Rectangle ForceToNearestScreen(System.Drawing.Rectangle rectangle)
    {
      var drawing_rect = new System.Drawing.Rectangle(rectangle.Location, rectangle.Size);
      var containing_rectangle = System.Windows.Forms.Screen.GetBounds(rectangle);

      if( drawing_rect.Right > containing_rectangle.Right)
        drawing_rect.Offset(containing_rectangle.Right - drawing_rect.Right, 0);

      if (drawing_rect.Bottom > containing_rectangle.Bottom)
        drawing_rect.Offset(0, containing_rectangle.Bottom - drawing_rect.Bottom);

      if (drawing_rect.Left < containing_rectangle.Left)
        drawing_rect.Offset(containing_rectangle.Left - drawing_rect.Left, 0);

      if (drawing_rect.Top < containing_rectangle.Top)
        drawing_rect.Offset(0, containing_rectangle.Top - drawing_rect.Top);

      return drawing_rect;
    }
    /// <summary>
    /// Restore the window to previous saved location based on the type, font family, and size of the window.
    /// </summary>
    /// <param name="window">The window to restore the window size of</param>
    /// <returns>true if position was available and was set</returns>
    public static bool RestorePosition(this System.Windows.Window window)
    {
      var type = window.GetType();
      var type_settings = SettingsChildFromWindowType(type);
      if (type_settings == null)
        return false;

      string font_family;
      if( !type_settings.TryGetString("FontFamily", out font_family))
        return false;

      double font_size;
      if (!type_settings.TryGetDouble("FontSize", out font_size))
        return false;

      System.Drawing.Rectangle rect;
      // An empty stored rectangle counts as no saved position.
      if (!type_settings.TryGetRectangle("RestoreBounds", out rect) || rect.IsEmpty)
        return false;

      if(font_family != window.FontFamily.Source || font_size != window.FontSize || rect.IsEmpty )
        return false;

      // The containing screen is grown by one pixel on each side, so a rectangle that exactly
      // touches a screen edge still passes Contains. A rectangle bigger than the screen fails this
      // check and the restore is declined.
      var rectContaining = System.Windows.Forms.Screen.GetBounds(rect);
      rectContaining.Inflate(1, 1);
      rect = ForceToNearestScreen(rect);
      if (!rectContaining.Contains(rect))
        return false;

      var wpf_rect = new System.Windows.Rect(rect.Left, rect.Top, rect.Width, rect.Height);

      // Manual placement is needed, otherwise WindowStartupLocation would override Top and Left
      // when the window is shown.
      window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
      window.Top = wpf_rect.Top;
      window.Left = wpf_rect.Left;
      // Size is restored only for resizable windows. Fixed-size windows keep their designed size
      // and only get their position.
      if (window.ResizeMode == System.Windows.ResizeMode.CanResize || window.ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip)
      {
        window.Width = wpf_rect.Width;
        window.Height = wpf_rect.Height;
      }

      // return true on success
      return true;
    }

    /// <summary>
    /// Adapts a WPF Window to SemiModalHelper. Native OK and Cancel requests are routed to the
    /// window's IsDefault and IsCancel buttons when those exist.
    /// </summary>
    class ShowSemiModalHelperWindow : SemiModalHelper
    {
      readonly Button m_default_button;
      readonly Button m_cancel_button;

      readonly System.Windows.Window m_window;

      private System.Windows.Forms.IWin32Window m_win32_window;

      public ShowSemiModalHelperWindow(System.Windows.Window window)
        :base(window)
      {
        m_window = window;
        // The buttons are searched once, at construction, so buttons added to the tree later are
        // never found.
        FindDefaultAndCancelButtons(window, ref m_default_button, ref m_cancel_button);
      }

      public override System.Windows.Forms.IWin32Window Win32Window
      {
        get
        {
          // The Win32 wrapper is cached after the first non-null result.
          if (m_win32_window != null)
            return m_win32_window;
          m_win32_window = (m_window == null)? null: RhinoWindows.Forms.WindowsInterop.ObjectAsIWin32Window(m_window);
          return m_win32_window;
        }
      }

      public override Nullable<bool> ShowDialog(object parent)
      {
        ConnectToWindow(parent);
        var rc = m_window.ShowDialog();
        return rc;
      }

      public override void OnCancel()
      {
        OnOkCancel(m_cancel_button, false);
      }

      public override void OnOk()
      {
        OnOkCancel(m_default_button, true);
      }

      public override bool IsVisible
      {
        get { return m_window.Visibility == System.Windows.Visibility.Visible; }
      }

      void ConnectToWindow(object parent)
      {
        var p_window = parent as System.Windows.Window;
        // A parent that is not a WPF Window is ignored, and the main application window becomes
        // the owner instead.
        if (p_window == null)
          m_window.MakeRhinoMainWindowTheOwner();
        else
          m_window.Owner = p_window;
      }

      void OnOkCancel(Button button, Nullable<bool> dialogResult)
      {
        // Invoking the button lets its own Click handlers set the result. Only when there is no
        // matching button does this set DialogResult and close directly.
        if (PressButton(button))
          return;
        m_window.DialogResult = dialogResult;
        m_window.Close();
      }

      static bool PressButton(Button button)
      {
        if (button == null)
          return false;
        var peer = new ButtonAutomationPeer(button);
        IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
        if (invokeProv != null)
          invokeProv.Invoke();
        return invokeProv != null;
      }
      /// <summary>
      /// Depth-first search that stops once both buttons are found, and keeps the first match of
      /// each. Only Panel children, Decorator children, ContentControl content, ItemsControl items
      /// and headers, and GridView column headers are searched, so buttons inside templates are not
      /// seen.
      /// </summary>
      static void FindDefaultAndCancelButtons(UIElement element, ref Button defaultButton, ref Button cancelButton)
      {
        if (element is null) return;
        if (defaultButton != null && cancelButton != null) return;

        var b = element as Button;
        if (!(b is null))
        {
          if (defaultButton is null)
          {
            // IsDefaulted also catches a button that currently acts as default because it has
            // focus.
            if (b.IsDefault || b.IsDefaulted)
              defaultButton = b;
          }

          if (cancelButton is null)
          {
            if (b.IsCancel)
              cancelButton = b;
          }

          // A Button's own content is not searched.
          return;
        }

        if (element is System.Windows.Controls.Panel)
        {
          var panel = element as System.Windows.Controls.Panel;
          foreach (var child in panel.Children)
            FindDefaultAndCancelButtons(child as UIElement, ref defaultButton, ref cancelButton);

          return;
        }

        if (element is System.Windows.Controls.Decorator)
        {
          var dec = element as System.Windows.Controls.Decorator;
          FindDefaultAndCancelButtons(dec.Child, ref defaultButton, ref cancelButton);
          return;
        }

        if (element is System.Windows.Controls.ContentControl)
        {
          var cc = element as System.Windows.Controls.ContentControl;

          FindDefaultAndCancelButtons(cc.Content as UIElement, ref defaultButton, ref cancelButton);

          return;
        }

        if (element is System.Windows.Controls.ItemsControl)
        {
          if (element is System.Windows.Controls.HeaderedItemsControl)
          {
            var hic = element as System.Windows.Controls.HeaderedItemsControl;
            FindDefaultAndCancelButtons(hic.Header as UIElement, ref defaultButton, ref cancelButton);
          }

          if (element is System.Windows.Controls.ListView)
          {
            // ListView has no header of its own, so also search its View property.
            FindDefaultAndCancelButtonsInViewBase(((System.Windows.Controls.ListView) element).View, ref defaultButton, ref cancelButton);
          }

          var ic = element as System.Windows.Controls.ItemsControl;
          foreach (var sub_item in ic.Items)
            FindDefaultAndCancelButtons(sub_item as UIElement, ref defaultButton, ref cancelButton);

          return;
        }
      }

      private static void FindDefaultAndCancelButtonsInViewBase(System.Windows.Controls.ViewBase view, ref Button defaultButton, ref Button cancelButton)
      {
        if (view is null)
          return;

        if (defaultButton != null && cancelButton != null)
          return;

        var gridView = view as System.Windows.Controls.GridView;
        if (gridView is null)
          return;

        foreach (var column in gridView.Columns)
        {
          if (column is null) continue;

          object columnHeader = column.Header;
          FindDefaultAndCancelButtons(columnHeader as UIElement, ref defaultButton, ref cancelButton);
        }
      }
    }

    /// <summary>
    /// Show Rhino WPF dialog that plays well with .NET windows.
    /// </summary>
    /// <param name="window">WPF window to show, this will have an interop helper created and the .DialogResult property will be used to signal the caller.</param>
    /// <param name="parent">If this is a Window object or a Window is passed in the the window will be owner else the window will not be an owned window (like being made owner of main Rhino window). </param>
    public static System.Nullable<bool> ShowSemiModal(this System.Windows.Window window, object parent)
    {
      if (window == null)
        throw new ArgumentNullException("window");

      var helper = new ShowSemiModalHelperWindow(window);
      // The native handle exists only once the window has rendered, so registration with the host
      // waits until ContentRendered.
      window.ContentRendered += (sender, args) => SemiModalHelper.SetHandle(sender);
      window.Closed += (sender, args) => SemiModalHelper.Done(sender);
      var rc = helper.DoModal(parent);
      return rc;
    }

  }
}
