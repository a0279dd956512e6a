// Stand-in for the CAD host's exception report listeners: each report reaches them with its source.
using System;
namespace Rhino.Runtime
{
  public delegate void ExceptionReportDelegate(string source, Exception ex);

  public static partial class HostUtils
  {
    public static event ExceptionReportDelegate OnExceptionReport;
  }
}
