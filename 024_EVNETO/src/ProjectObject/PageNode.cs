/*
 * Represents a project-tree page backed by one DWG file. DwgPath builds the file's path relative
 * to the project: the file sits at the project root, under the parent folder's RelationPath, or in
 * a fixed removed area when JogaiFlg is set. GetDwgFullPath prefixes the project folder. Save,
 * Load and Update call BaseNode first and then the CONF_StylePage row, which holds kind, scale
 * numerator and denominator, page number, location and title-block path. Save also creates the DWG
 * by copying a template or a copy source first. Open, Save, CloseAndDiscard and GetDocument find
 * the drawing by its full path, and UpdateName is refused while the drawing is open.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using System;
using System.Data;
using System.IO;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;

namespace EVNETO.ProjectObject
{
	/// <summary>
	/// ページノード
	/// </summary>
	public class PageNode : BaseNode
	{
		#region 非公開定数

		/// <summary>
		/// Templateを作成するフォルダ
		/// </summary>
		private const string dirTemplateDwg = "DWG";
		/// <summary>
		/// Templateのファイル名
		/// </summary>
		private const string fileTemplateDwg = "Template.dwg";

		#endregion

		#region 公開定数
		/// <summary>
		/// dwg拡張子
		/// </summary>
		public const string DwgExtend = ".dwg";
		/// <summary>
		/// 現在のバージョン
		/// </summary>
		public const string CurrentVersion = "2015060501";

		#endregion

		#region 公開プロパティ

		/// <summary>
		/// dwgファイルのパス
		/// </summary>
		public string DwgPath 
		{
			get
			{
				// A page without a parent has no path and yields null.
				NodeId parent = Id.Parent;
				if (parent == null)
				{
					return null;
				}

				if (JogaiFlg)
				{
					// Removed pages map to a name built from id and name, e.g. id 12, name "P1"
					// gives "__removed__\12.P1..removed".
					return Path.Combine("__removed__", $"{Id.Id}.{Id.Name}..removed");
				}

				NodeId.NodeObjectType pType = parent.Type;
				// The file name is the page name plus .dwg. Directly under a project it sits at
				// the project root.
				string filename = Name + DwgExtend;

				if (pType == NodeId.NodeObjectType.Project)
				{
					return filename;
				}
				else
				{
					// Under a folder, the folder's RelationPath is prefixed, e.g. "Sub" and
					// "A.dwg" give "Sub\A.dwg". The cast assumes a non-project parent loads as a
					// FolderNode.
					string path = (parent.GetObject() as FolderNode).RelationPath;
					return Path.Combine(path, filename);
				}

			}
		}

		/// <summary>
		/// 図面種別
		/// </summary>
		public long KindID = -1;

		/// <summary>
		/// 分子
		/// </summary>
		public double ScaleNumerator = 1.0;

		/// <summary>
		/// 分母
		/// </summary>
		public double ScaleDenominator = 1.0;

		/// <summary>
		/// 現尺度で印刷するか
		/// </summary>
		public bool IsDrawWithScale = true;

		/// <summary>
		/// ページ番号
		/// </summary>
		public int PageNumber = 1;

		/// <summary>
		/// ロケーション
		/// </summary>
		public string Location = "";

		/// <summary>
		/// 変更前ロケーション
		/// </summary>
		public string OldLocation = "";

		/// <summary>
		/// 利用する図枠
		/// </summary>
		public string ZuwakuPath = "";

		/// <summary>
		/// 利用する図枠（フルパス）
		/// </summary>
		public string ZuwakuFullPath = "";

		/// <summary>
		/// 図面コピー時にコピー元パスを取っておく
		/// </summary>
		public string copyPath = "";

		/// <summary>
		/// 前回の尺度比
		/// </summary>
		public double LastScaleRatio = 1.0;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageNode() : base()
		{
			// A new page gets a Page-typed NodeId with Id -1, an empty name and no parent until it
			// is filled in.
			Id = new NodeId { Type = NodeId.NodeObjectType.Page };
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="node">元びとなるオブジェクト</param>
		public PageNode(PageNode node) : base(node)
		{
			// IsDrawWithScale, OldLocation, ZuwakuFullPath, copyPath and LastScaleRatio are not
			// copied and keep their defaults.
			ScaleNumerator = node.ScaleNumerator;
			ScaleDenominator = node.ScaleDenominator;
			PageNumber = node.PageNumber;
			Location = node.Location;
			ZuwakuPath = node.ZuwakuPath;
			KindID = node.KindID;
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// dwgファイルのフルパスを取得する
		/// </summary>
		/// <returns>フルパス</returns>
		public string GetDwgFullPath()
		{
			// The full path is the project folder joined with DwgPath, so the page must have a
			// project ancestor.
			ProjectNode pjt = Id.GetParentProjectId().GetObject() as ProjectNode;
			return Path.Combine(pjt.Folder, DwgPath);
		}

		/// <summary>
		/// プロジェクトDBからIDを取得する
		/// </summary>
		/// <param name="db">プロジェクトDB</param>
		/// <returns>成功すればtrue</returns>
		public bool GetNodeId(DBConnection db, string pageName)
		{
			// Only non-excluded rows of this node's kind with the escaped name match. On success
			// Id.Id and Id.Name are set, while Parent is left as it was.
			string sql = string.Format("SELECT NodeId FROM CONF_ProjectTree WHERE NodeName = '{0}' AND Kind = {1} AND JogaiFlg=0;", pageName?.EscapeSql(), (int)Id.Type);
			SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
			DataTable dt = db.ExecuteNonExcp(sql);
			if(dt is null || dt.Rows.Count == 0)
			{
				return false;
			}
			// When several rows share the name, the first returned row wins.
			Id.Id = dt.Rows[0].Field<long>("NodeId");
			Id.Name = pageName;
			return true;
		}

		/// <summary>
		/// プロジェクトDBから除外DBでノードIDを取得する
		/// </summary>
		/// <param name="db">プロジェクトDB</param>
		/// <param name="nodeId">取得ID</param>
		/// <returns>成功すればtrue</returns>
		public bool GetJogaiNodeId(DBConnection db, long nodeId)
		{
			// Reads an excluded page row by id. Id is then rebuilt with a new Project-typed parent
			// taken from ParentNodeId; that parent's name stays empty.
			string sql = string.Format("SELECT NodeId, NodeName, ParentNodeId FROM CONF_ProjectTree WHERE NodeId = '{0}' AND Kind = 2 AND JogaiFlg=1", nodeId);
			SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
			DataTable dt = db.ExecuteNonExcp(sql);
			if (dt is null || dt.Rows.Count == 0)
			{
				return false;
			}
			Id.Parent = new NodeId();
			Id.Parent.Type = NodeId.NodeObjectType.Project;
			Id.Parent.Id = dt.Rows[0].Field<long>("ParentNodeId");
			Id.Id = dt.Rows[0].Field<long>("NodeId");
			Id.Name = dt.Rows[0].Field<string>("NodeName");
			return true;
		}

		/// <summary>
		/// 物理削除する
		/// </summary>
		/// <returns>成功すればtrue</returns>
		public override bool InternalDelete()
		{
			try
			{
				// Only IOException is caught and turned into false. Other exceptions from the
				// delete propagate.
				File.Delete(GetDwgFullPath());
			}
			catch (IOException ex)
			{
				SystemManager.Instance.LOGGER.ErrorFormat("ファイルの削除に失敗。{0}:{1}", GetDwgFullPath(), ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 内部処理で物理削除する
		/// </summary>
		/// <returns>成功すればtrue</returns>
		public override bool InternalRemove()
		{
			// 実ファイルは残しておく
			return true;
		}

		/// <summary>
		/// 内部処理専用のコピー
		/// </summary>
		/// <param name="db">プロジェクトDB</param>
		/// <param name="fromDwgPath">コピー元DWG</param>
		public void InternalCopy(DBConnection db, string fromDwgPath)
		{
			SystemManager.Instance.LOGGER.Info("Start");
			// An existing destination file stops the copy before any DB row is inserted.
			if (File.Exists(GetDwgFullPath()))
			{
				SystemManager.Instance.LOGGER.FatalFormat("同名のファイルが存在した。{0}", GetDwgFullPath());
				throw new InvalidOperationException("同名のファイルが存在します。");
			}

			// 親ディレクトリ・ページ情報更新
			InsertProjectTreeDb(db);
			// アトリビュート更新
			InsertAttributeDB(db, Info);
			// 行番線更新
			InsertStyleLineNumberDB(db);
			// 表種生地更新
			InsertSytleTypeDB(db);
			// 結線図更新
			InsertStyleContactTableDB(db);
			// Symbol更新
			InsertStyleSymbolDB(db);
			// ページ更新
			InsertPageDB(db);

			// DWG物理ファイル更新
			SystemManager.Instance.LOGGER.DebugFormat("DWGファイルのコピー [{0}]→[{1}]", fromDwgPath, GetDwgFullPath());
			// The DWG is copied only after all DB inserts have run.
			File.Copy(fromDwgPath, GetDwgFullPath());
			SystemManager.Instance.LOGGER.Info("End");
		}

		/// <summary>
		/// ドキュメントを開いている状態か判定する
		/// </summary>
		/// <returns>開いていればtrue</returns>
		public override bool isOpened()
		{
			// The page counts as open when a document matching its full path is found.
			if (GetDocument() is null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 図面を開く
		/// </summary>
		/// <returns>成功すればtrue</returns>
		public Document Open()
		{
			string path = GetDwgFullPath();
			// A missing file returns null before any open document is searched.
			if (!File.Exists(path))
			{
				SystemManager.Instance.LOGGER.FatalFormat("DWGファイルが存在しない。 {0}", path);
				return null;
			}

			// 開いている図面が含まれているか？
			var doc = GetDocument();
			// An already open drawing is activated and returned, so it is never opened a second
			// time.
			if (doc != null)
			{
				// 開いている図面をCurrentに設定する
				SystemManager.Instance.LOGGER.DebugFormat("既に開かれているので、カレントに設定する。 {0}", doc.Name);
				Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = doc;
				return doc;
			}

			var docs = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager;

			SystemManager.Instance.LOGGER.DebugFormat("DWGを開く。 {0}", path);
			// The drawing is opened with the read-only flag false.
			doc = docs.Open(path, false);

			if (!(doc is null))
			{
				// 開いた図面をカレントに設定する
				SystemManager.Instance.LOGGER.DebugFormat("開いた図面をカレントに設定する。 {0}", doc.Name);
				docs.MdiActiveDocument = doc;

				// An empty version or CurrentVersion is accepted. Any other value is only logged,
				// and the document is still returned.
				string ver = DwgDictionaryUtils.LoadFileInfoDictionary(doc.Database);
				switch (ver)
				{
				case "":
				case CurrentVersion:
					// 正しい値
					break;
				default:
					SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", ver);
					break;
				}
			}
			return doc;
		}

		/// <summary>
		/// 図面を閉じる（更新せずに破棄して閉じる）
		/// </summary>
		/// <returns>成功したらtrue</returns>
		public bool CloseAndDiscard()
		{
			string path = GetDwgFullPath();
			// Documents match by exact string equality of Database.Filename. Only the first match
			// is closed, and true is returned even when none matched.
			foreach (Document doc in Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager)
			{
				if (doc.Database.Filename == path)
				{
					doc.CloseAndDiscard();
					SystemManager.Instance.LOGGER.InfoFormat("「{0}」を閉じました", path);
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// 図面を保存する
		/// </summary>
		/// <returns>成功したらtrue</returns>
		public bool Save()
		{
			string path = GetDwgFullPath();
			// Saves only the first matching open document. If nothing matches, nothing is saved
			// and true is still returned.
			foreach (Document doc in Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager)
			{
				if (doc.Database.Filename == path)
				{
					DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
					SystemManager.Instance.LOGGER.InfoFormat("「{0}」を保存", path);
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// ページ情報をDBに保存する
		/// </summary>
		/// <param name="db">保存先CONF_NODE</param>
		public override void Save(DBConnection db)
		{
			// 物理ファイル生成
			CreateFile();

			// 親の情報を保存
			base.Save(db);

			// ページ固有の情報を保存
			InsertPageDB(db);
		}

		/// <summary>
		/// ページ情報をDBから読み込む
		/// </summary>
		/// <param name="db">読み込み先</param>
		public override void Load(DBConnection db)
		{
			// 親の情報を読込む
			base.Load(db);

			// ページ情報を読込む
			LoadPageDB(db);
		}

		/// <summary>
		/// オブジェクト情報をDBに更新する
		/// </summary>
		/// <param name="db">更新先DB</param>
		/// <param name="bUpdateChildren">子供の情報も更新する場合はtrue</param>
		public override void Update(DBConnection db, bool bUpdateChildren)
		{
			// シンボル情報の更新
			base.Update(db, bUpdateChildren);
			// ページ情報の更新
			UpdatePageDB(db);
		}

		/// <summary>
		/// 名称を変更する
		/// </summary>
		/// <param name="db">変更先ファイル</param>
		/// <param name="newName">変更後の名称</param>
		public override void UpdateName(DBConnection db, string newName)
		{
			// Renaming must move the DWG file too, which cannot happen while it is open.
			SystemManager.Instance.LOGGER.InfoFormat("名称の更新 [{0}] → [{1}]", Name, newName);

			// 開いている場合、編集できない
			if (isOpened())
			{
				// 開いている場合は、終了してから再度編集させる
				SystemManager.Instance.LOGGER.Error("DWGファイルが開いているため、更新できない");
				throw new System.InvalidOperationException(string.Format("{0}ファイルを閉じてください。", Name));
			}

			// ファイル名を更新する
			string old = GetDwgFullPath();
			// DwgPath is built from Name, so the old path is captured before the base rename and
			// the new path is read after it.
			base.UpdateName(db, newName);
			// ページ情報の更新
			UpdatePageDB(db);

			// ファイルを移動させて、リネーム（ちょっと２度手間だが…）
			SystemManager.Instance.LOGGER.DebugFormat("ファイル名の更新 [{0}] → [{1}]", old, GetDwgFullPath());
			// The file is moved only after both DB updates have run.
			File.Move(old, GetDwgFullPath());
		}

		#endregion

		#region 非公開メソッド

		/// <summary>
		/// 図面ファイルの作成（同名のファイルがあったら何もしない）
		/// </summary>
		/// <returns>成功したらtrue</returns>
		private bool CreateFile()
		{
			SystemManager.Instance.LOGGER.Info("Start");
			// The page needs a loaded project ancestor to locate its folder and the default
			// template.
			ProjectNode pjt = Id.GetParentProjectId().GetObject() as ProjectNode;
			if (pjt == null)
			{
				throw new System.Exception("プロジェクトがありません。");
			}

			string dst = Path.Combine(pjt.Folder, DwgPath);
			if (File.Exists(dst))
			{
				throw new System.Exception(string.Format("既に同名のDWGファイルがあります。\n[{0}]", dst));
			}
			// The project's base DWG is the source unless copyPath was set for a copy.
			string src = copyPath.Length == 0 ? pjt.GetBaseDwgPath() : copyPath;
			if (!File.Exists(src))
			{
				throw new System.Exception(string.Format("コピー元のTemplate.dwgファイルがありません。\n[{0}]", src));
			}
			SystemManager.Instance.LOGGER.DebugFormat("テンプレートファイルのコピー [{0}] → [{1}]", src, dst);
			// The copy does not overwrite, and the destination was checked just above.
			File.Copy(src, dst);
			SystemManager.Instance.LOGGER.Info("End true");
			return true;
		}

		/// <summary>
		/// ページ情報をページDBに登録する
		/// </summary>
		/// <param name="db">登録するデータベース</param>
		protected void InsertPageDB(DBConnection db)
		{
			// A null DwgPath (a page without a parent) is formatted as empty text, so SavePath is
			// stored as ''.
			string sSQL = string.Format("INSERT INTO CONF_StylePage (" +
				"NodeId, KindID, SavePath, Scale1, Scale2, PageNo, LocationNo, ZuwakuPath) VALUES (" +
				"{0}, {1}, '{2}', {3}, {4}, {5}, '{6}', '{7}')"
				, Id.Id, KindID, DwgPath?.EscapeSql(), ScaleNumerator, ScaleDenominator, PageNumber, Location.EscapeSql(), ZuwakuPath.EscapeSql());
			SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sSQL);
			db.Execute(sSQL);
		}

		/// <summary>
		/// ページ情報をDBから読込む
		/// </summary>
		/// <param name="db">読み込み先</param>
		private void LoadPageDB(DBConnection db)
		{
			string sSQL = string.Format("SELECT * FROM CONF_StylePage WHERE NodeId={0}", Id.Id);
			SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sSQL);
			DataTable dt = db.Execute(sSQL);
			// With no row, the fields keep their current values.
			if (dt.Rows.Count > 0)
			{
				KindID = dt.Rows[0].Field<long>("KindID");
				ScaleNumerator = dt.Rows[0].Field<double>("Scale1");
				ScaleDenominator = dt.Rows[0].Field<double>("Scale2");
				// PageNo is read as long and narrowed to int.
				PageNumber = (int)dt.Rows[0].Field<long>("PageNo");
				// Null columns become empty strings, so later EscapeSql calls on these fields get
				// a string.
				Location = dt.Rows[0].Field<string>("LocationNo") ?? string.Empty;
				ZuwakuPath = dt.Rows[0].Field<string>("ZuwakuPath") ?? string.Empty;

				SystemManager.Instance.LOGGER.InfoFormat("ページ情報"
					+ "   分母={0}:分子={1}:ページ番号={2}:ファイル名={3}:ロケーション={4}:図枠パス={5}:図面種別={6}"
					, ScaleDenominator, ScaleNumerator, PageNumber, DwgPath, Location, ZuwakuPath, KindID);
			}
		}

		/// <summary>
		/// ページ情報をDBに保存する
		/// </summary>
		/// <param name="db">保存先CONF_NODE</param>
		private void UpdatePageDB(DBConnection db)
		{
			// Writes the same columns as InsertPageDB, keyed by NodeId.
			string sSQL = string.Format("UPDATE CONF_StylePage SET SavePath='{0}', Scale1={1}, Scale2={2}, PageNo={3}," +
				" LocationNo='{4}', ZuwakuPath='{5}', KindID={6} WHERE NodeId={7} "
				, DwgPath?.EscapeSql(), ScaleNumerator, ScaleDenominator, PageNumber, Location.EscapeSql(), ZuwakuPath.EscapeSql(), KindID, Id.Id);
			SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sSQL);
			db.Execute(sSQL);
		}

		/// <summary>
		/// ドキュメントを取得する
		/// </summary>
		/// <returns>オブジェクト</returns>
		public Document GetDocument()
		{
			// Any open document whose path matches GetDwgFullPath is returned.
			return DwgInfoUtils.GetDocument(GetDwgFullPath());
		}

		#endregion
	}
}
