namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Default adapter class for DataGridColumn UI element wrapper.
    /// </summary>
    public class DataGridColumnAdapter: IDataGridColumnAdapter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="header">column header</param>
        public DataGridColumnAdapter(IUIElementAdapter header)
        {
            // The header is stored as given, and null is not rejected.
            header_ = header;
        }

        /// <summary>
        /// Column header.
        /// </summary>
        public IUIElementAdapter Header 
        { 
            get 
            {
                return header_;
            }
        }

        /// <summary>
        /// Readonly, so the header stays the same for the life of the adapter.
        /// </summary>
        private readonly IUIElementAdapter header_;
    }
}
