/*
 * Packages one horizontal alignment as export input by storing it as the only element of a
 * one-element Data array, while Selection always reports null.
 */
namespace Brimeto.Vce.Data.Track
{
    using System;
    using Brimeto.Vce.Data.Interfaces;
    using Brimeto.Vce.Interfaces.SnapIn;

    /// <summary>
    /// This class provides the input data for any export format
    /// </summary>
    public class ExportInputData: IExportInputDataExt, IExportInputData
    {
        #region Members

        /// <summary>
        /// Created once in the constructor and never reassigned, so Data always returns this same
        /// one-element array.
        /// </summary>
        private readonly object[] data;

        #endregion Members

        #region Properties
        
        /// <inheritdoc/>
        public ICollectionOfEntities Selection
        {
            // Always null, so exporters reach the alignment only through Data[0].
            get { return null; }
        }

        /// <inheritdoc/>
        public string FileName { get; set; }

        /// <inheritdoc/>
        public object[] Data 
        {
            get { return this.data; }
            // Any assignment throws NotSupportedException.
            set { throw new NotSupportedException(); }
        }

        #endregion Properties

        #region Constructor
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="horizontalAlignment">horizontal alignment</param>
        public ExportInputData(IPolyseg horizontalAlignment)
        {
            this.data = new object[1];
            // Stored as given, so a null alignment leaves Data[0] null.
            this.data[0] = horizontalAlignment;
        }

        #endregion Constructor
    }
}
