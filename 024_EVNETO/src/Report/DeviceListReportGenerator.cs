/*
 * Produces the rows of a device list report and resolves each cell of those rows. Generate walks
 * the cabinets whose names appear in the LocationNo condition. It then walks each cabinet's inner
 * boards and the catalog-shape symbols attached to each board, adding option records when
 * IncludeOptions is set. A cell value is found by dispatching on the runtime type of the row
 * object to a GetValue overload, which maps fixed tag names to that object's properties. The
 * "Handles" tag instead returns the serialized object ids of the entity and its owners.
 */
using EVNETO.Catalog;
using EVNETO.Cabinet;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Common.Page;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

namespace EVNETO.Report
{
    public class DeviceListReportGenerator : ReportGenerator
    {
        /// <summary>
        /// Unknown tags give an empty string. DeviceType is a fixed label and LOCATION is always
        /// "-" for a cabinet.
        /// </summary>
        static string GetValue(string tag, CabinetShape cabi)
        {
            // Only "Handles" is matched ignoring case; the switch below compares the other tags
            // case-sensitively.
            if(string.Compare(tag, "Handles", true) == 0)
            {
                return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() { new EVNETOObjId(cabi.PageNodeId, cabi.Handle) });
            }
            // "DeviceType/SizeW/SizeH/SizeD/SizeT/TAG/LOCATION/MAKER/CATALOGNO"
            string value = string.Empty;
            switch (tag)
            {
                case "DeviceType":
                    value = "筐体";
                    break;
                case "SizeW":
                    value = cabi.W.ToString();
                    break;
                case "SizeH":
                    value = cabi.H.ToString();
                    break;
                case "SizeD":
                    value = cabi.D.ToString();
                    break;
                case "SizeT":
                    value = cabi.T.ToString();
                    break;
                case "TAG":
                    value = cabi.Name;
                    break;
                case "LOCATION":
                    value = "-";
                    break;
                case "MAKER":
                    value = cabi.Maker;
                    break;
                case "CATALOGNO":
                    value = cabi.CatalogNo;
                    break;
            };
            return value;
        }

        static string GetValue(string tag, InnerBoard board)
        {
            string value = string.Empty;
            if (string.Compare(tag, "Handles", true) == 0)
            {
                // The board's own id comes first, followed by its parent cabinet's id when that
                // cabinet exists and is not a dummy.
                var idLst_ = new List<EVNETOObjId>() { new EVNETOObjId(board.PageNodeId, board.Handle) };
                if (board.Parent != null && !board.Parent.IsDummy)
                {
                    idLst_.Add(new EVNETOObjId(board.Parent.PageNodeId, board.Parent.Handle));
                }
                return EVNETOObjId.ConvertToString(idLst_);
            }
            // "DeviceType/SizeW/SizeH/SizeD/SizeT/TAG/LOCATION/MAKER/CATALOGNO"
            switch (tag)
            {
                case "DeviceType":
                    value = "中板";
                    // The face suffix is added only for boards in a real cabinet. A face with no
                    // entry in FaceStringDict still gets the parentheses, giving the label
                    // followed by "()".
                    if (!board.Parent.IsDummy)
                    {
                        //筐体の面情報を末尾に付加。

                        string face;
                        if (!CabinetShape.FaceStringDict.TryGetValue(board.Face, out face))
                        {
                            face = string.Empty;
                        }
                        value += "(" + face + ")";
                    }
                    break;
                case "SizeW":
                    value = board.W.ToString();
                    break;
                case "SizeH":
                    value = board.H.ToString();
                    break;
                case "SizeD":
                    // Boards have no depth, so SizeD is "-" while SizeT reports the board's T.
                    value = "-";
                    break;
                case "SizeT":
                    value = board.T.ToString();
                    break;
                case "TAG":
                    value = board.Name;
                    break;
                case "LOCATION":
                    value = "-";
                    break;
                case "MAKER":
                    value = board.Maker;
                    break;
                case "CATALOGNO":
                    value = board.CatalogNo;
                    break;
            };
            return value;
        }

        static string GetValue(string tag, PageSymbolRecord sym)
        {
            if (string.Compare(tag, "Handles", true) == 0)
            {
                // Both ids use the symbol's own PageNodeId, so the parent handle is taken to be on
                // the same page.
                return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() {
                    new EVNETOObjId(sym.PageNodeId, sym.Handle),
                    new EVNETOObjId(sym.PageNodeId, sym.ParentHandle)
                });
            }
            // "DeviceType/SizeW/SizeH/SizeD/SizeT/TAG/LOCATION/MAKER/CATALOGNO"
            var record = CatalogShapeRecord.Load(sym);
            // With "#.0", 120 formats as "120.0" and 0.5 as ".5", because "#" drops a leading
            // zero.
            var unitFormat = "#.0";

            //リサイズ記号の場合のみ、定寸をリサイズ情報でのちに取って代わる
            double resizedH = -1;
            double resizedW = -1;
            // resizedH and resizedW are used only when this returns true; otherwise the catalog
            // shape record supplies W and H.
            var isResized = sym.GetResizableSymbolSize(out resizedH, out resizedW);

            double depth = -1;

            //機器奥行きをオプション行きから取得する場合はDBからデータ取得。
            //ここは簡易実装で、オプション機器しか入ってこない想定。
            {
                // depth keeps -1 unless the symbol has options and the catalog row has a positive
                // Depth, so SizeT stays empty in all other cases.
                var itemAtter = sym.GetOptions();
                if(itemAtter != null)
                {
                    var cRec = CatalogRecord.Load(itemAtter.Group, itemAtter.ParentId);
                    if(cRec != null && cRec.Depth > 0.0)
                    {
                        depth = cRec.Depth;
                    }
                }
            }

            string value = string.Empty;

            //機器、フレ、レールの場合
            var typeName = string.Empty;
            // typeName is only a fallback for DeviceType when the catalog category is empty; other
            // symbol kinds leave it empty.
            switch (sym.SymbolKind)
            {
                case PageSymbolXDataIO.SymbolKind.Device:
                    typeName = "機器";
                    break;
                case PageSymbolXDataIO.SymbolKind.Duct:
                    typeName = "ダクト";
                    break;
                case PageSymbolXDataIO.SymbolKind.Rail:
                    typeName = "レール";
                    break;
            }

            switch (tag)
            {
                case "DeviceType":
                    value = GetCatalogCategory(sym);
                    if (string.IsNullOrEmpty(value))
                    {
                        value = typeName;
                    }
                    break;
                case "SizeW":
                    if (!isResized)
                    {
                        // With no catalog shape record the cell is null rather than empty.
                        value = record != null ? record.W.ToString() : null;
                    }
                    else
                    {
                        value = resizedW.ToString(unitFormat);
                    }
                    break;
                case "SizeH":
                    if (!isResized)
                    {
                        value = record != null ? record.H.ToString() : null;
                    }
                    else
                    {
                        value = resizedH.ToString(unitFormat);
                    }
                    break;
                case "SizeD":
                    value = record != null ? record.D.ToString() : null;
                    break;
                case "SizeT":
                    if (depth > 0.0)
                    {
                        value = depth.ToString();
                    }
                    break;
                case "TAG":
                    value = sym.Tag;
                    break;
                case "LOCATION":
                    value = sym.LocationNo;
                    break;
                case "MAKER":
                    value = sym.Maker;
                    break;
                case "CATALOGNO":
                    value = sym.CatalogNo;
                    break;
                // This tag is handled only for symbols, and it gives the option's ParentId or an
                // empty string when the symbol has no options.
                case "CatalogSeqNumber":
                    {
                        var itemAtter = sym.GetOptions();
                        value = itemAtter?.ParentId.ToString() ?? string.Empty;
                    }
                    break;
            };
            return value;
        }

        static string GetValue(string tag, OptionRecord opt)
        {
            if (string.Compare(tag, "Handles", true) == 0 && !string.IsNullOrEmpty(opt.OwnerHandle))
            {
                // The order is option item id, then owner, then the owner's parent if one exists.
                // When OwnerHandle is empty, "Handles" falls through to opt.GetValue.
                var idLst_ = new List<EVNETOObjId>()
                {
                    new OptionItemId(opt.OwnerPageNodeId,opt.OwnerParentHandle ,opt.Group, opt.ItemId),
                    new EVNETOObjId(opt.OwnerPageNodeId, opt.OwnerHandle)
                };
                if (!string.IsNullOrEmpty(opt.OwnerParentHandle))
                {
                    idLst_.Add(new EVNETOObjId(opt.OwnerPageNodeId, opt.OwnerParentHandle));
                }
                return EVNETOObjId.ConvertToString(idLst_);
            }
            if (opt == null)
            {
                return string.Empty;
            }

            return opt.GetValue(tag);
        }

        static string GetValue(string tag, object obj)
        {
            // Null and any unlisted type give an empty string.
            if (obj is CabinetShape)
            {
                return GetValue(tag, obj as CabinetShape);
            }
            else if (obj is InnerBoard)
            {
                return GetValue(tag, obj as InnerBoard);
            }
            else if (obj is PageSymbolRecord)
            {
                return GetValue(tag, obj as PageSymbolRecord);
            }
            else if (obj is OptionRecord)
            {
                return GetValue(tag, obj as OptionRecord);
            }

            return string.Empty;
        }
        /// <summary>
        /// The column name is passed through raw here, while ParseCellValue first normalizes it
        /// through GetRecordValue.
        /// </summary>
        protected override string GetCellValue(string colName, object obj)
        {
            return GetValue(colName, obj);
        }

        public static string GetRecordValue(string tagName, object obj)
        {
            //末尾のシート連番、アイテム連番文字列を除去したものをタグ名として扱う
            var tag_ = RemoveNumberFromTag(tagName, "_");
            return GetValue(tag_, obj);
        }

        static string GetCatalogCategory(PageSymbolRecord sym)
        {
            var item = sym.GetOptions();
            if (item == null)
            {
                return string.Empty;
            }

            using (var db = new DBConnectionAdapter(SystemManager.Instance.CatalogDBPath))
            {
                // Reads the Category column from the catalog table named by the option's Group, in
                // the row whose SEQNUMBER equals ParentId. Only the first matching row is used,
                // and no option or no row gives an empty string.
                var sql = $"SELECT Category FROM {item.Group} " +
                    $"WHERE SEQNUMBER = {item.ParentId}";
                var table = db.Execute(sql);

                if (table != null && table.AsEnumerable().Any())
                {
                    return table.AsEnumerable().First().GetString("Category", string.Empty);
                }
            }
            return string.Empty;
        }

        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            var cabiMgr = CabinetManager.GetManager(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, true);

            //キーごとに拡張して、ハンドルリストを作る

            var items = new List<object>();
            // The condition must contain a LocationNo key, or the indexer throws
            // KeyNotFoundException. Any value that is not a string fails the Cast when the
            // sequence is enumerated.
            var locNoLst = ((IEnumerable)condition[ConditionColumn.LocationNo]).Cast<string>();

            foreach (var cabi in cabiMgr.CabinetShapes)
            {
                // A null name is treated as "", so it matches only an empty location number.
                var locationNo = cabi.Name ?? string.Empty;

                if (locNoLst.Contains(locationNo))
                {
                    //キャビネットは筐体CabinetShapeの場合は表形式に限りこの段階で追加
                    if (!cabi.IsDummy) //非表形式はＦＲＵで追加する
                    {
                        items.Add(cabi);
                        if (IncludeOptions && !string.IsNullOrEmpty(cabi.Option))
                        {
                            items.AddRange(OptionRecord.GetOptionRecords(cabi));
                        }
                    }

                    // This runs for dummy cabinets too, so their boards and symbols are still
                    // listed. The order is cabinet, cabinet options, then each board followed by
                    // its options and its symbols.
                    CollectItems(cabi, items, cabiMgr);

                }
            }

            return items;
        }

        public override string ParseCellValue(string colName, object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            return GetRecordValue(colName, obj);
        }

        public void CollectOptions(PageSymbolRecord rec, List<object> items, CabinetManager cabiMgr)
        {
            if (!IncludeOptions)
            {
                return;
            }

            // Symbol options are added right after their symbol, so each one sits next to its
            // owner in the report.
            items.AddRange(OptionRecord.GetOptionRecords(rec));
        }

        public void CollectItems(InnerBoard borad, List<object> items, CabinetManager cabiMgr)
        {
            //機器、ダクト、レール、注記のリスト              
            foreach (var rec in cabiMgr.GetSymbolRecordsFromInnerBoard(borad))
            {
                //グループが機器かつ中板に紐付いているもの
                if (rec.SymbolGroupType == SymbolGroupType.CatalogShape &&
                    !string.IsNullOrEmpty(rec.ParentHandle))
                {
                    items.Add(rec);
                    CollectOptions(rec, items, cabiMgr);
                }
            }
        }
        public void CollectItems(CabinetShape cabi, List<object> items, CabinetManager cabiMgr)
        {
            //中板

            //集計するからドアナ不要！
            foreach (var board in cabi)
            {

                if (board.Face != CabinetShape.eFace.eDoorTop)
                {
                    items.Add(board);
                    if (IncludeOptions && !string.IsNullOrEmpty(board.Option))
                    {
                        items.AddRange(OptionRecord.GetOptionRecords(board));
                    }
                }
                CollectItems(board, items, cabiMgr);
            }
        }
    }
}
