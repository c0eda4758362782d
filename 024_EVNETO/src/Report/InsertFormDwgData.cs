/*
 * Carries the data for one inserted form block: its attribute lists, sheet category and direction,
 * the ids of cloned and title entities, and optional extents. GetExtentHeight returns the vertical
 * size of the extents, or 0 when no extents are set. EraseExplodeObject opens each stored id for
 * write in the caller's transaction and erases the title entities first, then the clones.
 */
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Attribute;
using EVNETO.ProjectObject;

namespace EVNETO.Report
{
    public class InsertFormDwgData
    {
        public string BlockName = "";
        public List<AttributeField> AryAtter = new List<AttributeField>();
        public SheetAttribute.Category Category;
        public SheetAttribute.Direction Direction;
        public List<AttributeField> ArySingleAttr = new List<AttributeField>();
        public Itjp.Ijcad.DatabaseServices.ObjectIdCollection AryCloneId = new Itjp.Ijcad.DatabaseServices.ObjectIdCollection();
        public Itjp.Ijcad.DatabaseServices.ObjectIdCollection AryTitleId = new Itjp.Ijcad.DatabaseServices.ObjectIdCollection();
        public Extents3d? Extent = null;
        public double GetExtentHeight()
        {
            if (!Extent.HasValue)
                return 0;
            // For example, MinPoint.Y 10 and MaxPoint.Y 60 give 50.
            return Extent.Value.MaxPoint.Y - Extent.Value.MinPoint.Y;
        }
        /// <summary>
        /// This must run inside an open transaction, and committing that transaction is left to the
        /// caller.
        /// </summary>
        public void EraseExplodeObject(Itjp.Ijcad.DatabaseServices.Transaction tr)
        {
            foreach (ObjectId Id in AryTitleId)
            {
                DBObject dbobj = tr.GetObject(Id, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                dbobj.Erase();
            }
            foreach (ObjectId Id in AryCloneId)
            {
                DBObject dbobj = tr.GetObject(Id, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                dbobj.Erase();
            }
        }
    }
}
