/*
 * Shows a single "Raptor Data" value from the shared properties dictionary as a label/value pair.
 * Each instance registers its atom with ComputationManager when it is constructed. That atom is
 * the key used both to detect changes and to read the value.
 */
using System.Collections;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Surface.Definition;
using Brimeto.Sdk.Construction.Definition.Surface;

namespace Brimeto.Sdk.UI
{
    public class RaptorSurfaceComputer : IComputation
    {
        #region Implement required read only members

        public string ItemText
        {
            get { return sItemText; }
        }

        /// <summary>
        /// Read and interned once per type, so every instance returns the same string.
        /// </summary>
        private static readonly string sItemText = string.Intern( ControllerStrings.RaptorComputer_ItemText );

        /// <summary>
        /// Registered once per instance at construction; the returned int is the key into the
        /// properties dictionary.
        /// </summary>
        private int mAtom = ComputationManager.AddAtom( "Raptor Data" );

        /// <summary>
        /// Nothing in this class assigns it, so it stays 0.
        /// </summary>
        public int RelativeOrder
        {
            get;
            private set;
        }
        #endregion Implement required read only members

        public bool PropertyChanged(IDictionary properties, int atom)
        {
            // Reports a change only for this instance's own atom, and only when that entry is
            // non-null.
            return atom == mAtom && properties[mAtom] != null;
        }

        public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            var value = properties[mAtom];
            // A missing value yields two empty strings rather than null; otherwise the item text
            // is paired with the value's ToString.
            return value == null ? new[] { string.Empty, string.Empty } : new[] { ItemText, value.ToString() };
        }

        public void MouseLeft()
        {
        }
    }
}
