/*
 * Serialization outcome codes: Unknown is the zero default, then Success and Failed, each carrying
 * its protobuf original name.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    ///  Status
    /// </summary>
    public enum SerializationStatus
    {

        [OriginalName("Unknown")] Unknown = 0,
        [OriginalName("Success")] Success = 1,
        [OriginalName("Failed")] Failed = 2,
    }
}
