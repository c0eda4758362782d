// Stand-in for Bentley.ECSystem.Repository.ConnectionInfo of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem.Repository
{
    /// <summary>The fields of a connection's settings, found by name.</summary>
    public class ConnectionInfo
    {
        public ConnectionInfo(int fieldCount)
        {
            Fields = new ConnectionFieldInfo[fieldCount];
        }

        public ConnectionFieldInfo[] Fields { get; private set; }

        /// <summary>The field of this name (ignoring case), or null.</summary>
        public ConnectionFieldInfo GetField(string name)
        {
            foreach (ConnectionFieldInfo field in Fields)
                if (field != null && string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
                    return field;
            return null;
        }

        /// <summary>The value of the field of this name, or null.</summary>
        public string GetFieldValue(string name)
        {
            ConnectionFieldInfo field = GetField(name);
            return field == null ? null : field.Value;
        }
    }
}
