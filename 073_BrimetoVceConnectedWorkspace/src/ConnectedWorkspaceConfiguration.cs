/*
 * Exposes the data collection workspace address from an app setting.
 */
namespace Brimeto.Vce.ConnectedWorkspace
{
    using System;
    using Brimeto.DiskIO;

    public class ConnectedWorkspaceConfiguration : IConnectedWorkspaceConfiguration
    {
        public Uri DataCollectionWorkspaceUrl
        {
            get
            {
                // Parsed on every read, so a missing or malformed setting throws here rather than
                // at startup.
                return new Uri(ConfigurationHelper.AppSettings["DataCollectionWorkspaceURL"]);
            }
        }
    }
}
