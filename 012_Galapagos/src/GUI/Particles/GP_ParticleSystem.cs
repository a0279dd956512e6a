namespace Galapagos.GUI.Particles
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Threading;
    
    /// <summary>
    /// Describes and solves a general particle system.
    /// </summary>
    public class GP_ParticleSystem
    {
        /// <summary>
        /// Describes a method that is compliant with particle system callbacks.
        /// </summary>
        /// <param name="particles">Copy of the current particle positions.</param>
        public delegate void Solution(GP_Vector[] particles);

        #region Private Members

        GP_Vector[] m_pos;
        double[,] m_con;

        Thread m_thread;
        int m_thread_refresh;
        int m_thread_iterations;
        Control m_thread_consumer;
        Solution m_thread_callback;

        #endregion

        /// <summary>
        /// Stops any running solver thread.
        /// </summary>
        public void ResetSystem()
        {
            KillThread();
        }

        /// <summary>
        /// Populates the system with a specified amount of particles.
        /// All particles will be set to pseudo-random positions between -1 and +1.
        /// </summary>
        /// <param name="size">Amount of particles to add.</param>
        public void PopulateSystem(int size)
        {
            KillThread();

            m_pos = new GP_Vector[size];
            m_con = new double[size, size];

            // A fixed seed means every call starts from the same layout for a given size, so
            // repeated runs with the same distances converge alike.
            Random random = new Random(2);

            for (int i = 0; i < size; i++)
            {
                m_pos[i] = new GP_Vector(random.NextDouble() * 2 - 1, random.NextDouble() * 2 - 1);
            }
        }

        /// <summary>
        /// Amount of particles in the system. May be zero.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_pos == null) return 0;
                return m_pos.Length;
            }
        }

        /// <summary>
        /// Particle array potentially containing undefined values.
        /// </summary>
        public GP_Vector[] Particles
        {
            get
            {
                return m_pos;
            }
        }

        /// <summary>
        /// Defines the particle position.
        /// </summary>
        /// <param name="index">Index of particle.</param>
        /// <param name="x">New x value.</param>
        /// <param name="y">New y value.</param>
        public void SetParticle(int index, double x, double y)
        {
            m_pos[index].X = x;
            m_pos[index].Y = y;
        }

        /// <summary>
        /// Adds scaled noise to the already established position values.
        /// Factor will be multiplied by the bounding box of the point cloud
        /// to determine the maximum noise value. Thus, a factor of 1.0 will 
        /// add noise with a total amplitude encapsulating the entire cloud.
        /// NOTE: DOES NOT work on undefined particles.
        /// </summary>
        /// <param name="factor">Factor to be used.</param>
        public void AddParticleNoise(double factor)
        {
            // With an empty array these extremes stay in place and the deltas overflow, so this
            // expects at least one particle.
            double x_min = double.MaxValue;
            double x_max = double.MinValue;
            double y_min = double.MaxValue;
            double y_max = double.MinValue;

            for (int i = 0; i < m_pos.Length; i++)
            {
                x_min = Math.Min(x_min, m_pos[i].X);
                x_max = Math.Max(x_max, m_pos[i].X);
                y_min = Math.Min(y_min, m_pos[i].Y);
                y_max = Math.Max(y_max, m_pos[i].Y);
            }
            double delta_x = x_max - x_min;
            double delta_y = y_max - y_min;
            // The noise amplitude is the bounding box diagonal: a 3 by 4 cloud with factor 0.5
            // gives noise within plus or minus 2.5.
            double max_noise = Math.Sqrt(delta_x * delta_x + delta_y * delta_y);
            max_noise *= factor;

            for (int i = 0; i < m_pos.Length; i++)
            {
                m_pos[i].X += GP_Galapagos.RandomValue(-max_noise, max_noise);
                m_pos[i].Y += GP_Galapagos.RandomValue(-max_noise, max_noise);
            }
        }

        public void SetDistance(int index0, int index1, double distance)
        {
            // A zero entry in the matrix means no connection, so a real distance is floored to a
            // tiny positive value to stay distinguishable from it.
            distance = Math.Max(distance, 0.000001);

            // The matrix is kept symmetric because the solver reads only the upper triangle.
            m_con[index0, index1] = distance;
            m_con[index1, index0] = distance;
        }

        public void NormaliseDistanceMatrix(double distance_weight)
        {
            // The minimum starts at zero rather than at the largest value, and stored distances
            // are positive, so the shift below subtracts zero and only the maximum scales the
            // result.
            double detected_min = 0;
            double detected_max = double.MinValue;

            for (int i = 0; i <= m_con.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= m_con.GetUpperBound(1); j++)
                {
                    if (i != j && m_con[i, j] != 0)
                    {
                        detected_min = Math.Min(detected_min, m_con[i, j]);
                        detected_max = Math.Max(detected_max, m_con[i, j]);
                    }
                }
            }

            // A flat or empty matrix is widened by a millionth so the scalar below never divides
            // by zero.
            if (detected_max - detected_min < 0.000001)
            {
                detected_max += 0.0000005;
                detected_min -= 0.0000005;
            }

            double scalar = 1 / (detected_max - detected_min);

            for (int i = 0; i <= m_con.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= m_con.GetUpperBound(1); j++)
                {
                    if (i != j && m_con[i, j] != 0)
                    {
                        // Entries map into roughly 0 to 1 and are then raised to the weight: 4
                        // with a maximum of 8 gives 0.5, which becomes 0.25 at weight 2.
                        m_con[i, j] = (m_con[i, j] - detected_min) * scalar;
                        // Zero entries are skipped so unconnected pairs stay unconnected after
                        // normalisation.
                        m_con[i, j] = Math.Pow(m_con[i, j], distance_weight);
                    }
                }
            }
        }

        /// <summary>
        /// For debugging use only.
        /// </summary>
        public void DisplayDistance()
        {
            string message = "connectivity map\n";
            for (int i = 0; i <= m_con.GetUpperBound(0); i++)
            {
                message += "[";
                for (int j = 0; j <= m_con.GetUpperBound(1); j++)
                {
                    message += string.Format("{0:0.00} ", m_con[i, j]);
                }
                message += "]\n";
            }
            message = message.Replace(" ", ", ");

            MessageBox.Show(message);
        }

        /// <summary>
        /// Executes one solver iteration.
        /// NOTE: May fail if there are escape route issues!
        /// </summary>
        /// <param name="attraction_damping">Attraction damping factor.</param>
        /// <param name="repulsion_damping">Repulsion damping factor.</param>
        public void SolveDistribution(double attraction_damping, double repulsion_damping)
        {
            int particle_count = m_pos.Length;
            if (particle_count < 2) return;

            GP_Vector[] attract = new GP_Vector[particle_count];
            GP_Vector[] repulse = new GP_Vector[particle_count];

            // Each pair is visited once and its force is applied in equal and opposite amounts to
            // both particles.
            for (int i = 0; i < particle_count - 1; i++)
                for (int j = i + 1; j < particle_count; j++)
                {
                    GP_Vector delta = m_pos[j] - m_pos[i];
                    double len_sq = delta.LengthSquared;

                    // A normalised distance near 1 gives almost no pull, while a small one pulls
                    // the pair nearly halfway together before damping.
                    if (m_con[i, j] > 0)
                    {
                        GP_Vector vv = delta * (0.5 * (1.0 - m_con[i, j]));

                        attract[i] += vv;
                        attract[j] -= vv;
                    }

                    {
                        GP_Vector vv = delta * (1.0 / len_sq);
                    
                        repulse[i] -= vv;
                        repulse[j] += vv;
                    }
                }

            // All forces are summed against the old positions before any particle moves, so the
            // result does not depend on particle order.
            for (int i = 0; i < particle_count; i++)
            {
                m_pos[i] += attract[i] * attraction_damping;
                m_pos[i] += repulse[i] * repulsion_damping;
            }
        }

        /// <summary>
        /// Begins an iterative distribution process.
        /// Calling this method terminates currently running threads.
        /// </summary>
        /// <param name="target_iterations">Amount of iterations to be performed.</param>
        /// <param name="refresh_rate">Minimal time between graphical refreshes.</param>
        /// <param name="consumer">Consumer interface.</param>
        /// <param name="callback">Callback method.</param>
        public void SolveDistribution(int target_iterations, int refresh_rate, Control consumer, Solution callback)
        {
            // Any earlier solver is stopped first, so only one background thread ever writes
            // positions.
            KillThread();
            if (consumer == null) throw new ArgumentNullException("consumer");
            if (callback == null) throw new ArgumentNullException("callback");

            // Only zero is rejected; a negative count starts a thread whose loop never runs and
            // which reports the layout once.
            if (target_iterations == 0) return;

            m_thread_consumer = consumer;
            m_thread_callback = callback;
            m_thread_iterations = target_iterations;
            // Refreshes are spaced at least 10 ms apart so the window is not flooded with Invoke
            // calls.
            m_thread_refresh = Math.Max(refresh_rate, 10);

            m_thread = new Thread(ThreadedSolver);
            m_thread.Start();
        }

        void KillThread()
        {
            // Clearing these fields makes a running solver loop exit on its next check.
            m_thread_refresh = 0;
            m_thread_iterations = 0;
            m_thread_callback = null;
            m_thread_consumer = null;

            if (m_thread == null)
                return;

            if (m_thread.IsAlive == false)
            {
                m_thread = null;
                return;
            }

            // The thread gets a short chance to finish on its own before it is aborted.
            m_thread.Join(25);

            if (m_thread.IsAlive == false)
            {
                m_thread = null;
                return;
            }

            m_thread.Abort();
            m_thread = null;
        }

        void ThreadedSolver()
        {
            Stopwatch watch = new Stopwatch();

            watch.Start();

            // The loop limit is re-read each pass, so KillThread setting it to zero ends the loop.
            for (int i = 0; i < m_thread_iterations; i++)
            {
                int iterations = m_thread_iterations;
                if (iterations == 0)
                    return;
                if (m_thread_callback == null)
                    return;
                if (m_thread_consumer == null)
                    return;

                // Step sizes shrink linearly toward zero so the layout settles: halfway through,
                // attraction is 0.05 and repulsion 0.25.
                double factor = 1.0 - ((double)i / (double)iterations);

                SolveDistribution(0.1 * factor, 0.5 * factor);

                if (watch.ElapsedMilliseconds > m_thread_refresh)
                {
                    watch.Reset();

                    InvokeSolution();

                    // Yielding after a refresh gives other threads, including the UI, a chance to
                    // run.
                    Thread.Sleep(0);

                    watch.Start();
                }
            }

            watch.Reset();

            InvokeSolution();
        }

        void InvokeSolution()
        {
            // Local copies guard against KillThread nulling the fields between the checks and the
            // Invoke.
            Control consumer = m_thread_consumer;
            Solution callback = m_thread_callback;

            if (consumer == null || callback == null)
                return;

            if (consumer.IsHandleCreated && (consumer.IsDisposed == false))
            {
                // The callback receives a copy, so the UI thread never sees positions the solver
                // is still changing.
                GP_Vector[] local = new GP_Vector[m_pos.Length];

                Array.Copy(m_pos, local, m_pos.Length);

                try
                {
                    // Invoke blocks this worker until the UI thread has run the callback.
                    consumer.Invoke(callback, local);
                }
                catch (InvalidOperationException)
                {
                    // The consumer was closed or disposed after the checks above.
                }
                finally
                {
                    local = null;
                }
            }
        }
    }
}
