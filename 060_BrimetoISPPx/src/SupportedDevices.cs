/*
 * Serializes two string-to-string maps, one for receivers and one for antennas. The constructor
 * keeps the dictionaries passed in without copying them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Devices (receiver, antenna) support which should be used to handle carrier domain data.
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class SupportedDevices
    {
        /// <summary>
        /// The private setter leaves assignment to the constructor and the serializer; callers can
        /// still change the map's contents.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Receivers { get; private set; }

        [DataMember]
        public Dictionary<string, string> Antennas { get; private set; }

        
        public SupportedDevices(Dictionary<string, string> receivers, Dictionary<string, string> antennas)
        {
            Receivers = receivers;
            Antennas = antennas;
        }
    }
}
