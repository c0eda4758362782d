// Stand-in for the host application's SDK: a file space of the connected file service, as its JSON answer gives it.
using System.Runtime.Serialization;

namespace Brimeto.Vce.Services.Tcc
{
    [DataContract]
    public class FileSpace
    {
        [DataMember(Name = "filespaceId")]
        public string fileSpaceId { get; set; }

        [DataMember(Name = "name")]
        public string FileName { get; set; }
    }
}
