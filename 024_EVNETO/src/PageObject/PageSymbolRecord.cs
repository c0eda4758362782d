/*
 * Holds a detached snapshot of one page symbol: its identity, catalogue fields, position and a
 * string-to-string attribute dictionary. The snapshot can be built from a drawing entity, a
 * database row, a cable record or another record. The entity constructor reads properties and
 * XData in its own transaction and packs category, table handle, parent handle, options and block
 * attributes into the dictionary, plus size and bound values for resizable symbols, under the
 * XDATA.* keys. The DataRow constructor fills the same shape from columns and a JSON attributes
 * column. Category, SymbolKind, IsDevice and IsResizable are recomputed from that dictionary on
 * every read. Attribute lookups uppercase the key first, so only entries stored under uppercase
 * keys can be reached through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EVNETO.Command.Cable;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Newtonsoft.Json;

namespace EVNETO.PageObject
{
    public class PageSymbolRecord
    {
        #region XData

        /// <summary>
        /// Keys under which XData-derived values are stored in the attribute dictionary; they are
        /// uppercase, so GetAttributeRow's uppercased lookup matches them.
        /// </summary>
        public const string XDKeyCategory = "XDATA.CATEGORY";
        public const string XDKayTableHandle = "XDATA.TABLEHANDLE";
        public const string XDKayParentHandle = "XDATA.PARENTHANDLE";

        /// <summary>
        /// Only the PageSymbol constructor writes these, and only for resizable device symbols. The
        /// values are written with double.ToString and read back with double.TryParse by
        /// GetResizableSymbolSize and GetResizableSymbolBound.
        /// </summary>
        public const string XDKeyLength = "XDATA.LENGTH";
        public const string XDKeyHeight = "XDATA.HEIGHT";
        public const string XDKeyDirX = "XDATA.DIRX";
        public const string XDKeyDirY = "XDATA.DIRY";
        public const string XDKeyBoundW = "XDATA.BOUNDW";
        public const string XDKeyBoundH = "XDATA.BOUNDH";

        #endregion

        #region メンバー

        /// <summary>
        /// Handle and PageNodeId read through _evnetoId. The CableRecord constructor replaces that
        /// object with the cable's own instead of filling it.
        /// </summary>
        [Browsable(false)]
        public virtual string Handle
        {
            get { return _evnetoId.Handle; }
        }

        [Browsable(false)]
        public virtual long PageNodeId
        {
            get { return _evnetoId.PageNodeId; }
        }

        /// <summary>
        /// Created here so the DataRow, PageSymbol and copy constructors can set Handle and
        /// PageNodeId on it directly.
        /// </summary>
        private EVNETOObjId _evnetoId = new EVNETOObjId();

        public EVNETOObjId EVNETOId
        {
            get { return _evnetoId; }
        }

        [DisplayName("器具番号")]
        public virtual string Tag { get; protected set; }

        [Browsable(false)]
        public virtual string LocationNo { get; protected set; }

        [DisplayName("製造元")]
        public virtual string Maker { get; protected set; }

        [DisplayName("カタログ番号")]
        public virtual string CatalogNo { get; protected set; }

        [Browsable(false)]
        public SymbolGroupType SymbolGroupType { get; protected set; }

        /// <summary>
        /// Only the DataRow constructor (when the column exists) and the copy constructor set
        /// IsParent; records built from a PageSymbol or a CableRecord keep false.
        /// </summary>
        [Browsable(false)]
        public bool IsParent { get; private set; }

        [Browsable(false)]
        public bool IsTerminal { get; private set; }

        [Browsable(false)]
        public ContactType Contact { get; private set; }

        /// <summary>
        /// X and Y are the symbol position. GetResizableSymbolBound uses them as the corner the
        /// stored bound width and height are measured from.
        /// </summary>
        [Browsable(false)]
        public double X { get; private set; }

        [Browsable(false)]
        public double Y { get; private set; }

        /// <summary>
        /// SavePath, PageNo and NumberOrder are filled only by the DataRow constructor, and only
        /// when the row carries those page and style columns; otherwise they stay null or 0.
        /// </summary>
        [Browsable(false)]
        public string SavePath { get; private set; }

        [Browsable(false)]
        public long PageNo { get; private set; }

        [Browsable(false)]
        public long NumberOrder { get; private set; }


        /// <summary>
        /// 整数に変換可能な属性値を取得する。
        /// （定義ファイルの整数型に対し文字列型をロードしたものを想定）
        /// </summary>
        /// <returns>整数らしく変換できない場合、null</returns>
        public int? GetAttributeAsInt(string key)
        {
            // The lookup goes through GetAttributeRow, so a missing dictionary or key gives null.
            // int.TryParse with default styles accepts surrounding spaces and a sign: " 12 " gives
            // 12, while "1.5" or "12a" give null.
            string s = GetAttributeRow(key);

            if (string.IsNullOrWhiteSpace(s)) return null;

            int i;
            if (int.TryParse(s, out i))
                return i;

            return null;
        }

        public string GetAttributeRow(string key)
        {
            if (Attributes == null) return null;

            // Uppercasing lets callers pass "groupno" or "GroupNo" for a stored "GROUPNO". A null
            // key throws here, before the dictionary is checked.
            string k = key.ToUpper();

            if (!Attributes.ContainsKey(k)) return null;

            return Attributes[k];
        }

        /// <summary>
        /// ページオブジェクト上の属性値を更新する
        /// </summary>
        public bool UpdateAttributeRow(string key, string value)
        {
            // Only existing keys are replaced and nothing is added, so a key not yet present
            // returns false. For a record built from a CableRecord the dictionary is the cable's
            // own object, so the change is seen there too.
            if (Attributes == null) return false;

            string k = key.ToUpper();

            if (!Attributes.ContainsKey(k)) return false;

            Attributes[k] = value;

            return true;
        }

        public IDictionary<string, string> GetAllAttributeRows()
        {
            // Returns the stored dictionary itself, not a copy, and may return null; writes
            // through it change this record.
            return Attributes;
        }

        public string GetAttribute(string key)
        {
            var v = "";
            // Only the four fixed fields are recognised, in any letter case. Any other key returns
            // the empty string, but a recognised field that is null returns null.
            switch (key.ToUpper())
            {
                case "TAG":
                    v = Tag;
                    break;
                case "LOCATION":
                    v = LocationNo;
                    break;
                case "MAKER":
                    v = Maker;
                    break;
                case "CATALOGNO":
                    v = CatalogNo;
                    break;
            }

            return v;
        }

        public EVNETO.Common.Attribute.CatalogItemAttribute GetOptions()
        {
            // Null when there is no dictionary, no OPTIONS entry, or an empty one; otherwise the
            // result of CatalogItemAttribute.FromString.
            if (Attributes == null) return null;

            CatalogItemAttribute options = null;

            string optStr = "";
            if (Attributes.ContainsKey("OPTIONS"))
                optStr = Attributes["OPTIONS"];

            if (!string.IsNullOrEmpty(optStr))
                options = CatalogItemAttribute.FromString(optStr);

            return options;
        }

        public bool UpdateOptions(string optStr)
        {
            // The string is parsed first and a rejected string leaves the dictionary untouched.
            // The call also returns false when no OPTIONS entry exists yet, because
            // UpdateAttributeRow never adds keys.
            if (CatalogItemAttribute.FromString(optStr) == null)
                return false;

            return UpdateAttributeRow("OPTIONS", optStr);
        }

        public IDictionary<string, string> GetAllAttributes()
        {
            // A new dictionary of the four catalogue fields is built on each call. It is separate
            // from the stored attribute dictionary returned by GetAllAttributeRows.
            var attributes = new Dictionary<string, string>
            {
                {"TAG", Tag},
                {"LOCATION", LocationNo},
                {"MAKER", Maker},
                {"CATALOGNO", CatalogNo}
            };

            return attributes;
        }

        /// <summary>
        /// _attributes stays null when the DataRow constructor runs without withAllAttributes or
        /// the row has no Attributes column. Every attribute accessor handles that case by
        /// returning null, false or an empty result.
        /// </summary>
        private IDictionary<string, string> Attributes { get { return _attributes; } }

        private IDictionary<string, string> _attributes;

        #endregion

        #region 派生条件

        [Browsable(false)]
        public virtual string Category { get { return GetAttributeRow(XDKeyCategory); } }

        [Browsable(false)]
        public string GroupNo { get { return GetAttributeRow("GROUPNO"); } }

        [Browsable(false)]
        public string ParentHandle { get { return GetAttributeRow(XDKayParentHandle); } }

        [Browsable(false)]
        public PageSymbolXDataIO.SymbolKind SymbolKind
        {
            get
            {
                // Each enum name is compared case-insensitively with Category, for example "duct"
                // gives Duct. A null, empty or unmatched category falls through to Circuit, which
                // also covers records with no attribute dictionary.
                foreach (PageSymbolXDataIO.SymbolKind ele in Enum.GetValues(typeof(PageSymbolXDataIO.SymbolKind)))
                {
                    if (string.Compare(Category, ele.ToString(), true) == 0)
                        return ele;
                }
                return PageSymbolXDataIO.SymbolKind.Circuit;
            }
        }

        [Browsable(false)]
        public bool IsDevice
        {
            get
            {
                // Device, Duct and Rail count as devices; IsResizable below accepts only the Duct
                // and Rail subset.
                switch (SymbolKind)
                {
                    case PageSymbolXDataIO.SymbolKind.Device:
                    case PageSymbolXDataIO.SymbolKind.Duct:
                    case PageSymbolXDataIO.SymbolKind.Rail:
                        return true;
                    default:
                        return false;
                }
            }
        }
        [Browsable(false)]
        public bool IsResizable
        {
            get
            {
                switch (SymbolKind)
                {
                    case PageSymbolXDataIO.SymbolKind.Duct:
                    case PageSymbolXDataIO.SymbolKind.Rail:
                        return true;
                    default:
                        return false;
                }
            }
        }
        
        /// <summary>
        /// Duct, Railの場合のみ使用する
        /// </summary>
        public bool GetResizableSymbolSize(out double height, out double length)
        {
            // The outputs are zeroed first so every false return leaves height and length at 0.
            height = 0;
            length = 0;

            switch (SymbolKind)
            {
                case PageSymbolXDataIO.SymbolKind.Duct:
                case PageSymbolXDataIO.SymbolKind.Rail:
                    // A missing dictionary never gets here, because SymbolKind is then Circuit.
                    // Both values must exist and parse: height "30" with length "abc" returns
                    // false and height stays 0.
                    if(!_attributes.ContainsKey(XDKeyHeight) || !_attributes.ContainsKey(XDKeyLength))
                        return false;

                    double h = 0;
                    var r1 = double.TryParse(_attributes[XDKeyHeight], out h);
                    double l = 0;
                    var r2 = double.TryParse(_attributes[XDKeyLength], out l);

                    if (!(r1 && r2))
                        return false;

                    height = h;
                    length = l;
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Duct, Railの場合のみ使用する
        /// </summary>
        public Extents3d? GetResizableSymbolBound()
        {
            // Non-resizable kinds, including a record with no attributes, return null before
            // _attributes is touched.
            if (!IsResizable)
                return null;

            if (!_attributes.ContainsKey(XDKeyHeight) || !_attributes.ContainsKey(XDKeyBoundW) || !_attributes.ContainsKey(XDKeyBoundH))
                return null;

            double w= 0;
            double h = 0;
            double z = 0;
            // The stored height becomes the Z extent, while BoundW and BoundH are planar offsets
            // that may be negative.
            var r1 = double.TryParse(_attributes[XDKeyHeight], out z);
            var r2 = double.TryParse(_attributes[XDKeyBoundW], out w);
            var r3 = double.TryParse(_attributes[XDKeyBoundH], out h);

            if (!(r1 && r2 && r3))
                return null;

            // Starting from a point box and then adding the second corner lets AddPoint sort the
            // corners. With X=100, Y=50, w=-20, h=10, z=5 the result is min (80,50,0) and max
            // (100,60,5).
            var minPoint = new Point3d(X, Y, 0);
            var maxPoint = new Point3d(X + w, Y + h, z);

            Extents3d ext = new Extents3d(minPoint, minPoint);
            ext.AddPoint(maxPoint);
            return ext;
        }

        [Browsable(false)]
        public bool IsPartsListTarget
        {
            get
            {
                // 一次メイン
                if (SymbolGroupType == SymbolGroupType.Primary) return true;

                // 一次回路付箋
                if (SymbolGroupType == SymbolGroupType.Group && (!string.IsNullOrWhiteSpace(Maker) || !string.IsNullOrWhiteSpace(CatalogNo))) return true;

                return false;
            }
        }

        #endregion

        #region 初期化

        /// <summary>
        /// ページオブジェクトをロード
        /// </summary>
        public static PageSymbolRecord Load(ObjectId id)
        {
            // Returns null for an invalid id, a page node id of -1, or an entity the factory does
            // not recognise as a page symbol.
            if (!id.IsValid || id.Database == null) return null;

            var nodeId = ProjectUtility.GetPageNodeId(id.Database);
            if (nodeId == -1)
                return null;

            // The transaction is only read from and is disposed without Commit. The record
            // constructor opens a second transaction on the same database while this one is still
            // open.
            using (var tran = id.Database.TransactionManager.StartTransaction())
            {
                var factory = new PageObjectFactory(tran, id.Database, nodeId);
                var sym = factory.GetPageSymbol(id);
                if (sym != null)
                    return new PageSymbolRecord(sym, id.Database);
            }

            return null;
        }

        /// <param name="withAllAttributes">定義ファイル内の属性情報をロードする場合、true</param>
        internal PageSymbolRecord(DataRow row, bool withAllAttributes)
        {
            // With withAllAttributes false, _attributes stays null, so Category, SymbolKind and
            // GetOptions give their empty results.
            FromRow(row, withAllAttributes);
        }

        internal PageSymbolRecord(CableRecord cable)
        {
            // IsParent, IsTerminal, Contact, X and Y keep their defaults here. The attribute
            // dictionary is shared with the cable by reference, not copied.
            Tag = cable.Tag;
            LocationNo = cable.Location;
            Maker = cable.Maker;
            CatalogNo = cable.CatalogNo;
            _evnetoId = cable.EVNETOId;
            SymbolGroupType = cable.IsPrimary ? SymbolGroupType.Primary : SymbolGroupType.Secondary;
            _attributes = cable.Attributes;
        }

        private void FromRow(DataRow row, bool withAllAttributes)
        {
            if (row == null) return;

            // Any exception is logged and swallowed, leaving a partly filled record. Fields read
            // before the failing step keep their values and later ones stay default; for example,
            // invalid JSON leaves _attributes, SavePath, PageNo and NumberOrder unset.
            try
            {
                // Handle through SymbolGroupType are read without a column check. The later
                // columns are optional and are guarded with Columns.Contains, so queries that omit
                // them leave defaults.
                _evnetoId.Handle = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.Handle}");
                _evnetoId.PageNodeId = Misc.GetLong(row, $"{ProjectDBDef.DWG_PageSymbol.PageNodeId}", -1);
                Tag = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.Tag}");
                LocationNo = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.LocationNo}");
                Maker = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.Maker}");
                CatalogNo = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.CatalogNo}");
                SymbolGroupType = SymbolGroupTypeExt.FromNumber((short)Misc.GetLong(row, $"{ProjectDBDef.DWG_PageSymbol.SymbolGroupType}"));
                if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.IsParent}"))
                    IsParent = Misc.GetLong(row, $"{ProjectDBDef.DWG_PageSymbol.IsParent}") != 0;
                if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.IsTerminal}"))
                    IsTerminal = Misc.GetLong(row, $"{ProjectDBDef.DWG_PageSymbol.IsTerminal}") != 0;
                if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.Contact}"))
                    Contact = ContactTypeExt.FromTextNONC(Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.Contact}"));
                if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.X}"))
                    X = Misc.GetDouble(row, $"{ProjectDBDef.DWG_PageSymbol.X}");
                if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.Y}"))
                    Y = Misc.GetDouble(row, $"{ProjectDBDef.DWG_PageSymbol.Y}");

                if (withAllAttributes)
                {
                    if (row.Table.Columns.Contains($"{ProjectDBDef.DWG_PageSymbol.Attributes}"))
                    {
                        // The column holds a JSON object of string pairs whose keys are kept as
                        // stored, so only uppercase keys are reachable through GetAttributeRow.
                        string strAttb = Misc.GetString(row, $"{ProjectDBDef.DWG_PageSymbol.Attributes}");
                        if (strAttb != null)
                            _attributes = JsonConvert.DeserializeObject<Dictionary<string, string>>(strAttb);
                    }
                }

                if (row.Table.Columns.Contains($"{ProjectDBDef.CONF_StylePage.SavePath}"))
                    SavePath = Misc.GetString(row, $"{ProjectDBDef.CONF_StylePage.SavePath}");

                if (row.Table.Columns.Contains($"{ProjectDBDef.CONF_StylePage.PageNo}"))
                    PageNo = Misc.GetLong(row, $"{ProjectDBDef.CONF_StylePage.PageNo}", -1);

                if (row.Table.Columns.Contains($"{ProjectDBDef.CONF_StyleType.NumberOrder}"))
                    NumberOrder = Misc.GetLong(row, $"{ProjectDBDef.CONF_StyleType.NumberOrder}", -1);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        internal PageSymbolRecord(PageSymbol sym, Itjp.Ijcad.DatabaseServices.Database db)
        {
            // Each cast gives null for other symbol types; symDes is non-null only for a device
            // symbol that is a ResizableDeviceSymbol.
            var symCir = sym as CircuitSymbol;
            var symDev = sym as DeviceSymbol;
            var symDes = symDev as ResizableDeviceSymbol;

            _evnetoId.Handle = sym.Handle;
            _evnetoId.PageNodeId = sym.PageNodeId;
            Tag = sym.Tag;
            LocationNo = sym.Location;
            Maker = sym.Maker;
            CatalogNo = sym.CatalogNo;

            SymbolGroupType = sym.GetSymbolGroupType();
            // Non-circuit symbols get IsTerminal false and Contact NONE.
            IsTerminal = symCir?.IsTerminal ?? false;
            Contact = symCir?.Contact ?? ContactType.NONE;

            X = sym.GetPosition().X;
            Y = sym.GetPosition().Y;

            var option = sym.GetXData().GetOption();

            _attributes = new Dictionary<string, string>();

            // A blank category is not stored, which makes SymbolKind report Circuit for this
            // record.
            if (!string.IsNullOrWhiteSpace(sym.Category))
                _attributes.Add(XDKeyCategory, sym.Category);

            if (symCir != null && symCir.HasContactTable())
                _attributes.Add(XDKayTableHandle, symCir.TableHandle);

            if (symDev != null && !string.IsNullOrEmpty(symDev.ParentHandle))
                _attributes.Add(XDKayParentHandle, symDev.ParentHandle);

            // OPTIONS is added even when the option string is empty, so UpdateOptions can later
            // replace it.
            _attributes.Add("OPTIONS", option);

            using (var tran = db.TransactionManager.StartTransaction())
            {
                // Uses the indexer, so a block attribute whose key matches an entry added above
                // overwrites that entry.
                foreach (KeyValuePair<string, string> kv in sym.GetAttributeDictionary(tran, db, true))
                {
                    _attributes[kv.Key] = kv.Value;
                }
                if (symDes != null)
                {
                    // サイズXデータ
                    double height = 0;
                    double length = 0;
                    if (symDes.GetSize(tran, db, out height, out length))
                    {
                        // Add throws if an attribute with the same key was already copied in by
                        // the loop above.
                        _attributes.Add(XDKeyLength, length.ToString());
                        _attributes.Add(XDKeyHeight, height.ToString());
                    }

                    var boundOpt = symDes.GetBounds(tran, db);
                    if (boundOpt.HasValue)
                    {
                        var bound = boundOpt.Value;
                        // Width and height are taken from the bound and made negative when the
                        // bound starts left of or below the position. For X=100, MinX=80 and
                        // MaxX=100, the stored width is -20, and GetResizableSymbolBound later
                        // adds it to X to get 80.
                        var tempW = bound.MaxPoint.X - bound.MinPoint.X;
                        var tempH = bound.MaxPoint.Y - bound.MinPoint.Y;

                        // イメージの始点が挿入点よりもマイナス方向なら、Rev.262以前のコードと同じくマイナス値にします
                        if (bound.MinPoint.Y < Y)
                            tempH = tempH * -1;
                        if (bound.MinPoint.X < X)
                            tempW = tempW * -1;

                        _attributes.Add(XDKeyBoundW, tempW.ToString());
                        _attributes.Add(XDKeyBoundH, tempH.ToString());
                    }
                }
            }

            if (_attributes.Count == 0) _attributes = null;
        }

        internal PageSymbolRecord(PageSymbolRecord sym)
        {
            // Scalar fields are copied one by one. SavePath, PageNo and NumberOrder are not copied
            // and stay at their defaults.
            _evnetoId.Handle = sym.Handle;
            _evnetoId.PageNodeId = sym.PageNodeId;
            Tag = sym.Tag;
            LocationNo = sym.LocationNo;
            Maker = sym.Maker;
            CatalogNo = sym.CatalogNo;

            SymbolGroupType = sym.SymbolGroupType;
            IsTerminal = sym.IsTerminal;
            Contact = sym.Contact;
            IsParent = sym.IsParent;

            X = sym.X;
            Y = sym.Y;

            if (sym._attributes != null)
            {
                // Entries go into a new dictionary, so later UpdateAttributeRow calls on either
                // record do not affect the other.
                _attributes = new Dictionary<string, string>();

                foreach (KeyValuePair<string, string> kv in sym._attributes)
                {
                    _attributes[kv.Key] = kv.Value;
                }
            }
        }
        #endregion
    }
}
