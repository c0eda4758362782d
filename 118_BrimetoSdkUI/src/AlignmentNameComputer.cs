/*
 * Supplies a two-column label/value row, made of the caption and the name of the object stored
 * under this computer's atom, for views that support 2D projection under a CoordinateDefinition.
 * Each instance registers its own atom with ComputationManager when it is constructed.
 * PropertyChanged reports whether the value under that atom is an IPolyseg. ComputeLabeledValues
 * reads the same entry and otherwise falls back to a pair of empty strings.
 */
using System.Collections;
using Brimeto.Sdk.Interfaces.UI;
using static Brimeto.Vce.Core.Components.WorldView;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class AlignmentNameComputer : IComputation
    {
        /// <summary>
        /// Registered per instance at construction, so each instance holds its own atom key into
        /// the properties dictionary.
        /// </summary>
        private readonly int _atomStart = ComputationManager.AddAtom(Alignment.Properties.Resources.AlignmentNameComputer_AtomStart_Name_Start);

        #region "IComputation Implementation

        public string ItemText
        {
            get { return ItemCaption; }
        }

        public bool PropertyChanged(IDictionary properties, int atom)
        {
            return properties[_atomStart] as IPolyseg != null;
        }

        public int RelativeOrder
        {
            get { return 14; }
        }

        public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            var v = sendingView as IViewBase;
            if (v == null || (!v.Supports2DProjection))
            {
                return new[] { string.Empty, string.Empty };
            }

            if (!(coordinateSystemDefinition is CoordinateDefinition))
            {
                return new[] { string.Empty, string.Empty };
            }

            try
            {
                var name = properties[_atomStart] as IName;
                if (name == null)
                {
                    return new[] { string.Empty, string.Empty };
                }

                return new[] { ItemCaption, name.Name };
            }
            catch
            {
                // An exception while reading the name clears the active alignment property before
                // the empty pair is returned.
                ComputationManager.UnsetSetActiveAlignmentProperty();

                return new[] { string.Empty, string.Empty };
            }
        }

        public void MouseLeft()
        {
        }

        #endregion

        private static readonly string ItemCaption = string.Intern(ControllerStrings.AlignmentNameComputer_ItemText);
    }
}
