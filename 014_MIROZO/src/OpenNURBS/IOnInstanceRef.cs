/*
 * Extends IOnGeometry with a referenced definition Guid, a transform and a bounding box, all
 * read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnInstanceRef : IOnGeometry
  {
    Guid m_instance_definition_uuid { get; }
    IOnXform m_xform { get; }
    IOnBoundingBox m_bbox { get; }
  }
}
