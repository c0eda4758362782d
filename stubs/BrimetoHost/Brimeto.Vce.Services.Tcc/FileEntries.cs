// Stand-in for the host application's SDK: the connected file service's answer listing a folder.
using System.Runtime.Serialization;

namespace Brimeto.Vce.Services.Tcc
{
    [DataContract]
    public class FileEntries
    {
        [DataMember]
        public FileEntry[] entries { get; set; }
    }
}
