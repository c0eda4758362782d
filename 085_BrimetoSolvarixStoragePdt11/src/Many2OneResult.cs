namespace Brimeto.Solvarix.Storage.Pdt11
{
    using System.Collections.Generic;

    /// <summary>
    ///     Save methods use this to return the results.
    /// </summary>
    public class Many2OneResult
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="Many2OneResult" /> class.
        /// </summary>
        /// <param name="pdtFileName">
        ///     The PDT file name.
        /// </param>
        public Many2OneResult(string pdtFileName)
        {
            // Holds the final destination path, not the temp path.
            this.PdtName = pdtFileName;
            this.SavedOk = false;
            // Filled during the save; after a deleting save it holds only the originals that could
            // not be removed.
            this.ToDeleteList = new List<string>();
        }

        /// <summary>
        ///     Gets the name of the PDT.
        /// </summary>
        public string PdtName { get; }

        /// <summary>
        ///     Gets the list of files to delete later.
        /// </summary>
        public List<string> ToDeleteList { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether file saved is ok.
        /// </summary>
        public bool SavedOk { get; set; }
    }
}
