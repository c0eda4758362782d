using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Brimeto.ExternalService.Core
{
    public static class SecurityHelper
    {
        #region methods

        /// <summary>
        /// Add access to everyone
        /// </summary>
        /// <param name="path">Path of the file or folder</param>
        /// <param name="rights">Rights to change</param>
        /// <returns>True in case of success, false if there is an exception</returns>
        public static bool GiveAccessToEveryone(string path,
            FileSystemRights rights
            = FileSystemRights.Read | FileSystemRights.Write |
              FileSystemRights.ReadAndExecute |
              FileSystemRights.Modify)
        {
            try
            {
                var everyoneSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                if (File.Exists(path))
                {
                    var fileInfo = new FileInfo(path);
                    var fileSecurity = fileInfo.GetAccessControl();
                    fileSecurity.AddAccessRule(new FileSystemAccessRule(everyoneSid, rights, AccessControlType.Allow));
                    fileInfo.SetAccessControl(fileSecurity);
                }
                else if (Directory.Exists(path))
                {
                    // Add inherit flags so that all sub folders and files get permission
                    var directoryInfo = new DirectoryInfo(path);
                    var directorySecurity = directoryInfo.GetAccessControl();

                    directorySecurity.AddAccessRule(
                        new FileSystemAccessRule(everyoneSid, rights, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly,
                            AccessControlType.Allow));
                    directoryInfo.SetAccessControl(directorySecurity);
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // ignored. 
            }

            return false;
        }

        #endregion
    }
}
