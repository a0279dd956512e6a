/*
 * Pairs a viewport Guid with a display material Guid and declares an int-returning comparison
 * against another such reference.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnDisplayMaterialRef
  {
    Guid m_viewport_id { get; }
    Guid m_display_material_id{ get; }

    int Compare(IOnDisplayMaterialRef other);
  }
}
