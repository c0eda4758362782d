using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A set of standardized interfaces to access e and Export Files on disk.
    /// </summary>
    public interface IFileDialogService
    {
        /// <summary>
        /// Presents a Open File Dialog for the end-user to choose a single file from the disk.
        /// </summary>
        /// <param name="title">Title for the Dialog. Defaults to 'Save'.</param>
        /// <param name="initialDirectory">Directory to start with. Defaults to the Saved Folder or to the e-xchange folder.</param>
        /// <param name="defaultExtension">DefaultExtension to apply. Defaults to ''.</param>
        /// <param name="filter">Filter to used to limit selection to only those files that match.</param>
        /// <returns>Returns the result of the operation, Either (true, true, false), and the name of the file chosen or null.</returns>
        Task<(bool? dialogResult, string fileName)> GetOpenFileName(string title, string initialDirectory, string defaultExtension, string filter);

        /// <summary>
        /// Presents a Open File Dialog for the end-user to choose multiple files from the disk.
        /// </summary>
        /// <param name="title">Title for the Dialog. Defaults to 'Save'.</param>
        /// <param name="initialDirectory">Directory to start with. Defaults to the Saved Folder or to the e-xchange folder.</param>
        /// <param name="defaultExtension">DefaultExtension to apply. Defaults to ''.</param>
        /// <param name="filter">Filter to used to limit selection to only those files that match.</param>
        /// <returns>Returns the result of the operation, Either (true, true, false), and an enumeration of names chosen or an empty enumeration.</returns>
        Task<(bool? dialogResult, IEnumerable<string> fileNames)> GetOpenFileNames(string title, string initialDirectory, string defaultExtension, string filter);

        /// <summary>
        /// Presents a Save File Dialog for the end-user to choose a single file from the disk.
        /// </summary>
        /// <param name="title">Title for the Dialog. Defaults to 'Save'.</param>
        /// <param name="initialDirectory">Directory to start with. Defaults to the Saved Folder or to the e-xchange folder.</param>
        /// <param name="defaultFilename">FileName to Default to if initial directory if insufficient.</param>
        /// <param name="defaultExtension">DefaultExtension to apply. Defaults to ''.</param>
        /// <param name="filter">Filter to used to limit selection to only those files that match.</param>
        /// <returns>Returns the result of the operation, Either (true, true, false), and the name of the file chosen or null.</returns>
        Task<(bool? dialogResult, string fileName)> GetSaveFileName(string title, string initialDirectory, string defaultFilename,
            string defaultExtension, string filter);

        /// <summary>
        /// The returned File Save Dialog can be configured for non-standard applications.
        /// </summary>
        /// <returns>Returns an IFileSaveDialog which represents a Save File Dialog which was not customized by the product.</returns>
        IFileSaveDialog GetFileSaveDialog();

        /// <summary>
        /// Method that allows user to pick the target folder path.
        /// </summary>
        /// <param name="title">Title for the Dialog. Defaults to 'Browse For Folder'.</param>
        /// <param name="initialDirectory">Directory to start with. Defaults to the Saved Folder or to the e-xchange folder.</param>
        /// <returns>Returns the result of the operation, Either (true, true, false), and the name of the chosen folder or null.</returns>
        Task<(bool? dialogResult, string targetFolderPath)> PickFolder(string title, string initialDirectory);
    }
}
