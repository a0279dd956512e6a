using System;

namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// One entry of the date format list: the format string, shown as the given moment in that format.
  /// </summary>
  class DateFormat
  {
    readonly DateTime m_date;

    public DateFormat(string format, DateTime date)
    {
      Format = format;
      m_date = date;
    }

    public string Format { get; }

    public override string ToString()
    {
      return m_date.ToString(Format);
    }
  }
}
