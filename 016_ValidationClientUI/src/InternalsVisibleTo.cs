using System.Runtime.CompilerServices;

// The steps are internal; the host that opens the wizard on one of them (LicenseUiModel.InitialStep) is
// played here by the example.
[assembly: InternalsVisibleTo("ValidationClientExample")]
