using System.Collections.Generic;

namespace Syntax
{
  /// <summary>Messages gathered while syntax trees are read.</summary>
  class XMLLog
  {
    public List<string> Messages { get; } = new List<string>();

    public void Add(string message)
    {
      Messages.Add(message);
    }
  }
}
