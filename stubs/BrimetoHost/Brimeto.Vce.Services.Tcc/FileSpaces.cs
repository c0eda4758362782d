// Stand-in for the host application's SDK: the connected file service's answer listing its file spaces.
using System.Runtime.Serialization;

namespace Brimeto.Vce.Services.Tcc
{
    [DataContract]
    public class FileSpaces
    {
        [DataMember]
        public FileSpace[] filespaces { get; set; }
    }
}
