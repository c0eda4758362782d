using Brimeto.Vce.Interfaces.ProjectSettings;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A control that can be hosted in the embedded control grid; it exposes the data it edits and
    /// the text and image the grid shows.
    /// </summary>
    public interface IEmbeddableControl
    {
        #region Properties

        /// <summary>
        /// Edit data for the current edit; read only, so a fresh instance comes from
        /// CreateNewEditData.
        /// </summary>
        IEmbeddableControlEditData EditData
        {
            get;
        }

        /// <summary>
        /// Settable data of the control; the same IEmbeddableControlEditData type as EditData.
        /// </summary>
        IEmbeddableControlEditData Data
        {
            get;
            set;
        }

        // Allows a control to provide an image in the grid
        Sdk.UserInterfaces.IRasterBitmap Image { get; }

        // How the control would like its graphic to be oriented
        ImageHAlign ImageHAlign { get;}

        // Communicate the current status to the grid
        // Should only be called from the UI Thread
        string StatusMessage
        {
            // Subject to the UI thread rule above for both get and set.
            get; set;

        }

        /// <summary>
        /// Text shown for the control in the grid.
        /// </summary>
        string Text { get; set; }

        // Set to true if the control is not editable
        bool ReadOnly { get; set; }

        #endregion Properties

        /// <summary>
        /// Factory for a new IEmbeddableControlEditData; the type is ICloneable, so copies can also
        /// be made with Clone.
        /// </summary>
        IEmbeddableControlEditData CreateNewEditData();
    }

    /// <summary>
    /// Display and status state the grid reads, possibly shared by several controls that use the
    /// same behavior data.
    /// </summary>
    public interface IEmbeddableControlBehaviorData
    {
        // notification from the grid - useful when multiple controls sharing same behavior data
        bool IsUnusedEditor { get; }

        // Gets/Sets whether the control is read-only
        bool IsReadOnly { get; set; }

        // Gets/Sets how text will be displayed
        string AlternativeText { get; set; }

        // Toggles how text will be displayed
        bool ShowAlternativeText { get; set; }

        // Gets/Sets the alternative image
        Sdk.UserInterfaces.IRasterBitmap AlternativeImage { get; set; }

        // Gets/Sets the text that appears with the image
        string AlternativeImageText { get; set; }

        // Toggles how image will be displayed
        bool ShowAlternativeImage { get; set; }

        // Communicate the current status to the grid
        // Should only be called from the UI Thread
        string StatusMessage { get; set; }

        // Communicate the current status type to the grid
        // Should only be called from the UI Thread
        StatusMessageType StatusMessageType { get; set; }

        // Communicated the current invalid text message
        string InvalidText { get; set; }
    }
    /// <summary>
    /// Edit data is cloneable and carries visualization code and geometry; equality goes through
    /// IsEqualTo, which can be customized with IsEqualToDelegate.
    /// </summary>
    public interface IEmbeddableControlEditData : System.ICloneable, IEmbeddableControlBehaviorData, IData
    {
        // Returns the JAvascript code with respect to the edit data
        string VisualizeCode { get; }

        // Returns the JavaScript Object with respect to the edit data
        Vce.Interfaces.SnapIn.IAddOverlayGraphics VisualizeGeometry { get; }

        // data for StationMarker
        object ImageData { get; set; }

        // Other data
        object OtherData { get; set; }

        // returns whether two edit data is equal.
        bool IsEqualTo(IEmbeddableControlEditData EditData);

        // For multiple embedded editors, there might be different properties to check 
        // before we consider 2 edit data equal.
        IsEqualToDelegate IsEqualToDelegate { get; set; }
    }
}
