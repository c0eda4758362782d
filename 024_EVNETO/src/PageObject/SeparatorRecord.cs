/*
 * Holds one separator row read from the project database: its handle, its owning page node id, and
 * the base and second points of its line, split into X and Y. The internal constructor copies the
 * values once through Misc.Field, and nothing can change them afterwards. SeparatedArea uses the
 * base point coordinates to sort records into vertical and horizontal lines.
 */
using EVNETO.Common.EVNETOApp;
using Misc = EVNETO.Common.Utility.Misc;

namespace EVNETO.PageObject
{
    public class SeparatorRecord
    {
        internal SeparatorRecord(System.Data.DataRow row)
        {
            this.Handle = Misc.Field<string>(row, ProjectDBDef.DWG_Separator.Handle);
            this.PageNodeId = Misc.Field<long>(row, ProjectDBDef.DWG_Separator.PageNodeId);
            this.BasePointX = Misc.Field<double>(row, ProjectDBDef.DWG_Separator.BasePointX);
            this.BasePointY = Misc.Field<double>(row, ProjectDBDef.DWG_Separator.BasePointY);
            this.SecondPointX = Misc.Field<double>(row, ProjectDBDef.DWG_Separator.SecondPointX);
            this.SecondPointY = Misc.Field<double>(row, ProjectDBDef.DWG_Separator.SecondPointY);
        }

        public string Handle { get; private set; }
        public long PageNodeId { get; private set; }
        public double BasePointX { get; private set; }
        public double BasePointY { get; private set; }
        public double SecondPointX { get; private set; }
        public double SecondPointY { get; private set; }
    }
}
