/*
 * Loads the drawing file paths and the W/H/D/E dimensions of a catalog part from the catalog
 * database. The Load overloads start from a page symbol, a symbol record or a catalog attribute,
 * and all of them end in Load(group, id), which queries the group's table by sequence number and
 * maps the first row through FromDataRow. The attribute overload also collects option shapes from
 * the group's "_Options" table into a caller-supplied list. GetFile returns a view's file only
 * when it exists and is a DWG or DXF. Extents3dAt turns the dimensions into a box around a
 * placement point, HasSize checks the dimensions and IsSameValues compares two records.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace EVNETO.Catalog
{
    /// <summary>
    /// The constructor is private, so instances come only from FromDataRow, by way of the Load
    /// overloads.
    /// </summary>
    internal class CatalogShapeRecord
    {
        // ファイル指定用の列挙型
        public enum eFileType
        {
            eFront = 0,
            eRight = 1,
            eLeft = 2,
            eTop = 3,
            eCircuit = 4,
        }

        /// <summary>
        /// 正面図形
        /// </summary>
        public string FrontFile { get; private set; }

        /// <summary>
        /// 右側面図形
        /// </summary>
        public string RightFile { get; private set; }

        /// <summary>
        /// 左側面
        /// </summary>
        public string LeftFile { get; private set; }

        /// <summary>
        /// 上面
        /// </summary>
        public string TopFile { get; private set; }

        /// <summary>
        /// 回路図用形状
        /// </summary>
        public string CircuitFile { get; private set; }

        /// <summary>
        /// 幅
        /// </summary>
        public double W { get; private set; }

        /// <summary>
        /// 高さ
        /// </summary>
        public double H { get; private set; }

        /// <summary>
        /// 奥行き
        /// </summary>
        public double D { get; private set; }

        /// <summary>
        /// 底面から奥面までの距離（反転時に用いる）
        /// </summary>
        public double E { get; private set; }

        /// <summary>
        /// カタログ親レコード
        /// </summary>
        public long ParentId { get; private set; }

        /// <summary>
        /// カタロググループ名
        /// </summary>
        public string GroupName { get; private set; }

        /// <summary>
        /// 指定したタイプのファイル名を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetFile(eFileType type)
        {
            // Picks the path for the requested view, then clears it when it is not on disk or is
            // not a DWG/DXF file, so callers get either a usable drawing path or an empty string.
            // For example, an existing "a.DXF" is returned as is, while "a.jpg" or a missing file
            // gives "".
            string file = string.Empty;
            switch (type)
            {
                case eFileType.eFront:
                    file = this.FrontFile; break;
                case eFileType.eRight:
                    file = this.RightFile; break;
                case eFileType.eLeft:
                    file = this.LeftFile; break;
                case eFileType.eTop:
                    file = this.TopFile; break;
                case eFileType.eCircuit:
                    file = this.CircuitFile; break;
                default:
                    break;
            }

            // The existence check runs before the extension check, so a missing file is cleared
            // whatever its extension.
            if (!string.IsNullOrEmpty(file) && !System.IO.File.Exists(file))
                file = string.Empty;

            // 図形ファイル形式チェック
            if (!string.IsNullOrEmpty(file))
            {
                string extension = System.IO.Path.GetExtension(file);
                // Comparison ignores case, so ".dwg" and ".Dxf" are both accepted.
                if (string.Compare(extension, ".DWG", true) != 0 && string.Compare(extension, ".DXF", true) != 0)
                {
                    file = string.Empty;
                }
            }

            // A path that was null in the row reaches here unchanged, so ?? makes the result never
            // null.
            return file ?? string.Empty;
        }

        private CatalogShapeRecord()
        {
        }

        /// <summary>
        /// 指定した部品に紐づくカタログレコードを読み込む
        /// </summary>
        /// <param name="sym"></param>
        /// <returns></returns>
        public static CatalogShapeRecord Load(EVNETO.PageObject.PageSymbolRecord sym)
        {
            // Loads only the parent shape; option items are not looked up here.
            if (sym == null)
                return null;

            var opt = sym.GetOptions();
            if (opt == null)
                return null;

            return Load(opt.Group, opt.ParentId);
        }

        /// <summary>
        /// 指定した部品に紐づくカタログレコードを読み込む。オプション品がある場合はリストに追加する
        /// </summary>
        /// <param name="sym"></param>
        /// <returns></returns>
        public static CatalogShapeRecord Load(EVNETO.PageObject.PageSymbolRecord sym, List<CatalogShapeRecord> optionShapes)
        {
            if (sym == null)
                return null;

            // GetOptions may return null, which the attribute overload turns into a null result.
            return Load(sym.GetOptions(), optionShapes);
        }

        /// <summary>
        /// 指定した部品に紐づくカタログレコードを読み込む。オプション品がある場合はリストに追加する
        /// </summary>
        /// <param name="sym"></param>
        /// <returns></returns>
        public static CatalogShapeRecord Load(PageObject.PageSymbol sym, List<CatalogShapeRecord> optionShapes)
        {
            if (sym == null)
                return null;

            // The symbol keeps its catalog data as a string in Option, which is parsed into an
            // attribute before loading.
            return Load(Common.Attribute.CatalogItemAttribute.FromString(sym.Option), optionShapes);
        }

        /// <summary>
        /// カタログ属性のデータに紐づくカタログレコードを読み込む。オプション品がある場合はリストに追加する
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        public static CatalogShapeRecord Load(Common.Attribute.CatalogItemAttribute opt, List<CatalogShapeRecord> optionShapes)
        {
            // The parent is loaded first and returned even if it is null, while option shapes are
            // still appended.
            if (opt == null)
                return null;

            // 親レコード
            var parent = Load(opt.Group, opt.ParentId);

            // オプション（付属品）レコード
            if (optionShapes != null)
            {
                // Only options flagged true are loaded. Each key is used as a sequence number in
                // the group's "_Options" table; missing rows are skipped, and the caller's list is
                // appended to, not cleared.
                foreach (var item in opt.OptionItems.Where(x => x.Value == true))
                {
                    var record = Load(string.Concat(opt.Group, @"_Options"), item.Key);
                    if (record != null)
                        optionShapes.Add(record);
                }
            }

            return parent;
        }

        /// <summary>
        /// グループとパレットレコードのシーケンス番号を指定して読込む 
        /// </summary>
        /// <param name="std">検索するグループ名</param>
        /// <param name="parentId">シーケンス番号</param>
        /// <returns></returns>
        public static CatalogShapeRecord Load(string std, long parentId)
        {
            // An empty group or a negative id returns null before touching the database.
            // FromDataRow stores -1 as ParentId when the column is absent, so such ids never reach
            // a query.
            if (string.IsNullOrEmpty(std) || parentId < 0)
                return null;

            CatalogShapeRecord shape = null;
            // DBからの設定の取得
            using (var dbCon = new DBConnectionAdapter(SystemManager.Instance.CatalogDBPath))
            {
                // Same bracket quoting as the table name in CatalogRecord.Load; parentId is
                // numeric, so it adds only digits.
                string strSql = $"SELECT * FROM [{std.Replace("]", "]]")}] WHERE {EVNETO.Common.EVNETOApp.ProjectDBDef.CatalogShape.SeqNumber} = {parentId}";
                DataTable dt = dbCon.Execute(strSql);
                if (dt == null || dt.Rows.Count == 0)
                    return null;

                // Only the first row is mapped, even when several rows share the sequence number.
                shape = FromDataRow(dt.Rows[0], std);
            }
            return shape;
        }

        /// <summary>
        /// DataRow（データベースから取得したカタログ情報）をCatalogShapeRecordに設定する。
        /// 入力項目：親レコードのId、グループ名
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static CatalogShapeRecord FromDataRow(DataRow row, string group)
        {
            // Each column is read with an explicit fallback: -1 for the id and the dimensions,
            // null for file paths. A row without dimensions therefore fails HasSize.
            return new CatalogShapeRecord
            {
                GroupName = group,
                ParentId = Misc.GetLong(row, ProjectDBDef.CatalogShape.SeqNumber, -1L),
                W = Misc.GetDouble(row, ProjectDBDef.CatalogShape.W, -1d),
                H = Misc.GetDouble(row, ProjectDBDef.CatalogShape.H, -1d),
                D = Misc.GetDouble(row, ProjectDBDef.CatalogShape.D, -1d),
                E = Misc.GetDouble(row, ProjectDBDef.CatalogShape.E, -1d),
                FrontFile = Misc.GetString(row, ProjectDBDef.CatalogShape.Front, null),
                RightFile = Misc.GetString(row, ProjectDBDef.CatalogShape.Right, null),
                LeftFile = Misc.GetString(row, ProjectDBDef.CatalogShape.Left, null),
                TopFile = Misc.GetString(row, ProjectDBDef.CatalogShape.Top, null),
                CircuitFile = Misc.GetString(row, ProjectDBDef.CatalogShape.Circuit, null),
            };
        }

        /// <summary>
        /// 指定した座標に図形を配置した場合のエクステンツを取得する
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static Extents3d Extents3dAt(CatalogShapeRecord shape, Point3d pt, bool reverseZ)
        {
            // X and Y are centred on pt, spanning W and H. In Z the two corners are pt.Z + (D -
            // E)·a and pt.Z - E·a, so the box is D deep with pt lying E from one face. With a = -1
            // the sides are swapped. For example, with D=50, E=10 and pt.Z=0, the Z values are 40
            // and -10, or -40 and 10 when reversed.
            double a = reverseZ ? -1 : 1;
            var ext = new Extents3d(new Point3d(pt.X - (shape.W * 0.5), pt.Y - (shape.H * 0.5), pt.Z + ((shape.D - shape.E) * a)),
                new Point3d(pt.X + (shape.W * 0.5), pt.Y + (shape.H * 0.5), pt.Z - (shape.E * a)));

            return ext;
        }

        /// <summary>
        /// 有効なサイズ情報をもっているか
        /// </summary>
        public bool HasSize
        {
            get
            {
                // All three dimensions must be positive, so the -1 fallbacks from FromDataRow make
                // this false; E is not checked.
                return W > 0 && H > 0 && D > 0;
            }
        }

        /// <summary>
        /// 値が同じかどうか確認する
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSameValues(CatalogShapeRecord other)
        {
            // A null other is never equal. Each dimension must match within 0.0001, so 10.00005
            // and 10.0 count as the same.
            if (other == null)
                return false;
            else if ((!MathUtility.IsEqualReal(W, other.W, 0.0001)) ||
                (!MathUtility.IsEqualReal(H, other.H, 0.0001)) ||
                (!MathUtility.IsEqualReal(D, other.D, 0.0001)) ||
                (!MathUtility.IsEqualReal(E, other.E, 0.0001)))
                return false;

            // Two empty or null names match, one empty and one set do not, and otherwise names
            // compare without regard to case. GroupName and ParentId are not part of the
            // comparison.
            Func<string, string, bool> isEqualFileName = (string val1, string val2) =>
            {
                if (string.IsNullOrEmpty(val1) && string.IsNullOrEmpty(val2))
                    return true;
                else if (string.IsNullOrEmpty(val1) || string.IsNullOrEmpty(val2))
                    return false;

                return (0 == string.Compare(val1, val2, true));
            };
            if (!isEqualFileName(FrontFile, other.FrontFile) ||
                !isEqualFileName(TopFile, other.TopFile) ||
                !isEqualFileName(LeftFile, other.LeftFile) ||
                !isEqualFileName(RightFile, other.RightFile) ||
                !isEqualFileName(CircuitFile, other.CircuitFile))
                return false;

            return true;
        }
    }
}
