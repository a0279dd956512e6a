namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// The text field functions; each name is the function's name in the field formula, as in %&lt;area("id")&gt;%.
  /// </summary>
  enum TextFieldType
  {
    None,
    area,
    blockinstancecount,
    curvelength,
    date,
    datemodified,
    documenttext,
    filename,
    modelunits,
    notes,
    numpages,
    objectname,
    pagename,
    pagenumber,
    usertext
  }
}
