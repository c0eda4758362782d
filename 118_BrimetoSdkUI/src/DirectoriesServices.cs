using System.IO;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     Class to create common directory services object
    /// </summary>
    public static class DirectoryServices
    {
        /// <summary>
        /// Create directory services object
        /// </summary>
        /// <param name="serviceType">Directory services Type</param>
        /// <returns>Creates an object of requested directory service</returns>
        public static IDirectoryServices Create(DirectoryServiceType serviceType)
        {
            switch (serviceType)
            {
                case DirectoryServiceType.Mock: return new MockDirectoryServices();
                case DirectoryServiceType.Windows: return new WindowsDirectoryServices();
            }
            return null;
        }
    }

    /// <summary>
    /// Provides directory methods that do not touch the file system.
    /// </summary>
    public class MockDirectoryServices : IDirectoryServices
    {
        /// <summary>
        /// Creates the directory.
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        public void CreateDirectory(string targetFolderPath)
        { }

        /// <summary>
        /// Deletes the specified target folder path.
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <param name="recursive">if set to <c>true</c> then deletes all files in directory.</param>
        public void Delete(string targetFolderPath, bool recursive = true)
        { }

        /// <summary>
        /// Check if directory exists
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <returns>True if directory exists, false otherwise</returns>
        public bool Exists(string targetFolderPath)
        {
            return true;
        }

        /// <summary>
        /// Get list of files
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <returns>List of files in directory</returns>
        public string[] GetFiles(string targetFolderPath)
        {
            return new string[0];
        }
    }

    /// <summary>
    /// Provides methods to interact with directories.
    /// </summary>
    public class WindowsDirectoryServices : IDirectoryServices
    {
        /// <summary>
        /// Creates the directory.
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        public void CreateDirectory(string targetFolderPath)
        {
            Directory.CreateDirectory(targetFolderPath);
        }

        /// <summary>
        /// Deletes the specified target folder path.
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <param name="recursive">if set to <c>true</c> then deletes all files in directory.</param>
        public void Delete(string targetFolderPath, bool recursive = true)
        {
            Directory.Delete(targetFolderPath, recursive);
        }

        /// <summary>
        /// Check if directory exists
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <returns>True if directory exists, false otherwise</returns>
        public bool Exists(string targetFolderPath)
        {
            return Directory.Exists(targetFolderPath);
        }

        /// <summary>
        /// Get list of files
        /// </summary>
        /// <param name="targetFolderPath">The target folder path.</param>
        /// <returns>List of files in directory</returns>
        public string[] GetFiles(string targetFolderPath)
        {
            return Directory.GetFiles(targetFolderPath);
        }
    }
}
