/*
 * Output runs in order: PrepareInsertForm fills the form data, CreateReport builds the row table
 * from the records, and the DwgOutput helpers get the block record and copy the title and per-row
 * entities into it. AppendDefinition then adds one attribute definition per field and row, and the
 * block is inserted. After a successful preparation, Report and CreateBlockRefId hold that
 * output's table and reference for the caller.
 */
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;
using Direction = EVNETO.ProjectObject.SheetAttribute.Direction;

namespace EVNETO.Report.Formatter
{
    /// <summary>
    /// Draws a report into the drawing as one block: the form's title entities once, then the
    /// form's row entities once per record, stepped by the row height (downwards for Lower,
    /// upwards for Upper), with the record's values in attributes named by tag and row number
    /// (TAG_1, TAG_2 ...); single attributes keep their tag with _0. The block is inserted at the
    /// output point; CreateBlockRefId is the reference made.
    /// </summary>
    public class DwgReportFormatter : ReportFormatter
    {
        public DwgReportFormatter(Category category, PageObject.ReportFormInfo reportInfo) : base(category, reportInfo)
        {
        }

        /// <summary>The block reference of the last output, or Null.</summary>
        public ObjectId CreateBlockRefId { get; private set; } = ObjectId.Null;

        /// <summary>
        /// Returns false when the form can't be prepared. Otherwise it returns whether the block
        /// reference was made.
        /// </summary>
        public override bool Output(Transaction tr, Database db, Matrix3d currentUCS, IEnumerable<object> records, Point3d? outputPoint)
        {
            InsertFormDwgData formDwgData = null;
            PageObject.ReportFormInfo info = null;
            if (!PrepareInsertForm(tr, db, currentUCS, ref formDwgData, ref info))
                return false;

            var report = CreateReport(records, formDwgData.AryAtter, true);
            // Report gets a copy, so later changes to the local table don't reach it.
            Report = report.Copy();
            // Single attributes take their values from the first record only; with no records,
            // null is passed.
            var singleItems = GetSingleAttrValues(formDwgData.ArySingleAttr, records.FirstOrDefault());

            var btrId = DwgOutput.GetCreateBlockRecord(tr, db, formDwgData.BlockName);
            var btr = (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForWrite);

            DwgOutput.CopyTitleEntity(tr, btr, formDwgData.AryTitleId);

            double pitch = formDwgData.GetExtentHeight();
            // With a row height of 5 and Lower, each step is (0, -5, 0).
            var step = (formDwgData.Direction == Direction.Upper ? Vector3d.YAxis : -Vector3d.YAxis) * pitch;

            int rowNo = 0;
            foreach (DataRow row in report.Rows)
            {
                // The offset uses the count before the increment, so the first row sits where the
                // form drew it. The tag uses the count after it, so the first row's tags end in
                // _1. With a step of -5, rows 1, 2 and 3 lie at 0, -5 and -10.
                var move = step * rowNo;
                rowNo++;
                DwgOutput.CopyDataEntity(tr, btr, formDwgData.AryCloneId, move);
                foreach (var field in formDwgData.AryAtter)
                {
                    var column = ReportGenerator.RemoveNumberFromTag(field.Tag, "_");
                    // A column absent from the table, or a DBNull cell, gives an empty text.
                    var value = report.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : string.Empty;
                    AppendDefinition(tr, db, btr, field, ConvertTagName(field.Tag, rowNo), value, move);
                }
            }

            foreach (var field in formDwgData.ArySingleAttr)
            {
                // A field with no TextString looks up the empty key. A key not found leaves value
                // null, which becomes empty.
                singleItems.TryGetValue(field.TextString ?? string.Empty, out var value);
                AppendDefinition(tr, db, btr, field, field.Tag + "_0", value ?? string.Empty, new Vector3d());
            }

            formDwgData.EraseExplodeObject(tr);

            // With no output point, the block goes in at the origin.
            CreateBlockRefId = DwgOutput.InsertReportBlock(tr, db, btr.Name, currentUCS, outputPoint ?? Point3d.Origin);
            SystemManager.Instance.LOGGER.InfoFormat("図面出力 : block={0}, rows={1}", btr.Name, report.Rows.Count);
            return !CreateBlockRefId.IsNull;
        }

        private static void AppendDefinition(Transaction tr, Database db, BlockTableRecord btr, AttributeField field, string tag, string value, Vector3d move)
        {
            var def = new AttributeDefinition
            {
                Position = field.Position + move,
                Tag = tag,
                Prompt = field.Prompt,
                TextString = value,
                Justify = field.Justify,
                Invisible = !field.IsDisplay,
            };
            if (field.Height.HasValue) { def.Height = field.Height.Value; }
            if (!string.IsNullOrEmpty(field.Layer)) { def.Layer = field.Layer; }
            // Any justification other than BaseLeft places text by its alignment point. Setting it
            // to the position keeps the text where the form put it.
            if (def.Justify != AttachmentPoint.BaseLeft) { def.AlignmentPoint = def.Position; }
            btr.AppendEntity(def);
            // This registers the new definition with the transaction, so it is committed with it.
            tr.AddNewlyCreatedDBObject(def, true);
        }
    }
}
