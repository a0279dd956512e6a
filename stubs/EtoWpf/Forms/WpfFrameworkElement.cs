// Stand-in for the Eto.Wpf base handler of controls drawn by a WPF element; keeps values, draws nothing itself.
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.Wpf.Forms
{
  public abstract class WpfFrameworkElement<TControl, TWidget, TCallback> : WidgetHandler<TControl, TWidget, TCallback>, Control.IHandler
    where TControl : System.Windows.FrameworkElement
    where TWidget : Control
    where TCallback : Control.ICallback
  {
    protected virtual Size DefaultSize { get { return Size.Empty; } }
    public virtual bool UseMousePreview { get { return false; } }
    public virtual Color BackgroundColor { get; set; }
    public Size Size { get; set; }
    public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
    public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
    public bool Enabled { get { return Control.IsEnabled; } set { Control.IsEnabled = value; } }
    public bool HasFocus { get { return Control.IsFocused; } }
    public bool Visible { get { return Control.Visibility == System.Windows.Visibility.Visible; } set { Control.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; } }
    public IEnumerable<string> SupportedPlatformCommands { get { return Enumerable.Empty<string>(); } }
    public Point Location { get; set; }
    public string ToolTip { get; set; }
    public Cursor Cursor { get; set; }
    public int TabIndex { get; set; }
    public bool TabStop { get; set; }
    public IEnumerable<Control> VisualControls { get { return Enumerable.Empty<Control>(); } }
    public bool AllowDrop { get; set; }
    public bool IsMouseCaptured { get { return false; } }
    public ContextMenu ContextMenu { get; set; }
    public void Invalidate(bool invalidateChildren) { Control.InvalidateVisual(); }
    public void Invalidate(Rectangle rect, bool invalidateChildren) { Control.InvalidateVisual(); }
    public void SuspendLayout() { }
    public void ResumeLayout() { }
    public void Focus() { Control.Focus(); }
    public void OnPreLoad(EventArgs e) { }
    public void OnLoad(EventArgs e) { }
    public void OnLoadComplete(EventArgs e) { }
    public void OnUnLoad(EventArgs e) { }
    public void SetParent(Container oldParent, Container newParent) { }
    public void MapPlatformCommand(string systemCommand, Command command) { }
    /// <summary>
    /// Returns the point unchanged, unlike Eto.Wpf, which converts between screen and control
    /// coordinates; PointToScreen below does the same.
    /// </summary>
    public PointF PointFromScreen(PointF point) { return point; }
    public PointF PointToScreen(PointF point) { return point; }
    public void DoDragDrop(DataObject data, DragEffects allowedEffects, Image image, PointF cursorOffset) { }
    /// <summary>
    /// Always null in this stub, whereas Eto.Wpf returns the window that hosts the control.
    /// </summary>
    public Window GetNativeParentWindow() { return null; }
    public SizeF GetPreferredSize(SizeF availableSize) { return Size.IsEmpty ? DefaultSize : Size; }
    public void UpdateLayout() { Control.UpdateLayout(); }
    /// <summary>
    /// Never captures the mouse and always returns false, where Eto.Wpf captures it to the control.
    /// </summary>
    public bool CaptureMouse() { return false; }
    public void ReleaseMouseCapture() { }
    public void AddGesture(Gesture gesture) { }
    public void ClearGestures() { }
    public void RemoveGesture(Gesture gesture) { }
  }
}
