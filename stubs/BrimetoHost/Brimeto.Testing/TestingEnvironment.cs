// Stand-in for Brimeto.Testing.TestingEnvironment of the host application's SDK: the environment the host runs in; folders are the machine's own.
using System;

namespace Brimeto.Testing
{
    public static class TestingEnvironment
    {
        public enum SpecialFolders
        {
            LocalAppData,
            ApplicationData,
            CommonApplicationData,
        }

        public static string GetFolderPath(SpecialFolders folder)
        {
            switch (folder)
            {
                case SpecialFolders.LocalAppData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                case SpecialFolders.ApplicationData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                default:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
        }

        /// <summary>Puts the services every host run needs into the server's container: the licence service.</summary>
        public static void ConfigureContainerWithRequiredServices(System.ComponentModel.Design.ServiceContainer services)
        {
            if (services.GetService(typeof(Brimeto.Vce.License.ILicenseServer)) == null)
                services.AddService(typeof(Brimeto.Vce.License.ILicenseServer), Brimeto.Vce.Core.Server.TheServer);
        }

        /// <summary>Sets the server up once its services are in: the environment's folders exist.</summary>
        public static void Configure(Brimeto.Vce.Core.Server server)
        {
            System.IO.Directory.CreateDirectory(GetFolderPath(SpecialFolders.LocalAppData));
        }
    }
}
