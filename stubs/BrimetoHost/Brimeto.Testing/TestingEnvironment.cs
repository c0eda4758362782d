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
    }
}
