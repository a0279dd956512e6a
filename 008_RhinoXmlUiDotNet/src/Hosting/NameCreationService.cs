using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Hosting
{
  /// <summary>
  /// Names the components the designer host creates after their type, numbered from 1 so each name is unused in the
  /// container (Form1, Form2, ...).
  /// </summary>
  class NameCreationService : INameCreationService
  {
    public string CreateName(IContainer container, Type dataType)
    {
      for (int i = 1; ; i++)
      {
        string name = dataType.Name + i;
        if (null == container || null == container.Components[name])
          return name;
      }
    }

    public bool IsValidName(string name)
    {
      if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_'))
        return false;
      foreach (char c in name)
      {
        if (!char.IsLetterOrDigit(c) && c != '_')
          return false;
      }
      return true;
    }

    public void ValidateName(string name)
    {
      if (!IsValidName(name))
        throw new ArgumentException("Invalid component name: " + name);
    }
  }
}
