using System.Runtime.Serialization;

namespace ZENTEVEL.Net
{
    /// <summary>
    /// A section of ScanProperties; no caller reads its members yet.
    /// </summary>
    [DataContract()]
    public class Identification
    {
    }
}
