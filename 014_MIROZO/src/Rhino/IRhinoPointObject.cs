/*
 * Declares an obsolete document object interface whose one added member returns its point
 * geometry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.DocObjects.PointObject for equivalent functionality")]
  public interface IRhinoPointObject : IRhinoObject
  {
    IOnPoint Point();
  }
#pragma warning restore 1591
}
