// Stand-in for Bentley.ECSystem.Repository.ConnectionState of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem.Repository
{
    [Flags]
    public enum ConnectionState
    {
        Unknown = 0,
        Connected = 1,
        Available = 2,
        Disconnected = 4,
    }
}
