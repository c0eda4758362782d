using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Maps digitizer coordinates into view coordinates once the digitizer has been oriented, and
    /// reports the errors and warnings of that orientation.
    /// </summary>
    public interface IDigitizerOrientation
    {
        // The container used to store the [hidden] digitizer members
        // when it is oriented
        IMemberManagement ViewContainer { get; }

        /// <summary>
        /// Both collections are returned through out parameters, so the caller receives them from
        /// the implementation and does not pass its own in.
        /// </summary>
        void GetErrors(out IDictionary<string, string> errorsAndWarnings, out IList<string> warnings);

        // The view point associated with a digitizer point
        Point3D CalculateViewPoint(Point3D digitizerPoint);

        // Information about the scaling of the orientation
        double Scale { get; }
    }
}
