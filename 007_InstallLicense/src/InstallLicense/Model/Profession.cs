/*
 * Supplies the choices for a profession picker, with display names passed through Rhino's
 * localization. The first entry is a placeholder that keeps the default Id of 0. The real choices
 * use ids 1 to 8. Each enumeration creates new instances.
 */
using System.Collections.Generic;
using Rhino.UI;

namespace InstallLicense.Model
{
    public class Profession
    {
        public string Name { get; set; }
        public int Id { get; set; }

        public static IEnumerable<Profession> GetProfessions()
        {
            // Id is left at 0 here. A Registration with no stored profession also has ProfessionId
            // 0, so it matches this placeholder.
            yield return new Profession { Name = Localization.LocalizeString("- Choose One -", 19) };
            yield return new Profession { Name = Localization.LocalizeString("Commercial", 64), Id = 1 };
            yield return new Profession { Name = Localization.LocalizeString("Educator", 65), Id = 2 };
            yield return new Profession { Name = Localization.LocalizeString("Student", 66), Id = 3 };
            yield return new Profession { Name = Localization.LocalizeString("Reseller", 67), Id = 4 };
            yield return new Profession { Name = Localization.LocalizeString("Software Developer", 68), Id = 5 };
            yield return new Profession { Name = Localization.LocalizeString("Hobbyist", 69), Id = 6 };
            yield return new Profession { Name = Localization.LocalizeString("Government/Military", 70), Id = 7 };
            yield return new Profession { Name = Localization.LocalizeString("Other", 71), Id = 8 };
        }
    }
}
