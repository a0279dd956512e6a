using System;
using System.Globalization;
using System.Xml;

namespace Galapagos.Solvers
{
    /// <summary>
    /// Solver settings.
    /// </summary>
    public class GP_SolverSettings
    {
        /// <summary>
        /// Maps the computed fitness onto the internal fitness used for selection.
        /// </summary>
        public void RemapFitness(GP_Genome genome)
        {
            genome.FitnessInternal = genome.Fitness;
        }

        /// <summary>
        /// Reads an integer child element; value stays unchanged when it is missing or invalid.
        /// </summary>
        public static bool ParseXmlInteger(XmlNode node, string name, ref int value)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            if ( child == null )
            {
                return false;
            }
            int result;
            if ( !int.TryParse(child.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) )
            {
                return false;
            }
            value = result;
            return true;
        }
    }
}
