/*
 * Models a board that belongs to a cabinet drawing, or stands alone, and moves its data between
 * three forms. The first is a row of the DWG_Board table, handled by AsItemArray, FromDataRaw and
 * the SQL strings. The second is XData on a block reference, written by ToXData and read back by
 * FromXData. The third is the palette block name built by BlockName and parsed by
 * GetBoardNameFromBlockName. Load builds an instance from a reference's XData and then takes the
 * page ID, handle and insertion point from the reference itself. Save writes the XData back and,
 * for references placed in a layout, keeps a TAG attribute equal to Name. The board's own identity
 * lives in _evnetoId and its cabinet's identity in _parentEvnetoId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// プロジェクトのキャビネットに登録された部材を表わす
    /// </summary>
    public class InnerBoard
    {
        /// <summary>
        /// 親キャビ図面にセットする XData
        /// </summary>
        public static string XD_BOARD { get { return typeof(InnerBoard).Name; } }

        /// <summary>
        /// 親キャビ
        /// </summary>
        public CabinetShape Parent
        {
            get { return _parent; }
            set
            {
                // Assigning null is ignored, so once set the parent is never cleared. A non-null
                // parent also copies its ID into ParentEVNETOId, whether dummy or not.
                if (null != value)
                {
                    // This goes through the private ParentEVNETOId setter, which calls CopyFrom on
                    // the existing _parentEvnetoId instead of replacing the field with the
                    // parent's object.
                    this.ParentEVNETOId = value.EVNETOId;
                    _parent = value;
                }
            }
        }
        /// <summary>
        /// The getter hands out the internal _parentEvnetoId instance itself, so a caller that
        /// mutates the returned object changes this board's parent identity.
        /// </summary>
        public EVNETOObjId ParentEVNETOId
        {
            get { return _parentEvnetoId; }
            private set { _parentEvnetoId.CopyFrom(value); }
        }
        /// <summary>
        /// ParentPageNodeId and ParentHandle are views onto the two parts of _parentEvnetoId; their
        /// private setters are used by FromDataRaw and Load.
        /// </summary>
        public long ParentPageNodeId
        {
            get { return _parentEvnetoId.PageNodeId; }
            private set { _parentEvnetoId.PageNodeId = value; }
        }
        public string ParentHandle
        {
            get { return _parentEvnetoId.Handle; }
            private set { _parentEvnetoId.Handle = value; }
        }

        /// <summary>
        /// 部材名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 巾
        /// </summary>
        public double W { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        public double H { get; set; }
        /// <summary>
        /// 厚さ
        /// </summary>
        public double T { get; set; }
        /// <summary>
        /// 表面X座標
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// 表面Y座標
        /// </summary>
        public double Y { get; set; }
        /// <summary>
        /// 表面Z座標
        /// </summary>
        public double Z { get; set; }
        /// <summary>
        /// 端点X
        /// </summary>
        public double PosX { get; set; }
        /// <summary>
        /// 端点Y
        /// </summary>
        public double PosY { get; set; }

        /// <summary>
        /// 場所
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// メーカー
        /// </summary>
        public string Maker { get; set; }
        /// <summary>
        /// 型式
        /// </summary>
        public string CatalogNo { get; set; }
        /// <summary>
        /// 寸法
        /// </summary>
        public string Option { get; set; }

        /// <summary>
        /// Stored only in XData, at index 11 as 1 or 0; AsItemArray and the DWG_Board table have no
        /// column for it, so a board read by FromDataRaw always has false here.
        /// </summary>
        public bool HasWipeout { get; set; }

        /// <summary>
        /// 表面
        /// </summary>
        public CabinetShape.eFace Face { get; set; } = CabinetShape.eFace.eFront;


        /// <summary>
        /// Set only by Load, from the attribute count of the block reference, and never persisted
        /// to XData or to the table.
        /// </summary>
        public bool HasAttributes { get; private set; }

        /// <summary>
        /// 対応する部材（図面に存在する部品）の ID
        /// </summary>
        public EVNETOObjId EVNETOId { get { return _evnetoId; } }

        /// <summary>
        /// PageNodeId and Handle are the two parts of _evnetoId, and together they form the primary
        /// key of DWG_Board in QueryCreateTable.
        /// </summary>
        public long PageNodeId
        {
            get { return _evnetoId.PageNodeId; }
            private set { _evnetoId.PageNodeId = value; }
        }
        public string Handle
        {
            get { return _evnetoId.Handle; }
            private set { _evnetoId.Handle = value; }
        }


        /// <summary>
        /// Only the Parent setter assigns this field, and it accepts only non-null values;
        /// FromDataRaw and Load without a cabinet leave it null.
        /// </summary>
        private CabinetShape _parent;
        /// <summary>
        /// Both ID objects are created here and never replaced, so the property setters that write
        /// PageNodeId or Handle into them never meet a null.
        /// </summary>
        private EVNETOObjId _parentEvnetoId = new EVNETOObjId();
        private EVNETOObjId _evnetoId = new EVNETOObjId();


        /// <summary>
        /// パレットのブロック名を返す
        /// </summary>
        public string BlockName
        {
            get
            {
                // A board without a Name has no block name. Otherwise the format depends on the
                // parent: Name "A" with no real parent gives "Board-A", while parent "C1" with
                // Face eFront gives "Board-C1-A-eFront", because enum ToString yields the member
                // name.
                if (string.IsNullOrEmpty(this.Name))
                {
                    return null;
                }
                if (null == this.Parent || this.Parent.IsDummy)
                {   // キャビ内部でない場合
                    return "Board-" + this.Name;
                }
                return string.Format("Board-{0}-{1}-{2}",this.Parent.Name,this.Name,this.Face.ToString());
            }
        }

        /// <summary>
        /// パレットのブロック名から部材名を返す
        /// </summary>
        /// <param name="blockName"></param>
        /// <returns></returns>
        public static string GetBoardNameFromBlockName(string blockName)
        {
            // Failure returns an empty string rather than null, so callers can compare the result
            // without a null check.
            var boardName = string.Empty;

            if (string.IsNullOrEmpty(blockName))
            {
                return boardName;
            }
            // Splitting on '-' turns "Board-A" into 2 parts and "Board-C1-A-eFront" into 4. A
            // cabinet or board name that itself contains '-' gives a different count and therefore
            // an empty result.
            var part = blockName.Split("-".ToCharArray());
            if (part.Length != 2 && part.Length != 4)
            {   // キャビ無し("Board":パレット名:受注、"Board":部材種類:部材名)、キャビ有り("Board":キャビ名:部材名:表面)の場合
                return boardName;
            }
            // キャビ無し、キャビ有り両方のケースに対応
            if (string.Compare(part[0], "Board", true) != 0)
            {
                return boardName;
            }
            // The board name is part[1] in the two-part form and part[2] in the four-part form.
            // For example, "Board-C1-A-eFront" gives "A".
            int ids = 1;
            if (part.Length == 4)
            {
                ids = 2;
            }
            boardName = part[ids];
            return boardName;
        }

        /// <summary>
        /// 現在編集中の部材名を返す
        /// </summary>
        /// <returns></returns>
        public static string GetRefEditBoardName()
        {
            // The name returned by Misc.GetRefEditName is parsed like any other block name, so a
            // name that is not in a Board form yields an empty string.
            return GetBoardNameFromBlockName(Misc.GetRefEditName());
        }

        /// <summary>
        /// キャビ内部で定義された板.
        /// 左右側板、天底扉、棚板、中間ダンパー
        /// </summary>
        private InnerBoard()
        {
        }

        /// <summary>
        /// The public constructor is the only one that attaches a parent. FromDataRaw and Load
        /// start from the private constructor.
        /// </summary>
        public InnerBoard( CabinetShape parent)
        {
            // The assignment inside the condition runs the Parent setter first, and that setter
            // already copies the ID for any non-null parent, dummy or not. A null parent leaves
            // both parent fields at their defaults.
            if (null != (this.Parent = parent) && !parent.IsDummy)
            {
                this.ParentEVNETOId = this.Parent.EVNETOId;
            }
        }

        /// <summary>
        /// X方向が中央にあるか判定
        /// </summary>
        public bool IsCenterX
        {
            get
            {
                if (null == this.Parent || this.Parent.IsDummy)
                {
                    return false;
                }
                // A board is centred horizontally when X equals half of the leftover width, within
                // 0.0001. For example, Parent.W 600 and W 500 give 50, so X = 50 returns true.
                // Without a real parent the result is false.
                return MathUtility.IsEqualReal((Parent.W - this.W) * 0.5, this.X, 0.0001);
            }
        }
        /// <summary>
        /// Y方向が中央にあるか判定
        /// </summary>
        public bool IsCenterY
        {
            get
            {
                if (null == this.Parent || this.Parent.IsDummy)
                {
                    return false;
                }
                // This is the same test on the vertical axis. For example, Parent.H 800 and H 700
                // require Y = 50.
                return MathUtility.IsEqualReal((Parent.H - this.H) * 0.5, this.Y, 0.0001);
            }
        }

        #region DB関係

        /// <summary>
        /// データベースに格納する要素の並び順に合わせて、オブジェクトの内部データを
        ///保持する配列を生成する
        /// </summary>
        /// <returns></returns>
        public object[] AsItemArray()
        {
            // The element order must match the column order of QueryCreateTable, so adding or
            // moving a column means changing both. HasWipeout and HasAttributes are not part of
            // the row.
            return new object[]
            {
                this.ParentPageNodeId,          //  DWG_Board.ParentPageNodeId,
                this.ParentHandle,              //  DWG_Board.ParentHandle,
                this.PageNodeId,                //  DWG_Board.PageNodeId,
                this.Handle,                    //  DWG_Board.Handle,
                this.Name,                      //  DWG_Board.Name,
                (int)this.Face,                 //  DWG_Board.Face,
                this.X,                         //  DWG_Board.X,
                this.Y,                         //  DWG_Board.Y,
                this.Z,                         //  DWG_Board.Z,
                this.W,                         //  DWG_Board.W,
                this.H,                         //  DWG_Board.H,
                this.T,                         //  DWG_Board.T,
                this.PosX,                      //  DWG_Board.PosX,
                this.PosY,                      //  DWG_Board.PosY,
                this.Location,                  //  DWG_Board.Location,
                this.Maker,                     //  DWG_Board.Maker,
                this.CatalogNo,                 //  DWG_Board.CatalogNo,
                this.Option,                    //  DWG_Board.Option,
            };
        }


        /// <summary>
        /// Parent columns may be NULL for boards that are not in a cabinet. The composite key
        /// allows one row per block reference handle on each page.
        /// </summary>
        public static readonly string QueryCreateTable =
              $"CREATE TABLE IF NOT EXISTS {ProjectDBDef.TableNames.DWG_Board} (" +
              $"{ProjectDBDef.DWG_Board.ParentPageNodeId} INTEGER, " +
              $"{ProjectDBDef.DWG_Board.ParentHandle} TEXT, " +
              $"{ProjectDBDef.DWG_Board.PageNodeId} INTEGER NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Handle} TEXT NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Name} TEXT NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Face} INTEGER NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.X} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Y} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Z} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.W} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.H} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.T} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.PosX} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.PosY} REAL NOT NULL, " +
              $"{ProjectDBDef.DWG_Board.Location} TEXT, " +
              $"{ProjectDBDef.DWG_Board.Maker} TEXT, " +
              $"{ProjectDBDef.DWG_Board.CatalogNo} TEXT, " +
              $"{ProjectDBDef.DWG_Board.Option} TEXT, " +
              $"PRIMARY KEY ({ProjectDBDef.DWG_Board.PageNodeId}, {ProjectDBDef.DWG_Board.Handle})" +
              $")";

        /// <summary>
        /// Rows from this query are read by column name in FromDataRaw, so the column order of an
        /// upgraded table does not matter there.
        /// </summary>
        public static readonly string SQLSelectAll =
            $"SELECT * FROM {ProjectDBDef.TableNames.DWG_Board}";

        /// <summary>
        /// These ALTER statements bring an older table up to the current columns. A NOT NULL column
        /// added to an existing table needs a default, hence DEFAULT 0 for PosX and PosY.
        /// </summary>
        public static readonly string AddPosXColumn =
              $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
              $"{ProjectDBDef.DWG_Board.PosX} REAL NOT NULL DEFAULT 0";

        public static readonly string AddPosYColumn =
              $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
              $"{ProjectDBDef.DWG_Board.PosY} REAL NOT NULL DEFAULT 0";

        /// <summary>
        /// The four catalog columns are nullable and have no default, so rows that existed before
        /// the upgrade read back as null.
        /// </summary>
        public static readonly string AddBoardLocationColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
            $"{ProjectDBDef.DWG_Board.Location} TEXT";

        public static readonly string AddBoardMakerColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
            $"{ProjectDBDef.DWG_Board.Maker} TEXT";

        public static readonly string AddBoardCatalogNoColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
            $"{ProjectDBDef.DWG_Board.CatalogNo} TEXT";

        public static readonly string AddBoardOptionColumn =
            $"ALTER TABLE {ProjectDBDef.TableNames.DWG_Board} ADD COLUMN " +
            $"{ProjectDBDef.DWG_Board.Option} TEXT";

        /// <summary>
        /// DB の一行から必要な値を取得して、 オブジェクトのプロパティに反映
        /// または、新たに作ったオブジェクトを返す
        /// </summary>
        /// <returns></returns>
        public static InnerBoard FromDataRaw(DataRow row)
        {
            // The private constructor leaves Parent null, so only the parent IDs are restored. A
            // missing value falls back to -1 for numbers, including Face, which becomes (eFace)-1,
            // and to null for strings.
            return new InnerBoard()
            {
                ParentPageNodeId = row.GetLong(ProjectDBDef.DWG_Board.ParentPageNodeId, -1L),
                ParentHandle = row.GetString(ProjectDBDef.DWG_Board.ParentHandle, null),
                PageNodeId = row.GetLong(ProjectDBDef.DWG_Board.PageNodeId, -1L),
                Handle = row.GetString(ProjectDBDef.DWG_Board.Handle, null),
                Name = row.GetString(ProjectDBDef.DWG_Board.Name, null),
                Face = (CabinetShape.eFace)row.GetLong(ProjectDBDef.DWG_Board.Face, -1L),
                X = row.GetDouble(ProjectDBDef.DWG_Board.X, -1.0),
                Y = row.GetDouble(ProjectDBDef.DWG_Board.Y, -1.0),
                Z = row.GetDouble(ProjectDBDef.DWG_Board.Z, -1.0),
                W = row.GetDouble(ProjectDBDef.DWG_Board.W, -1.0),
                H = row.GetDouble(ProjectDBDef.DWG_Board.H, -1.0),
                T = row.GetDouble(ProjectDBDef.DWG_Board.T, -1.0),
                PosX = row.GetDouble(ProjectDBDef.DWG_Board.PosX, -1.0),
                PosY = row.GetDouble(ProjectDBDef.DWG_Board.PosY, -1.0),
                Location = row.GetString(ProjectDBDef.DWG_Board.Location, null),
                Maker = row.GetString(ProjectDBDef.DWG_Board.Maker, null),
                CatalogNo = row.GetString(ProjectDBDef.DWG_Board.CatalogNo, null),
                Option = row.GetString(ProjectDBDef.DWG_Board.Option, null),
            };
        }

        #endregion DB関係

        #region XData 操作

        /// <summary>
        /// オブジェクトが持つ情報を XData に保存できる形式で返す
        /// </summary>
        /// <returns></returns>
        private ResultBuffer ToXData()
        {
            // Item positions must stay in step with the indices in FromXData. Item 0 is the
            // application name, items 1–11 are the parent ID, page, name, face, geometry and
            // wipeout flag, and items 12–15 are the catalog strings. The own Handle is not stored,
            // because Load takes it from the reference.
            ResultBuffer rb = new ResultBuffer();
            XDataUtility.Add(rb, DxfCode.ExtendedDataRegAppName, XD_BOARD);             //   文字列
            // The whole parent ID is written as a single string, which FromXData parses back with
            // EVNETOObjId.FromString.
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.ParentEVNETOId.ToString());    //   文字列
            XDataUtility.Add(rb, DxfCode.ExtendedDataInteger32, PageNodeId);
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.Name);
            XDataUtility.Add(rb, DxfCode.ExtendedDataInteger32, (long)this.Face);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.X);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.Y);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.Z);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.W);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.H);
            XDataUtility.Add(rb, DxfCode.ExtendedDataReal, this.T);

            // The flag is encoded as integer 1 or 0; FromXData treats only exactly 1 as true.
            XDataUtility.Add(rb, DxfCode.ExtendedDataInteger32, this.HasWipeout ? 1 : 0);

            // The catalog strings come last, so XData written without them still has items 0–11 at
            // the same positions.
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.Location);
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.Maker);
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.CatalogNo);
            XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, this.Option);

            return rb;
        }

        /// <summary>
        /// XData の内容を読み込み、オブジェクトのプロパティに反映する
        /// </summary>
        /// <param name="xd"></param>
        /// <returns></returns>
        private bool FromXData(ResultBuffer xd)
        {
            // 場所、メーカー、型番、寸法は新しく追加したので存在チェック用のフラグを用意
            bool hasLocation = false;

            // Parsing is purely positional: item i always means the same field, and items beyond
            // index 15 are ignored.
            var tvs = xd.AsArray();
            for (var i = 0; i < tvs.Length; i++)
            {
                var tv = tvs[i];
                switch (i)
                {
                    case 0:
                        // The first item must equal XD_BOARD, which is the class name
                        // "InnerBoard"; otherwise parsing stops with false.
                        if (XDataUtility.GetXDataValue(tv, string.Empty) != XD_BOARD)
                        {
                            return false;   // 自分の XD ではない
                        }
                        break;

                    case 1:
                        // The parsed ID is copied into _parentEvnetoId by the private setter.
                        ParentEVNETOId = EVNETOObjId.FromString(
                            XDataUtility.GetXDataValue(tv, string.Empty));
                        break;

                    case 2:
                        this.PageNodeId = XDataUtility.GetXDataValue(tv, -1);
                        break;

                    case 3:
                        this.Name = XDataUtility.GetXDataValue(tv, string.Empty);
                        break;

                    case 4:
                        this.Face = (CabinetShape.eFace)XDataUtility.GetXDataValue(tv, 0);
                        break;

                    case 5:
                        this.X = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 6:
                        this.Y = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 7:
                        this.Z = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 8:
                        this.W = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 9:
                        this.H = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 10:
                        this.T = XDataUtility.GetXDataValue(tv, 0.0);
                        break;

                    case 11:
                        // Any value other than 1, including a missing value defaulting to 0, gives
                        // false.
                        this.HasWipeout = XDataUtility.GetXDataValue(tv, 0) == 1;
                        break;

                    case 12:
                        // Reaching index 12 shows that the XData includes the catalog strings.
                        hasLocation = true; // 場所が含まれている
                        this.Location = XDataUtility.GetXDataValue(tv, string.Empty); ;
                        break;

                    case 13:
                        this.Maker = XDataUtility.GetXDataValue(tv, string.Empty); ;
                        break;

                    case 14:
                        this.CatalogNo = XDataUtility.GetXDataValue(tv, string.Empty); ;
                        break;

                    case 15:
                        this.Option = XDataUtility.GetXDataValue(tv, string.Empty); ;
                        break;

                    default:
                        break;
                }
            }

            // 場所が存在しない場合は部材名を採用
            if (!hasLocation)
            {
                // For XData that ends after the wipeout flag, Location takes the board name so
                // that it is not left unset.
                this.Location = this.Name;
            }
            // Success depends only on a non-empty Name. XData cut short after item 3 still loads,
            // with the remaining fields at their defaults.
            return !string.IsNullOrEmpty(this.Name);
        }
        #endregion XData 操作

        #region 静的メソッド

        /// <summary>
        /// 部材のブロック参照から板情報のオブジェクトを生成して返す
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pageNodeId"></param>
        /// <param name="cabi"></param>
        /// <returns></returns>
        public static InnerBoard Load(ObjectId id, long pageNodeId, CabinetShape cabi = null)
        {
            InnerBoard ret = null;
            // An invalid ID, or one not bound to a database, yields null without opening a
            // transaction.
            if (!id.IsValid || null == id.Database)
            {
                return null;
            }
            // The transaction is only read from and is disposed without commit; the returned board
            // holds copied values, not the opened object.
            using (var t = id.Database.TransactionManager.StartTransaction())
            {
                // The "as" cast passes null for any other entity type, and the overload then
                // returns null.
                ret = Load(t.GetObject( id, OpenMode.ForRead) as BlockReference, pageNodeId, cabi);
            }
            return ret;
        }

        /// <summary>
        /// ブロック参照オブジェクトから板情報オブジェクトを生成して返す
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="pageNodeId"></param>
        /// <param name="cabi"></param>
        /// <returns></returns>
        public static InnerBoard Load(Entity ent, long pageNodeId, CabinetShape cabi = null)
        {
            InnerBoard ret = null;
            if (null == ent || null == ent.Database)
            {
                return null;
            }
            BlockReference bref = ent as BlockReference;
            if (null == bref)
            {
                return null;
            }

            // The reference's data for other applications is not read here. A null result means
            // the reference carries no board data.
            ResultBuffer rb = bref.GetXDataForApplication(XD_BOARD);
            if (null == rb)
            {
                return null;
            }

            ret = new InnerBoard();
            if (!ret.FromXData(rb))
            {
                return null;
            }
            // The page part of the parent ID read from XData is replaced with the given page,
            // while the parent handle from XData is kept.
            ret.ParentPageNodeId = pageNodeId;
            if (null != cabi)
            {
                // A cabinet on a different page from the reference rejects the board. When it
                // matches, the Parent setter then overwrites the whole parent ID with the
                // cabinet's ID.
                if (ret.ParentPageNodeId != cabi.PageNodeId)
                {
                    return null;
                }
                ret.Parent = cabi;
            }
            // The board's own identity comes from the reference: the given page, the reference's
            // handle as a string and its insertion point as PosX and PosY.
            ret.PageNodeId = pageNodeId;
            ret.Handle = ent.ObjectId.Handle.ToString();
            ret.PosX = bref.Position.X;
            ret.PosY = bref.Position.Y;

            // Records whether the reference already has attributes; this is not used when saving.
            ret.HasAttributes = bref.AttributeCollection.Count > 0;

            return ret;
        }

        #endregion 静的メソッド

        #region 永続化メソッド

        /// <summary>
        /// データベースに登録された対応する図形に、この情報を保存する
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public bool Save(Database db)
        {
            if (null == db)
            {
                return false;
            }

            // The stored Handle is resolved in db. If it does not resolve to a valid ID, the
            // overload returns false.
            return this.Save(DwgInfoUtils.ToObjectId(db, this.Handle) );
        }
        public bool Save(ObjectId idBoardRef)
        {
            if (!idBoardRef.IsValid || null == idBoardRef.Database)
            {
                return false;
            }
            // Handle is overwritten with the target's handle before any other check, so it changes
            // even when Save later returns false.
            this.Handle = idBoardRef.Handle.ToString();
            if (!this.EVNETOId.IsValid)
            {
                // The page ID is filled from the drawing only while the board's own ID is not yet
                // valid, for example a board built with the public constructor.
                this.PageNodeId = ProjectUtility.GetPageNodeId(idBoardRef.Database);
            }
            // If the ID is still invalid, no XData is written and the method reports failure.
            if (!this.EVNETOId.IsValid)
            {
                return false;
            }

            using (Transaction t = idBoardRef.Database.TransactionManager.StartTransaction())
            {
                // The reference is opened for write, erased objects are not opened, and a locked
                // layer does not block the open. A non-reference yields null and a rollback.
                BlockReference bref = t.GetObject( idBoardRef, OpenMode.ForWrite, false, true) as BlockReference;
                if (null == bref)
                {
                    return false;
                }
                ResultBuffer rb = this.ToXData();
                if (null == rb)
                {
                    return false;
                }
                // The application name must be registered in the drawing before XData carrying it
                // can be assigned, so registration comes first.
                XDataUtility.RegAppName(idBoardRef.Database, InnerBoard.XD_BOARD);
                // The XData for the XD_BOARD application on the reference is replaced with the
                // current values.
                bref.XData = rb;

                var blkRec = t.GetObject( bref.OwnerId, OpenMode.ForRead, false, true) as BlockTableRecord;
                // Only references placed directly in a layout get the TAG attribute; references
                // nested inside other block definitions receive XData only.
                if(blkRec.IsLayout )
                {
                    //  レイアウトに配置された部材に属性を設定する
                    //  属性を取得
                    List<AttributeReference> atts = new List<AttributeReference>();
                    // Every valid attribute is opened for write so that the TAG one can be updated
                    // in place.
                    foreach (ObjectId attId in bref.AttributeCollection)
                    {
                        if (attId.IsValid)
                        {
                            atts.Add(t.GetObject( attId, OpenMode.ForWrite, false, true) as AttributeReference);
                        }
                    }

                    //  Tag="TAG" の属性を取得
                    var att = atts.FirstOrDefault( a => string.Compare(a.Tag,"TAG",true) == 0 );

                    //  属性がない場合は作成する
                    if( null == att)
                    {
                        //  属性定義から属性を作成
                        ObjectId idAttrib = CreateAttribute( bref.BlockTableRecord, "TAG", "器具番号" );
                        // CreateAttribute makes sure the block definition has a TAG definition,
                        // reusing an existing one when present.
                        var attDef = t.GetObject( idAttrib, OpenMode.ForRead, false, true) as AttributeDefinition;
                        if( null != attDef)
                        {
                            // A new attribute reference is built from the definition and
                            // transformed by the reference's BlockTransform. It is appended to the
                            // reference before being added to the transaction.
                            att = new AttributeReference();
                            att.Tag = attDef.Tag;    //	タグ文字列
                            att.TextString = attDef.TextString;	//	属性値  (タグに対する値)
                            att.SetAttributeFromBlock(attDef, bref.BlockTransform);
                            bref.AttributeCollection.AppendAttribute(att);
                            t.AddNewlyCreatedDBObject((DBObject)att, true);
                        }
                    }
                    if(null != att)
                    {
                        // The TAG value always mirrors the board name, whether the attribute was
                        // found or just created.
                        att.TextString = this.Name;
                    }
                }
                // Every early return inside this block leaves the transaction uncommitted, so the
                // XData change is discarded in those cases.
                t.Commit();
            }
            return true;
        }

        /// <summary>
        /// Returns the ID of the first attribute definition in the block definition whose tag
        /// matches case-insensitively, creating one when there is none. The result is ObjectId.Null
        /// when the record has no database. It runs its own transaction, nested inside the caller's
        /// when called from Save.
        /// </summary>
        static ObjectId CreateAttribute(ObjectId idBlkRec, string tag, string prompt)
        {
            ObjectId idAttDef = ObjectId.Null;

            Database db = idBlkRec.Database;
            if (null == db)
            {
                return idAttDef;
            }

            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord br = t.GetObject( idBlkRec, OpenMode.ForRead, false, true) as BlockTableRecord;

                //  BlockTableRecord内にある Entity の中から、指定したタグの AttributeDefinition を取得
                List<AttributeDefinition> attrs = new List<AttributeDefinition>();

                foreach (ObjectId id in br)
                {
                    if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
                    {
                        attrs.Add(t.GetObject( id, OpenMode.ForRead, false, true) as AttributeDefinition);
                    }
                }
                var attDef = attrs.FirstOrDefault(a => string.Compare(a.Tag, tag, true) == 0);

                if (null == attDef)
                {
                    // The record was opened for read, so it must be upgraded before a new entity
                    // can be appended.
                    br.UpgradeOpen();
                    // The new definition has an empty default value; its position is then moved to
                    // (0, 1, 0) with a text height of 20.
                    attDef = new AttributeDefinition( new Point3d(0, 0, 0), "", tag, prompt, db.Textstyle);
                    attDef.Position = new Point3d(0, 1, 0);
                    attDef.Height = 20;

                    idAttDef = br.AppendEntity( attDef);
                    t.AddNewlyCreatedDBObject((DBObject)attDef, true);
                    // Only this branch changes anything, so the lookup branch simply disposes the
                    // transaction without commit.
                    t.Commit();
                }
                else
                {
                    idAttDef = attDef.ObjectId;
                }
            }
            return idAttDef;
        }

        #endregion 永続化メソッド


        /// <summary>
        /// 文字列化 (デバッグ用)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds a bracketed face prefix followed by the name. For example, Face eFront with a
            // real parent and Name "A" gives "[正]A". A face not listed in the switch adds no
            // prefix.
            string faceStr = string.Empty;

            switch (Face)
            {
              case CabinetShape.eFace.eFront:
                 faceStr = "[正]";
                break;
              case CabinetShape.eFace.eRight:                
                 faceStr = "[右]";
                 break;
              case CabinetShape.eFace.eLeft:
                faceStr = "[左]";
                break;
              case CabinetShape.eFace.eDoor:                
                 faceStr = "[扉]";
                 break;
              case CabinetShape.eFace.eDoorTop:                
                 faceStr = "[表]";
                 break;               
            }

            // Without a real cabinet the face has no meaning, so only the name is returned.
            if (null == Parent || Parent.IsDummy)
            {
                faceStr = string.Empty;
            }
            
            return faceStr + this.Name;
        }

        /// <summary>
        /// 係る EVNETO 部材を構成する図形情報のリストを返す
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public List<ObjectId> GetObjects(Database db)
        {
            // id を持つオブジェクトが内包する図形情報
            var ret = new List<ObjectId>();

            // A missing database or an empty Handle yields an empty list, not null.
            if (null == db || string.IsNullOrEmpty(this.Handle))
            {
                return ret;
            }

            var idBlk = DwgInfoUtils.ToObjectId(db, this.Handle);
            using (var t = db.TransactionManager.StartTransaction())
            {
                // A handle that does not resolve to a block reference returns the empty list.
                var br = t.GetObject(idBlk, OpenMode.ForRead,false,true) as BlockReference;
                if (null == br)
                {
                    return ret;
                }
                var blkRec = t.GetObject( br.BlockTableRecord, OpenMode.ForRead, false, true) as BlockTableRecord;

                // Collects the IDs of every entity in the referenced block definition, not the
                // reference itself, so attribute references on the reference are not included.
                foreach( ObjectId id in blkRec )
                {
                    ret.Add( id );
                }
            }
            return ret;
        }
    }
}
