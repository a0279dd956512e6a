// Stand-in for the CAD host's view-model base: property change notification for Eto bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
namespace Rhino.UI
{
  public abstract class ViewModel : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>Stores the value and raises PropertyChanged; false when the value was already held.</summary>
    protected bool SetProperty<T>(T value, ref T field, [CallerMemberName] string propertyName = null)
    {
      if (EqualityComparer<T>.Default.Equals(field, value)) return false;
      field = value;
      RaisePropertyChanged(propertyName);
      return true;
    }

    protected void RaisePropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

    protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
    {
      var body = property.Body is UnaryExpression u ? u.Operand : property.Body;
      RaisePropertyChanged(((MemberExpression)body).Member.Name);
    }
  }
}
