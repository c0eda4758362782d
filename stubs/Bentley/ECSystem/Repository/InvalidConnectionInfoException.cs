// Stand-in for Bentley.ECSystem.Repository.InvalidConnectionInfoException of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem.Repository
{
    public class InvalidConnectionInfoException : Exception
    {
        public InvalidConnectionInfoException() : base("The connection information is not valid.") { }
        public InvalidConnectionInfoException(string pluginId, string message) : base(message) { PluginId = pluginId; }
        public string PluginId { get; private set; }
    }
}
