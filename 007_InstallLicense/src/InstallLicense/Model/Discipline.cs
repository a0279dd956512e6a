/*
 * Defines the fixed set of design disciplines, each pairing a localized display name with a
 * numeric Id. GetDisciplines builds its entries lazily, so every enumeration creates new objects
 * and calls the localizer again. DbContext turns the sequence into a list once and caches it for
 * each instance.
 */
using System.Collections.Generic;

namespace InstallLicense.Model
{
    public class Discipline
    {
        /// <summary>
        /// Entries come out in alphabetical order of their English names, but the Ids follow no
        /// order. The Ids are unique and lie within 1 to 25, so code should match a discipline by
        /// Id rather than by its position.
        /// </summary>
        public static IEnumerable<Discipline> GetDisciplines()
        {
            // Name holds whatever LocalizeString returns, so it depends on the active UI language.
            // The second argument rises by one on each line, from 74 to 97, and a new entry needs
            // a value of its own.
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Aircraft/Aerospace", 74), Id = 23 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Architectural Design", 75), Id = 12 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Art/Sculpture", 76), Id = 22 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Automotive/Transportation Design", 77), Id = 21 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("CAM/Manufacturing", 78), Id = 11 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Civil Engineering", 79), Id = 24 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Dental", 80), Id = 25 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Exhibit/Display Design", 81), Id = 14 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("FEA, CFD, Analysis", 82), Id = 8 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Footwear Design", 83), Id = 4 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Furniture Design", 84), Id = 20 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Games Design", 85), Id = 18 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Graphics/Web Design", 86), Id = 17 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Industrial Design", 87), Id = 1 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Jewelry Design", 88), Id = 3 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Marine Design", 89), Id = 2 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Mechanical Design", 90), Id = 7 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Mold Design", 91), Id = 9 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Multimedia", 92), Id = 15 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Rapid Prototyping", 93), Id = 5 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Rendering/Animation", 94), Id = 16 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Reverse Engineering", 95), Id = 6 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Theater/Set Design", 96), Id = 13 };
            yield return new Discipline { Name = Rhino.UI.Localization.LocalizeString("Tool and Die Design", 97), Id = 10 };
        }

        public string Name { get; set; }

        /// <summary>
        /// Id stays the same in every language, unlike Name, which makes it the value to store or
        /// compare.
        /// </summary>
        public int Id { get; set; }
    }
}
