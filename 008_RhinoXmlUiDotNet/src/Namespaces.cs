// Stands in for namespaces of the legacy SDK that the files import and take nothing from.
namespace MIROZO.Collections { }
namespace MIROZO.Rhinoceros { }
