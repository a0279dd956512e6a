using System.Text;

namespace Rhino.PrivateMeshCommands.Operations.Utils
{
  /// <summary>
  /// Splits identifiers into words at uppercase letters only. Digits and underscores stay attached.
  /// </summary>
  static class StringUtil
  {
    /// <summary>
    /// Converts a CamelC 'Name' to a legible 'Name'
    /// </summary>
    /// <param name="name">Name in camel case</param>
    /// <param name="capitalized">Capitalize first word</param>
    /// <param name="minimizeInBetween">Minimize first character of each word if not first word</param>
    /// <param name="spaces">Separate words with spaces</param>
    /// <returns>Name uncurled</returns>
    internal static string UnCamelCase(string name, bool capitalized = false, bool minimizeInBetween = false, bool spaces = true)
    {
      // Null or empty input is returned unchanged.
      if (string.IsNullOrEmpty(name))
      {
        return name;
      }
      StringBuilder uncameled = new StringBuilder();
      int skipFirst = 0;
      // A leading type marker "E" before another capital is dropped: "ETopology" reads as
      // "Topology", while "UVMode" keeps its first letter.
      if (name.Length > 1 && name[0] == 'E' && char.IsUpper(name, 1))
      {
        // Skip first if it is a two-letter type
        skipFirst = 1;
      }
      for (int i = skipFirst; i < name.Length; i++)
      {
        char nc = name[i];
        if (char.IsUpper(nc))
        {
          // The first kept character only has its case changed, while later capitals start a new
          // word.
          if (i != skipFirst)
          {
            if (spaces)
            {
              uncameled.Append(' ');
            }
            if (minimizeInBetween)
            {
              // With minimizeInBetween, "QuadFan" becomes "Quad fan" when capitalized, or "quad
              // fan" when not.
              uncameled.Append(char.ToLower(nc));
            }
            else
            {
              uncameled.Append(nc);
            }
          }
          else if (capitalized)
          {
            uncameled.Append(char.ToUpper(nc));
          }
          else
          {
            uncameled.Append(char.ToLower(nc));
          }
        }
        else
        {
          uncameled.Append(nc);
        }
      }
      return uncameled.ToString();
    }
  }
}
