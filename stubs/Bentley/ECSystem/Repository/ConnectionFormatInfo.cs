// Stand-in for Bentley.ECSystem.Repository.ConnectionFormatInfo of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem.Repository
{
    /// <summary>The fields a connection asks for.</summary>
    public class ConnectionFormatInfo
    {
        public ConnectionFormatFieldInfo[] Fields { get; set; }
    }
}
