namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Fills and queries the drive and network tree shown by a directory view. The tree can hold
    /// local drives, network computers and network drives.
    /// </summary>
    public interface IDirectoryService
    {
        /// <summary>
        /// Method to populate the tree control with the list of possible drive types. These can include local drives,
        /// network computers and network drives.
        /// </summary>
        /// <param name="objects">Objects to be placed in the tree</param>
        void PopulateTypesInTreeView(System.Collections.Generic.List<DirectoryServiceTypesInfo> objects);

        /// <summary>
        /// Finds the names of the nodes in the tree under the selected node.
        /// </summary>
        /// <param name="directoryView"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string> RetrieveNamesOfNodesInTreeViewUnderSelectedNode(IDirectoryView directoryView, string name);

        /// <summary>
        /// Method to populate the tree control in the 'View Node' of the listview control with showing the unactivated shares
        /// of a computer node at the second level. References both local drives and drives and folders of network drives. When the computer
        /// level node is clicked the resulting tree view will have share subnodes.
        /// </summary>
        /// <param name="filters">The filters</param>
        /// <param name="getSubFolders">if set to <c>true</c> [get sub folders].</param>
        /// <param name="typeOfPath">The type of path.</param>
        /// <param name="excludeHiddenFiles">if set to <c>true</c> [exclude hidden files].</param>
        /// <param name="typeOfItems">The type of items.</param>
        /// <param name="includeNetworkDrives">if set to <c>true</c> [include network drives].</param>
        /// <param name="tvNetworkPlaces">The tv network places.</param>
        /// <param name="rootNodes">The root nodes.</param>
        void PopulateNetworkLocationsTreeView(
            System.Collections.Generic.List<string> filters,
            bool getSubFolders,
            TypeOfPath typeOfPath,
            bool excludeHiddenFiles,
            DirectoryServiceViewItems typeOfItems,
            bool includeNetworkDrives,
            IDirectoryView tvNetworkPlaces,
            System.Collections.Generic.List<TreeNodeProxy> rootNodes);
        /// <summary>
        /// Returns the names of the network computers, narrowed by the given filters.
        /// </summary>
        System.Collections.Generic.List<string> GetComputerNodes(System.Collections.Generic.List<string> filters);
        /// <summary>
        /// Returns the shares of folderOfInterest, narrowed by the given filters.
        /// </summary>
        System.Collections.Generic.List<string> GetSharedFoldersForNode(System.Collections.Generic.List<string> filters, string folderOfInterest);
        /// <summary>
        /// Returns the subfolders of folderOfInterest, narrowed by the given filters.
        /// </summary>
        System.Collections.Generic.List<string> GetSubFoldersForNode(System.Collections.Generic.List<string> filters, string folderOfInterest);
        /// <summary>
        /// Opens the named node under parentNode. imageIndex selects the icon the node shows.
        /// </summary>
        void OpenNode(string nodeName, string parentNode, int imageIndex);
    }
}
