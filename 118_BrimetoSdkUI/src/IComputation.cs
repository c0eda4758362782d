using System.Collections;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface for logic that computes a value used to display upon mouse movement.
    /// </summary>
    public interface IComputation
    {
        /// <summary>
        /// Gets the computation text portion to be displayed.
        /// </summary>
        string ItemText { get; }
        /// <summary>
        /// Detects any properties that have changed, and sets the properties if necessary.
        /// </summary>
        /// <param name="properties">The properties to change.</param>
        /// <param name="key">The key.</param>
        bool PropertyChanged(IDictionary properties, int key);

        /// <summary>
        /// Gets the relative order of the computations on the view.
        /// </summary>
        int RelativeOrder { get; }

        /// <summary>
        /// Computes the displayed labeled values.
        /// </summary>
        /// <param name="properties">The properties.</param>
        /// <param name="sendingView">The sending view.</param>
        /// <param name="viewContainerPosition">The view container position.</param>
        /// <param name="coordinateSystemDefinition">The coordinate system definition.</param>
        /// <returns>The labeled values to be shown</returns>
        string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition);

        /// <summary>
        /// Called when the mouse leaves the view.
        /// </summary>
        void MouseLeft();
    }
} 
