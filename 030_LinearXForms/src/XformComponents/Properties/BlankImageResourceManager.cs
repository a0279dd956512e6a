using System.Drawing;
using System.Globalization;
using System.Resources;

namespace XformComponents.Properties
{
    /// <summary>
    /// The resource images are missing from the project, so every image the resource class asks
    /// for is a blank 24x24 placeholder made in code.
    /// </summary>
    internal class BlankImageResourceManager : ResourceManager
    {
        public override object GetObject(string name, CultureInfo culture)
        {
            return new Bitmap(24, 24);
        }
    }
}
