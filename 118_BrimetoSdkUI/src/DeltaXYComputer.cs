/*
 * Supplies the cursor readout that shows the X and Y distance from a stored mouse position to the
 * current position. Its members are called through IComputation: PropertyChanged tells whether a
 * mouse position is present, and ComputeLabeledValues turns the difference into two label/value
 * pairs formatted by the coordinate system definition.
 */
namespace Brimeto.Sdk.UI
{
    using System.Collections;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.UI.Properties;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces.SnapIn;

    public class DeltaXYComputer : IComputation
    {
        public string ItemText
        {
            get
            {
                return ControllerStrings.DxDyComp_ItemText;
            }
        }

        /// <summary>
        /// Returns true only when the properties hold a MousePosition under the mouse_position
        /// atom.
        /// </summary>
        public bool PropertyChanged(IDictionary properties, int atom)
        {
            MousePosition item = properties[this.m_GetMousePosition] as MousePosition;
            return item != null;
        }

        /// <summary>
        /// 50 places this item one below DirectionDistanceComputer, which returns 51.
        /// </summary>
        public int RelativeOrder
        {
            get
            {
                return 50;
            }
        }

        /// <summary>
        /// Returns null when there is no stored mouse position, when it belongs to a coordinate
        /// system container whose serial differs from the current one, or when the X distance
        /// formats to an empty string; otherwise returns DeltaX label, X value, DeltaY label, Y
        /// value.
        /// </summary>
        public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            string[] result = null;
            MousePosition mousePosition = properties[this.m_GetMousePosition] as MousePosition;
            Vector3D vector3D = default(Vector3D);
            if ((mousePosition != null) && (mousePosition.CoordinateSystem.ContainerSerial == coordinateSystemDefinition.ContainerSerial))
            {
                // Stored position (10,20) and current position (13,16) give the vector (3,-4), so
                // X reads 3 and Y reads -4 in the definition's format.
                vector3D = viewContainerPosition - mousePosition.Position;
                string item = coordinateSystemDefinition.FormatXDistance(vector3D.X);
                if (!string.IsNullOrEmpty(item))
                {
                    result = new string[]
                    {
                        coordinateSystemDefinition.DeltaXLabel,
                        item,
                        coordinateSystemDefinition.DeltaYLabel,
                        coordinateSystemDefinition.FormatYDistance(vector3D.Y)
                    };
                }
            }
            return result;
        }

        public void MouseLeft()
        {
        }

        /// <summary>
        /// Key for the properties dictionary, obtained from ComputationManager.AddAtom with the
        /// name mouse_position when each instance is created.
        /// </summary>
        private int m_GetMousePosition = ComputationManager.AddAtom("mouse_position");
    }
}
