// Stand-in for the node-editor host's GH_DocumentObject: description (written and read back), attributes and menu helpers (menus plain).
using System;
using System.Drawing;
using System.Windows.Forms;
using GH_IO.Serialization;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_DocumentObject : IGH_DocumentObject
  {
    readonly GH_InstanceDescription m_tag;
    protected IGH_Attributes m_attributes;
    protected GH_DocumentObject(GH_InstanceDescription tag) { m_tag = tag ?? new GH_InstanceDescription(); InstanceGuid = Guid.NewGuid(); }
    protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
      : this(new GH_InstanceDescription(name, nickname, description, category, subCategory)) { }
    public string Name { get => m_tag.Name; set => m_tag.Name = value; }
    public string NickName { get => m_tag.NickName; set => m_tag.NickName = value; }
    public string Description { get => m_tag.Description; set => m_tag.Description = value; }
    public string Category { get => m_tag.Category; set => m_tag.Category = value; }
    public string SubCategory { get => m_tag.SubCategory; set => m_tag.SubCategory = value; }
    public virtual string InstanceDescription => m_tag.Description;
    public Guid InstanceGuid { get; private set; }
    public void NewInstanceGuid() { InstanceGuid = Guid.NewGuid(); }
    public abstract Guid ComponentGuid { get; }
    public virtual GH_Exposure Exposure => GH_Exposure.primary;
    protected virtual Bitmap Icon => null;
    public Bitmap Icon_24x24 => Icon;
    public bool Obsolete => Name != null && Name.Contains("OBSOLETE");
    public IGH_Attributes Attributes
    {
      get { if (m_attributes == null) CreateAttributes(); return m_attributes; }
      set => m_attributes = value;
    }
    public abstract void CreateAttributes();
    /// <summary>
    /// Always null in this stub, whereas the host returns the document that owns the object, so
    /// code that needs a document gets none here.
    /// </summary>
    public virtual GH_Document OnPingDocument() => null;
    /// <summary>
    /// Records nothing and returns Guid.Empty, whereas the host adds an undo record to the owning
    /// document and returns its id.
    /// </summary>
    public Guid RecordUndoEvent(string name) => Guid.Empty;
    /// <summary>
    /// Empty here, whereas the host marks the solution expired and, when recompute is true, starts
    /// a new solution.
    /// </summary>
    public virtual void ExpireSolution(bool recompute) { }
    public virtual void ExpirePreview(bool redraw) { }
    public virtual void TriggerAutoSave() { }
    public virtual bool AppendMenuItems(ToolStripDropDown menu) { AppendAdditionalMenuItems(menu); return true; }
    public virtual void AppendAdditionalMenuItems(ToolStripDropDown menu) { }
    public virtual bool Write(GH_IWriter writer)
    {
      writer.SetString("Name", Name); writer.SetString("NickName", NickName); writer.SetString("Description", Description);
      return true;
    }
    public virtual bool Read(GH_IReader reader)
    {
      string name = Name, nickname = NickName, description = Description;
      reader.TryGetString("Name", ref name); reader.TryGetString("NickName", ref nickname); reader.TryGetString("Description", ref description);
      Name = name; NickName = nickname; Description = description;
      return true;
    }
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text) => Menu_AppendItem(menu, text, null, true, false);
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click) => Menu_AppendItem(menu, text, click, true, false);
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, bool enabled) => Menu_AppendItem(menu, text, click, enabled, false);
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, bool enabled, bool @checked)
    {
      var item = new ToolStripMenuItem(text) { Enabled = enabled, Checked = @checked };
      if (click != null) item.Click += click;
      menu?.Items.Add(item);
      return item;
    }
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon, bool enabled, bool @checked)
    {
      var item = Menu_AppendItem(menu, text, click, enabled, @checked);
      item.Image = icon;
      return item;
    }
    public static ToolStripSeparator Menu_AppendSeparator(ToolStrip menu)
    {
      var s = new ToolStripSeparator();
      menu?.Items.Add(s);
      return s;
    }
    public override string ToString() => $"{Name} [{NickName}]";
  }
}
