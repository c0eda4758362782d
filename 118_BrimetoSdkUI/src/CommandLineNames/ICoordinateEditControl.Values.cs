using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    // Members the command-line commands read from the coordinate edit control under these names.
    public partial interface ICoordinateEditControl
    {
        /// <summary>What the user may change in the control.</summary>
        CoordinateSelectionControl SelectionControl { get; set; }

        /// <summary>Named values already given to the control (such as "Direction" and "Distance").</summary>
        IDictionary<string, object> Values { get; }
    }

    public partial class CoordinateEditController
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public CoordinateSelectionControl SelectionControl { get; set; } = CoordinateSelectionControl.ModifyDimension;

        public IDictionary<string, object> Values => _values;
    }
}
