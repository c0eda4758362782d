/*
 * Internal contract that reports the client library's Version.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    internal interface IAssemblyProvider
    {
        Version GetClientLibVersion();
    }
}
