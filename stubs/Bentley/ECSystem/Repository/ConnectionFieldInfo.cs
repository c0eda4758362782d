// Stand-in for Bentley.ECSystem.Repository.ConnectionFieldInfo of the EC system framework (not available here): written from what the Bentley parts call.

namespace Bentley.ECSystem.Repository
{
    /// <summary>One named field of a connection's settings.</summary>
    public class ConnectionFieldInfo
    {
        public ConnectionFieldInfo(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
    }
}
