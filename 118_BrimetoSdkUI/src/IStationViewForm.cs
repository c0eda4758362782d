namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// IStationViewForm provides a view form's common: station name, station serial, projection, clip path etc.
    /// </summary>
    public interface IStationViewForm : ITimeStampedView
    {
        /// <summary>
        /// Gets Projection.
        /// </summary>
        I3DCursorImage Projection { get; }

        /// <summary>
        /// Gets or sets station name.
        /// </summary>
        string StationName { get; set; }

        /// <summary>
        /// Gets or sets station serial.
        /// </summary>
        uint StationSerial { get; set; }

        /// <summary>
        /// Hide Image Filter for location snapping for CAD-13079
        /// </summary>
        void HideImageFilter();

        /// <summary>
        /// Show Image Filter for location snapping for CAD-13079
        /// </summary>
        void ShowImageFilter();

        /// <summary>
        /// Gets or sets a value indicating whether scans from other stations are shown.
        /// </summary>
        bool ShowScansFromOtherStations { get; set; }

        /// <summary>
        /// Gets or sets clip path.
        /// </summary>
        string ClipPath { get; set; }

    }
}
