/*
 * Defines a clone wire-number symbol. The clone is a block reference that shows a copy of an
 * existing WireNoSymbol on another segment. Its extended data record the source symbol's handle,
 * the target segment's handle and whether it is horizontal. WireNoCloneSymbolXDataIO wraps a
 * SymbolXDataIO under the clone class name and maps those three values to keyed entries.
 * CreateCloneSymbol builds the block from the source's style and wire definition, fills the
 * properties, then calls AppSave (attributes, scale, extended data) and AppLoad (reads them back
 * through InternalAppLoad and LoadExtendedData). CreateWireNoSymbolFromClone turns a clone back
 * into an ordinary wire-number symbol that uses the source's style with the clone's placement
 * settings.
 */
using Itjp;
using System;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using log4net;
using EVNETO.Common.Symbol;
using EVNETO.ProjectObject;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 線番クローンシンボルの拡張データを読み込むクラス
    /// </summary>
    public class WireNoCloneSymbolXDataIO
    {
        /// <summary>
        /// Keys under which the three clone values are stored; each getter and its matching setter
        /// share one key, so a value is read back only under the same string it was written with.
        /// </summary>
        public const string KeySourceWireNoHandle = "SourceWireNoHandle";
        public const string KeyTargetSegmentHandle = "TargetSegmentHandle";
        public const string KeyIsHorizontal = "IsHorizontal";
        /// <summary>
        /// Keyed store that does the actual buffer reading and writing; every getter and setter in
        /// this class goes through it.
        /// </summary>
        private readonly SymbolXDataIO _xDataIo;

        public string FormatVersion { get; private set; }

        /// <summary>
        /// The default version is the same string the clone's AppSave and CreateXData use;
        /// FormatVersion is only stored and logged here and is not handed to the store.
        /// </summary>
        public WireNoCloneSymbolXDataIO(string version = "2015093001")
        {
            FormatVersion = version;
            _xDataIo = new SymbolXDataIO();
            // The application name is the clone class name, so the buffer is read and written
            // under that name rather than under the base symbol's.
            _xDataIo.AppName = typeof(WireNoCloneSymbol).Name;
            SystemManager.Instance.LOGGER.InfoFormat("FormatVersion={0}", FormatVersion);
        }

        /// <summary>
        ///  拡張属性からデータを作成
        /// </summary>
        /// <param name="buffer">拡張属性</param>
        /// <returns>true:成功 false:失敗</returns>
        public  bool ReadBuffer(ResultBuffer buffer)
        {
            return _xDataIo.ReadBuffer(buffer);
        }

        /// <summary>
        /// データから拡張属性を作成
        /// </summary>
        /// <param name="buffer">拡張属性</param>
        /// <param name="withAppName">true=アプリケーション名を含める false=アプリケーション名なし</param>
        /// <returns>true:成功 false:失敗</returns>
        public  bool WriteBuffer(ResultBuffer buffer, bool withAppName = true)
        {
            return _xDataIo.WriteBuffer(buffer, withAppName);
        }

        public string GetSourceWireNoHandle()
        {
            // An absent key yields an empty string, which GetSourceWireNoSymbol treats as having
            // no source.
            return _xDataIo.GetAsString(KeySourceWireNoHandle, string.Empty);
        }

        public string GetTargetSegmentHandle()
        {
            return _xDataIo.GetAsString(KeyTargetSegmentHandle, string.Empty);
        }

        public bool IsHorizontal()
        {
            // Defaults to true when the key is absent, so a clone whose extended data lack this
            // entry loads as horizontal.
            return _xDataIo.GetAsBool(KeyIsHorizontal, true);
        }

        public void SetSourceWireNoHandle(string value)
        {
            _xDataIo.SetAsString(KeySourceWireNoHandle, value);
        }

        public void SetTargetSegmentHandle(string value)
        {
            _xDataIo.SetAsString(KeyTargetSegmentHandle, value);
        }

        public void SetHorizontal(bool value)
        {
            _xDataIo.SetAsBool(KeyIsHorizontal, value);
        }

    }

    /// <summary>
    /// Clone of a wire-number symbol placed on another segment; it keeps handles to its source
    /// symbol and target segment, and inherits style, attribute and geometry handling from
    /// WireNoBaseSymbol.
    /// </summary>
    public class WireNoCloneSymbol : WireNoBaseSymbol
    {
        /// <summary>
        /// コピー元の線番ハンドル
        /// </summary>
        public string SourceWireNoHandle { get; internal set; }

        /// <summary>
        /// コピー先のセグメントハンドル
        /// </summary>
        public string TargetSegmentHandle { get; internal set; }

        /// <summary>
        /// 線番クローンシンボルを作成する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="srcSymbol">複製元の線番シンボル</param>
        /// <param name="targetSegment">複製先のセグメント</param>
        /// <param name="style">スタイル</param>
        /// <returns>生成した線番クローンシンボル</returns>
        public static WireNoCloneSymbol CreateCloneSymbol(Transaction tran, Database db, Matrix3d cs, WireNoSymbol srcSymbol, Segment targetSegment, StyleLineNumber style = null)
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル作成 : source={0}", srcSymbol.Handle);

            // Uses the passed style when one is given, otherwise the source symbol's style, and
            // wraps it in a new StyleLineNumber that the clone then holds.
            var pStyle = new StyleLineNumber(style ?? srcSymbol.GetStyle());
            // Orientation comes from the target segment, not from the source symbol, so a clone of
            // a horizontal number placed on a vertical segment is built vertical.
            bool isHorizontal = targetSegment.IsHorizontal();

            // Attribute visibility is taken over from the source symbol and used both to build the
            // block and as the clone's own invisibleAttr.
            var invisibleAttr = ToInvisibleDictionary(srcSymbol.GetInvisibleList());

            SystemManager.Instance.LOGGER.Info("クローンした線番を実体化開始");
            // The block is created in the drawing first; the clone object is then bound to the
            // returned id.
            var symbolObjId = CreateSymbolObjectId(tran, db, cs, isHorizontal, pStyle, srcSymbol.GetWireDef(), invisibleAttr);
            SystemManager.Instance.LOGGER.Info("クローンした線番を実体化完了");

            SystemManager.Instance.LOGGER.Info("クローンした線番にプロパティの設定開始");
            WireNoCloneSymbol symbol = new WireNoCloneSymbol(symbolObjId);
            symbol.Layer = TextStyleWireNo;

            symbol.styleLineNumber = pStyle;
            symbol.IsHorizontal = isHorizontal;
            symbol._wireDef = srcSymbol.GetWireDef();
            symbol.invisibleAttr = invisibleAttr;
            // These two handles are what CreateXData writes and LoadExtendedData reads back,
            // linking the clone to its source and to its target segment.
            symbol.SourceWireNoHandle = srcSymbol.Handle;
            symbol.TargetSegmentHandle = targetSegment.Handle;
            symbol.WireNumberType = srcSymbol.WireNumberType;
            symbol.Format = pStyle.Format;

            // Records the target segment handle on the block itself, the same step
            // WireNoSymbol.CreateSymbol performs for its segment.
            WireNoUtils.SetSegmentXData(symbol.GetObjectID(db), targetSegment.Handle);
            // AppSave must run before AppLoad: it sets the version and writes the extended data
            // that AppLoad checks, and AppLoad then refreshes position, attributes and default
            // text height from the saved block.
            symbol.AppSave(tran, db);
            symbol.AppLoad(tran, db);

            // 角度を再設定
            symbol.GetBlockReference(tran, db)?.TransformBy(Matrix3d.Rotation(pStyle.Radian, new Vector3d(0, 0, 1), symbol.GetPosition()));

            SystemManager.Instance.LOGGER.Info("クローンした線番にプロパティの設定完了");
            SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル作成終了 : handle={0}", symbol.Handle);
            return symbol;
        }

        /// <summary>
        /// 線番クローンシンボルクラスのデフォルトコンストラクタ
        /// </summary>
        public WireNoCloneSymbol() : base() { }

        /// <summary>
        /// 線番クローンシンボルクラスコンストラクタ
        /// </summary>
        /// <param name="objId">オブジェクトID</param>
        public WireNoCloneSymbol(ObjectId objId) : base(objId) { }

        /// <summary>
        /// 線番クローンシンボルクラスコンストラクタ
        /// </summary>
        /// <param name="handle">図面上のシンボルに対するハンドル文字列</param>
        public WireNoCloneSymbol(String handle) : base(handle) { }

        /// <summary>
        /// 線番クローンシンボルの参照先の線番シンボルを取得する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <returns>線番クローンシンボルが指し示す線番シンボル</returns>
        public WireNoSymbol GetSourceWireNoSymbol(Transaction tran, Database db)
        {
            SystemManager.Instance.LOGGER.Info("コピー元線番を取得開始");

            // A clone with no recorded source (null, empty or whitespace handle) yields null
            // without touching the drawing.
            if (string.IsNullOrWhiteSpace(SourceWireNoHandle))
            {
                SystemManager.Instance.LOGGER.Info("コピー元線番を取得完了");
                return null;
            }

            var symbol = new WireNoSymbol(SourceWireNoHandle);
            // Null is returned when the source cannot be loaded, for example when its handle no
            // longer resolves, the object is erased, or its version is not one
            // WireNoSymbol.AppLoad accepts.
            var isLoaded = symbol.AppLoad(tran, db);

            SystemManager.Instance.LOGGER.Info("コピー元線番を取得完了");
            return isLoaded ? symbol : null;
        }

        /// <summary>
        /// 線番クローンが指し示す線番シンボルから同等の通常の線番シンボルを作成する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標系</param>
        /// <param name="srcSymbol">複製元の線番シンボル</param>
        /// <param name="pageNodeId">線番クローンシンボルが存在するページのノードID</param>
        /// <returns>生成した線番シンボル</returns>
        public WireNoSymbol CreateWireNoSymbolFromClone(Transaction tran, Database db, Matrix3d cs, WireNoSymbol srcSymbol, long pageNodeId)
        {
            // 参照先がない場合は生成しない
            if (srcSymbol == null)
            {
                return null;
            }

            // スタイル情報
            var pStyle = new StyleLineNumber(srcSymbol.GetStyle()) { 
                Position = this.styleLineNumber.Position,
                Deployment = this.styleLineNumber.Deployment,
                Offset = this.styleLineNumber.Offset,
                AngleV = this.styleLineNumber.AngleV,
                Kakutei = this.styleLineNumber.Kakutei,
            };

            // 線番傍線情報
            var segment = WireNoUtils.GetSegment(tran, db, srcSymbol.GetObjectID(db), pageNodeId);

            // The new symbol sits at the clone's position with the clone's orientation and
            // attribute visibility. Its style is the source's with the clone's position,
            // deployment, offset, vertical angle and confirmed settings. Wire definition, colour
            // and confirmed flag come from the source, and the segment is the one found for the
            // source symbol on the given page.
            return WireNoSymbol.CreateSymbol(tran, db, cs, this._position, segment, this.IsHorizontal,
                                             pStyle, srcSymbol.GetWireDef(), srcSymbol.WireColorName, srcSymbol.WireColor, this.GetInvisibleList(), srcSymbol.Kakutei);
        }

        /// <summary>
        /// 図面から指定オブジェクトID、座標系に該当するシンボルを取得する。
        /// </summary>
        /// <param name="tran">CADと_dbの間の抽象化を容易にするエグゼキューター</param>
        /// <param name="db">図面データベース</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool AppLoad(Transaction tran, Database db)
        {
            // Fails before opening anything when IsValid rejects this symbol for the database.
            if (!IsValid(db))
            {
                return false;
            }

            SystemManager.Instance.LOGGER.Info("図面からDBオブジェクトを取得開始");
            var obj = GetDBObject(tran, db, OpenMode.ForRead);
            SystemManager.Instance.LOGGER.Info("図面からDBオブジェクトを取得完了");

            // Only an object that IsThisSymbol accepts as a block reference of this symbol type is
            // loaded.
            if (!IsThisSymbol(obj, typeof(BlockReference)))
            {
                return false;
            }

            var isLoaded = false;
            var version = GetVersion(obj);
            // Only the single version written by AppSave is accepted; any other value, including
            // an empty one, is logged and the load fails.
            if (version == "2015093001")
            {
                isLoaded = InternalAppLoad(obj);
            }
            else
            {
                SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
            }

            return isLoaded;
        }

        private bool InternalAppLoad(DBObject obj)
        {
            // Extended data are read first and attributes are applied only if that succeeds;
            // LoadExtendedData may already have taken the position before a failed buffer read.
            if (!LoadExtendedData(obj))
            {
                return false;
            }

            SystemManager.Instance.LOGGER.Info("属性情報を線番に設定開始");
            // 属性から取得する線番に依存しないデータを設定
            var attList = GetAttributeList(obj);
            foreach (var att in attList)
            {
                GetAttribute(att);
            }
            SystemManager.Instance.LOGGER.Info("属性情報を線番に設定完了");

            // A value below zero means the default height is not known yet. It is derived as the
            // style text height divided by the block's X scale: height 3.5 at scale 1.4 gives 2.5,
            // the height the text has at scale 1.
            if (_defaultTextHeight < 0)
            {
                // obj is a BlockReference here, because LoadExtendedData returns false for
                // anything else and this point is reached only after it succeeded.
                double bh = (obj as BlockReference).ScaleFactors.X;
                _defaultTextHeight = this.styleLineNumber.TextHeight / bh;
            }

            return true;
        }

        /// <summary>
        /// テーブルから線番シンボルの拡張データを取得する。
        /// </summary>
        /// <param name="obj">図面上のシンボルに対するハンドル文字列</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool LoadExtendedData(DBObject obj)
        {
            if (!IsThisSymbol(obj, typeof(BlockReference)))
            {
                return false;
            }

            var blockReference = obj as BlockReference;
            // A block with no extended data at all cannot hold clone values and is rejected.
            if (blockReference == null || blockReference.XData == null)
            {
                return false;
            }

            // Position is taken from the block before the buffer is read, so it is set even when
            // the read below fails.
            _position = blockReference.Position;

            var xDataIO = new WireNoCloneSymbolXDataIO(CurrentVersion);

            SystemManager.Instance.LOGGER.Info("拡張情報の取得開始");
            if (!xDataIO.ReadBuffer(blockReference.XData))
            {
                SystemManager.Instance.LOGGER.Info("拡張情報の取得完了");
                return false;
            }
            SystemManager.Instance.LOGGER.Info("拡張情報の取得完了");

            // 拡張情報から属性を設定
            SystemManager.Instance.LOGGER.Info("拡張情報の設定開始");
            this.SourceWireNoHandle = xDataIO.GetSourceWireNoHandle();
            this.TargetSegmentHandle = xDataIO.GetTargetSegmentHandle();
            // Missing keys fall back to the getters' defaults: empty handles and horizontal.
            this.IsHorizontal = xDataIO.IsHorizontal();
            SystemManager.Instance.LOGGER.Info("拡張情報の設定完了");
            return true;
        }

        /// <summary>
        /// 図面上のシンボルに対してデータを登録する。
        /// </summary>
        /// <param name="tran">CADと_dbの間の抽象化を容易にするエグゼキューター</param>
        /// <param name="db">図面データベース</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool AppSave(Transaction tran,  Database db)
        {
            // Sets the version this class saves under; AppLoad accepts only this same string.
            CurrentVersion = "2015093001";

            SystemManager.Instance.LOGGER.Info("属性の設定開始");
            var attList = GetAttributeList(tran, db);
            foreach (var att in attList)
            {
                // The first SENBAN attribute, matched case-insensitively, supplies the default
                // text height when none is known yet.
                if (_defaultTextHeight < 0 && string.Compare(att.Tag, "SENBAN", true) == 0)
                {
                    _defaultTextHeight = att.Height;
                }
                // Each attribute is reopened for write only while SetAttribute runs, then returned
                // to read mode.
                att.UpgradeOpen();
                SetAttribute(tran, db, att);
                att.DowngradeOpen();
            }
            SystemManager.Instance.LOGGER.Info("属性の設定完了");

            SystemManager.Instance.LOGGER.Info("線番の尺度設定開始");
            // Skipped while either height is unknown or zero, which also keeps the division below
            // from using a zero divisor.
            if (_defaultTextHeight > 0 && this.styleLineNumber.TextHeight > 0)
            {
                var bref = tran.GetObject(GetObjectID(db), OpenMode.ForWrite, false, true) as BlockReference;
                // Scaling by ratio divided by the current X scale makes the final X scale equal
                // ratio. For example, style height 3.5 over default 2.5 gives 1.4, and a block
                // already at scale 2.0 is scaled by 0.7 about its insertion point, ending at 1.4.
                double ratio = this.styleLineNumber.TextHeight / _defaultTextHeight;
                bref.TransformBy(Matrix3d.Scaling(ratio / bref.ScaleFactors.X, bref.Position));
            }
            SystemManager.Instance.LOGGER.Info("線番の尺度設定完了");

            // Extended data are written last, after attributes and scale, and their result is the
            // result of the whole save.
            return SaveExtendedData(tran, db);
        }

        /// <summary>
        /// 拡張情報を設定する。
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">図面データベース</param>
        /// <returns>true=成功、false=失敗</returns>
        private bool SaveExtendedData(Transaction tran,  Database db)
        {
            CreateXData();
            return InternalAppSave(tran, db, CreateXData());
        }

        /// <summary>
        /// シンボルに設定するための拡張情報を作成する。
        /// </summary>
        /// <returns>プロパティを格納したResultBuffer</returns>
        protected override ResultBuffer CreateXData()
        {
            SystemManager.Instance.LOGGER.Info("クローンした線番の拡張情報作成開始");
            // Built under the fixed version string. WriteBuffer with withAppName true includes the
            // clone class name, so AppLoad can find the data under that application.
            var xDataIO = new WireNoCloneSymbolXDataIO("2015093001");
            xDataIO.SetSourceWireNoHandle(SourceWireNoHandle);
            xDataIO.SetTargetSegmentHandle(TargetSegmentHandle);
            xDataIO.SetHorizontal(IsHorizontal);
            ResultBuffer xBuffer = new ResultBuffer();
            xDataIO.WriteBuffer(xBuffer, true);
            SystemManager.Instance.LOGGER.Info("クローンした線番の拡張情報作成完了");

            return xBuffer;
        }

    }
}
