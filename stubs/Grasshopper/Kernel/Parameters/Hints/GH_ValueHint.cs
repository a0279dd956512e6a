// Stand-in for the common part of the node-editor host's type hints: a hint that casts data into the value type T,
// through the goo casts for host types and through IConvertible for framework values.
using System;
using System.Globalization;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public abstract class GH_ValueHint<T> : IGH_TypeHint
  {
    public virtual Guid HintID => GetType().GUID;
    public abstract string TypeName { get; }
    public virtual bool Cast(object data, out object target)
    {
      target = null;
      if (data == null) return false;
      T value = default(T);
      if (data is T t || GH_Convert.CastGoo(data, ref value)) { target = data is T d ? d : value; return true; }
      if (data is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
        try { target = Convert.ChangeType(data, typeof(T), CultureInfo.InvariantCulture); return true; }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
      return false;
    }
  }
}
