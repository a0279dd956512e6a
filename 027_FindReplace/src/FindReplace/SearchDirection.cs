namespace FindReplace
{
   /// <summary>
   /// Whether a search is up or down.
   /// </summary>
   public enum SearchDirection
   {
      /// <summary>
      /// Up, towards the beginning of the document
      /// </summary>
      Up,

      /// <summary>
      /// Down, towards the end of the document
      /// </summary>
      Down
   }
}
