using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// One code and value pair of a coded value domain.
    /// </summary>
    [DataContract]
    public class CodedValue
    {
        [DataMember]
        public object Code;

        [DataMember]
        public string Value;
    }
}
