// Stand-in for Bentley.ECSystem.Repository.ConnectionFormatFieldInfo of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem.Repository
{
    /// <summary>Describes one field a connection asks for.</summary>
    public class ConnectionFormatFieldInfo
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }
        public bool IsCredential { get; set; }
        public bool AllowCustomValue { get; set; }
        public string[] DisplayValues { get; set; }
        public string[] Values { get; set; }
    }
}
