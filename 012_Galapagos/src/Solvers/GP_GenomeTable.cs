using System;
using System.Collections.Generic;

namespace Galapagos.Solvers
{
    /// <summary>
    /// Defines a genome hash table comparer.
    /// </summary>
    class GP_GenomeHashComparer : IComparer<int[]>
    {
        /// <summary>
        /// Arrays are ordered element by element. When one array is a prefix of the other, the
        /// shorter one sorts first, so arrays of different lengths never compare equal.
        /// </summary>
        public int Compare(int[] x, int[] y)
        {
            int lenX = x.Length;
            int lenY = y.Length;

            if (lenX == lenY)
            {
                for ( int i = 0; i < lenX; i++ )
                {
                    if ( x[i] < y[i] ) return -1;
                    if ( x[i] > y[i] ) return  1;
                }
                return 0;
            }
            else if ( lenX < lenY )
            {
                for ( int i = 0; i < lenX; i++ )
                {
                    if ( x[i] < y[i] ) return -1;
                    if ( x[i] > y[i] ) return  1;
                }
                return -1;
            }
            else if ( lenX > lenY )
            {
                for ( int i = 0; i < lenY; i++ )
                {
                    if ( x[i] < y[i] ) return -1;
                    if ( x[i] > y[i] ) return  1;
                }
                return 1;
            }
            return 0;
        }
    }


    /// <summary>
    /// Used to store genomes in.
    /// </summary>
    class GP_GenomeTable
    {
        #region members

        /// <summary>
        /// Genome storage. Based on int[] hash.
        /// </summary>
        private SortedDictionary<int[], Guid> m_table = new SortedDictionary<int[], Guid>(new GP_GenomeHashComparer( ));

        #endregion

        public int Count
        {
            get { return m_table.Count; }
        }

        /// <summary>
        /// Exposes the live table; changes made through it affect Contains.
        /// </summary>
        internal SortedDictionary<int[], Guid> Dictionary
        {
            get { return m_table; }
        }

        public void Clear()
        {
            m_table.Clear( );
        }


        /// <summary>
        /// Determines if a genome exists within the table.
        /// If @add is true, the genome will be added to the table as 
        /// part of this check.
        /// </summary>
        /// <returns>True if the genome already existed, otherwise false.</returns>
        public bool Contains(GP_Genome genome, bool add)
        {
            // Genomes are keyed only by their integer gene values in order, so two genomes with
            // equal values count as duplicates whatever their ids.
            int nb_genes = genome.Count;
            int[] values = new int[nb_genes];

            for ( int i = 0; i < nb_genes; i++ )
            {
                values[i] = genome[i].Value;
            }

            //See if this table contains that set of values.
            if ( m_table.ContainsKey(values) == true )
            {
                return true;
            }

            if ( add == true )
            {
                // On a duplicate this line is never reached, so the id stored first is kept.
                m_table.Add(values, genome.GenomeId);
            }

            return false;
        }
    }



}
