using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete]
  public interface IOnLocalizer
  {
    TYPE m_type { get; }

    IOnInterval m_d { get; }

    IOn3dPoint m_P { get; }

    IOn3dVector m_V { get; }


    //////////
    // Returns: true if successful
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    /// <summary>
    /// Value
    /// </summary>
    /// <remarks>Localizer function Value of the distance to the localizer.</remarks>
    /// <param name="distance">Localizer function Value of the distance to the localizer.</param>
    double Value(double distance);

    /// <summary>
    /// Value
    /// </summary>
    /// <remarks>This function returns the master localizer funciton value of the point P based on this localizer.</remarks>
    /// <param name="P">This function returns the master localizer funciton value of the point P based on this localizer.</param>
    double Value(IOn3dPoint P);

    /// <summary>
    /// The box is passed by interface reference, not by ref, so it is only read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsZero(IOnBoundingBox bbox);

    /// <summary>
    /// Stored m_type values depend on these numbers, so they must not be renumbered or reordered.
    /// </summary>
    public enum TYPE : uint
    {
      no_type = 0,
      sphere_type = 1,
      plane_type = 2,
      cylinder_type = 3,
      curve_type = 4,
      surface_type = 5,
      distance_type = 6,

      /// <summary>
      /// This entry keeps the full 32-bit range of the uint base type in the enum's value set.
      /// </summary>
      force_32bit_localizer_type = 0xFFFFFFFF
    };

  }
}
