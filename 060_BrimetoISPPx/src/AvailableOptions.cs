/*
 * Holds the choices offered to a client for an order as a serializable data contract. These are
 * the antenna types, coordinate systems and tectonic plates as string arrays, plus a reduction
 * interval for static orders. The constructor fills all four backing fields, and each property
 * reads or replaces one of them.
 */
using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Order available options e.g. constained/fixed antenna, list of antenna types, list of
    ///   coordinate systems, list of tectonic plates
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class AvailableOptions
    {
        /// <summary>
        /// The arrays are stored as passed in, not copied, so a caller that later changes an array
        /// also changes what this object serializes.
        /// </summary>
        private string[] m_AntennaTypes;
        private string[] m_CoordinateSystems;
        private string[] m_TectonicPlates;
        private double m_ReductionIntervalForStaticOrder;

        /// <summary>
        /// No argument is checked, so null arrays or any interval value are kept as given.
        /// </summary>
        public AvailableOptions(string[] antennaTypes, string[] coordinateSystems, string[] tectonicPlates, double reductionIntervalForStaticOrder)
        {
            m_AntennaTypes = antennaTypes;
            m_CoordinateSystems = coordinateSystems;
            m_TectonicPlates = tectonicPlates;
            m_ReductionIntervalForStaticOrder = reductionIntervalForStaticOrder;
        }
            
        [DataMember]
        public string[] AntennaTypes
        {
            get { return m_AntennaTypes; }
            set { m_AntennaTypes = value; }
        }

        [DataMember]
        public string[] CoordinateSystems
        {
            get { return m_CoordinateSystems; }
            set { m_CoordinateSystems = value; }
        }

        [DataMember]
        public string[] TectonicPlates
        {
            get { return m_TectonicPlates; }
            set { m_TectonicPlates = value; }
        }

        [DataMember]
        public double ReductionIntervalForStaticOrder
        {
            get { return m_ReductionIntervalForStaticOrder; }
            set { m_ReductionIntervalForStaticOrder = value; }
        }
    }
}
