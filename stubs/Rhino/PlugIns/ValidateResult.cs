// Stand-in for the CAD host's answer of a product's licence-key check.
namespace Rhino.PlugIns
{
  public enum ValidateResult
  {
    Success,
    ErrorShowMessage,
    ErrorHideMessage
  }
}
