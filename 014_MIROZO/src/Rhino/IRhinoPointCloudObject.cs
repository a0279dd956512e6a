/*
 * Declares an obsolete document object interface whose one added member returns its point cloud
 * geometry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.DocObjects.PointCloudObject for equivalent functionality")]
  public interface IRhinoPointCloudObject : IRhinoObject
  {
    IOnPointCloud PointCloud();
  }
#pragma warning restore 1591
}
