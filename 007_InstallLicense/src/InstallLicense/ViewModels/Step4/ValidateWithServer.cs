namespace InstallLicense.ViewModels.Step4
{
    /// <summary>
    /// Payload fields for a successful validation reply; the lower-case names look meant to match
    /// the server's keys.
    /// </summary>
    public class ValidationSuccessResponse
    {
        public int code;
        public string description;
        public string version;
        public string key;
        public string validation_code;
        public string expiration_date;
    }

    public class ValidationErrorResponse
    {
        public int code;
        public string description;
        public string contact;
    }

    /// <summary>
    /// Holds either a success or an error payload; the other one is left null.
    /// </summary>
    public class ValidationResponse
    {
        public ValidationSuccessResponse success;
        public ValidationErrorResponse error;
    }
}
