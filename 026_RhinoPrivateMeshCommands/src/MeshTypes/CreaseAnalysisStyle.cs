/*
 * Byte masks: Creases is the high nibble, Borders the low nibble, and All covers both.
 */
namespace Rhino.PrivateMeshCommands.MeshTypes
{
  enum CreaseAnalysisStyle : byte
  {
    All = 0xFF,
    Creases = 0xF0,
    Borders = 0x0F,
  }
}
