/*
 * Represents an ordinary wire-number symbol: a block reference whose attributes show a number
 * built from a StyleLineNumber, and whose extended data hold the number, wire-number type and
 * format. Most public properties forward to the held style object, so replacing styleLineNumber
 * changes what they return. CreateSymbol creates the block, copies the given values in, records
 * the segment, then saves and reloads. AppSave writes attributes, rescales the block to the
 * style's text height and stores extended data. AppLoad checks handle, object id and version
 * before reading attributes and the optional type and format entries, and CopyFrom copies another
 * symbol's data onto this one, optionally keeping its geometry.
 */
using Itjp;
using System;
using System.Collections.Generic;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using log4net;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Symbol;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Colors;
using Color = Itjp.Ijcad.Colors.Color;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using EVNETO.Common.SQLite;
using EVNETO.Command.Helper;

namespace EVNETO.PageObject
{
    public class WireNoSymbol : WireNoBaseSymbol
    {
        /// <summary>
        /// プレフィックス
        /// </summary>
        public string Prefix
        {
            get
            {
                // These style properties hold no state of their own; they forward to whatever
                // styleLineNumber currently refers to, so assigning a new style object changes all
                // of them at once.
                return styleLineNumber.Prefix;
            }
            set
            {
                styleLineNumber.Prefix = value;
            }
        }

        /// <summary>
        /// サフィックス
        /// </summary>
        public string Suffix
        {
            get
            {
                return styleLineNumber.Suffix;
            }
            set
            {
                styleLineNumber.Suffix = value;
            }
        }

        /// <summary>
        /// カウント
        /// </summary>
        public int Countup
        {
            get
            {
                return styleLineNumber.Countup;
            }
            set
            {
                styleLineNumber.Countup = value;
            }
        }

        /// <summary>
        /// 桁数
        /// </summary>
        public int Digits
        {
            get
            {
                return styleLineNumber.Digits;
            }
            set
            {
                styleLineNumber.Digits = value;
            }
        }

        /// <summary>
        /// 回転
        /// </summary>
        public int StyleRotate
        {
            get
            {
                return styleLineNumber.Rotate;
            }
            set
            {
                styleLineNumber.Rotate = value;
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public int StylePosition
        {
            get
            {
                return styleLineNumber.Position;
            }
            set
            {
                styleLineNumber.Position = value;
            }
        }

        /// <summary>
        /// 竪線表示角度
        /// </summary>
        public int AngleV
        {
            get
            {
                return styleLineNumber.AngleV;
            }
            set
            {
                styleLineNumber.AngleV = value;
            }
        }

        /// <summary>
        /// 現在の線番
        /// </summary>
        public int Number
        {
            get
            {
                // Number maps onto the style's StartNumber, and CreateXData stores it as the
                // 32-bit integer entry.
                return styleLineNumber.StartNumber;
            }
            set
            {
                styleLineNumber.StartNumber = value;
            }
        }

        /// <summary>
        /// オフセット
        /// </summary>
        public double Offset
        {
            get
            {
                return styleLineNumber.Offset;
            }
            set
            {
                styleLineNumber.Offset = value;
            }
        }


        /// <summary>
        /// 線番の線色(CAD形式)
        /// </summary>
        public Color CadWireColor
        {
            // The colour is derived from the stored key string, not from the ARGB value; the
            // setter updates both so they stay in step.
            get { return DwgInfoUtils.ColorFromKeyString(WireColorName); }
            set
            {
                WireColorName = DwgInfoUtils.ColorToKeyString(value);
                WireColor = value.ColorValue.ToArgb();
            }
        }

        /// <summary>
        /// 線名
        /// </summary>
        public string WireName
        {
            // Read from the current wire definition, which CreateSymbol, CopyFrom and Init
            // replace.
            get { return _wireDef.WireName; }
        }

        /// <summary>
        /// 線番シンボルを作成する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="pos">作成する座標</param>
        /// <param name="seg">セグメント</param>
        /// <param name="isHorizontal">水平か</param>
        /// <param name="style">線番スタイル</param>
        /// <param name="wire">線種</param>
        /// <param name="colorname">色</param>
        /// <param name="color">色(ARGB)</param>
        /// <param name="invisible">非表示属性</param>
        /// <param name="isKakutei">確定か</param>
        /// <returns>作成した線番シンボル</returns>
        public static WireNoSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, Point3d pos, Segment seg, bool isHorizontal, StyleLineNumber style, WireDefinition wire, string colorname, int color, List<bool> invisible, bool isKakutei)
        {
            SystemManager.Instance.LOGGER.Info("線番シンボル作成開始");
            SystemManager.Instance.LOGGER.Info("線番シンボル作成");
            // The list of visibility flags is turned into the keyed form the block creation and
            // invisibleAttr use.
            var invisibleAttr = WireNoBaseSymbol.ToInvisibleDictionary(invisible);

            // The block is created from the passed style before the symbol object exists; the
            // style is then wrapped in a new StyleLineNumber held by the symbol.
            WireNoSymbol symbol = new WireNoSymbol(CreateSymbolObjectId(tran, db, cs, isHorizontal, style, wire, invisibleAttr));

            // 渡された値を設定
            symbol.styleLineNumber = new StyleLineNumber(style);
            symbol.IsHorizontal = isHorizontal;
            symbol._wireDef = wire;
            symbol.WireColor = color;
            symbol.WireColorName = colorname;
            symbol.invisibleAttr = invisibleAttr;
            symbol.Kakutei = isKakutei;
            symbol.Layer = TextStyleWireNo;
            // Position is applied to the drawing before AppSave, so the rescaling in AppSave works
            // about the final insertion point.
            symbol.SetPosition(tran, db, pos);

            // 傍線情報をシンボルに持たせる
            WireNoUtils.SetSegmentXData(symbol.GetObjectID(db), seg.Handle);

            // Saving then loading writes the attributes, scale and extended data, then reads back
            // position, attribute values, default text height, wire-number type and format from
            // the block just written.
            symbol.AppSave(tran, db);
            symbol.AppLoad(tran, db);

            symbol.GetBlockReference(tran, db);

            SystemManager.Instance.LOGGER.InfoFormat("End ハンドル[{0}]", symbol.Handle);
            SystemManager.Instance.LOGGER.Info("線番シンボル作成完了");
            return symbol;
        }

        /// <summary>
        /// 線番情報をコピーする
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="keepGeom">true = 図面情報を保持 false = 図面情報を上書き</param>
        public void CopyFrom(Transaction tr, Database db, WireNoSymbol src, bool keepGeom = false)
        {
            SystemManager.Instance.LOGGER.Info("線番情報をコピー開始");

            // Snapshot of the current style taken before it is replaced, so the geometry fields
            // can be restored from it when keepGeom is true.
            StyleLineNumber pOldStyle = new StyleLineNumber(styleLineNumber);

            styleLineNumber = new StyleLineNumber(src.styleLineNumber);

            if (keepGeom)
            {
                // Only vertical angle, deployment, position setting, radian, rotation and text
                // height are kept; prefix, numbering and format come from the source.
                styleLineNumber.AngleV = pOldStyle.AngleV;
                styleLineNumber.Deployment = pOldStyle.Deployment;
                styleLineNumber.Position = pOldStyle.Position;
                styleLineNumber.Radian = pOldStyle.Radian;
                styleLineNumber.Rotate = pOldStyle.Rotate;
                styleLineNumber.TextHeight = pOldStyle.TextHeight;
            }

            IsHorizontal = src.IsHorizontal;
            _wireDef = new WireDefinition(src._wireDef);
            WireColor = src.WireColor;
            WireColorName = src.WireColorName;
            // A new dictionary built from the source's entries, so later changes to either
            // symbol's visibility flags do not reach the other.
            invisibleAttr = new Dictionary<string, bool>(src.invisibleAttr);

            Kakutei = src.Kakutei;
            Layer = src.Layer;

            WireNumberType = src.WireNumberType;

            // Format follows the style just adopted, so it is the source's format in both modes.
            Format = styleLineNumber.Format;

            if (keepGeom == false)
            {
                // Without keepGeom the block is moved to the source's position and rotated to the
                // source's radian; with it the drawing geometry stays as it was.
                SetPosition(tr, db, src._position);
                SetRotation(tr, db, src.styleLineNumber.Radian);
            }

            ObjectId oNew = GetObjectID(db);
            ObjectId oSrc = src.GetObjectID(db);
            // Attributes are copied from the source block onto this block at the end, after style
            // and position have changed.
            Misc.CopyAttributes(oNew, oSrc, true);
            SystemManager.Instance.LOGGER.Info("線番情報をコピー完了");
        }

        /// <summary>
        /// 既定の線種、色、非表示属性で線番シンボルを作成する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="pos">作成する座標</param>
        /// <param name="seg">セグメント</param>
        /// <param name="isHorizontal">水平か</param>
        /// <param name="style">線番スタイル</param>
        /// <returns>作成した線番シンボル</returns>
        public static WireNoSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, Point3d pos, Segment seg, bool isHorizontal, StyleLineNumber style)
        {
            // Defaults are the default wire definition, the ByLayer colour name with its ARGB
            // value, five true visibility flags (the same count and value Init sets) and the
            // confirmed flag from the style.
            return CreateSymbol(tran, db, cs, pos, seg, isHorizontal, style, WireDefinition.GetDefault(), "ByLayer",
                                DwgInfoUtils.ColorByLayer.ColorValue.ToArgb(), new List<bool>() { true, true, true, true, true }, style.Kakutei);
        }

        /// <summary>
        /// 線番シンボルクラスのデフォルトコンストラクタ
        /// </summary>
        public WireNoSymbol() : base()
        {
            // Every constructor runs Init, so each instance starts with empty prefix and suffix,
            // zero numbers, the default wire definition and the five wire-definition flags.
            Init();
        }

        /// <summary>
        /// 線番シンボルクラスコンストラクタ
        /// </summary>
        /// <param name="objId">オブジェクトID</param>
        public WireNoSymbol(ObjectId objId) :base(objId)
        {
            Init();
        }

        /// <summary>
        /// 線番シンボルクラスコンストラクタ
        /// </summary>
        /// <param name="handle">図面上のシンボルに対するハンドル文字列</param>
        public WireNoSymbol(String handle) : base(handle)
        {
            Init();
        }

        /// <summary>
        /// 各メンバ変数を初期化する
        /// </summary>
        private void Init()
        {
            // 値がnullの場合とある場合で処理の差が出るため
            // SymbolXDataIO.GetAsString()で
            // returnでnullが返されないように初期化をしておく
            Prefix = "";
            Suffix = "";
            Countup = 0;
            Digits = 0;
            Number = 0;
            styleLineNumber = new StyleLineNumber();
            _wireDef = WireDefinition.GetDefault();

            // Each wire-definition attribute starts with its invisible flag set to true.
            invisibleAttr["WIREDEFNAME"] = true;
            invisibleAttr["WIREDEFCOLOR"] = true;
            invisibleAttr["WIREDEFKIND"] = true;
            invisibleAttr["WIREDEFWIDTH"] = true;
            invisibleAttr["WIREDEFDESC"] = true;
        }

        /// <summary>
        /// 線番シンボルの線番を取得する
        /// </summary>
        /// <param name="db">データベース</param>
        /// <returns>線番</returns>
        public string GetWireNo(Database db = null)
        {
            // The number text is derived from the current style alone.
            return WireNoUtils.CreateWireNoText(styleLineNumber, null, null);
        }

        /// <summary>
        /// 値指定の場合の線番を設定する
        /// </summary>
        /// <param name="wireNo">線番テキスト</param>
        public void SetExplicitWireNo(string wireNo)
        {
            // Null or empty text leaves the style and confirmed flag unchanged; otherwise a style
            // derived from the text replaces the current one and the number is marked confirmed.
            if(!string.IsNullOrEmpty(wireNo))
            {
                styleLineNumber = WireNoUtils.CreateStyleByExplicitWireNo(wireNo, styleLineNumber);

                Kakutei = true;
            }
        }

        /// <summary>
        /// 図面から指定オブジェクトID、座標系に該当するシンボルを取得する。
        /// </summary>
        /// <param name="tran">CADと_dbの間の抽象化を容易にするエグゼキューター</param>
        /// <param name="db">図面データベース</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool AppLoad(Transaction tran, Database db)
        {
            // An empty handle fails early, before any drawing access.
            if (Handle.Length <= 0)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("ハンドルが空です。");
                return false;
            }

            ObjectId objId = GetObjectID(db);
            // A null or erased object id is logged with both flags and rejected.
            if (objId.IsNull || objId.IsErased)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("ObjectIdが無効です。[IsNull={0}][IsErase={1}]",
                    objId.IsNull,
                    objId.IsErased);
                return false;
            }

            var blockReference = tran.GetObject(objId, OpenMode.ForRead) as BlockReference;
            if (blockReference == null)
            {
                return false;
            }

            // 削除コピー移動などで線番の座標を変えたときに使うためレイヤー情報も取得しておく
            Layer = blockReference.Layer;

            SystemManager.Instance.LOGGER.Info("線番の拡張情報取得開始");
            // Two extended-data groups are required: one under the version application name and
            // one under this object's own type name, which for a subclass is the subclass name. If
            // either is missing, the load fails.
            var versionInfo = blockReference.GetXDataForApplication(XDataVersion);
            var bkInfo = blockReference.GetXDataForApplication(this.GetType().Name);
            if (versionInfo == null || bkInfo == null)
            {
                SystemManager.Instance.LOGGER.Info("線番の拡張情報取得完了");
                return false;
            }
            // The version is the second item of the version group, after the application name;
            // CurrentVersion is the fallback passed to GetXDataValue.
            var version = XDataUtility.GetXDataValue(versionInfo.AsArray()[1], CurrentVersion);
            SystemManager.Instance.LOGGER.Info("線番の拡張情報取得完了");

            bool isLoaded = false;
            switch (version)
            {
                // An empty version is accepted alongside the one AppSave writes, and both take the
                // same load path.
                case "":
                case "2015060501":
                    isLoaded = InternalAppLoad(tran, blockReference);
                    break;
                default:
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return false;
            }

            if (isLoaded == true)
            {
                SystemManager.Instance.LOGGER.Info("拡張情報から属性を設定開始");
                var bkData = bkInfo.AsArray();
                // The group is read in the layout CreateXData writes: application name, number,
                // then wire-number type at index 2 and format at index 3. A shorter buffer skips
                // the missing entries, and a non-string entry leaves the property at its previous
                // value.
                if (bkData.Length > 2)
                {
                    var dataWireNoType = bkData[2];
                    if (dataWireNoType.TypeCode == (short)DxfCode.ExtendedDataAsciiString)
                    {
                        WireNumberType = XDataUtility.GetXDataValue(dataWireNoType, string.Empty);
                    }
                }
                if (bkData.Length > 3)
                {
                    var dataFormat = bkData[3];
                    if (dataFormat.TypeCode == (short)DxfCode.ExtendedDataAsciiString)
                    {
                        Format = XDataUtility.GetXDataValue(dataFormat, string.Empty);
                    }
                }
                SystemManager.Instance.LOGGER.Info("拡張情報から属性を設定完了");
            }

            return isLoaded;
        }

        private bool InternalAppLoad(Transaction tran, BlockReference blockReference)
        {
            _position = blockReference.Position;

            SystemManager.Instance.LOGGER.Info("線番の属性取得開始");
            var list = blockReference.AttributeCollection;
            foreach (ObjectId id in list)
            {
                var attRefObj = tran.GetObject(id, OpenMode.ForRead) as AttributeReference;
                // Objects in the attribute collection that are not attribute references are
                // skipped.
                if(attRefObj==null)
                {
                    continue;
                }

                GetAttribute(attRefObj);
            }
            SystemManager.Instance.LOGGER.Info("線番の属性取得完了");

            SystemManager.Instance.LOGGER.Info("線番の尺度調整開始");
            // Computed only the first time: the style text height at unit scale, e.g. 5.0 at X
            // scale 2.0 gives 2.5.
            if (_defaultTextHeight < 0)
            {
                double bh = blockReference.ScaleFactors.X;
                _defaultTextHeight = this.styleLineNumber.TextHeight / bh;
            }
            SystemManager.Instance.LOGGER.Info("線番の尺度調整完了");
            return true;
        }

        /// <summary>
        /// 図面上のシンボルに対してデータを登録する。
        /// </summary>
        /// <param name="tran">CADと_dbの間の抽象化を容易にするエグゼキューター</param>
        /// <param name="db">図面データベース</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool AppSave(Transaction tran, Database db)
        {
            // Sets the version this class saves under, one of the two values AppLoad accepts.
            CurrentVersion = "2015060501";

            SystemManager.Instance.LOGGER.Info("図面中の属性文字一覧取得開始");
            //AttributeReferenceリストを取得
            List<AttributeReference> attList = GetAttributeList(tran, db);

            //属性に線番情報をset
            foreach (AttributeReference attRef in attList)
            {
                // The first SENBAN attribute, matched case-insensitively, supplies the default
                // text height when none is known yet.
                if (_defaultTextHeight < 0 && string.Compare(attRef.Tag, "SENBAN", true) == 0)
                {
                    _defaultTextHeight = attRef.Height;
                }

                // Each attribute is writable only while SetAttribute runs, then returned to read
                // mode.
                attRef.UpgradeOpen();
                SystemManager.Instance.LOGGER.Info("属性文字に線番情報をset開始");
                SetAttribute(tran, db, attRef);
                SystemManager.Instance.LOGGER.Info("属性文字に線番情報をset完了");
                attRef.DowngradeOpen();
            }
            SystemManager.Instance.LOGGER.Info("図面中の属性文字一覧取得完了");

            SystemManager.Instance.LOGGER.Info("属性文字の尺度、位置の修正開始");
            // Skipped while either height is unknown or zero, which also keeps the divisor below
            // from being zero.
            if (_defaultTextHeight > 0 && this.styleLineNumber.TextHeight > 0)
            {
                var bref = tran.GetObject(GetObjectID(db), OpenMode.ForWrite, false, true) as BlockReference;
                // When the object does not resolve to a block reference, rescaling is skipped but
                // the extended data are still saved.
                if (bref != null)
                {
                    double ratio = this.styleLineNumber.TextHeight / _defaultTextHeight;
                    // The final X scale becomes ratio: style height 4.0 over default 2.0 gives
                    // 2.0, so a block at scale 1.0 is doubled about its insertion point.
                    bref.TransformBy(Matrix3d.Scaling(ratio / bref.ScaleFactors.X, bref.Position));
                }
            }
            SystemManager.Instance.LOGGER.Info("属性文字の尺度、位置の修正完了");

            // The save result depends only on writing the extended data.
            return InternalAppSave(tran, db, CreateXData());
        }

        /// <summary>
        /// シンボルに設定するための拡張情報を作成する。
        /// </summary>
        /// <returns>プロパティを格納したResultBuffer</returns>
        protected override ResultBuffer CreateXData()
        {
            // null回避
            if(WireNumberType==null)
            {
                WireNumberType = string.Empty;
            }

            ResultBuffer xBuffer = new ResultBuffer();
            // Entry order matters, because AppLoad reads the type at index 2 and the format at
            // index 3 of this group; a new entry belongs after these, not between them.
            XDataUtility.Add(xBuffer, DxfCode.ExtendedDataRegAppName, this.GetType().Name);
            XDataUtility.Add(xBuffer, DxfCode.ExtendedDataInteger32, Number);
            XDataUtility.Add(xBuffer, DxfCode.ExtendedDataAsciiString, WireNumberType);
            // The format is taken from styleLineNumber.Format rather than from the Format
            // property.
            XDataUtility.Add(xBuffer, DxfCode.ExtendedDataAsciiString, styleLineNumber.Format);
            return xBuffer;
        }
    }
}
