/*
 * Holds a name and two-letter code pair and produces a fixed sequence of 67 such pairs covering US
 * states, the District of Columbia, Guam, Puerto Rico, the Virgin Islands and Canadian provinces
 * and territories. The sequence is generated lazily by an iterator, so no list is kept in memory
 * and each enumeration builds fresh objects. Entries come out in ordinal order by Name, and no two
 * share a Code.
 */
using Eto;
using System.Collections.Generic;

namespace InstallLicense.Model
{
    /// <summary>
    /// A plain mutable pair with no validation, so either property may be null or empty when built
    /// outside GetStates.
    /// </summary>
    public class State
    {
        /// <summary>
        /// Full display name, unique within the GetStates sequence.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Two-letter abbreviation, unique within the GetStates sequence and always upper case
        /// there.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Iterator method: nothing runs until the caller enumerates, and each full enumeration
        /// yields the same 67 entries in the same order. Each pass constructs new State instances,
        /// so changing a returned object's properties does not affect later enumerations. A caller
        /// that stops early, for example with First(), creates only the entries it reads.
        /// </summary>
        public static IEnumerable<State> GetStates()
        {
            // One local is reused for every entry, but each assignment creates a new object, so
            // references the caller already holds keep their own values.
            var state = new State { Name = "Alabama", Code = "AL" };
            // Execution pauses here until the caller asks for the next element, and the next State
            // is only created then.
            yield return state;
            state = new State { Name = "Alaska", Code = "AK" };
            yield return state;
            state = new State { Name = "Alberta", Code = "AB" };
            yield return state;
            state = new State { Name = "Arizona", Code = "AZ" };
            yield return state;
            state = new State { Name = "Arkansas", Code = "AR" };
            yield return state;
            state = new State { Name = "British Columbia", Code = "BC" };
            yield return state;
            state = new State { Name = "California", Code = "CA" };
            yield return state;
            state = new State { Name = "Colorado", Code = "CO" };
            yield return state;
            state = new State { Name = "Connecticut", Code = "CT" };
            yield return state;
            state = new State { Name = "Delaware", Code = "DE" };
            yield return state;
            // The District of Columbia sits among the states by alphabetical position rather than
            // being grouped separately.
            state = new State { Name = "District of Columbia", Code = "DC" };
            yield return state;
            state = new State { Name = "Florida", Code = "FL" };
            yield return state;
            state = new State { Name = "Georgia", Code = "GA" };
            yield return state;
            // US territories such as Guam are mixed into the alphabetical order instead of being
            // listed after the states.
            state = new State { Name = "Guam", Code = "GU" };
            yield return state;
            state = new State { Name = "Hawaii", Code = "HI" };
            yield return state;
            state = new State { Name = "Idaho", Code = "ID" };
            yield return state;
            state = new State { Name = "Illinois", Code = "IL" };
            yield return state;
            state = new State { Name = "Indiana", Code = "IN" };
            yield return state;
            state = new State { Name = "Iowa", Code = "IA" };
            yield return state;
            state = new State { Name = "Kansas", Code = "KS" };
            yield return state;
            state = new State { Name = "Kentucky", Code = "KY" };
            yield return state;
            // Canadian entries are interleaved by name as well, so Labrador falls between Kentucky
            // and Louisiana.
            state = new State { Name = "Labrador", Code = "LB" };
            yield return state;
            state = new State { Name = "Louisiana", Code = "LA" };
            yield return state;
            state = new State { Name = "Maine", Code = "ME" };
            yield return state;
            state = new State { Name = "Manitoba", Code = "MB" };
            yield return state;
            state = new State { Name = "Maryland", Code = "MD" };
            yield return state;
            state = new State { Name = "Massachusetts", Code = "MA" };
            yield return state;
            state = new State { Name = "Michigan", Code = "MI" };
            yield return state;
            state = new State { Name = "Minnesota", Code = "MN" };
            yield return state;
            state = new State { Name = "Mississippi", Code = "MS" };
            yield return state;
            state = new State { Name = "Missouri", Code = "MO" };
            yield return state;
            state = new State { Name = "Montana", Code = "MT" };
            yield return state;
            state = new State { Name = "Nebraska", Code = "NE" };
            yield return state;
            state = new State { Name = "Nevada", Code = "NV" };
            yield return state;
            state = new State { Name = "New Brunswick", Code = "NB" };
            yield return state;
            state = new State { Name = "New Hampshire", Code = "NH" };
            yield return state;
            state = new State { Name = "New Jersey", Code = "NJ" };
            yield return state;
            state = new State { Name = "New Mexico", Code = "NM" };
            yield return state;
            state = new State { Name = "New York", Code = "NY" };
            yield return state;
            // Ordinal ordering puts "Newfoundland" after "New York": comparing "New " with "Newf",
            // the space sorts before 'f'.
            state = new State { Name = "Newfoundland", Code = "NF" };
            yield return state;
            state = new State { Name = "North Carolina", Code = "NC" };
            yield return state;
            state = new State { Name = "North Dakota", Code = "ND" };
            yield return state;
            state = new State { Name = "Northwest Territories", Code = "NT" };
            yield return state;
            state = new State { Name = "Nova Scotia", Code = "NS" };
            yield return state;
            state = new State { Name = "Ohio", Code = "OH" };
            yield return state;
            state = new State { Name = "Oklahoma", Code = "OK" };
            yield return state;
            state = new State { Name = "Ontario", Code = "ON" };
            yield return state;
            state = new State { Name = "Oregon", Code = "OR" };
            yield return state;
            state = new State { Name = "Pennsylvania", Code = "PA" };
            yield return state;
            state = new State { Name = "Prince Edward Island", Code = "PE" };
            yield return state;
            state = new State { Name = "Puerto Rico", Code = "PR" };
            yield return state;
            state = new State { Name = "Quebec", Code = "QC" };
            yield return state;
            state = new State { Name = "Rhode Island", Code = "RI" };
            yield return state;
            state = new State { Name = "Saskatchewan", Code = "SK" };
            yield return state;
            state = new State { Name = "South Carolina", Code = "SC" };
            yield return state;
            state = new State { Name = "South Dakota", Code = "SD" };
            yield return state;
            state = new State { Name = "Tennessee", Code = "TN" };
            yield return state;
            state = new State { Name = "Texas", Code = "TX" };
            yield return state;
            state = new State { Name = "Utah", Code = "UT" };
            yield return state;
            state = new State { Name = "Vermont", Code = "VT" };
            yield return state;
            // For the same reason "Virgin Islands" comes before "Virginia", because the space
            // after "Virgin" sorts before 'i'.
            state = new State { Name = "Virgin Islands", Code = "VI" };
            yield return state;
            state = new State { Name = "Virginia", Code = "VA" };
            yield return state;
            state = new State { Name = "Washington", Code = "WA" };
            yield return state;
            state = new State { Name = "West Virginia", Code = "WV" };
            yield return state;
            state = new State { Name = "Wisconsin", Code = "WI" };
            yield return state;
            state = new State { Name = "Wyoming", Code = "WY" };
            yield return state;
            // Last entry; after this yield the enumeration ends and MoveNext returns false.
            state = new State { Name = "Yukon Territory", Code = "YT" };
            yield return state;
        }
    }
}
