/*
 * Base class for report output. It loads a report form and turns records into tabular data.
 * PrepareInsertForm either builds the form from the ReportFormInfo given to the constructor, or
 * inserts the form drawing set through SetFormat. Both paths fill an InsertFormDwgData object with
 * title ids, clone entities and single attributes. CreateReport and GetSingleAttrValues get every
 * cell value through the GetCellValue delegate, so it must be assigned before they meet a record.
 * Subclasses implement Output to combine these steps.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Attribute;
using EVNETO.PageObject;
using static EVNETO.ProjectObject.SheetAttribute;
using System;
using System.Collections.Generic;
using System.Data;

namespace EVNETO.Report.Formatter
{
    public abstract class ReportFormatter
    {
        /// <summary>
        /// The tag is either a field tag with its number removed or a single attribute tag with
        /// "_0" appended.
        /// </summary>
        public delegate string GetCellValueHandler(string tagName, object record);

        protected readonly Category _sheetCategory;
        protected readonly ReportFormInfo _reportInfo;
        /// <summary>
        /// Invoking this while it is unassigned throws a NullReferenceException, but only once a
        /// record is actually processed.
        /// </summary>
        public GetCellValueHandler GetCellValue;
        public const string HandleColumnName = "Handles";
        public DataTable Report { get; protected set; }
        /// <summary>
        /// This stays empty unless SetFormat is called. In that case InsertFormDwg fails its file
        /// check and throws.
        /// </summary>
        protected string _dwgPath = "";
        /// <summary>
        /// This is the first value of the auto-numbered NO column.
        /// </summary>
        public int StartNumber { get; set; } = 1;

        public ReportFormatter(Category category, ReportFormInfo reportInfo)
        {
            _sheetCategory = category;
            _reportInfo = reportInfo;
        }

        public void SetFormat(string path)
        {
            _dwgPath = path;
        }

        /// <summary>
        /// A constructor-supplied ReportFormInfo takes priority over the drawing path. The method
        /// returns false only when either output is still null. Errors from InsertFormDwg surface
        /// as exceptions instead.
        /// </summary>
        protected bool PrepareInsertForm(Transaction tr, Database db, Matrix3d currentUCS, ref InsertFormDwgData insertData, ref ReportFormInfo info)
        {
            if (_reportInfo != null)
            {
                SystemManager.Instance.LOGGER.Info("ReportInfoの生成");
                CreateFormInfo(tr, db, ref insertData, ref info);
            }
            else
            {
                SystemManager.Instance.LOGGER.Info("InsertFormDwgの読込");
                InsertFormDwg(tr, db, currentUCS, ref insertData, ref info);
            }
            //情報読込に失敗--一先ず抜ける
            if (insertData == null || info == null)
            {
                SystemManager.Instance.LOGGER.Fatal("フォーム情報の読込に失敗。");
                return false;
            }
            return true;
        }

        protected bool InsertFormDwg(Transaction tr, Database db, Matrix3d currentUCS, ref InsertFormDwgData insertData, ref ReportFormInfo info)
        {
            if (!System.IO.File.Exists(_dwgPath))
            {
                throw new Exception("指定されたフォームファイルが存在しません。\n[" + _dwgPath + "]");
            }

            //インサートするファイルの情報
            info = DwgOutput.GetFormDictionaryInfo(_dwgPath);
            // A null result means the drawing carries no form information for a report category.
            if (info == null)
            {
                throw new Exception(string.Format("指定されたフォームは、[{0}]用のフォームではありません。\n[{0}]用のフォームを指定してください。\n[{1}]", EVNETO.ProjectObject.SheetAttribute.CategoryToString(_sheetCategory), _dwgPath));
            }
            // A valid form made for another category is rejected, and the message names both
            // categories.
            if (info.CategoryType != _sheetCategory)
            {
                throw new Exception(string.Format("指定されたフォームは、[{0}]用のフォームです。\n[{1}]]用のフォームを指定してください。\n[{2}]",
                    EVNETO.ProjectObject.SheetAttribute.CategoryToString(info.CategoryType), EVNETO.ProjectObject.SheetAttribute.CategoryToString(_sheetCategory), _dwgPath));
            }

            insertData = new InsertFormDwgData();
            if (!DwgOutput.InsertFormDwg(tr, db, _dwgPath, currentUCS, ref insertData))
            {
                throw new Exception("指定されたフォームのインサートに失敗しました。\n指定されたフォームが正常なDWGファイルか確認して下さい。\n[" + _dwgPath + "]");
            }

            return true;
        }

        protected bool CreateFormInfo(Transaction tr, Database db, ref InsertFormDwgData insertData, ref ReportFormInfo info)
        {
            // The form is built in code, so the block name is fixed and no drawing file is read.
            info = new ReportFormInfo();
            insertData = new InsertFormDwgData();

            insertData.BlockName = "ReportForm";

            info.CategoryType = _reportInfo.CategoryType;
            info.Direction = _reportInfo.Direction;
            info.AryAttr = _reportInfo.AryAttr;

            var tool = new ReportFormTool();
            tool.CreateForm(tr, db, info);

            foreach (var objId in tool.AryTitleId)
            {
                insertData.AryTitleId.Add(objId);
            }

            SystemManager.Instance.LOGGER.Info($"tool.AryCloneId:{tool.AryCloneId.Count}");
            // Each cloned entity is handed to DwgOutput.SortingEntity, which places it into
            // insertData. IndexOf logs the first position of that id.
            foreach (var objId in tool.AryCloneId)
            {
                SystemManager.Instance.LOGGER.Info($"tool.AryCloneId.IndexOf:{tool.AryCloneId.IndexOf(objId)}");
                DwgOutput.SortingEntity(tr, db, objId, ref insertData);
            }

            // Every entry in AttInfo becomes a single attribute, whatever its key.
            foreach (var attr in _reportInfo.AttInfo.Values)
            {
                insertData.ArySingleAttr.Add(attr);
            }

            return true;
        }

        protected List<string> GetHeaderItems(Transaction tr, InsertFormDwgData insertData)
        {
            List<string> items = new List<string>();
            // Only MText entities give a heading. Any other entity is skipped, so there can be
            // fewer headings than title ids.
            foreach (ObjectId objId in insertData.AryTitleId)
            {
                MText mText = tr.GetObject(objId, OpenMode.ForRead) as Entity as MText;
                if (mText != null)
                    items.Add(mText.Contents);
            }
            return items;
        }

        /// <summary>
        /// The tag's number is removed and the index is appended. For example, a base of "NAME"
        /// with index 3 gives "NAME_3".
        /// </summary>
        protected string ConvertTagName(string tagName, int idx)
        {
            var basename = ReportGenerator.RemoveNumberFromTag(tagName, "_");
            return $"{basename}_{idx}";
        }

        protected DataTable CreateReport(IEnumerable<object> records, List<AttributeField> fields, bool addHandleColumn = false)
        {
            DataTable report = new DataTable();
            // Adding two fields whose tags match after the number is removed makes DataTable throw
            // a DuplicateNameException.
            foreach (var f in fields)
            {
                var tag = ReportGenerator.RemoveNumberFromTag(f.Tag, "_");
                var col = report.Columns.Add(tag);

                // NO becomes an int column that counts up from StartNumber. For example,
                // StartNumber 5 and three records give 5, 6 and 7.
                if (tag == "NO")
                {
                    col.DataType = typeof(int);
                    col.AutoIncrement = true;
                    col.AutoIncrementSeed = StartNumber;
                    col.AutoIncrementStep = 1;
                }
            }

            // The handle column is also filled through GetCellValue, using the name "Handles".
            if (addHandleColumn)
                report.Columns.Add(HandleColumnName);

            foreach (var rec in records)
            {
                DataRow row = report.NewRow();
                foreach (DataColumn col in report.Columns)
                {
                    // Auto-incremented columns are left for DataTable to number.
                    if (!col.AutoIncrement)
                        row[col] = GetCellValue(col.ColumnName, rec);
                }
                report.Rows.Add(row);
            }

            return report;
        }

        /// <summary>
        /// Builds label to value pairs from the first record only. A null record yields an empty
        /// dictionary.
        /// </summary>
        protected Dictionary<string, string> GetSingleAttrValues(List<AttributeField> attributes, object rec)
        {
            var items = new Dictionary<string, string>();
            if (rec != null)
            {
                foreach (var attr in attributes)
                {
                    // Labels that are empty are skipped, and only the first attribute with a given
                    // label is kept.
                    if (!string.IsNullOrEmpty(attr.TextString) &&
                        !items.ContainsKey(attr.TextString))
                    {
                        items[attr.TextString] = GetCellValue($"{attr.Tag}_0", rec);

                    }
                }
            }
            return items;
        }

        public abstract bool Output(Transaction tr, Database db, Matrix3d currentUCS, IEnumerable<object> records, Point3d? outputPoint);
    }
}
