using System;
using System.Collections.Generic;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Common.Attribute
{
    /// <summary>
    /// Makes attribute definitions from attribute fields (in the current space or in a block) and
    /// reads the definitions a drawing holds. The ids of the definitions made are kept.
    /// </summary>
    public class AttributeFactory
    {
        /// <summary>The definitions made by the last CreateAttributes.</summary>
        public List<ObjectId> ObjectIds { get; } = new List<ObjectId>();

        /// <summary>
        /// Makes one definition per field in the current space. The action places each field first;
        /// with onlyInserted, fields not marked IsInsert are skipped.
        /// </summary>
        public bool CreateAttributes(Transaction tr, Database db, IEnumerable<AttributeField> fields, Action<AttributeField> beforeCreate, bool onlyInserted = true)
        {
            var space = tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
            return CreateAttributes(tr, db, space, fields, beforeCreate, onlyInserted);
        }

        public bool CreateAttributes(Transaction tr, Database db, BlockTableRecord rec, IEnumerable<AttributeField> fields, Action<AttributeField> beforeCreate, bool onlyInserted = true)
        {
            ObjectIds.Clear();
            if (rec == null || fields == null)
            {
                return false;
            }
            if (!rec.IsWriteEnabled)
            {
                rec.UpgradeOpen();
            }
            var styles = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
            foreach (var field in fields)
            {
                if (onlyInserted && !field.IsInsert)
                {
                    continue;
                }
                beforeCreate?.Invoke(field);
                var def = new AttributeDefinition
                {
                    Tag = field.Tag ?? string.Empty,
                    Prompt = field.Prompt ?? string.Empty,
                    TextString = field.TextString ?? string.Empty,
                    Invisible = !field.IsDisplay,
                };
                def.SetDatabaseDefaults(db);
                if (field.Height.HasValue && field.Height.Value > 0)
                {
                    def.Height = field.Height.Value;
                }
                if (!string.IsNullOrEmpty(field.TextStyle) && styles.Has(field.TextStyle))
                {
                    def.TextStyleId = styles[field.TextStyle];
                }
                if (!string.IsNullOrEmpty(field.Layer))
                {
                    DwgInfoUtils.CreateLayer(tr, db, field.Layer);
                    def.Layer = field.Layer;
                }
                def.Position = field.Position;
                def.Justify = field.Justify;
                if (def.Justify != AttachmentPoint.BaseLeft)
                {
                    def.AlignmentPoint = field.Position;
                }
                ObjectIds.Add(rec.AppendEntity(def));
                tr.AddNewlyCreatedDBObject(def, true);
            }
            return true;
        }

        /// <summary>The attribute definitions of the drawing's model space, by tag (the first of each tag).</summary>
        public Dictionary<string, AttributeField> GetExistAttributesInDwg(Database db, Transaction tr)
        {
            var result = new Dictionary<string, AttributeField>(StringComparer.OrdinalIgnoreCase);
            foreach (var entity in DwgInfoUtils.IterateModelSpace(tr, db, false))
            {
                var def = entity as AttributeDefinition;
                if (def != null && !result.ContainsKey(def.Tag))
                {
                    result.Add(def.Tag, new AttributeField(def));
                }
            }
            return result;
        }
    }
}
