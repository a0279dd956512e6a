namespace FindReplace
{
   /// <summary>
   /// How the search is performed.
   /// </summary>
   public enum SearchMode
   {
       /// <summary>
       /// Text search
       /// </summary>
       Text,

       /// <summary>
       /// Regular expression (regex) search
       /// </summary>
       Regex

   }
}
