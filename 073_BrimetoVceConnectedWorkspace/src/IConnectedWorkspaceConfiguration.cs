namespace Brimeto.Vce.ConnectedWorkspace
{
    using System;

    public interface IConnectedWorkspaceConfiguration
    {
        /// <summary>
        /// Read-only here. Implementations decide where the address comes from.
        /// </summary>
        Uri DataCollectionWorkspaceUrl { get; }
    }
}
