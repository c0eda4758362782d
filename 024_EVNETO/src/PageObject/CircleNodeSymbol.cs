/*
 * Places and maintains a page-node marker block on the NODE layer. CreateSymbol copies the block
 * from a template drawing in the project template directory, sets its insertion point through a
 * callback, writes its extended data and reloads it. The extended data holds the class name and an
 * integer 0. AppLoad accepts blocks with no stored version or with the current version string,
 * reads the base data and caches the block insertion point for GetPosition. SetPosition moves the
 * block itself, but the cached position only changes when AppLoad runs again.
 */
using System.IO;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;

namespace EVNETO.PageObject
{
    /// <summary>
    /// ページーノードシンボルクラス
    /// ページーノードを表すシンボルブロックを管理するクラス
    /// </summary>
    /// <remarks> シンボルが持っているブロック．位置は変更できるが，拡大縮小回転不可 </remarks>
    public class CircleNodeSymbol : Symbol
    {
        /// <summary>
        /// Relative path, combined with the project template directory in CreateSymbol.
        /// </summary>
        private const string templateDwgPath = @"DWG\CircleNode.dwg";
        public const string LayerNode = "NODE";
        /// <summary>
        /// Filled only by InternalAppLoad, so it stays at its default until a load succeeds.
        /// </summary>
        private Point3d _position;    // 挿入座標



        /// <summary>
        /// 図記号を生成する。
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">挿入先座標系</param>
        /// <param name="pos">挿入座標</param>
        /// <returns>図記号オブジェクト</returns>
        public static CircleNodeSymbol CreateSymbol(Transaction tran, Database db, Matrix3d cs, Point3d pos)
        {
            SystemManager.Instance.LOGGER.Info("CircleNodeSymbol生成処理開始");

            // 図記号図面から図記号をコピーする。
            string dwgFileName = SystemManager.Instance.ProjectTreeManager.GetTemplateDir();
            // Path.Combine appends the relative template path to the template directory.
            dwgFileName = Path.Combine(dwgFileName, templateDwgPath);

            // レイヤー作成
            DwgInfoUtils.CreateLayer(tran, db, LayerNode);

            // コールバック
            var initializeNew = (BlockReference block, ObjectId objId) =>
            {
                // The callback puts the new block reference at the requested insertion point.
                block.Position = pos;
            };

            // Wraps whatever CreateSymbolFromDwg returns for the copied block; AppSave and AppLoad
            // below need this wrapped symbol.
            var symbol = new CircleNodeSymbol(DwgInfoUtils.CreateSymbolFromDwg(tran, db, cs, dwgFileName, initializeNew, true));

            // 拡張属性を保存する
            symbol.AppSave(tran, db);

            // データ再読込
            symbol.AppLoad(tran, db);

            // The handle is logged after the reload, so it reflects the loaded state.
            SystemManager.Instance.LOGGER.InfoFormat("CircleNodeSymbol生成処理終了 : handle={0}", symbol.Handle);
            return symbol;
        }



        #region 「Symbolクラス」実装
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CircleNodeSymbol()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objId">シンボルブロックのオブジェクトID</param>
        public CircleNodeSymbol(ObjectId objId)
            : base(objId)
        {
        }

        public CircleNodeSymbol(string handle)
            : base(handle)
        {

        }

        /// <summary>
        /// 拡張属性をオブジェクトに設定する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        public override bool AppSave(Transaction tran, Database db)
        {
            // The version string is set before saving so that InternalAppSave writes it; AppLoad
            // accepts only this value or an empty version.
            CurrentVersion = "2015060501";
            return InternalAppSave(tran, db, CreateXData());
        }


        /// <summary>
        /// 拡張属性(XDATA)を作成する
        /// </summary>
        /// <returns>XDATA</returns>
        protected override ResultBuffer CreateXData()
        {
            // Entry order is the type name first, then an integer 0; ParseXData returns true for
            // every value, so nothing beyond the base data is read back.
            ResultBuffer buff = new ResultBuffer();

            // シンボル種別
            XDataUtility.Add(buff, DxfCode.ExtendedDataAsciiString, GetType().Name);

            // 将来拡張用
            XDataUtility.Add(buff, DxfCode.ExtendedDataInt32, 0);

            return buff;
        }


        /// <summary>
        /// オブジェクトから拡張属性をすべて取得する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        public override bool AppLoad(Transaction tran, Database db)
        {
            // An invalid object fails before anything is opened.
            if (!IsValid(db))
            {
                return false;
            }

            var obj = GetDBObject(tran, db, OpenMode.ForRead);

            bool ret = false;

            string version = GetVersion(obj);
            switch (version)
            {
                // A block with no stored version loads the same way as one with the current
                // version.
                case "":            // はじめて
                case "2015060501":  // 今のバージョン２
                    ret = this.InternalAppLoad(obj);
                    break;
                default:            // 不正なバージョン
                    // Any other version is logged and rejected, and the cached position keeps its
                    // previous value.
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return false;
            }
            return ret;

        }


        /// <summary>
        /// 図記号から拡張データを読み込む
        /// </summary>
        /// <param name="obj">図記号</param>
        /// <returns>処理結果(true:成功 false:失敗)</returns>
        private bool InternalAppLoad(DBObject obj)
        {
            // 基底クラスの読込
            if (!InternalAppLoad(obj, GetType().Name))
            {
                return false;
            }

            // シンボルクラスのプロパティを設定
            BlockReference blockRef = obj as BlockReference;
            // Only a block reference has an insertion point, so any other object type fails the
            // load.
            if (blockRef == null)
            {
                return false;
            }

            // ブロックの挿入位置
            _position = blockRef.Position;

            return true;
        }
        #endregion



        #region 「固有クラス」実装

        /// <summary>
        /// 各XDATA値を設定する
        /// </summary>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="index">出現位置</param>
        /// <param name="value">データ</param>
        /// <returns>true:設定成功(使用済み値) false:設定失敗-処理中断(未使用値)</returns>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            // Every value is reported as consumed, so parsing never stops early.
            return true;
        }

        /// <summary>
        /// ブロックの移動
        /// </summary>
        /// <param name="blockRef">ブロックリファレンス</param>
        /// <param name="dr">移動ベクトル</param>
        private void InternalMove(BlockReference blockRef, Vector3d dr)
        {
            // カレントスペースの配置ノードを更新するのでUpgradeOpenする
            blockRef.UpgradeOpen();

            // 挿入位置を更新
            blockRef.TransformBy(Matrix3d.Displacement(dr));

            // DowngradeOpenしておく
            blockRef.DowngradeOpen();
        }

        /// <summary>
        /// シンボルの挿入位置を指定する
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="pos">位置</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        public bool SetPosition(Transaction tran, Database db, Point3d pos)
        {
            var blockRef = this.GetBlockReference(tran, db);
            // Fails without moving anything when no block reference can be obtained.
            if (blockRef == null)
            {
                return false;
            }

            // 移動
            var dr = pos - blockRef.Position;
            // The move is a displacement from the current insertion point; e.g. a block at (10,5)
            // moved to (12,5) gets dr = (2,0). GetPosition still returns the old point until
            // AppLoad.
            this.InternalMove(blockRef, dr);

            return true;
        }

        /// <summary>
        /// ページーノードの位置を取得する。
        /// </summary>
        /// <returns>位置</returns>
        public Point3d GetPosition()
        {
            // Returns the value cached by the last successful AppLoad, not the live block
            // position.
            return this._position;
        }
        #endregion

    }
}
