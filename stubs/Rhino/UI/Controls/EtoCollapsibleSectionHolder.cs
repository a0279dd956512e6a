// Stand-in for the CAD host's Eto holder of collapsible sections: sections stacked in a scrollable column.
using System;
using Eto.Forms;
namespace Rhino.UI.Controls
{
  public partial class EtoCollapsibleSectionHolder : Scrollable, ICollapsibleSectionHolder
  {
    static int g_next;
    readonly StackLayout _stack = new StackLayout { HorizontalContentAlignment = HorizontalAlignment.Stretch };
    public EtoCollapsibleSectionHolder() { CppPointer = new IntPtr(++g_next); Content = _stack; }
    public IntPtr CppPointer { get; }
    IntPtr ICollapsibleSectionHolder.Parent { set { HolderParent = value; } }
    public virtual IntPtr HolderParent { set { } }
    public virtual void Move(System.Drawing.Rectangle rect, bool bRepaint, bool bRepaintNC) { }
    public virtual bool Shown { get { return Visible; } set { Visible = value; } }
    public new virtual bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
    public void Add(ICollapsibleSection section) { var c = InternalAdd(section); if (c != null) _stack.Items.Add(c); }
    /// <summary>The Eto control that shows the section; null for a section that is no Eto control.</summary>
    protected virtual Control InternalAdd(ICollapsibleSection section) { return section as Control; }

    /// <summary>One section: a header over its content, drawn by the platform handler.</summary>
    [Eto.Handler(typeof(IHandler))]
    public class SectionContainer : Expander
    {
      public SectionContainer(ICollapsibleSection section) { Interface = section; }
      public ICollapsibleSection Interface { get; }
      public new interface IHandler : Expander.IHandler { }
    }
  }
}
