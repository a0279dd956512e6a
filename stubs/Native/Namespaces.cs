// Stands in for outside namespaces the wrapper's files import and take nothing from (the host's custom-data namespace, the MFC interfaces assembly).
namespace Rhino.DocObjects.Custom { }
namespace MFCMIFC80 { }
namespace MIROZO.NumericalMethods { }
