// Stand-in for Bentley.Geometry.Common.IGeometry of the geometry library (not available here): written from what the iModel importer calls.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public interface IGeometry
    {
        /// <summary>Named values attached to the geometry.</summary>
        IDictionary<string, object> ExtendedData { get; }
    }
}
