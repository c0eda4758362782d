/*
 * Turns catalog rows into objects whose attributed properties are shown in a property grid under
 * one category. A row can come from a database table or from a grid row. CatalogItemBase holds the
 * columns that main items and option items share, and fills them by reflection, matching each
 * writable property to the column of the same name. CatalogRecord adds the contact, model and
 * rating columns, a static Load that reads one row by group table and sequence number, and
 * AttributeList, which dumps its property values as strings. OptionRecord marks an item as an
 * option, which changes the text shown in the "付属品" field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Data;
using System.Windows.Forms;

namespace EVNETO.Catalog
{
    /// <summary>
    /// Base for all catalog entries. Property names double as database or grid column names for
    /// CopyValueFrom, so renaming a property silently stops that column from being filled.
    /// </summary>
    public abstract class CatalogItemBase
    {
        /// <summary>
        /// プロパティグリッド表示用カテゴリ名
        /// </summary>
        protected const string CategoryText = "カタログ情報";

        /// <summary>
        /// 検索グループ
        /// </summary>
        [Browsable(false)]
        public string Group { get; protected set; }

        /// <summary>
        /// 付属品フラグを取得
        /// </summary>
        [Browsable(false)]
        public virtual bool IsOptionItem { get { return false; } }

        /// <summary>
        /// 付属品フラグを取得
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("付属品")]
        public string IsOptionAsString
        {
            get
            {
                // Derived from the IsOptionItem override rather than stored, so the grid field
                // follows the subclass: it shows はい for OptionRecord and いいえ for CatalogRecord.
                return IsOptionItem ? "はい" : "いいえ";
            }
        }

        /// <summary>
        /// シーケンス番号
        /// </summary>
        [Browsable(false)]
        public long SeqNumber { get; protected set; }

        /// <summary>
        /// 種別
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("種別")]
        public string Category { get; set; }

        /// <summary>
        /// 製造元
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("製造元")]
        public string Maker { get; set; }

        /// <summary>
        /// 型番
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("型番")]
        public string CatalogNo { get; set; }

        /// <summary>
        /// レール/ダクト幅
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("レール/ダクト幅")]
        public double Height { get; set; }

        /// <summary>
        /// レール/ダクト厚み
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("レール/ダクト厚み")]
        public double Depth { get; set; }

        /// <summary>
        /// 取付け穴X
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("取付穴X")]
        public double HoleX { get; set; }

        /// <summary>
        /// 取付け穴Y
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("取付穴Y")]
        public double HoleY { get; set; }

        /// <summary>
        /// 取付け穴直径
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("取付穴直径")]
        public double HoleR { get; set; }

        /// <summary>
        /// 取付け穴間隔
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("取付穴間隔")]
        public double HoleW { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格")]
        public string Spec { get; set; }

        /// <summary>
        /// ユーザー定義1
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義1")]
        public string UserDef1 { get; set; }

        /// <summary>
        /// ユーザー定義2
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義2")]
        public string UserDef2 { get; set; }

        /// <summary>
        /// ユーザー定義3
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義3")]
        public string UserDef3 { get; set; }

        /// <summary>
        /// ユーザー定義4
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義4")]
        public string UserDef4 { get; set; }

        /// <summary>
        /// ユーザー定義5
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義5")]
        public string UserDef5 { get; set; }

        /// <summary>
        /// ユーザー定義6
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義6")]
        public string UserDef6 { get; set; }

        /// <summary>
        /// ユーザー定義7
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義7")]
        public string UserDef7 { get; set; }

        /// <summary>
        /// ユーザー定義8
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義8")]
        public string UserDef8 { get; set; }

        /// <summary>
        /// ユーザー定義9
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義9")]
        public string UserDef9 { get; set; }

        /// <summary>
        /// ユーザー定義10
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("ユーザ定義10")]
        public string UserDef10 { get; set; }

        /// <summary>
        /// Walks the public instance properties of the runtime type, including those declared by
        /// the subclass, and reads the column of the same name. Properties with no setter, such as
        /// IsOptionItem and IsOptionAsString, are skipped, and so is Group, so the group set by the
        /// constructor survives. A protected or private setter still counts as writable, so
        /// SeqNumber is filled too. A missing column or a failed conversion throws inside the try
        /// and leaves that property unchanged. For example, a SEQNUMBER value of 5 becomes 5L and a
        /// HoleR text of "3.5" becomes 3.5.
        /// </summary>
        protected void CopyValueFrom(DataRow row)
        {
            // A null row leaves every property at its default.
            if (row == null)
                return;

            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var info in properties)
            {
                try
                {
                    // プロパティのみ抜き出し
                    if (!info.CanWrite || info.Name == "Group")
                        continue;

                    var type = info.PropertyType;
                    var val = row[info.Name];
                    // Convert.ChangeType cannot turn DBNull into a value type, so NULL columns are
                    // skipped and keep their current value.
                    if (DBNull.Value != val)
                    {
                        info.SetValue(this, Convert.ChangeType(val, type), null);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Grid-row counterpart of the DataRow overload. It also asks for non-public properties and
        /// reads Cells by property name, so a property with no matching column throws on the lookup
        /// and is skipped.
        /// </summary>
        protected void CopyValueFrom(DataGridViewRow row)
        {
            if (row == null)
                return;

            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (var info in properties)
            {
                try
                {
                    // プロパティのみ抜き出し
                    if (!info.CanWrite || info.Name == "Group")
                        continue;

                    var type = info.PropertyType;
                    var val = row.Cells[info.Name].Value;
                    if (DBNull.Value != val)
                    {
                        info.SetValue(this, Convert.ChangeType(val, type), null);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Main catalog item, holding the contact, model and rating columns on top of the shared ones.
    /// </summary>
    public class CatalogRecord : CatalogItemBase
    {
        /// <summary>
        /// 付属品フラグを取得
        /// </summary>
        [Category(CategoryText)]
        [Browsable(false)]
        [DisplayName("付属品")]
        public override bool IsOptionItem { get { return false; } }

        /// <summary>
        /// 文字記号
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("文字記号")]
        public string Family { get; set; }

        /// <summary>
        /// 接点情報
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("接点情報")]
        public string Contact { get; set; }

        /// <summary>
        /// 型式
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("型式")]
        public string Model { get; set; }

        /// <summary>
        /// A接点数上限
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("A接点数上限")]
        public long CountA { get; set; }

        /// <summary>
        /// B接点数上限
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("B接点数上限")]
        public long CountB { get; set; }

        /// <summary>
        /// 端子リスト
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("端子リスト")]
        public string PinList { get; set; }

        /// <summary>
        /// 型式2
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("型式2")]
        public string Model2 { get; set; }

        /// <summary>
        /// A接点数上限2
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("A接点数上限2")]
        public long CountA2 { get; set; }

        /// <summary>
        /// B接点数上限2
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("B接点数上限2")]
        public long CountB2 { get; set; }

        /// <summary>
        /// 端子リスト2
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("端子リスト2")]
        public string PinList2 { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格1")]
        public string Spec1 { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格2")]
        public string Spec2 { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格3")]
        public string Spec3 { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格4")]
        public string Spec4 { get; set; }

        /// <summary>
        /// 定格
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("定格5")]
        public string Spec5 { get; set; }

        public CatalogRecord() { }
        /// <summary>
        /// Group is assigned before the copy, and the copy skips Group, so the value passed in here
        /// is the one kept.
        /// </summary>
        public CatalogRecord(DataRow row, string group)
        {
            Group = group;
            CopyValueFrom(row);
        }

        public CatalogRecord(DataGridViewRow row, string group)
        {
            Group = group;
            CopyValueFrom(row);
        }

        /// <summary>
        /// 指定したグループ・シーケンスに紐づくレコードを取得する
        /// </summary>
        /// <param name="group"></param>
        /// <param name="seqNumber"></param>
        /// <returns></returns>
        public static CatalogRecord Load(string group, long seqNumber)
        {
            // Opens the catalog database for the duration of one query and disposes the connection
            // before returning.
            using (var connection = new Common.SQLite.DBConnection(Common.EVNETOApp.SystemManager.Instance.CatalogDBPath, true))
            {
                // The group names the table. Doubling ']' keeps a group name containing ']' inside
                // the bracketed identifier, and seqNumber is a long, so it can only add digits to
                // the SQL.
                string strSql = $"SELECT * FROM [{group?.Replace("]", "]]")}] WHERE {"SEQNUMBER"} = {seqNumber}";
                var dt = connection.ExecuteNonExcp(strSql);
                // Only the first matching row is used; when no table comes back or it has no rows,
                // the method returns null.
                if (dt != null && dt.AsEnumerable().Any())
                {
                    return new CatalogRecord(dt.AsEnumerable().First(), group);
                }
            }
            return null;
        }

        /// <summary>
        /// プロパティ情報をKey=プロパティ名、Value文字列値で返す
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> AttributeList()
        {
            // Case-insensitive keys, so a lookup of "maker" finds Maker.
            var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Public properties only, which includes the inherited ones such as Group, SeqNumber
            // and IsOptionAsString. IsOptionItem appears as "False".
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var info in properties)
            {
                try
                {
                    var val = info.GetValue(this, null);
                    // A null value becomes an empty string. A property whose getter throws is left
                    // out of the dictionary instead of stopping the dump.
                    dict[info.Name] = null == val ? string.Empty : val.ToString();
                }
                catch (Exception)
                {
                }
            }

            return dict;
        }
    }

    /// <summary>
    /// Option (accessory) item. Required has a private setter and is filled only through the
    /// reflection copy in the base class.
    /// </summary>
    public class OptionRecord : CatalogItemBase
    {
        /// <summary>
        /// 必需品フラグ
        /// </summary>
        [Category(CategoryText)]
        [Browsable(true)]
        [DisplayName("必需品")]
        public bool Required { get; private set; }

        public override bool IsOptionItem
        {
            get
            {
                return true;
            }
        }

        public OptionRecord() { }
        public OptionRecord(DataRow row, string group)
        {
            Group = group;
            CopyValueFrom(row);
        }

        public OptionRecord(DataGridViewRow row, string group)
        {
            Group = group;
            CopyValueFrom(row);
        }
    }
}
