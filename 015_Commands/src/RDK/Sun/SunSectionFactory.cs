using System;
using System.Runtime.InteropServices;
using Rhino.UI.Controls;
using Rhino.Render;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Serves as the factory for a collection of sections of the same category.
  /// </summary>
  public class SunSectionFactory : CollapsibleSectionImpl.Factory
  {
    /// <summary>
    /// Initializes a new instance of the SunSectionFactory class.
    /// </summary>
    public SunSectionFactory()
    {
    }

    /// <summary>
    /// Returns a section based on its unique id.
    /// </summary>
    /// <param name="sectionId">The unique id of a section.</param>
    public override IntPtr Get(Guid sectionId)
    {
      // Each section type is matched by its Guid attribute; the new section's native pointer is
      // handed to the caller.
      if (typeof(SunOptionsSection).GUID == sectionId)
        return new SunOptionsSection().CppPointer;

      if (typeof(SunSkylightSection).GUID == sectionId)
        return new SunSkylightSection().CppPointer;

      if (typeof(SunPositionSection).GUID == sectionId)
        return new SunPositionSection().CppPointer;

      if (typeof(SunDateAndTimeSection).GUID == sectionId)
        return new SunDateAndTimeSection().CppPointer;

      if (typeof(SunLocationSection).GUID == sectionId)
        return new SunLocationSection().CppPointer;

      // An unknown id returns IntPtr.Zero, so the caller gets no section.
      return IntPtr.Zero;
    }
  }
}
