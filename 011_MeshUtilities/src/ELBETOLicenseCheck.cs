/*
 * Provides a static CheckLicense method that returns true unconditionally.
 */
namespace MeshUtilities
{
    class ELBETOLicenseCheck
    {
        internal static bool CheckLicense()
        {
            return true;
        }
    }
}
