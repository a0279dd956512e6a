/*
 * Supplies the fixed list of countries a user can pick from. Each entry has a numeric Id, a
 * display name translated through Rhino's LocalizeString call, and three flags that tell
 * address-entry code which extra fields apply. GetCountries is a lazy iterator: nothing is built
 * until a caller enumerates it, and each enumeration builds new Country objects and looks up the
 * translated names again. The sequence opens with a "(Select Country)" placeholder at Id 0, then
 * follows the English country names in alphabetical order. Only three entries set a flag: Canada
 * and United States set RequireState, and Japan sets both ShowPhoneticName and ShowZip2.
 */
using System.Collections.Generic;

namespace InstallLicense.Model
{
  /// <summary>
  /// A plain mutable record with public setters. Objects from one GetCountries enumeration are not
  /// reused by the next, so changing one (for example overwriting its Name or a flag) affects only
  /// that object and never the results of a later call.
  /// </summary>
  public class Country
  {
    /// <summary>
    /// Numeric key for the country. It is independent of the entry's position in the GetCountries
    /// sequence and of the localization number passed with the name. Code that stores, restores or
    /// compares a selection should use this value rather than a list index or the Name, because
    /// positions and Ids drift apart early in the list and Name changes with the UI language.
    /// </summary>
    public int Id { get; set; }
    /// <summary>
    /// Display text, already translated when GetCountries builds the object. It is a snapshot of
    /// the language active at enumeration time, so it is not updated if the language changes later
    /// unless the caller enumerates GetCountries again.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// In the shown list this is true only for Canada (Id 42) and United States (Id 246). Every
    /// other entry, including the Id 0 placeholder, leaves it at the default false, so a check on
    /// this flag is the only place those two countries get special treatment.
    /// </summary>
    public bool RequireState { get; set; }
    /// <summary>
    /// True only for Japan (Id 113) in the shown list. The placeholder and all other entries leave
    /// it false.
    /// </summary>
    public bool ShowPhoneticName { get; set; }
    /// <summary>
    /// True only for Japan (Id 113), which sets this flag together with ShowPhoneticName. No entry
    /// sets one of the two without the other, and all remaining entries leave both false.
    /// </summary>
    public bool ShowZip2 { get; set; }

    /// <summary>
    /// Because of yield return, the body runs step by step as the caller pulls items. A caller that
    /// stops early, such as First on a match or a foreach with break, skips the remaining
    /// constructors and LocalizeString calls. A full enumeration builds all 269 objects again and
    /// repeats every translation lookup, so a caller that binds, filters or searches the list more
    /// than once may want to materialize it with ToList and keep that copy. The results are in
    /// display order, not Id order.
    /// </summary>
    public static IEnumerable<Country> GetCountries()
    {
      // The placeholder comes first, so a list bound to this sequence shows it at index 0 and
      // selects Id 0 until the user picks a real entry. It has no flags set. The second argument
      // to LocalizeString starts at 151 here and rises by one on each following line, ending at
      // 419 with Zimbabwe. An entry inserted mid-list therefore breaks that unbroken run.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("(Select Country)", 151), Id = 0 };
      // From here on the entries follow the alphabetical order of their English names. The
      // translated Name values may not sort the same way in other languages, so a UI that needs
      // alphabetical display in every language has to sort by Name itself after enumeration.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Afghanistan", 152), Id = 1 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Albania", 153), Id = 2 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Algeria", 154), Id = 3 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("American Samoa (US)", 155), Id = 4 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Andorra", 156), Id = 5 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Angola", 157), Id = 6 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Anguilla (UK)", 158), Id = 7 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Antigua and Barbuda", 159), Id = 8 };
      // List position and Id part ways at this entry. Antigua and Barbuda sits at index 8 with Id
      // 8, but Argentina sits at index 9 with Id 10, because Id 9 belongs to "Netherlands Antilles
      // (NL)" much further down. Turning a selected index into a country must read the Id from the
      // object at that index rather than assume index equals Id.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Argentina", 160), Id = 10 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Armenia", 161), Id = 11 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Aruba", 162), Id = 12 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ascension", 163), Id = 13 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Australia", 164), Id = 14 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Austria", 165), Id = 15 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Azerbaijan", 166), Id = 16 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Azores", 167), Id = 17 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bahamas", 168), Id = 18 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bahrain", 169), Id = 19 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bangladesh", 170), Id = 20 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Barbados", 171), Id = 21 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Barbuda (Antigua)", 172), Id = 22 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Belarus", 173), Id = 23 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Belgium", 174), Id = 24 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Belize", 175), Id = 25 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Benin", 176), Id = 26 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bermuda (UK)", 177), Id = 27 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bhutan", 178), Id = 28 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bolivia", 179), Id = 29 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bonaire", 180), Id = 30 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bosnia and Herzegovina", 181), Id = 31 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Botswana", 182), Id = 32 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Brazil", 183), Id = 33 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("British Virgin Islands (UK)", 184), Id = 34 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Brunei Darussalam", 185), Id = 35 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Bulgaria", 186), Id = 36 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Burkina faso", 187), Id = 37 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Burma", 188), Id = 38 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Burundi", 189), Id = 39 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cambodia", 190), Id = 40 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cameroon", 191), Id = 41 };
      // Canada is one of the two entries that set RequireState; the other is United States near
      // the end.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Canada", 192), Id = 42, RequireState = true };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cape Verde", 193), Id = 43 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cayman Islands (UK)", 194), Id = 44 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Central African Republic", 195), Id = 45 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Chad", 196), Id = 46 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Channel Islands (UK)", 197), Id = 47 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Chile", 198), Id = 48 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("China", 199), Id = 49 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Colombia", 200), Id = 50 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Comoros", 201), Id = 51 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Congo, Democratic Republic of the", 202), Id = 52 };
      // Ids 262 through 269 are spread through the list rather than grouped at the end. They
      // belong to this entry, Mayotte, Niue, Samoa, South Georgia, Tokelau, United Kingdom and
      // Virgin Islands (US). The largest Id is therefore not on the last element, and the last
      // element's Id is not a count of the entries.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Congo, Republic of the", 203), Id = 262 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cook Islands (NZ)", 204), Id = 53 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Corsica", 205), Id = 54 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Costa Rica", 206), Id = 55 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cote d'Ivoire", 207), Id = 56 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Croatia", 208), Id = 57 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cuba", 209), Id = 58 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Curacao (Neth Antilles)", 210), Id = 59 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Cyprus", 211), Id = 60 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Czech Republic", 212), Id = 61 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Denmark", 213), Id = 62 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Djibouti", 214), Id = 63 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Dominica", 215), Id = 64 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Dominican Republic", 216), Id = 65 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("East Timor", 217), Id = 66 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ecuador", 218), Id = 67 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Egypt", 219), Id = 68 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("El Salvador", 220), Id = 69 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("England (UK)", 221), Id = 70 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Equatorial Guinea", 222), Id = 71 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Eritrea", 223), Id = 72 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Estonia", 224), Id = 73 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ethiopia", 225), Id = 74 };
      // Falkland Islands has Id 76 and the next entry, Faroe Islands, has Id 75. Alphabetical
      // display order and numeric Id order disagree here, so arithmetic on positions or on
      // neighbouring Ids would pick the wrong country.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Falkland Islands (UK)", 226), Id = 76 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Faroe Islands (DK)", 227), Id = 75 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Fiji", 228), Id = 77 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Finland", 229), Id = 78 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("France", 230), Id = 79 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("French Guiana (FR)", 231), Id = 80 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("French Polynesia (FR)", 232), Id = 81 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Gabon", 233), Id = 82 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Gambia", 234), Id = 83 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Georgia", 235), Id = 84 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Germany", 236), Id = 85 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ghana", 237), Id = 86 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Gibraltar (UK)", 238), Id = 87 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Great Britain", 239), Id = 88 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Greece", 240), Id = 89 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Greenland (DK)", 241), Id = 90 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Grenada", 242), Id = 91 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guadeloupe (FR)", 243), Id = 92 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guam (US)", 244), Id = 93 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guatemala", 245), Id = 94 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guinea", 246), Id = 95 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guinea-Bissau", 247), Id = 96 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Guyana", 248), Id = 97 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Haiti", 249), Id = 98 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Holland", 250), Id = 99 };
      // Holy See takes Id 250 while its neighbours are Holland at 99 and Honduras at 100. Its Id
      // sits among the late V entries (Vanuatu 249, Venezuela 251) rather than near its
      // alphabetical position.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Holy See (Vatican City)", 251), Id = 250 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Honduras", 252), Id = 100 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Hong Kong (CN)", 253), Id = 101 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Hungary", 254), Id = 102 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Iceland", 255), Id = 103 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("India", 256), Id = 104 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Indonesia", 257), Id = 105 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Iran", 258), Id = 106 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Iraq", 259), Id = 107 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ireland", 260), Id = 108 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Israel", 261), Id = 109 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Italy", 262), Id = 110 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ivory Coast", 263), Id = 111 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Jamaica", 264), Id = 112 };
      // Japan is the only entry that sets ShowPhoneticName and ShowZip2, and it sets both
      // together. Address forms that read these flags show the extra fields for this country
      // alone.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Japan", 265), Id = 113, ShowPhoneticName = true, ShowZip2 = true };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Jordan", 266), Id = 114 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kampuchea (Cambodia)", 267), Id = 115 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kazakhstan", 268), Id = 116 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kenya", 269), Id = 117 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kiribati", 270), Id = 118 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Korea, Democratic People's Republic (North)", 271), Id = 119 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Korea, Republic of (South)", 272), Id = 120 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kosrae", 273), Id = 121 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kuwait", 274), Id = 122 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Kyrgyzstan", 275), Id = 123 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Laos", 276), Id = 124 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Latvia", 277), Id = 125 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Lebanon", 278), Id = 126 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Lesotho", 279), Id = 127 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Liberia", 280), Id = 128 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Libya", 281), Id = 129 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Liechtenstein", 282), Id = 130 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Lithuania", 283), Id = 131 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Luxembourg", 284), Id = 132 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Macau (cn)", 285), Id = 133 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Macedonia", 286), Id = 134 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Madagascar", 287), Id = 135 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Madeira islands", 288), Id = 136 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Malawi", 289), Id = 137 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Malaysia", 290), Id = 138 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Maldives", 291), Id = 139 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mali", 292), Id = 140 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Malta", 293), Id = 141 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Marshall Islands", 294), Id = 142 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Martinique (FR)", 295), Id = 143 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mauritania", 296), Id = 144 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mauritius", 297), Id = 145 };
      // Mayotte carries Id 263 although its neighbours are Mauritius at 145 and Mexico at 146. A
      // range check on Ids cannot be used to group countries by name.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mayotte (fr)", 298), Id = 263 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mexico", 299), Id = 146 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Micronesia, Federated States Of", 300), Id = 147 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Moldova republic of", 301), Id = 148 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Monaco", 302), Id = 149 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mongolia", 303), Id = 150 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Montenegro", 304), Id = 151 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Montserrat (UK)", 305), Id = 152 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Morocco", 306), Id = 153 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Mozambique", 307), Id = 154 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Myanmar (Burma)", 308), Id = 155 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Namibia", 309), Id = 156 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Nauru", 310), Id = 157 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Nepal", 311), Id = 158 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Netherlands", 312), Id = 159 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Netherlands Antilles", 313), Id = 160 };
      // "Netherlands Antilles (NL)" holds Id 9 and sits right after "Netherlands Antilles" with Id
      // 160. These are two separate entries with different Ids, so a lookup by Id treats them as
      // distinct. A lookup by Name with a prefix or partial match could hit either one. This
      // entry's Id is the one missing between Antigua (8) and Argentina (10) near the top.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Netherlands Antilles (NL)", 314), Id = 9 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("New Caledonia (FR)", 315), Id = 161 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("New Zealand", 316), Id = 162 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Nicaragua", 317), Id = 163 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Niger", 318), Id = 164 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Nigeria", 319), Id = 165 };
      // Niue has Id 264, another of the high Ids that sit between ordinary neighbours (Nigeria
      // 165, Norfolk Island 166).
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Niue", 320), Id = 264 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Norfolk Island (AU)", 321), Id = 166 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("North Ireland (UK)", 322), Id = 167 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Northern Nariana Islands (US)", 323), Id = 168 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Norway", 324), Id = 169 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Oman", 325), Id = 170 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Pakistan", 326), Id = 171 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Palau", 327), Id = 172 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Panama", 328), Id = 173 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Papua New Guinea", 329), Id = 174 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Paraguay", 330), Id = 175 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Peru", 331), Id = 176 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Philippines", 332), Id = 177 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Pitcairn Islands (UK)", 333), Id = 178 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Poland", 334), Id = 179 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ponape (US Territory)", 335), Id = 180 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Portugal", 336), Id = 181 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Puerto Rico (US)", 337), Id = 182 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Qatar", 338), Id = 183 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Reunion (FR)", 339), Id = 184 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Romania", 340), Id = 185 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Rota (US Territory)", 341), Id = 186 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Russia", 342), Id = 187 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Rwanda", 343), Id = 188 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saba", 344), Id = 189 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Barthelemy", 345), Id = 190 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Crois (US Territory)", 346), Id = 191 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Eustatius", 347), Id = 192 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Helena (UK)", 348), Id = 193 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Kitts and Nevis", 349), Id = 194 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Lucia", 350), Id = 195 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Maarten", 351), Id = 196 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Martin", 352), Id = 197 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Pierre & Miquelon (FR)", 353), Id = 198 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Thomas (US Territory)", 354), Id = 199 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saint Vincent and the Grenadines", 355), Id = 200 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saipan (US Territory)", 356), Id = 201 };
      // Samoa has Id 265. It is separate from "American Samoa (US)" near the top, which has Id 4.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Samoa", 357), Id = 265 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("San Marino", 358), Id = 202 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Sao Tome and Principe", 359), Id = 203 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Saudi Arabia", 360), Id = 204 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Scotland", 361), Id = 205 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Senegal", 362), Id = 206 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Serbia and Montenegro", 363), Id = 207 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Seychelles", 364), Id = 208 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Sierra Leone", 365), Id = 209 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Singapore", 366), Id = 210 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Slovakia", 367), Id = 211 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Slovenia", 368), Id = 212 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Solomon Islands", 369), Id = 213 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Somalia", 370), Id = 214 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("South Africa", 371), Id = 215 };
      // South Georgia & South Sandwich Islands has Id 266, between South Africa at 215 and Spain
      // at 216.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("South Georgia & South Sandwich Islands (UK)", 372), Id = 266 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Spain", 373), Id = 216 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Sri Lanka", 374), Id = 217 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Sudan", 375), Id = 218 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Suriname", 376), Id = 219 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Swaziland", 377), Id = 220 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Sweden", 378), Id = 221 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Switzerland", 379), Id = 222 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Syria", 380), Id = 223 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tahiti (French Polynesia)", 381), Id = 224 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Taiwan", 382), Id = 225 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tajikistan", 383), Id = 226 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tanzania", 384), Id = 227 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Thailand", 385), Id = 228 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tinian", 386), Id = 229 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Togo", 387), Id = 230 };
      // Tokelau has Id 267 while Togo above is 230 and Tonga below is 231.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tokelau", 388), Id = 267 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tonga", 389), Id = 231 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tortola", 390), Id = 232 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Trinidad and Tobago", 391), Id = 233 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tristan da Cunha", 392), Id = 234 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Truk (US Territory)", 393), Id = 235 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tunisia", 394), Id = 236 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Turkey", 395), Id = 237 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Turkmenistan", 396), Id = 238 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Turks and Caicos Islands (UK)", 397), Id = 239 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Tuvalu", 398), Id = 240 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Uganda", 399), Id = 242 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Ukraine", 400), Id = 243 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Union Island", 401), Id = 244 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("United Arab Emirates", 402), Id = 245 };
      // United Kingdom (Id 268) falls alphabetically between United Arab Emirates (245) and United
      // States (246), so even adjacent rows jump by more than twenty in Id here.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("United Kingdom", 403), Id = 268 };
      // United States is the second of the two entries that set RequireState; the other is Canada
      // at Id 42. Testing the flag on the selected object covers both without comparing Ids.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("United States", 404), Id = 246, RequireState = true };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Uruguay", 405), Id = 247 };
      // US Virgin Islands has Id 241, the number skipped between Tuvalu (240) and Uganda (242).
      // "Virgin Islands (US)" a few rows later has Id 269, and the two are separate entries with
      // separate Ids.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("US Virgin Islands", 406), Id = 241 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Uzbekistan", 407), Id = 248 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Vanuatu", 408), Id = 249 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Venezuela", 409), Id = 251 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Vietnam", 410), Id = 252 };
      // Virgin Islands (US) has Id 269, the largest Id in the list, yet it is not the last
      // element; Zimbabwe, with Id 261, ends the sequence.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Virgin Islands (US)", 411), Id = 269 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Wales", 412), Id = 253 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Wallis and Futuna (fr)", 413), Id = 254 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Western Sahara", 414), Id = 255 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Yap (US Territory)", 415), Id = 256 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Yemen", 416), Id = 257 };
      // No entry in the list uses Id 258: Yemen above is 257 and Zaire here is 259. A search of
      // this sequence for Id 258, for example from previously stored data, finds no matching
      // country.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Zaire", 417), Id = 259 };
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Zambia", 418), Id = 260 };
      // Zimbabwe is the last element. Once it has been yielded, the iterator finishes and the
      // caller's MoveNext returns false. Its LocalizeString number, 419, is the highest in the
      // list.
      yield return new Country { Name = Rhino.UI.Localization.LocalizeString("Zimbabwe", 419), Id = 261 };
    }
  }
}
