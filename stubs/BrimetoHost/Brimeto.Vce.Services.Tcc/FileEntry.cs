// Stand-in for the host application's SDK: a file or folder in a folder of the connected file service.
using System.Runtime.Serialization;

namespace Brimeto.Vce.Services.Tcc
{
    [DataContract]
    public class FileEntry
    {
        [DataMember(Name = "name")]
        public string FileName { get; set; }

        [DataMember(Name = "isFolder")]
        public bool IsFolder { get; set; }
    }
}
