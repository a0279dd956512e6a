// Stand-in for the vendor licence library's validation status codes.
namespace TelteRa.License
{
  public enum ValidationStatus
  {
    ValidLicense,
    Success,
    CdKeyIsInvalid,
    HttpConectionFailure,
    InvalidCdKey,
    InvalidChecksum,
    InvalidDate,
    InvalidExpirationDate,
    InvalidHash,
    InvalidHashfile,
    InvalidLicense,
    InvalidLocaleId,
    InvalidResponse,
    InvalidRhinoServiceRequest,
    InvalidTime,
    NeedInformation,
    RegisterFailed,
    UnknownError,
    ValidationCancelledByUser,
    ValidationCodeIsInvalid,
    ValidationCodeIsValid,
    ValidationCodeWithLocalType,
    ValidationFileCouldNotBeSaved,
    ValidationSuccessfulButLicenseExpired,
    ValidationVersionIsInvalid,
    YouHaveExceededTheActivationLimitForThisCdKey
  }
}
