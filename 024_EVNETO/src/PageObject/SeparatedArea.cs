/*
 * Turns a drawing point into grid cell indices, using the separator lines stored for a page. The
 * constructor splits the records into vertical lines (base Y at zero, sorted by X) and horizontal
 * lines (base X at zero, sorted by Y). This matches how Separator.SetPosition places each Xline's
 * base point. GetAreaPos returns the two cell indices as the X and Y of a point.
 */
using System.Linq;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;

namespace EVNETO.PageObject
{
    public class SeparatedArea
    {
        private System.Collections.Generic.List<SeparatorRecord> _verticalRecords;
        private System.Collections.Generic.List<SeparatorRecord> _horizontalRecords;

        public SeparatedArea(System.Collections.Generic.IEnumerable<SeparatorRecord> records)
        {
            // A record whose base point is exactly at the origin passes both filters, so it counts
            // as both a vertical and a horizontal line.
            _verticalRecords = records.Where(a => MathUtility.IsEqualRealPoint(a.BasePointY, 0)).OrderBy(a => a.BasePointX).ToList();
            _horizontalRecords = records.Where(a => MathUtility.IsEqualRealPoint(a.BasePointX, 0)).OrderBy(a => a.BasePointY).ToList();
        }

        /// <summary>
        /// Example: vertical lines at X = 10 and 20. A point at X = 15 first falls below the line
        /// at index 1, so x = 1. A point at X = 25 falls below none, so x stays 2. A point exactly
        /// at X = 10 is not below 10, so it falls in cell 1.
        /// </summary>
        public ITJPoint3d GetAreaPos(ITJPoint3d pt)
        {
            var x = this._verticalRecords.Count;
            var y = this._horizontalRecords.Count;

            for (int i = 0; i < _verticalRecords.Count; i++)
            {
                if (pt.X < _verticalRecords[i].BasePointX)
                {
                    x = i;
                    break;
                }
            }

            for (int i = 0; i < _horizontalRecords.Count; i++)
            {
                if (pt.Y < this._horizontalRecords[i].BasePointY)
                {
                    y = i;
                    break;
                }
            }

            return new ITJPoint3d(x, y, 0);
        }
    }
}
