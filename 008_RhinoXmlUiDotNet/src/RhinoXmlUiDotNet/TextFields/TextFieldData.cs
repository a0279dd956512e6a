namespace RhinoXmlUiDotNet.TextFields
{
  /// <summary>
  /// One entry of the text field list: the field's type, the name the list shows and its description.
  /// </summary>
  class TextFieldData
  {
    public TextFieldData(TextFieldType style, string name, string description)
    {
      Style = style;
      Name = name;
      Description = description;
    }

    public TextFieldType Style { get; }

    public string Name { get; }

    public string Description { get; }

    public override string ToString()
    {
      return Name;
    }
  }
}
