// Stand-in for the vendor licence library's ValidationException: a failure carrying its status.
using System;
namespace TelteRa.License
{
  public class ValidationException : Exception
  {
    public ValidationException(ValidationStatus status) : base(status.ToString()) { ValidationStatus = status; }
    public ValidationStatus ValidationStatus { get; private set; }
  }
}
