/*
 * Supplies the cursor-position entry for a computation list. ComputeLabeledValues formats the
 * given position with the coordinate system definition and pairs the first two coordinate labels
 * with the first two formatted values. Since PropertyChanged always returns true, any property
 * change marks this entry for recomputation, and MouseLeft does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class PositionComputer : IComputation
    {
        public string ItemText
        {
            get { return ControllerStrings.PositionComp_ItemText; }
        }

        /// <summary>
        /// Did a property change in <paramref name="properties" />?
        /// Since we only handle position information we always return true.
        /// </summary>
        public bool PropertyChanged(IDictionary properties, int atom)
        {
            return true;
        }

        public int RelativeOrder
        {
            get { return 0; }
        }

        #region IComputation Methods Implemented

        public string[] ComputeLabeledValues(IDictionary properties,
            Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView,
            Point3D viewContainerPosition,
            ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            string[] CoordinateValues = coordinateSystemDefinition.FormatCoordinate(viewContainerPosition);
            string[] CoordinateLabels = coordinateSystemDefinition.CoordinateLabels;
            // Eight slots are allocated, but only indices 0, 1, 4 and 6 are filled, so the rest
            // stay null. Both FormatCoordinate and CoordinateLabels must return at least two
            // entries, or the indexing throws.
            string[] PositionString = new string[8];
            PositionString[0] = CoordinateLabels[0];
            PositionString[1] = CoordinateValues[0];
            PositionString[4] = CoordinateLabels[1];
            PositionString[6] = CoordinateValues[1];
            return PositionString;
        }

        #endregion

        #region IComputation Methods NOT Implemented

        /// <summary>
        /// No state to clear when mouse leaves.
        /// </summary>
        public void MouseLeft()
        { }
        #endregion
    }
}
