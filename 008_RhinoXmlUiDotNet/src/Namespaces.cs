// Stands in for namespaces of the legacy SDK and the host that the files import and take nothing from.
namespace MIROZO.Collections { }
namespace MIROZO.Rhinoceros { }
namespace Rhino.IO { }
