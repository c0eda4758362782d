using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Station edit control interface.
	/// </summary>
	public interface IStationEditControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchoredAtAlignmentMouseInput, ICustomControl, IUseVisualSnaps
    {
        #region Properties
		/// <summary>
		/// Gets or sets the station provider.
		/// </summary>
		IStationComputation StationProvider { get; set; }

        /// <summary>
        /// Station designer Properties
        /// </summary>
        StationDesignerProperties FormatProperty { get; set; }
        #region Alignment

        /// <summary>
        /// Holds the same station computation type as StationProvider; both must be kept in
        /// agreement by the implementer, since either may be read when a station is computed.
        /// </summary>
        IStationComputation Alignment { get; set; }

        #endregion

		#region Distance

		/// <summary>
		/// Distance 
		/// </summary>
        double Distance { get; }

		#endregion // Distance

		#region Offset

		/// <summary>
		/// Offset
		/// </summary>
        double Offset { get; }

		#endregion // Offset

		#region IsUnusedEditor

		/// <summary>
		/// IsUnusedEditor
		/// </summary>
		bool IsUnusedEditor { get; }

		#endregion // IsUnusedEditor

		#endregion // Properties

		#region Methods
        /// <summary>
        /// Clear
        /// </summary>
        void Clear();

	    /// <summary>
	    /// Sets the station alone; the offset and input method are left to the implementation,
	    /// unlike the fuller overload below, which also takes a view.
	    /// </summary>
	    void SetStation(double station, IProject inputProject);

		/// <summary>
		/// Set station
		/// </summary>
		/// <param name="station">station</param>
		/// <param name="offset">offset</param>
		/// <param name="inputMethod">InputMethod</param>
		void SetStation(double station, double offset, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null);
		#endregion // Methods
	}
}
