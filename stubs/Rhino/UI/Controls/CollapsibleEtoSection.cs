// Stand-in for the CAD host's Eto collapsible section base; registered by a pointer of its own.
using System;
namespace Rhino.UI.Controls
{
  public abstract partial class CollapsibleEtoSection : Eto.Forms.Panel, ICollapsibleSection
  {
    static int g_next;
    ICollapsibleSection _callback;
    protected CollapsibleEtoSection() { CppPointer = new IntPtr(++g_next); CollapsibleSectionImpl.Sections[CppPointer] = this; }
    public IntPtr CppPointer { get; }
    /// <summary>The platform wrapper that shows this section.</summary>
    public void ReplaceCallback(ICollapsibleSection callback) { _callback = callback; }
    public virtual string EnglishCaption => GetType().Name;
    public virtual string LocalCaption => EnglishCaption;
    public virtual int SectionHeight => Height;
    public virtual bool Hidden => false;
    public virtual bool InitiallyExpanded => true;
    public virtual Guid Id => GetType().GUID;
    public virtual string SettingsTag => GetType().FullName;
    public virtual bool Collapsible => true;
    IRdkViewModel _viewModel;
    public virtual IRdkViewModel ViewModel => _viewModel;
    /// <summary>Raised when the host hands the section its view model.</summary>
    public event EventHandler ViewModelActivated;
    internal void ActivateViewModel(IRdkViewModel viewModel) { _viewModel = viewModel; ViewModelActivated?.Invoke(this, EventArgs.Empty); }
    int ICollapsibleSection.Height => SectionHeight;
    System.Drawing.Color ICollapsibleSection.BackgroundColor { get; set; }
    IntPtr IWindow.Parent { set { } }
    void IWindow.Move(System.Drawing.Rectangle value, bool bRepaint, bool bRepaintBorder) { }
    IntPtr IWindow.WindowPtr => IntPtr.Zero;
    bool IWindow.Created => true;
    bool IWindow.Shown { get { return Visible; } set { Visible = value; } }
  }
}
