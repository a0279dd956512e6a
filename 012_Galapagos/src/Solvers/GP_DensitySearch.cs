/*
 * Keeps a set of points in a bounded space and proposes new points that lie far from them.
 * Coordinates enter through AddCoordinate, either directly or converted from genomes, and are held
 * in m_space; m_min and m_max bound every random sample. FindIsolatedCoordinate draws searchDepth
 * random samples and keeps the one that scores lowest on an inverse-squared-distance measure,
 * either against the closest stored point or summed over all stored points. FindIsolatedGenome
 * wraps the winning sample in a new genome with integer genes bounded by the limits.
 */
using System;
using System.Collections.Generic;

namespace Galapagos.Solvers
{
    /// <summary>
    /// Provides rudimentary support for density search.
    /// </summary>
    public class GP_DensitySearch
    {

        #region members

        /// <summary>
        /// Defines the genome space. Empty space means zero genomes are present
        /// at that point.
        /// </summary>
        private List<double[]> m_space = new List<double[]>( );
        /// <summary>
        /// Contains the space lower limit.
        /// </summary>
        private double[]       m_min;
        /// <summary>
        /// Contains the space upper limit.
        /// </summary>
        private double[]       m_max;
        /// <summary>
        /// Searchsapce dimensionality (length of each coordinate).
        /// </summary>
        private int            m_dimensionality;

        #endregion


        /// <summary>
        /// Initializes a new instance of the GP_DensitySearch class.
        /// </summary>
        public GP_DensitySearch(int dimensionality)
        {
            // Rejecting zero and below means RandomCoordinate always has at least one dimension to
            // fill.
            if ( dimensionality <= 0 )
            {
                throw new InvalidOperationException("Dimensionality must be one or higher");
            }
            this.m_dimensionality = dimensionality;

            this.m_min = new double[Dimensionality];
            this.m_max = new double[Dimensionality];

            // Until the limits are set, every dimension spans 0.0 to 1.0.
            for ( int i = 0; i < Dimensionality; i++ )
            {
                m_min[i] = 0.0;
                m_max[i] = 1.0;
            }
        }

        #region properties
        /// <summary>
        /// Gets the number of coordinates currently stored in the space.
        /// </summary>
        public int Count
        {
            get { return m_space.Count; }
        }
        /// <summary>
        /// Gets the dimensionality of the search space.
        /// </summary>
        public int Dimensionality
        {
            get { return m_dimensionality; }
        }

        public double[] Minimum
        {
            // Returns the stored array itself, so writing into it changes the limits used for
            // sampling.
            get { return m_min; }
            set
            {
                if ( value == null )
                {
                    throw new ArgumentNullException("Minimum");
                }

                if ( value.Length != Dimensionality )
                {
                    throw new InvalidOperationException("Minimum must have the same dimensionality as the space");
                }

                // The setter clones the array, so later changes to the caller's array do not
                // affect the space.
                m_min = (double[])value.Clone( );
            }
        }
        public double[] Maximum
        {
            get { return m_max; }
            set
            {
                if ( value == null )
                {
                    throw new ArgumentNullException("Maximum");
                }

                if ( value.Length != Dimensionality )
                {
                    throw new InvalidOperationException("Maximum must have the same dimensionality as the space");
                }

                m_max = (double[])value.Clone( );
            }
        }

        #endregion



        /// <summary>
        /// Reads min/max limits of space from an example genome.
        /// </summary>
        /// <param name="genome"></param>
        public void SetMinMaxFromGenome(GP_Genome genome)
        {
            if ( genome == null )
            {
                throw new ArgumentNullException("genome");
            }

            if ( genome.Count != Dimensionality )
            {
                throw new InvalidOperationException("Genome must have same dimensionality as the search space.");
            }

            // Writes into the existing limit arrays rather than replacing them, so arrays obtained
            // earlier from Minimum or Maximum see the new limits.
            for ( int i = 0; i < Dimensionality; i++ )
            {
                m_min[i] = genome[i].LowerLimit;
                m_max[i] = genome[i].UpperLimit;
            }
        }

        public void AddCoordinate(IEnumerable<double> coordinate)
        {
            if ( coordinate == null )
            {
                throw new ArgumentNullException("coordinate");
            }

            // Copying into a new array means the stored coordinate does not share storage with the
            // caller's sequence; a length mismatch is still caught by the array overload.
            var lst = new List<double>(50);
            foreach ( double d in coordinate )
            {
                double c = d;
                lst.Add(c);
            }
            this.AddCoordinate(lst.ToArray( ));
        }
        public void AddCoordinate(double[] coordinate)
        {
            if ( coordinate == null )
            {
                throw new ArgumentNullException("coordinate");
            }

            if ( coordinate.Length != Dimensionality )
            {
                throw new InvalidOperationException("Coordinate must have same dimensionality as the space");
            }

            // The array itself is stored without copying, so later changes to it by the caller
            // move the stored point.
            m_space.Add(coordinate);
        }

        public void AddNormalisedGenome(GP_Genome genome)
        {
            if ( genome == null )
            {
                throw new ArgumentNullException("genome");
            }
            if ( genome.Count != Dimensionality )
            {
                throw new InvalidOperationException("Genome must have the dimensionality as the search space");
            }

            double[] coord = new double[genome.Count];
            for ( int i = 0; i < genome.Count; i++ )
            {
                // Scales the normalised value into the space limits: with min 0, max 10 and a
                // normalised value of 0.25 the coordinate is 2.5.
                coord[i] = m_min[i] + genome[i].NormalisedValue * (m_max[i] - m_min[i]);
            }

            this.AddCoordinate(coord);
        }
        public void AddGenome(GP_Genome genome)
        {
            if ( genome == null )
            {
                throw new ArgumentNullException("genome");
            }
            if ( genome.Count != Dimensionality )
            {
                throw new InvalidOperationException("Genome must have the dimensionality as the search space");
            }

            double[] coord = new double[genome.Count];
            for ( int i = 0; i < genome.Count; i++ )
            {
                // Uses the raw gene value, so the limits play no part in building this coordinate.
                coord[i] = genome[i].Value;
            }

            this.AddCoordinate(coord);
        }


        public int DecentSampleCount
        {
            get
            {
                // Grows slower than the point count but never drops below 20: 1000 points give
                // 1000^0.8, about 251 samples, and an empty space gives 20.
                return Convert.ToInt32(Math.Max(20, Math.Pow(this.Count, 0.8)));
            }
        }
        public GP_Genome FindIsolatedGenome(GP_DensitySearchMethod searchMethod)
        {
            return this.FindIsolatedGenome(searchMethod, DecentSampleCount);
        }
        public GP_Genome FindIsolatedGenome(GP_DensitySearchMethod searchMethod, int searchDepth)
        {
            double[] coords = this.FindIsolatedCoordinate(searchMethod, searchDepth);
            GP_Genome genome = new GP_Genome( );
            for ( int i = 0; i < coords.Length; i++ )
            {
                // Coordinates and limits are rounded to the nearest integer by Convert.ToInt32
                // before building each gene.
                genome.Add(new GP_Gene(Convert.ToInt32(coords[i]), Convert.ToInt32(m_min[i]), Convert.ToInt32(m_max[i])));
            }

            return genome;
        }

        public double[] FindIsolatedCoordinate(GP_DensitySearchMethod searchMethod)
        {
            return this.FindIsolatedCoordinate(searchMethod, DecentSampleCount);
        }
        public double[] FindIsolatedCoordinate(GP_DensitySearchMethod searchMethod, int searchDepth)
        {
            // At least one sample is drawn, so the nearest-neighbour and all-coordinates searches
            // always return a non-null coordinate.
            searchDepth = Math.Max(searchDepth, 1);

            switch ( searchMethod )
            {
                case GP_DensitySearchMethod.NearestNeighbour:
                return this.FindIsolatedCoordinate_NN(searchDepth);

                case GP_DensitySearchMethod.AllCoordinates:
                return this.FindIsolatedCoordinate_AL(searchDepth);

                default:
                // Any other enum value is treated as Random and returns a single unscored sample.
                case GP_DensitySearchMethod.Random:
                return RandomCoordinate( );

            }
        }

        private double[] FindIsolatedCoordinate_NN(int searchDepth)
        {
            double  max_min = double.MaxValue;
            double[] res     = null;

            for ( int i = 0; i < searchDepth; i++ )
            {
                double[] C = this.RandomCoordinate( );

                // Despite its name, min_dist ends up as the largest inverse distance, which
                // belongs to the stored point closest to C.
                double min_dist = 0.0;
                for ( int q = 0; q < m_space.Count; q++ )
                {
                    // A stored point identical to C scores 0.0 from Distance, the same as no point
                    // at all.
                    double dist = this.Distance(C, m_space[q]);
                    if ( dist > min_dist )
                    {
                        min_dist = dist;
                    }
                }

                // The smallest inverse distance to the nearest point is the most isolated
                // sample. With an empty space the last sample wins.
                if ( min_dist <= max_min )
                {
                    max_min = min_dist;
                    res     = C;
                }
            }

            return res;
        }
        private double[] FindIsolatedCoordinate_AL(int searchDepth)
        {
            // Starting at MaxValue lets the first sample win; ties go to the later sample because
            // the test uses <=.
            double  max_sum = double.MaxValue;
            double[] res = null;

            for ( int i = 0; i < searchDepth; i++ )
            {
                double[] C = this.RandomCoordinate( );

                double sum = 0.0;
                for ( int q = 0; q < m_space.Count; q++ )
                {
                    // Each stored point adds its inverse squared distance, so nearby points
                    // dominate the sum; with an empty space every sum is 0 and the last sample is
                    // returned.
                    sum = sum + this.Distance(C, m_space[q]);
                }

                if ( sum <= max_sum )
                {
                    max_sum = sum;
                    //Update answer
                    res = C;
                }
            }

            return res;
        }
        /// <summary>
        /// Generates a random coordinate.
        /// </summary>
        /// <returns>Random coordinate of dimensionality Dimensionality. If the actual 
        /// discovered Dimensionality is less than one, this will return a null object.</returns>
        private double[] RandomCoordinate()
        {
            if ( Dimensionality < 1 )
            {
                return null;
            }

            double[] res = new double[Dimensionality];

            for ( int i = 0; i < Dimensionality; i++ )
            {
                // Each dimension is drawn independently between its lower and upper limit.
                res[i] = GP_Galapagos.RandomValue(m_min[i], m_max[i]);
            }

            return res;
        }
        /// <summary>
        /// Computes an inverse distance between two coordinates.
        /// </summary>
        private double Distance(double[] A, double[] B)
        {
            double dist = 0.0;

            for ( int i = 0; i < A.Length; i++ )
            {
                // Accumulates the squared Euclidean distance over A's length; B must be at least
                // as long.
                dist = dist + (B[i] - A[i]) * (B[i] - A[i]);
            }

            // Coincident points return 0.0 instead of dividing by zero.
            if (dist == 0.0)
            {
                return 0.0;
            }

            // Example: A = (0, 0) and B = (1, 2) give a squared distance of 5 and a result of 0.2;
            // closer points give larger values.
            return 1.0 / dist;
        }
    }
}
