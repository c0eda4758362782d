namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Services for manipulating directories on disk.
    /// </summary>
    public interface IDirectoryServices
    {
        /// <summary>
        /// Creates a new directory.
        /// </summary>
        /// <param name="targetFolderPath">The full path to directory which should be created.</param>
        void CreateDirectory(string targetFolderPath);

        /// <summary>
        /// Deletes a directory on the machine. Optionally, recursively.
        /// </summary>
        /// <param name="targetFolderPath">The full path to the directory which should be deleted.</param>
        /// <param name="recursive">Whether the delete should be chained down.</param>
        void Delete(string targetFolderPath, bool recursive = true);

        /// <summary>
        /// Returns whether a directory exists on the machine.
        /// </summary>
        /// <param name="targetFolderPath">The full path to the directory which should be checked for existence.</param>
        /// <returns>Returns true if the directory exists otherwise false.</returns>
        bool Exists(string targetFolderPath);

        /// <summary>
        /// Gets an array of file names recursively from the directory. 
        /// </summary>
        /// <param name="targetFolderPath">The full path to the directory of interest.</param>
        /// <returns>Returns an array of files contained in the directory and all of its children directories.</returns>
        string[] GetFiles(string targetFolderPath);
    }
}
