/*
 * Reads a report table drawn as a block reference and writes an edited version of it back into the
 * drawing. Attribute tags follow the form name_number, and every attribute that shares a number is
 * one row. Parse builds the columns from the block definition's header texts and its
 * lowest-numbered attribute definitions. It then loads one row per tag number from the attribute
 * references, keeps a copy as the original, and measures row height and growth direction from the
 * block's polylines. Commit compares the edited row count with that copy, erases or appends rows
 * in the block definition, repositions row geometry to fit multi-line values, and writes each cell
 * into its matching attribute reference. Parse must run first, because Commit returns false while
 * Report is null and depends on the snapshot, RowHeight and Direction that Parse sets.
 */
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVNETO.Report
{
    /// <summary>
    /// 報告書編集用クラス
    /// </summary>
    public class ReportEditor : IReportEditor
    {
        /// <summary>
        /// 原本報告書
        /// </summary>
        DataTable _originalReport;

        /// <summary>
        /// 報告書ブロック参照ObjectId
        /// </summary>
        public ObjectId ReportId { get; private set; }

        /// <summary>
        /// 報告書データテーブル
        /// </summary>
        /// <remarks>加工したい場合はこちらを編集</remarks>
        public DataTable Report { get; private set; }

        /// <summary>
        /// Noのフィールドに行番号を格納するか否か
        /// </summary>
        public bool UseIndexToRowNumber { get; set; } = true;

        /// <summary>
        /// 行高
        /// </summary>
        private double RowHeight { get; set; } = -1;

        /// <summary>
        /// Key under which GetSchema stores each column's header text in the column's
        /// ExtendedProperties; GetColumnHeaderLabel reads it back.
        /// </summary>
        protected const string ColExtPropKeyHeader = "header";

        /// <summary>
        /// Only stores the block reference id; no drawing data is read until Parse runs, so Report
        /// stays null and Commit returns false until then.
        /// </summary>
        internal ReportEditor(ObjectId idReport)
        {
            this.ReportId = idReport;
        }

        /// <summary>
        /// 原本報告書の行数
        /// </summary>
        public int OriginalRowCount
        {
            get
            {
                // Returns 0 before Parse, or when parsing produced no table, because the snapshot
                // is only assigned when a table was built.
                if (this._originalReport != null)
                {
                    return this._originalReport.Rows.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Set by Parse only when the block contains polylines; otherwise it stays eUnknown, and
        /// Commit then skips moving and resizing the row geometry.
        /// </summary>
        private eDirection Direction { get; set; }

        /// <summary>
        /// Parse chooses eToBottom when any polyline in the block reaches below Y = 0 in block
        /// coordinates, and eToUpper otherwise.
        /// </summary>
        private enum eDirection
        {
            eUnknown,
            eToUpper,
            eToBottom,
        }

        #region 図面〜オブジェクト

        /// <summary>
        /// 報告書図面から報告書オブジェクトを作る
        /// </summary>
        public virtual DataTable Parse()
        {
            // Returns null when the id is not a valid block reference or the schema cannot be
            // built; Parse then leaves Report unchanged.
            DataTable dicReport = ReportToDataTable(ReportId);
            if (dicReport != null)
            {
                dicReport.TableName = "Report";
                dicReport.AcceptChanges();

                this.Report = dicReport;
                // The snapshot is taken before the blank-row removal below. If a lone blank row is
                // dropped, Report has 0 rows while the original has 1, so Commit sees diff -1 and
                // calls EraseLastRow, which blanks the last row instead of erasing it.
                _originalReport = dicReport.Copy();

                //行削除しても消えない空行があるので、その行を探す
                if (dicReport.Rows.Count == 1)
                {
                    var row = dicReport.Rows[0];

                    // A row counts as filled only when some string-typed column holds non-empty
                    // text; the int-typed NO column is never checked, so a row holding only a
                    // number is treated as empty.
                    bool exists = false;
                    foreach (DataColumn col in dicReport.Columns)
                    {
                        if (col.DataType == typeof(string) && !string.IsNullOrEmpty(row.Field<string>(col)))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        dicReport.Rows.Remove(row);
                    }
                }

                var database = ReportId.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // Opened read-only; only the polylines gathered here affect the result, as the
                    // source of RowHeight and Direction.
                    var blkRef = transaction.GetObject(ReportId, OpenMode.ForRead) as BlockReference;
                    var blk = transaction.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    var texts = new List<ObjectId>();
                    var origins = new List<ObjectId>();
                    foreach (ObjectId idEnt in blk)
                    {
                        if (DwgInfoUtils.IsObjectClass(idEnt, typeof(MText))
                            || DwgInfoUtils.IsObjectClass(idEnt, typeof(DBText)))
                        {
                            texts.Add(idEnt);
                        }
                        else if (DwgInfoUtils.IsObjectClass(idEnt, typeof(Polyline)))
                        {
                            origins.Add(idEnt);
                        }
                    }

                    // Without polylines, Direction stays eUnknown and RowHeight stays -1, which
                    // disables repositioning in Commit.
                    if (origins.Any())
                    {
                        Direction = eDirection.eToUpper;
                        var lst = origins.Select(id => transaction.GetObject(id, OpenMode.ForRead) as Entity).ToList();
                        // A polyline whose bottom lies below the block origin means rows grow
                        // downward from the origin.
                        if (lst.Any(f => f.GeometricExtents.MinPoint.Y < 0))
                        {
                            Direction = eDirection.eToBottom;
                        }
                        // After sorting by bottom Y, eToBottom takes the lowest polyline and
                        // eToUpper the highest. Example: bottoms at 0, 5 and 10 with an upward
                        // layout select the one at 10.
                        lst = lst.OrderBy(en => en.GeometricExtents.MinPoint.Y).ToList();
                        var curItem = lst.FirstOrDefault();
                        if (Direction == eDirection.eToUpper)
                        {
                            curItem = lst.LastOrDefault();
                        }
                        if (curItem != null)
                        {
                            Extents3d targetExt = curItem.GeometricExtents;
                            // The selected polyline's height becomes the height of one text line;
                            // Commit multiplies it by the number of lines in the tallest cell of
                            // each row.
                            var rowHeight = targetExt.MaxPoint.Y - targetExt.MinPoint.Y;
                            this.RowHeight = rowHeight;
                        }
                    }
                }
            }
            // Returns the new table, or the previous Report (null on a first call) when the block
            // could not be read.
            return this.Report;
        }

        /// <summary>
        /// カラムのヘッダー文字列を取得します。テンプレートにこのカラム名がなければカラム名をそのまま返します。
        /// </summary>
        /// <param name="column">DataTableのカラム</param>
        /// <returns>ヘッダー文字列</returns>
        public string GetColumnHeaderLabel(DataColumn column)
        {
            // The header is present when GetSchema built the column from a template with matching
            // header texts.
            if (column.ExtendedProperties.ContainsKey(ColExtPropKeyHeader))
            {
                return column.ExtendedProperties[ColExtPropKeyHeader].ToString();
            }

            // テンプレートにテキストがなかったとき用
            return column.ColumnName;
        }

        /// <summary>
        /// 実際の図面に値を出力します。
        /// </summary>
        /// <returns>出力に成功すれば<c>true</c>、出力できなければ<c>false</c>を返します</returns>
        public virtual bool Commit()
        {
            // Nothing has been parsed, so there is nothing to write.
            if (this.Report == null)
            {
                return false;
            }

            DataTable dt = this.Report;
            ObjectId idReport = this.ReportId;

            var database = idReport.Database;
            // Column names are captured once so each row can be matched to attribute tags by name.
            List<string> columns = new List<string>();
            foreach (DataColumn col in dt.Columns)
            {
                columns.Add(col.ColumnName);
            }
            // AcceptChanges removes rows marked deleted from Rows, so the count below includes
            // only rows that will actually be written.
            dt.AcceptChanges();
            // Positive means rows were added, negative means rows were removed. Example: 5
            // original rows and 3 current rows give -2, so the two highest-numbered row groups are
            // erased.
            var diff = dt.Rows.Count - _originalReport.Rows.Count;
            using (var transaction = database.TransactionManager.StartTransaction())
            {
                // EraseLastRow and AddRow start their own transactions while this one is open, and
                // they change the block definition and references before this transaction reads
                // them.
                if (diff < 0)
                {
                    EraseLastRow(idReport, Math.Abs(diff));
                }
                else if (diff > 0)
                {
                    AddRow(idReport, diff);
                }

                var blkRef = transaction.GetObject(idReport, OpenMode.ForRead) as BlockReference;

                // Filled only in the geometry branch, and used later to move each attribute
                // reference onto its definition's new position.
                var aDefs = new List<AttributeDefinition>();
                // Repositioning needs a known direction and a measured row height from Parse.
                if (Direction != eDirection.eUnknown && this.RowHeight > 0)
                {
                    var blk = transaction.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    var texts = new List<Entity>();
                    foreach (ObjectId idEnt in blk)
                    {
                        var entity = transaction.GetObject(idEnt, OpenMode.ForRead) as Entity;
                        if (entity == null) continue;

                        // Attribute definitions are always moved; other entities are moved only
                        // when they have vertical extent, so flat horizontal lines (height within
                        // 1e-4) are left in place.
                        var attrDef = entity as AttributeDefinition;
                        if (attrDef != null)
                        {
                            texts.Add(entity);
                            aDefs.Add(attrDef);
                        }
                        else
                        {
                            var ext = entity.GeometricExtents;
                            if (!MathUtility.IsEqualReal(ext.MaxPoint.Y, ext.MinPoint.Y, 1e-4))
                            {
                                texts.Add(entity);
                            }
                        }
                    }

                    /// 指定した図形のY座標を取得
                    Func<Entity, double> getY = (en) =>
                    {
                        // Attribute definitions are placed by their alignment point; other
                        // entities by the vertical middle of their extents.
                        double y = 0;
                        var attrDef = en as AttributeDefinition;
                        if (attrDef != null)
                        {
                            y = attrDef.AlignmentPoint.Y;
                        }
                        else
                        {
                            y = (en.GeometricExtents.MinPoint.Y + en.GeometricExtents.MaxPoint.Y) * 0.5;
                        }
                        return y;
                    };

                    /// 指定した図形の行インデックスを取得
                    Func<Entity, int> getRowIndex = (en) =>
                    {
                        double y = 0;
                        var attrDef = en as AttributeDefinition;
                        if (attrDef != null)
                        {
                            y = attrDef.AlignmentPoint.Y;
                        }
                        else
                        {
                            y = (en.GeometricExtents.MinPoint.Y + en.GeometricExtents.MaxPoint.Y) * 0.5;
                        }
                        // Shifts the Y away from zero by one row height before the truncating
                        // division. Example with RowHeight 5: y 7.5 gives 12.5/5 = 2.5, so key 2;
                        // y -2.5 gives -7.5/5 = -1.5, so key -1. No entity ever gets key 0.
                        if (y < 0) { y -= this.RowHeight; } else { y += this.RowHeight; }
                        return Convert.ToInt32(Math.Truncate(y / this.RowHeight));
                    };
                    // Entities that share a key form one row band, and the bands are sorted by
                    // ascending key.
                    var table = texts.GroupBy(getRowIndex).OrderBy(g => g.Key).ToList();
                    if (Direction == eDirection.eToBottom)
                    {
                        // Downward layouts keep only bands below the origin and reverse them, so
                        // the band nearest the origin (key -1) becomes the first data row.
                        table.RemoveAll(g => g.Key > 0);
                        table.Reverse();
                    }
                    else if (table.Any())
                    {
                        // Upward layouts drop the lowest band, leaving the remaining bands in
                        // bottom-to-top order.
                        table.RemoveAt(0);
                    }

                    /// 指定した値の行数を返す
                    Func<object, int> countLine = (val) =>
                    {
                        // A null or empty cell still occupies one line; otherwise the count is the
                        // number of CRLF-separated pieces, so "a\r\nb" counts 2.
                        if (val == null) return 1;
                        var s = val.ToString();
                        if (string.IsNullOrEmpty(s)) return 1;
                        return Regex.Split(s, "\\r\\n").Length;
                    };

                    /// 罫線を移動
                    var moveLine = new Action<Entity, double, double>((en, centerY, rowH) =>
                    {
                        // Polyline vertices above the center are snapped to the row's top edge and
                        // vertices below it to the bottom edge; a vertex exactly on the center
                        // stays put.
                        if (en is Polyline)
                        {
                            var pl = (en as Polyline);
                            for (int i = 0; i < pl.NumberOfVertices; i++)
                            {
                                var pt = pl.GetPoint2dAt(i);
                                if (pt.Y > centerY)
                                {
                                    pt = new Point2d(pt.X, centerY + rowH * 0.5);
                                }
                                else if (pt.Y < centerY)
                                {
                                    pt = new Point2d(pt.X, centerY - rowH * 0.5);
                                }
                                pl.SetPointAt(i, pt);
                            }
                        }
                        else if (en is Line)
                        {
                            var line = (en as Line);
                            var pt1 = line.StartPoint;
                            var pt2 = line.EndPoint;
                            // The line's start point always goes to the top edge and its end point
                            // to the bottom edge, whatever their order was before.
                            pt1 = new Point3d(pt1.X, centerY + rowH * 0.5, pt1.Z);
                            pt2 = new Point3d(pt2.X, centerY - rowH * 0.5, pt2.Z);
                            line.StartPoint = pt1;
                            line.EndPoint = pt2;
                        }
                    });

                    // 図形を移動
                    var rowSizes = new List<double>();
                    // Bounded by both the row count and the band count, so rows without a matching
                    // band get no geometry changes.
                    for (var i = 0; i < this.Report.Rows.Count && i < table.Count; i++)
                    {
                        // The row size is the line count of the tallest cell times RowHeight.
                        // Example: RowHeight 5 with one two-line cell gives 10.
                        var lineCount = this.Report.Rows[i].ItemArray.ToList().Max(v => countLine(v));
                        rowSizes.Add(lineCount * this.RowHeight);
                    }
                    for (var i = 0; i < rowSizes.Count; i++)
                    {
                        var rowSize = rowSizes[i];
                        // Each center is the sum of the preceding row sizes plus half the current
                        // one. Example: sizes 5, 10 and 5 give centers 2.5, 10 and 20 before the
                        // direction adjustment.
                        var centerY = rowSize * 0.5 + (i > 0 ? rowSizes.Take(i).Sum() : 0);
                        var direct = Vector3d.YAxis;
                        if (Direction == eDirection.eToBottom)
                        {
                            // 逆方向
                            centerY *= -1;
                        }
                        else
                        {
                            // 上方向で+1してるから調整
                            centerY += this.RowHeight;
                        }
                        foreach (var ent in table[i])
                        {
                            var attrDef = ent as AttributeDefinition;
                            var yPos = getY(ent);
                            var extY = 0.0;
                            if (attrDef != null)
                            {
                                var modY = this.RowHeight * 0.5;
                                // An attribute definition keeps its offset from a half-row grid: Y
                                // modulo RowHeight/2, both rounded to 4 decimals, with a remainder
                                // equal to half a row treated as 0. Example: RowHeight 5 and Y 11
                                // give an offset of 1.
                                extY = Math.Round(yPos, 4) % Math.Round(modY, 4);
                                if (MathUtility.IsEqualReal(Math.Abs(extY), modY, 1e-4)) extY = 0;
                            }
                            var delta = direct * (centerY - yPos + extY);
                            // The entities were opened for read when the block was scanned, so
                            // they must be upgraded before they can be transformed.
                            ent.UpgradeOpen();
                            ent.TransformBy(Matrix3d.Displacement(delta));

                            // Runs after the displacement so polylines and lines are stretched to
                            // span the full row size around the new center; other entity types are
                            // unaffected.
                            moveLine(ent, centerY, rowSize);
                        }
                    }
                }

                // Tracks the lowest positive tag number among the references, which is the number
                // of the first data row.
                var indexAtt = 0;
                var atts = new List<AttributeReference>();
                // 属性値
                foreach (ObjectId idAttref in blkRef.AttributeCollection)
                {
                    var attrRef = transaction.GetObject(idAttref, OpenMode.ForWrite) as AttributeReference;
                    // Attributes whose tags have no positive number are neither collected nor
                    // realigned.
                    int index = ReportGenerator.GetNumberFromTag(attrRef.Tag, "_");
                    if (index > 0)
                    {
                        atts.Add(attrRef);
                        if (indexAtt == 0) indexAtt = index;
                        indexAtt = Math.Min(indexAtt, index);

                        // Moves the reference onto its definition's alignment point, converted to
                        // drawing coordinates with the block transform, so any definition moved
                        // above carries over to the reference.
                        var aDef = aDefs.FirstOrDefault(aDef => aDef.Tag == attrRef.Tag);
                        if (aDef != null)
                        {
                            var pos = aDef.AlignmentPoint;
                            // 位置オフセット反映
                            pos = pos.TransformBy(blkRef.BlockTransform);
                            var delta = pos - attrRef.AlignmentPoint;
                            attrRef.TransformBy(Matrix3d.Displacement(delta));
                        }
                    }
                }
                // One less than the first row number, because it is incremented before each row.
                // Example: lowest tag _3 gives 2, so the first row writes to _3; with no numbered
                // references the first row targets _1.
                var startNum = Math.Max(indexAtt - 1, 0);

                foreach (DataRow row in dt.AsEnumerable())
                {
                    startNum++;
                    foreach (var col in columns)
                    {
                        // Cells with no matching attribute reference are silently skipped.
                        var tag = $"{col}_{startNum}";
                        var item = atts.FirstOrDefault(x => x.Tag == tag);
                        if (item == null) continue;

                        var val = row[col].ToString();
                        // When UseIndexToRowNumber is set, the NO cell receives the running tag
                        // number instead of the table value.
                        if (UseIndexToRowNumber && col == "NO")
                        {
                            val = startNum.ToString();
                        }
                        // Compares before converting CRLF, then stores line breaks as the MText
                        // paragraph code \P, which ReportToDataTable converts back.
                        if (item.TextString != val)
                        {
                            item.TextString = val.Replace("\r\n", "\\P");
                        }
                    }
                }
                // Marks the reference's graphics as changed so the display reflects the edits.
                blkRef.RecordGraphicsModified(true);
                transaction.Commit();
            }
            return true;
        }
        #endregion 図面〜オブジェクト

        /// <summary>
        /// 報告書ブロック参照のObjectIdを書き換え
        /// </summary>
        /// <param name="newId"></param>
        public void changeId(ObjectId newId)
        {
            // Only the id changes; Report and the original snapshot still describe whatever block
            // was parsed before.
            ReportId = newId;
        }

        /// <summary>
        /// NOの開始番号を設定します
        /// </summary>
        /// <param name="start"></param>
        public void SetStartNumber(int start)
        {
            // Does nothing without a parsed table or a NO column.
            if (this.Report == null) return;
            if (!this.Report.Columns.Contains("NO")) return;

            for (var i = 0; i < this.Report.Rows.Count; i++)
            {
                // Writes start, start+1 and so on into the NO cells in table order.
                this.Report.Rows[i]["NO"] = (i + start).ToString();
            }

            var idReport = this.ReportId;
            using (var transaction = idReport.Database.TransactionManager.StartTransaction())
            {
                var blkRef = transaction.GetObject(idReport, OpenMode.ForRead) as BlockReference;
                var blk = transaction.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                var atts = new List<AttributeDefinition>();
                foreach (ObjectId idAtt in blk)
                {
                    if (DwgInfoUtils.IsObjectClass(idAtt, typeof(AttributeDefinition)))
                    {
                        atts.Add(transaction.GetObject(idAtt, OpenMode.ForRead) as AttributeDefinition);
                    }
                }

                // Groups keep ascending tag-number order, so new numbers are handed out from the
                // lowest old group upward.
                atts = atts.OrderBy(a => ReportGenerator.GetNumberFromTag(a.Tag, "_")).ToList();
                var atts2 = atts.GroupBy(a => ReportGenerator.GetNumberFromTag(a.Tag, "_"));
                var index = start;
                var changeDic = new Dictionary<string, string>();
                // 指定番号リストに当たらない番号をふる場合に初期値と重複してしまうので、被らない値を割当
                foreach (var group in atts2)
                {
                    // Groups with a number of zero or below are neither renamed nor counted.
                    if (group.Key > 0)
                    {
                        foreach (var att in group)
                        {
                            att.UpgradeOpen();
                            var newTag = $"{ReportGenerator.RemoveNumberFromTag(att.Tag, "_")}_{index}";
                            // The map from old tag to new tag is used below to rename the
                            // references so they keep matching their definitions.
                            changeDic[att.Tag] = newTag;
                            // The "__" prefix keeps a new tag from colliding with an old tag still
                            // in use. Example with start 2: X_1 becomes __X_2 while the old X_2
                            // still exists, and that one becomes __X_3.
                            att.Tag = "__" + newTag;
                        }
                        index++;
                    }
                }
                // 防いだTAG名は2文字アンダーバーにしてるので、ここで解除する
                foreach (var group in atts2)
                {
                    if (group.Key > 0)
                    {
                        foreach (var att in group)
                        {
                            // The second pass runs only after every group has been renamed, so
                            // stripping the prefix can no longer clash with an old tag.
                            if (att.Tag.StartsWith("__"))
                            {
                                att.Tag = att.Tag.Substring(2);
                            }
                        }
                    }
                }

                // References whose tags are not in the map keep their tags.
                foreach (ObjectId idAtt in blkRef.AttributeCollection)
                {
                    var att = transaction.GetObject(idAtt, OpenMode.ForRead) as AttributeReference;
                    if (changeDic.ContainsKey(att.Tag))
                    {
                        att.UpgradeOpen();
                        att.Tag = changeDic[att.Tag];
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// 末尾の番号を取得します
        /// </summary>
        public static int GetEndNumber(DataTable tbl)
        {
            // Returns -1 for a null or empty table or one without a NO column.
            var ret = -1;
            if (tbl == null || tbl.Rows.Count == 0) return ret;
            if (!tbl.Columns.Contains("NO")) return ret;

            // Reads the last row in table order, not the largest number.
            var row = tbl.AsEnumerable().Last();
            var val = row["NO"];
            if (val == null) return ret;

            // A value that does not parse as an int makes TryParse set ret to 0, so the result is
            // then 0.
            int.TryParse(val.ToString(), out ret);
            return ret;
        }

        /// <summary>
        /// 報告書をデータテーブルに変換する
        /// </summary>
        protected DataTable ReportToDataTable(ObjectId idReport)
        {
            var database = idReport.Database;
            if (!idReport.IsValid
                || database == null
                || !DwgInfoUtils.IsObjectClass(idReport, typeof(BlockReference)))
            {
                return null;
            }

            DataTable tbl = null;

            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                var br = tr.GetObject(idReport, OpenMode.ForRead) as BlockReference;
                var rec = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                tbl = GetSchema(tr, rec);
                // If no schema can be built, the method returns null and the read-only transaction
                // is disposed without a commit.
                if (tbl == null) return null;

                var atts = new List<AttributeReference>();
                foreach (ObjectId idAtt in br.AttributeCollection)
                {
                    var att = tr.GetObject(idAtt, OpenMode.ForRead) as AttributeReference;
                    atts.Add(att);
                }

                // Only numbered attributes form rows; the groups sorted by number become rows in
                // ascending order.
                atts.RemoveAll(x => ReportGenerator.GetNumberFromTag(x.Tag, "_") <= 0);
                var atts2 = atts.GroupBy(x => ReportGenerator.GetNumberFromTag(x.Tag, "_"));
                atts2 = atts2.OrderBy(r => r.Key);

                var fieldNoIndex = -1;
                var colNames = new List<string>();
                foreach (DataColumn col in tbl.Columns)
                {
                    var colName = col.ColumnName;
                    colNames.Add(colName);

                    if (colName == "NO")
                    {
                        fieldNoIndex = tbl.Columns.IndexOf(col);
                        // Seeds the NO column's auto-increment with the highest tag number
                        // present.
                        col.AutoIncrementSeed = atts2.Max(r => r.Key);
                    }
                }

                tbl.BeginLoadData();
                foreach (var rec2 in atts2)
                {
                    // A group becomes a row only when it has exactly one attribute per column;
                    // incomplete groups are skipped.
                    if (rec2.Count() != colNames.Count()) continue;

                    // Values are taken in the attribute collection's order, so the mapping to
                    // columns relies on that order matching the column order.
                    var items = rec2
                        .Select(x => x.TextString)
                        .Cast<object>()
                        .ToArray();

                    for (int i = 0; i < items.Length; i++)
                    {
                        var val = items[i];
                        if (val != null)
                        {
                            // Converts the MText paragraph code \P back to CRLF, the reverse of
                            // what Commit writes.
                            items[i] = val.ToString().Replace("\\P", "\r\n");
                        }
                    }

                    if (fieldNoIndex >= 0)
                    {
                        // Uses the NO text as a number when it parses; otherwise falls back to the
                        // tag number. Example: "abc" in group 4 yields 4.
                        var s = (string)items[fieldNoIndex];
                        var n = 0;
                        if (!int.TryParse(s, out n))
                        {
                            n = rec2.Key;
                        }
                        items[fieldNoIndex] = n;
                    }

                    // Rows are added between BeginLoadData and EndLoadData, which suspends
                    // notifications and index maintenance during the bulk load.
                    tbl.Rows.Add(items.ToArray());
                }
                tbl.EndLoadData();
            }
            tbl.AcceptChanges();

            return tbl;
        }

        #region private

        /// <summary>
        /// <remarks>スキーマデータを定義します</remarks>
        /// </summary>
        private DataTable GetSchema(Transaction tr, BlockTableRecord rec)
        {
            var texts = new List<Entity>();
            var attrDefinitions = new List<AttributeDefinition>();
            foreach (ObjectId idEnt in rec)
            {
                // IsSchemaElement drops null objects and unnumbered attribute definitions before
                // the type checks below.
                var ent = tr.GetObject(idEnt, OpenMode.ForRead) as Entity;
                if (!IsSchemaElement(ent)) continue;

                if (ent is AttributeDefinition)
                {
                    var attDef = ent as AttributeDefinition;
                    attrDefinitions.Add(attDef);
                }
                else if (ent is DBText || ent is MText)
                {
                    texts.Add(ent);
                }
            }

            Func<Entity, Point3d> GetPos = new Func<Entity, Point3d>(ent =>
            {
                // DBText is placed by Position and MText by Location; any other type falls back to
                // the origin.
                if (ent is DBText) { return (ent as DBText).Position; }
                else if (ent is MText) { return (ent as MText).Location; }
                return new Point3d();
            });

            Func<Entity, string> GetText = new Func<Entity, string>(ent =>
            {
                if (ent is DBText) { return (ent as DBText).TextString; }
                else if (ent is MText) { return (ent as MText).Text; }
                return string.Empty;
            });

            // Header texts are ordered from left to right by X. The query is deferred and is
            // re-evaluated each time it is enumerated.
            var ies = texts.OrderBy(x => GetPos(x).X).Select(x => GetText(x));
            var atts = attrDefinitions.Select(x => ReportGenerator.GetNumberFromTag(x.Tag, "_")).Distinct().ToList();
            atts.Remove(-1);
            if (!atts.Any()) return null;
            // The lowest tag number defines the column set. Example: tags NO_1, NAME_1 and NO_2
            // give the columns NO and NAME.
            var idx = atts.Min();
            var attftbls = attrDefinitions.Where(x => ReportGenerator.GetNumberFromTag(x.Tag, "_") == idx);
            attftbls.OrderBy(a => a.Position.X);
            var fldNames = attftbls.Select(x => ReportGenerator.RemoveNumberFromTag(x.Tag, "_"));

            // Headers are paired with columns by position, so the counts must match or no table is
            // built.
            if (ies.Count() != fldNames.Count())
            {
                return null;
            }

            var tbl = new DataTable();
            foreach (var fldName in fldNames)
            {
                var col = tbl.Columns.Add(fldName);
                // NO becomes an int auto-increment column; ReportToDataTable later reseeds it from
                // the highest tag number.
                if (fldName == "NO")
                {
                    col.DataType = typeof(int);
                    col.AutoIncrement = true;
                    col.AutoIncrementSeed = 1;
                }
                // The i-th column gets the i-th header text counting from the left.
                col.ExtendedProperties.Add(ColExtPropKeyHeader, ies.ElementAt(tbl.Columns.IndexOf(col)));
            }

            return tbl;
        }

        /// <summary>
        /// Removes the count highest-numbered rows from both the reference's attributes and the
        /// block definition, in its own transaction.
        /// </summary>
        protected static void EraseLastRow(ObjectId idReport, int count = 1)
        {
            var db = idReport.Database;
            if (db == null
                || !idReport.IsValid
                || count <= 0)
            {
                return;
            }

            using (var transaction = db.TransactionManager.StartTransaction())
            {
                var blkRef = transaction.GetObject(idReport, OpenMode.ForRead) as BlockReference;
                var blk = transaction.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                if (blk == null) return;

                var atts = new List<AttributeReference>();
                foreach (ObjectId idAtt in blkRef.AttributeCollection)
                {
                    atts.Add(transaction.GetObject(idAtt, OpenMode.ForWrite) as AttributeReference);
                }
                var attsGrps = atts
                    .Where(x => ReportGenerator.GetNumberFromTag(x.Tag, "_") > 0)
                    .GroupBy(x => ReportGenerator.GetNumberFromTag(x.Tag, "_"))
                    .OrderBy(g => g.Key)
                    .ToList();

                for (int i = 0; i < count; i++)
                {
                    if (attsGrps.Any())
                    {
                        var lastGrp = attsGrps.Last();
                        attsGrps.Remove(lastGrp);
                        foreach (var att in lastGrp)
                        {
                            // The last remaining row's references are blanked rather than erased,
                            // so the block always keeps at least one row of attributes.
                            if (!attsGrps.Any())
                            {
                                att.TextString = string.Empty;
                                continue;
                            }
                            att.Erase();
                        }
                    }
                }

                var attDefs = new List<AttributeDefinition>();
                var texts = new List<Entity>();
                foreach (ObjectId idEnt in blk)
                {
                    var ent = transaction.GetObject(idEnt, OpenMode.ForWrite) as Entity;
                    if (ent is AttributeDefinition)
                    {
                        attDefs.Add(ent as AttributeDefinition);
                        continue;
                    }

                    texts.Add(ent);
                }
                var attDefGrps = attDefs
                    .Where(x => ReportGenerator.GetNumberFromTag(x.Tag, "_") > 0)
                    .GroupBy(x => ReportGenerator.GetNumberFromTag(x.Tag, "_"))
                    .OrderBy(g => g.Key)
                    .ToList();

                for (int i = 0; i < count; i++)
                {
                    if (attDefGrps.Any())
                    {
                        Extents3d? ext = null;
                        var attDefLast = attDefGrps.Last();
                        attDefGrps.Remove(attDefLast);
                        // Stops before removing the only remaining definition group, so the last
                        // row's definitions and geometry stay even if count asks for more.
                        if (!attDefGrps.Any()) break;

                        foreach (var attDef in attDefLast)
                        {
                            // MText attribute definitions are measured through their MText form.
                            var ext2 = attDef.IsMTextAttributeDefinition
                                ? attDef.MTextAttributeDefinition.GeometricExtents
                                : attDef.GeometricExtents;
                            if (!ext.HasValue)
                            {
                                ext = ext2;
                            }
                            else
                            {
                                ext2.AddExtents(ext.Value);
                                ext = ext2;
                            }
                            attDef.Erase();
                        }

                        if (ext.HasValue)
                        {
                            // A horizontal line through the middle of the removed row's combined
                            // extents is used, with extended intersection, to find the row's other
                            // entities; every non-attribute entity it touches is erased.
                            var y = (ext.Value.MaxPoint.Y - ext.Value.MinPoint.Y) * 0.5 + ext.Value.MinPoint.Y;
                            using (var line = new Line())
                            {
                                line.StartPoint = new Point3d(ext.Value.MinPoint.X, y, 0);
                                line.EndPoint = new Point3d(ext.Value.MaxPoint.X, y, 0);
                                foreach (var text in texts)
                                {
                                    var pts = new Point3dCollection();
                                    text.IntersectWith(line, Intersect.ExtendArgument, pts, IntPtr.Zero, IntPtr.Zero);
                                    if (pts.Count > 0)
                                    {
                                        text.Erase();
                                    }
                                }
                            }
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Appends count rows by copying the highest-numbered row's attribute definitions and
        /// crossing geometry one row height up, or down if up is occupied.
        /// </summary>
        protected static void AddRow(ObjectId idReport, int count = 1)
        {
            var db = idReport.Database;
            if (db == null
                || !idReport.IsValid
                || count <= 0)
            {
                return;
            }

            using (var transaction = db.TransactionManager.StartTransaction())
            {
                var blkRef = transaction.GetObject(idReport, OpenMode.ForWrite) as BlockReference;
                var blk = transaction.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                if (blk == null) return;

                blk.UpgradeOpen();
                var attDefs = new List<AttributeDefinition>();
                var targetLines = new List<Entity>();
                foreach (ObjectId idEnt in blk)
                {
                    var ent = transaction.GetObject(idEnt, OpenMode.ForRead) as Entity;
                    if (ent is AttributeDefinition)
                    {
                        attDefs.Add(ent as AttributeDefinition);
                    }
                    else
                    {
                        targetLines.Add(ent);
                    }
                }

                var attDefGrps = attDefs
                    .Where(x => ReportGenerator.GetNumberFromTag(x.Tag, "_") > 0)
                    .GroupBy(x => ReportGenerator.GetNumberFromTag(x.Tag, "_"));
                var attDefClones = new List<AttributeDefinition>();
                // The group with the highest tag number is the template for the new rows.
                var targetGrp = attDefGrps
                    .OrderBy(x => x.Key)
                    .Last();
                var ext = new Extents3d?();
                foreach (var attDef in targetGrp)
                {
                    Extents3d? ext2 = null;
                    // A definition whose extents cannot be computed still gets cloned; it just
                    // does not widen the row extents.
                    try
                    {
                        ext2 = attDef.IsMTextAttributeDefinition
                            ? attDef.MTextAttributeDefinition.GeometricExtents
                            : attDef.GeometricExtents;
                    }
                    catch (System.Exception) { }
                    if (!ext.HasValue)
                    {
                        ext = ext2;
                    }
                    else if (ext2.HasValue)
                    {
                        var ext3 = ext2.Value;
                        ext3.AddExtents(ext.Value);
                        ext = ext3;
                    }

                    // TAG属性コピー用の非表示の属性定義作成
                    var attDef2 = attDef.Clone() as AttributeDefinition;
                    attDef2.Tag = attDef.Tag;
                    attDef2.Prompt = attDef.Prompt;
                    attDef2.IsMTextAttributeDefinition = attDef.IsMTextAttributeDefinition;
                    attDef2.Invisible = attDef.Invisible;
                    attDefClones.Add(attDef2);
                }

                if (!ext.HasValue) return;

                var targetLinesClones = new List<Entity>();

                double yMax = ext.Value.MaxPoint.Y;
                double yMin = ext.Value.MinPoint.Y;
                double yCenter = (yMax - yMin) * 0.5 + yMin;

                Matrix3d move;
                using (Line line = new Line())
                {
                    line.StartPoint = new Point3d(ext.Value.MinPoint.X, yCenter, 0);
                    line.EndPoint = new Point3d(ext.Value.MaxPoint.X, yCenter, 0);
                    ext = null;
                    // Entities crossed by the template row's midline are cloned, and their
                    // combined extents define the row height used for the move.
                    foreach (var en in targetLines)
                    {
                        var pts = new Point3dCollection();
                        en.IntersectWith(line, Intersect.ExtendArgument, pts, IntPtr.Zero, IntPtr.Zero);
                        if (pts.Count > 0)
                        {
                            var r = en.GeometricExtents;
                            if (!ext.HasValue)
                            {
                                ext = r;
                            }
                            r.AddExtents(ext.Value);
                            ext = r;
                            targetLinesClones.Add(en.Clone() as Entity);
                        }
                    }
                    if (!ext.HasValue) return;

                    // The row height, taken from the crossed geometry rather than from the text.
                    var deltaY = ext.Value.MaxPoint.Y - ext.Value.MinPoint.Y;
                    var vecUp = Matrix3d.Displacement(new Vector3d(0, deltaY, 0));
                    var vecDown = Matrix3d.Displacement(new Vector3d(0, -deltaY, 0));

                    var dirUpper = true;
                    using (var lineUp = line.Clone() as Line)
                    {
                        lineUp.TransformBy(vecUp);
                        // Upward is chosen when nothing in the block crosses the midline shifted
                        // up by one row height; otherwise downward is tried under the same test.
                        dirUpper = !targetLines.Any(x =>
                        {
                            var pts = new Point3dCollection();
                            x.IntersectWith(lineUp, Intersect.ExtendArgument, pts, IntPtr.Zero, IntPtr.Zero);
                            return pts.Count > 0;
                        });
                    }

                    if (!dirUpper)
                    {
                        var dirLower = true;
                        using (var lineDown = line.Clone() as Line)
                        {
                            lineDown.TransformBy(vecDown);
                            dirLower = !targetLines.Any(x =>
                            {
                                var pts = new Point3dCollection();
                                x.IntersectWith(lineDown, Intersect.ExtendArgument, pts, IntPtr.Zero, IntPtr.Zero);
                                return pts.Count > 0;
                            });
                        }

                        // If both neighbouring positions are occupied, no row is added at all.
                        if (!dirLower) return;
                    }
                    move = dirUpper ? vecUp : vecDown;
                }

                // Each pass shifts the templates one more row before copying them, so the new rows
                // stack outward. Example: template _5 yields _6, then _7.
                for (var i = 0; i < count; i++)
                {
                    foreach (var clone in targetLinesClones)
                    {
                        clone.TransformBy(move);
                        // The moved template itself stays outside the database; only its copy is
                        // appended to the block.
                        var newItem = clone.Clone() as Entity;
                        blk.AppendEntity(newItem);
                        transaction.AddNewlyCreatedDBObject(newItem, true);
                    }

                    var attDefIdsNew = new List<ObjectId>();
                    // 属性定義作成(Noを＋１, 座標を移動)
                    var attDefsNew = new List<AttributeDefinition>();
                    foreach (var attDef in attDefClones)
                    {
                        var num = ReportGenerator.GetNumberFromTag(attDef.Tag, "_");
                        if (num > 0)
                        {
                            num++;
                            attDef.Tag = ReportGenerator.RemoveNumberFromTag(attDef.Tag, "_") + "_" + num;
                            attDef.TransformBy(move);

                            // 新しい属性定義作成
                            var attDefNew = attDef.Clone() as AttributeDefinition;
                            attDefIdsNew.Add(blk.AppendEntity(attDefNew));
                            transaction.AddNewlyCreatedDBObject(attDefNew, true);
                            attDefsNew.Add(attDefNew);
                        }
                    }

                    // 属性参照の欠けているものを補間
                    var refTags = new List<string>();
                    foreach (ObjectId idAttRef in blkRef.AttributeCollection)
                    {
                        var attRef = transaction.GetObject(idAttRef, OpenMode.ForRead) as AttributeReference;
                        if (attRef != null)
                        {
                            refTags.Add(attRef.Tag);
                        }
                    }
                    foreach (var attrDef in attDefsNew)
                    {
                        if (!refTags.Any(x => x == attrDef.Tag))
                        {
                            var attRef = new AttributeReference();
                            attRef.SetAttributeFromBlock(attrDef, blkRef.BlockTransform);
                            attRef.Tag = attrDef.Tag;
                            attRef.IsMTextAttribute = attrDef.IsMTextAttributeDefinition;
                            attRef.TextString = string.Empty;
                            blkRef.AttributeCollection.AppendAttribute(attRef);
                            transaction.AddNewlyCreatedDBObject(attRef, true);
                        }
                    }
                }

                // The templates were never added to the database, so they are disposed here.
                targetLinesClones.ForEach(x => x.Dispose());
                attDefClones.ForEach(x => x.Dispose());
                transaction.Commit();
            }
        }

        /// <summary>
        /// スキーマの要素かどうかを判定します
        /// </summary>
        /// <param name="ent"></param>
        /// <returns>スキーマの要素ならtrue</returns>
        protected virtual bool IsSchemaElement(Entity ent)
        {
            // Unnumbered attribute definitions are rejected, while every other entity passes;
            // GetSchema then keeps only texts and attribute definitions. Being virtual, subclasses
            // can narrow this.
            if (ent == null) return false;

            var attDef = ent as AttributeDefinition;
            if (attDef != null
                && ReportGenerator.GetNumberFromTag(attDef.Tag, "_") <= 0)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
