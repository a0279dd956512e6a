// Stand-in for the CAD host's view-model base: property-change notification named by expression.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Rhino.ViewModels
{
  public abstract class NotificationObject : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
    }

    /// <summary>Stores the value and raises the change; false (nothing raised) when it was already set.</summary>
    protected bool SetProperty<T>(Expression<Func<T>> property, T value, ref T field)
    {
      if (EqualityComparer<T>.Default.Equals(field, value))
        return false;
      field = value;
      RaisePropertyChanged(property);
      return true;
    }
  }
}
