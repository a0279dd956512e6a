using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Commands.RDK.Rendering
{
  /// <summary>
  /// The helpers of the render settings sections: the precision comparisons of the sun sections' Utilities, the colour
  /// conversions of PelbevioData, and the clipboard's byte form of a colour.
  /// </summary>
  public static class Utilities
  {
    public static bool Equals3DigitPrecision(this double left, double right) => Sun.Utilities.Equals3DigitPrecision(left, right);

    public static bool Equals4DigitPrecision(this double left, double right) => Sun.Utilities.Equals4DigitPrecision(left, right);

    public static Eto.Drawing.Color ConvertToEtoColor(System.Drawing.Color color) => global::Commands.Commands.PelbevioData.ConvertSystemColor(color);

    public static System.Drawing.Color ConvertToSystemColor(Eto.Drawing.Color color) => global::Commands.Commands.PelbevioData.ConvertEtoColor(color);

    public static byte[] ObjectToByteArray(object obj)
    {
      using (var stream = new MemoryStream())
      {
        new BinaryFormatter().Serialize(stream, obj);
        return stream.ToArray();
      }
    }

    public static object ByteArrayToObject(byte[] bytes)
    {
      using (var stream = new MemoryStream(bytes))
        return new BinaryFormatter().Deserialize(stream);
    }
  }
}
