/*
 * Supplies the cursor readout that shows direction and distance from a stored mouse position to
 * the current position. PropertyChanged reports whether a mouse position is present;
 * ComputeLabeledValues forms the difference vector and lets the coordinate system definition
 * format it in polar form before pairing each part with its label.
 */
namespace Brimeto.Sdk.UI
{
    using System.Collections;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.UI.Properties;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces.SnapIn;

    public class DirectionDistanceComputer : IComputation
    {
        public string ItemText
        {
            get
            {
                return ControllerStrings.DDComp_ItemText;
            }
        }

        public bool PropertyChanged(IDictionary properties, int atom)
        {
            MousePosition item = properties[this.m_GetMousePosition] as MousePosition;
            return item != null;
        }

        public int RelativeOrder
        {
            get
            {
                // 51 places this item directly after DeltaXYComputer, which returns 50.
                return 51;
            }
        }

        /// <summary>
        /// Returns null when there is no stored mouse position or its container serial differs from
        /// the current definition's; otherwise the result depends on the polar formatting below.
        /// </summary>
        public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            string[] array = null;
            MousePosition mousePosition = properties[this.m_GetMousePosition] as MousePosition;
            if ((mousePosition != null) && (mousePosition.CoordinateSystem.ContainerSerial == coordinateSystemDefinition.ContainerSerial))
            {
                // Vector from the stored mouse position to the current view position, the same
                // difference DeltaXYComputer uses.
                Vector3D vector3D = viewContainerPosition - mousePosition.Position;
                array = coordinateSystemDefinition.FormatPolarVector(vector3D);
                // Only a two-element result, direction then distance, becomes Direction label,
                // direction, Distance label, distance; any other length ends in null.
                if (array.Length == 2)
                {
                    return new string[]
                    {
                        coordinateSystemDefinition.DirectionLabel,
                        array[0],
                        coordinateSystemDefinition.DistanceLabel,
                        array[1]
                    };
                }
            }
            return null;
        }

        public void MouseLeft()
        {
        }

        private int m_GetMousePosition = ComputationManager.AddAtom("mouse_position");
    }
}
