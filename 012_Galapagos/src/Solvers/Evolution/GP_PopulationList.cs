namespace Galapagos.Solvers.Evolution
{
    using System;
    using System.Collections.Generic;
    
    public class GP_PopulationList : List<GP_Population>
    {
        public GP_PopulationList()
            : base()
        {
        }

        public GP_PopulationList(Int32 initial_capacity)
            : base(initial_capacity)
        {
        }

        /// <summary>
        /// Retrieves the last element from the population list, or
        /// <code>null</code> if the list is empty.
        /// </summary>
        public GP_Population MostRecent
        {
            get
            {
                // An empty list yields null rather than throwing.
                if (Count == 0)
                    return null;

                return this[Count - 1];
            }
        }
    }
}
