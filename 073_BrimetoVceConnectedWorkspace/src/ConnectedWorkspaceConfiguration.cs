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
                Uri dataCollectionWorkspaceUrl = new Uri(ConfigurationHelper.AppSettings["DataCollectionWorkspaceURL"]);
                return dataCollectionWorkspaceUrl;
            }
        }
    }
}
