// Stand-in for the node-editor host's GH_Convert members the script components use: variable names and hashes.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
namespace Grasshopper.Kernel
{
  public static partial class GH_Convert
  {
    /// <summary>A valid identifier from a name: other characters become '_', and a leading digit gets a '_' before it.</summary>
    public static string ToVariableName(string name)
    {
      if (string.IsNullOrEmpty(name)) return "_";
      var s = new string(name.Select(c => char.IsLetterOrDigit(c) || c == '_' ? c : '_').ToArray());
      return char.IsDigit(s[0]) ? "_" + s : s;
    }
    /// <summary>The SHA-1 hash of a whole stream, as a Guid (its first 16 bytes).</summary>
    public static Guid ToSHA_Hash(Stream stream)
    {
      if (stream.CanSeek) stream.Position = 0;
      using (var sha = SHA1.Create())
        return new Guid(sha.ComputeHash(stream).Take(16).ToArray());
    }
  }
}
