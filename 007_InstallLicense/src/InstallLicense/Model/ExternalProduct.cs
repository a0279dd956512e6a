/*
 * Supplies the fixed list of other CAD, CAM, modelling and rendering programs, each pairing a
 * localized display name with a numeric Id. GetExternalProducts yields its entries lazily, so
 * every enumeration builds fresh objects and calls the localizer again for each entry it reaches.
 * DbContext turns the sequence into a list on first read and reuses that list for the same
 * instance.
 */
using System.Collections.Generic;

namespace InstallLicense.Model
{
    /// <summary>
    /// Equality is by reference, since nothing here overrides Equals. Two entries from separate
    /// enumerations with the same Id are therefore not equal, so compare their Ids instead.
    /// </summary>
    public class ExternalProduct
    {
        /// <summary>
        /// Filled from LocalizeString when the generator reaches the entry, so the text follows the
        /// UI language at that moment. A DbContext that has already cached the list keeps the
        /// earlier strings.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// This is the stable key. All 48 Ids are distinct and fall between 1 and 52, but not every
        /// value in that range is used, so a new entry must take an Id that no other entry has.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Stopping early, as with First, runs the generator only up to the matching entry, so
        /// later names are never localized in that pass.
        /// </summary>
        public static IEnumerable<ExternalProduct> GetExternalProducts()
        {
            // Entries are in case-insensitive alphabetical order of their English names, which
            // translated names need not keep. The second LocalizeString argument runs from 100 to
            // 147, one higher on each line.
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("3D Studio Max", 100), Id = 15 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("AeroHydro", 101), Id = 46 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Alias Studio", 102), Id = 3 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Alibre", 103), Id = 30 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("ALPHACAM", 104), Id = 42 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("ArchiCAD", 105), Id = 32 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("ArtCAM", 106), Id = 44 };
            // Position tells nothing about the Id: this eighth entry has Id 1, while the first
            // entry has Id 15.
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("AutoCAD or Clone", 107), Id = 1 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Autodesk Inventor", 108), Id = 2 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Autoship", 109), Id = 47 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Blender", 110), Id = 35 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("BobCAD", 111), Id = 43 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Brazil", 112), Id = 52 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Bryce", 113), Id = 21 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("CADKEY", 114), Id = 31 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("CATIA", 115), Id = 6 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Cimatron", 116), Id = 39 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Cinema 4D", 117), Id = 36 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("DelCAM", 118), Id = 40 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("EdgeCAM", 119), Id = 41 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("FastShip/FastYacht", 120), Id = 50 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Form-Z", 121), Id = 17 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Infini-3D", 122), Id = 19 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("IntelliCad", 123), Id = 29 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("JewelCAD", 124), Id = 45 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Lightwave", 125), Id = 16 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Mastercam", 126), Id = 12 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Maxsurf", 127), Id = 48 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Maya", 128), Id = 14 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Mechanical Desktop", 129), Id = 25 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Microstation", 130), Id = 26 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Poser", 131), Id = 37 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Pro/E", 132), Id = 8 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Revit", 133), Id = 34 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("RhinoCAM", 134), Id = 38 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("SDRC IDEAS", 135), Id = 9 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("ShipConstructor", 136), Id = 49 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Sketchup", 137), Id = 33 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Softimage", 138), Id = 18 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Solid Edge", 139), Id = 4 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("SolidWorks", 140), Id = 5 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("SurfCAM", 141), Id = 13 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("TrueSpace", 142), Id = 20 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("TurboCAD", 143), Id = 27 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Unigraphics", 144), Id = 7 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("VectorWorks", 145), Id = 28 };
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("Vellum", 146), Id = 22 };
            // The last entry does not carry the highest Id, which is 52 on the Brazil line, so a
            // new Id cannot be taken from the final line.
            yield return new ExternalProduct { Name = Rhino.UI.Localization.LocalizeString("VRay", 147), Id = 51 };
        }
    }
}
