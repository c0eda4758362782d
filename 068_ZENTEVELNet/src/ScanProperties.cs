/*
 * Groups a scan's metadata sections into one data contract, so a data-contract serializer writes
 * and reads them together; each section is a public field marked as a data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENTEVEL.Net
{
    [DataContract()]
    public class ScanProperties
    {
        [DataMember()]
        public RegistrationInformation RegistrationInformation;

        [DataMember()]
        public ScanStateInfo ScanStateInfo;

        [DataMember()]
        public QuantificationInfo QuantificationInfo;

        [DataMember()]
        public GridTopology GridTopology;

        [DataMember()]
        public InstrumentInfo InstrumentInfo;

        [DataMember()]
        public TextZone TextZone;

        [DataMember()]
        public Versioning Versioning;

        [DataMember()]
        public TiltInfo TiltInfo;

        [DataMember()]
        public ScanTimeInfo ScanTimeInfo;

        [DataMember()]
        public Identification Identification;

        /// <summary>
        /// Free-form string pairs; like every field here it has no initializer, so it stays null
        /// unless it is assigned or filled from serialized input.
        /// </summary>
        [DataMember()]
        public Dictionary<string, string> ComponentInfo;
    }
}
