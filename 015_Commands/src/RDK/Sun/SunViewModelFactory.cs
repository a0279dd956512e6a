using System;
using Rhino.UI.Controls;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Serves as the factory for a collection of view models of the same category.
  /// </summary>
  public class SunViewModelFactory : RdkViewModel.Factory
  {
    /// <summary>
    /// Initializes a new instance of the SunViewModelFactory class.
    /// </summary>
    public SunViewModelFactory()
    {
    }

    /// <summary>
    /// Returns a view model object based on its unique id.
    /// </summary>
    /// <param name="viewModelId">The unique id of a view model.</param>
    public override IntPtr Get(Guid viewModelId)
    {
      // A fresh view model is created on each call; any other id returns IntPtr.Zero.
      if (typeof(SunViewModel).GUID == viewModelId)
        return new SunViewModel().CppPointer;

      return IntPtr.Zero;
    }
  }
}
