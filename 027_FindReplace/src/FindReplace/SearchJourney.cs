namespace FindReplace
{
   /// <summary>
   /// Describes the results of a search (before and after the search).
   /// </summary>
   internal enum SearchJourney
   {
      /// <summary>
      /// Nothing performed, probably because the pattern was empty.
      /// No explicit method invocation was involved.
      /// </summary>
      NothingPerformed = 0,

      /// <summary>
      /// Effective, newly found, and "immediately available", e.g. from
      /// search highlighting as specified in the find-replace control.
      /// The number of matches is co-indicated.
      /// </summary>
      Effective = 1,

      /// <summary>
      /// No effect had, because the search regex is already highlighted
      /// without finding any matches.
      /// </summary>
      NewAndNoAvail = 2,

      /// <summary>
      /// There are no matches now, but the searched string led to one or
      /// several at an earlier point in time.
      /// </summary>
      ConcludedAndIsReset = 3
   }
}
