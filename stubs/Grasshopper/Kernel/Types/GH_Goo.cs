// Stand-in for the node-editor host's GH_Goo<T>: a typed wrapper with the host's casting hooks.
using System;
namespace Grasshopper.Kernel.Types
{
  public abstract partial class GH_Goo<T> : IGH_Goo
  {
    protected T m_value;
    protected GH_Goo() { }
    protected GH_Goo(T internal_data) { m_value = internal_data; }
    protected GH_Goo(GH_Goo<T> other) { m_value = other.m_value; }
    public virtual T Value { get => m_value; set => m_value = value; }
    public abstract bool IsValid { get; }
    public virtual string IsValidWhyNot => IsValid ? string.Empty : "Invalid " + TypeName;
    public abstract string TypeName { get; }
    public abstract string TypeDescription { get; }
    public abstract IGH_Goo Duplicate();
    public virtual bool CastFrom(object source)
    {
      if (source is IGH_Goo goo && !(source is T)) source = goo.ScriptVariable();
      if (source is T t) { m_value = t; return true; }
      return false;
    }
    public virtual bool CastTo<Q>(ref Q target)
    {
      if (m_value is Q q) { target = q; return true; }
      return false;
    }
    public virtual object ScriptVariable() => m_value;
    public override string ToString() => m_value == null ? "Null" : Convert.ToString(m_value, System.Globalization.CultureInfo.InvariantCulture);
  }
}
