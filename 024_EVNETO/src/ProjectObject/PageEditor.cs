/*
 * Edits an existing page node. IsValid accepts only a selected Page node. Create then reads the
 * title-block attributes from the drawing into the PageNode, from the live document if it is open
 * or from the DWG file if not, and shows the PageSetting form through InternalCreate. When the
 * user confirms, it updates the tree, writes the attributes back into the drawing, rescales report
 * blocks and raises a page-changed notification. Each drawing edit unlocks layers first and locks
 * them again before its transaction commits. SyncDocumentZuwaku is a static helper that pushes
 * page and project values into every title block of an open document and saves it.
 */
using Itjp.Ijcad.ApplicationServices.Core;
using EVNETO.Cabinet;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.DBManager;
using EVNETO.GUI;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using System.IO;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.EditorInput;
using System.ComponentModel;
using System.Windows.Forms;
using wae = Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.ProjectObject
{
	/// <summary>
	/// ページノードの編集クラス
	/// </summary>
	public class PageEditor : NodeEditor
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="node">編集するノード情報</param>
		public PageEditor(NodeId node) : base(node) {
        }

		#endregion


		#region 非公開メソッド

		/// <summary>
		/// ページ操作が可能か判定する
		/// </summary>
		/// <returns>可能であればtrue</returns>
		protected override bool IsValid()
		{
			// The base check is given the same message text as the type check below, so both
			// failures read the same to the user.
			if (!IsValidNode("ページを選択して下さい。"))
			{
				return false;
			}

			// Projects and folders are rejected here, so only pages reach Create.
			if (_curNode.Id.Type != NodeId.NodeObjectType.Page)
			{
				Message.Error("ページを選択して下さい。");
				return false;
			}
			return true;
		}

		/// <summary>
		/// ページの新規作成
		/// </summary>
		/// <param name="tail">追加ラベル</param>
		/// <returns>成功則true</returns>
		protected override bool Create(string tail)
		{
			// _curNode should be a PageNode whenever its Id says Page. A mismatch is logged as
			// fatal and editing stops before any form is shown.
			PageNode page = _curNode as PageNode;
			if (page is null)
			{
				SystemManager.Instance.LOGGER.FatalFormat("カレントノードがページでない。 ID={0}:TypeE={1}", _curNode.Id.Id, _curNode.Id.GetType().Name);
				return false;
			}

			// 図面から属性を取得
			GetDrawingAtter(page);

			// The tree view item is needed to relabel it after a successful update. Without it
			// nothing is edited.
			TreeNode tn = GetTreeNode(_tvNode);
			if (tn is null)
			{
				return false;
			}

			// The form edits the same page object that was just filled from the drawing, so the
			// drawing's current title-block values become the form's initial values.
			PageSetting ctrl = new PageSetting(page, FormSetting.ExecMode.Edit);
			// The callback holds every commit step and returns true or false for InternalCreate.
			// The message text is the failure wording passed along with it.
			return InternalCreate(ctrl, page, "ページの作成に失敗しました。",
				(nd) =>
				{
					// 図面の属性を更新
					page = ctrl.pageNode;
					// The node update must succeed before the DWG is touched. If it fails, the
					// callback returns false and the drawing is left as it was.
					if (_manager.UpdateNode(nd))
					{
						// ツリーを書き換える
						tn.Text = nd.Name;

						// 図面に属性設定
						SetDrawingAtter(page);

						// Only an open document that is also the MDI active one is regenerated, so
						// the visible view shows the new attribute values.
						if (page.isOpened())
						{
							// 開いていてアクティブな図面であれば再描画する
							var doc = page.GetDocument();
							if (!(doc is null) && doc == Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument)
							{
								doc.Editor.Regen();
							}
						}

						// The edited node's id is recorded only after the node update has
						// succeeded.
						_createNodeId = nd.Id;

						// 図枠一括の準備
						DwgDictionaryUtils.GetDwgPlotSettingNames(page.ZuwakuPath);

						// ChangeReportScale opens its own side database rather than using db, so
						// this one only surrounds GetDatabaseFromPageNode and SetZuwakuAndScale.
						using (var db = new CadDatabase(false))
						{
							_manager.GetDatabaseFromPageNode(db, page);
							ChangeReportScale(page);
							_manager.SetZuwakuAndScale(page);
						}

						// 更新通知
						DBTreeManager.Instance.OnPageEditChanged(page);
						return true;
					}
					return false;
				});
		}


		/// <summary>
		/// 帳票機能の移植
		/// 帳票の尺度を変更
		/// </summary>
		/// <param name="page">現在のページ情報オブジェクト</param>
		protected void ChangeReportScale(PageNode page)
		{
			// Loads the page's drawing into a side database and moves and rescales every report
			// block in one transaction.
			SystemManager siMgr = SystemManager.Instance;
			using (var db = new CadDatabase(false))
			{
				Database dstDb = siMgr.ProjectTreeManager.GetDatabaseFromPageNode(db, page);
				using (Transaction transaction = dstDb.TransactionManager.StartTransaction())
				{
					try
					{
						ChangeReportScaleAndPosition(transaction, dstDb, page);
						transaction.Commit();
						siMgr.LOGGER.Info("帳票の尺度を変更");
					}
					catch (System.SystemException ex)
					{
						// Only SystemException is caught here. Any other exception type leaves
						// through the using blocks without being logged.
						siMgr.LOGGER.Error("帳票の尺度を変更に失敗：{0}", ex);
						transaction.Abort();
					}
				}
				// The save runs even after an abort, so in that case the file is written without
				// the scale changes.
				db.Save();
			}
		}

		/// <summary>
		/// 帳票情報の尺度で図面移動をする
		/// </summary>
		/// <param name="transaction">ジョブ</param>
		/// <param name="database">DB</param>
		/// <param name="page">ページ情報</param>
		protected void ChangeReportScaleAndPosition(Transaction transaction, Database database, PageNode page)
		{
			// The block table record is opened read-only. Each entity inside it is opened for
			// write one at a time below.
			BlockTableRecord ms = (BlockTableRecord)transaction.GetObject(DwgInfoUtils.GetBlockTableRecordId(database, null, false), OpenMode.ForRead);

			// Layers are unlocked so blocks on locked layers can be moved and rescaled, then
			// locked again after the loop.
			ZuwakuFactory.SetLayerLock(transaction, database, false);

			foreach (ObjectId id in ms)
			{
				// The `as` cast yields null for entities that are not block references. The callee
				// checks the report XData by id before it uses the reference.
				BlockReference blockReference = transaction.GetObject(id, OpenMode.ForWrite) as BlockReference;
				InternalChangeReportScaleAndPosition(transaction, database, page, id, blockReference);
			}

			ZuwakuFactory.SetLayerLock(transaction, database, true);
		}

		/// <summary>
		/// 帳票情報の尺度で図面移動と図枠更新をする
		/// </summary>
		/// <param name="transaction">ジョブ</param>
		/// <param name="database">DB</param>
		/// <param name="page">ページ情報</param>
		/// <param name="id">当該帳票オブジェクトＩＤ</param>
		/// <param name="blockReference">当該帳票オブジェクト</param>
		protected void InternalChangeReportScaleAndPosition(Transaction transaction, Database database, PageNode page, ObjectId id, BlockReference blockReference)
		{
			bool isActualDwg = DwgInfoUtils.IsActualScale(transaction, database);
			// isInvDwgScale is true when the page is not drawn with scale.
			bool isInvDwgScale = !page.IsDrawWithScale;

			// 表図枠オブジェクトのオブジェクトID取得
			if (!ReportXData.IsReportBlock(id))
			{
				// 帳票ブロック以外は何もしない
				return;
			}

			DwgInfoUtils.ChangeBlockPositionByScale(transaction, id, page, blockReference, isActualDwg, isInvDwgScale);

			// Without drawing scale, the inverse factor is ScaleDenominator / ScaleNumerator. A
			// 1:50 page (numerator 1, denominator 50) gives 50. With drawing scale the factor is
			// 1.0.
			if (isInvDwgScale)
			{
				DwgInfoUtils.ChangeBlockScaleFactorInverse(transaction, database, id, page.Id.Id, blockReference, page.ScaleDenominator / page.ScaleNumerator);
			}
			else
			{
				DwgInfoUtils.ChangeBlockScaleFactorInverse(transaction, database, id, page.Id.Id, blockReference, 1.0);
			}

			SystemManager.Instance.LOGGER.Info("帳票の尺度を変更");
		}

		/// <summary>
		/// 図面から図枠属性を取得する
		/// </summary>
		/// <param name="page">ページ情報</param>
		protected void GetDrawingAtter(PageNode page)
		{
			// An open page is read from its live document database. A closed page is read from the
			// DWG file on disk.
			if (page.isOpened())
			{
				SystemManager.Instance.LOGGER.Debug("開いている図面の処理");
				GetDrawingAtterOpenDwg(page);
			}
			else
			{
				SystemManager.Instance.LOGGER.Debug("閉じている図面の処理");
				GetDrawingAtterCloseDwg(page);
			}
		}

		/// <summary>
		/// 開いている図面から図枠属性を取得する
		/// </summary>
		/// <param name="page">ページ情報</param>
		protected void GetDrawingAtterOpenDwg(PageNode page)
		{
			var doc = page.GetDocument();
			if (doc is null)
			{
				SystemManager.Instance.LOGGER.ErrorFormat("ドキュメントが取得出来なかった。ページ={0}", page.Name);
				return;
			}
			// The document is made active before its database and editor are read.
			wae.Core.Application.DocumentManager.MdiActiveDocument = doc;
			var db = doc.Database;
			var editor = doc.Editor;

			var zwk = new ZuwakuFactory();
			var zwkList = new List<TitleBlockInfo>();
			using (var transaction = doc.TransactionManager.StartTransaction())
			{
				try
				{
					// If reading throws, the transaction is aborted and zwkList stays empty, so
					// the page keeps its current values.
					zwkList.AddRange(zwk.GetZuwakuAttrAll(transaction, db, editor));
					transaction.Commit();
				}
				catch (System.Exception ex)
				{
					transaction.Abort();
					SystemManager.Instance.LOGGER.Error(ex);
				}
			}
			if (zwkList.Count > 0)
			{
				// 図枠未対応項目の取得
				GetZuwakuData(zwk, zwkList, page);
			}
		}

		/// <summary>
		/// 閉じている図面から図枠属性を取得する
		/// </summary>
		/// <param name="page">ページ情報</param>
		protected void GetDrawingAtterCloseDwg(PageNode page)
		{
			using (var db = new CadDatabase(false))
			{
				// The closed drawing is read with FileShare.Write and an empty password.
				db.ReadDwgFile(page.GetDwgFullPath(), FileShare.Write, true, "");
				var zwk = new ZuwakuFactory();
				var zwkList = new List<TitleBlockInfo>();
				using (var transaction = db.StartTransaction())
				{
					try
					{
						zwkList.AddRange(zwk.GetZuwakuAttrAll(transaction, db));
						transaction.Commit();
					}
					catch (System.Exception ex)
					{
						transaction.Abort();
						SystemManager.Instance.LOGGER.Error(ex);
					}
				}
				if (zwkList.Count > 0)
				{
					// 図枠未対応項目の取得
					GetZuwakuData(zwk, zwkList, page);
				}
			}
		}

		/// <summary>
		/// 取得した図枠データから、図枠にない情報を取得する。
		/// </summary>
		/// <param name="zwkFact">図枠設定操作クラス（ここからページ情報を取得する）</param>
		/// <param name="ary">図枠リスト</param>
		/// <param name="page">ページ情報</param>
		protected void GetZuwakuData(ZuwakuFactory zwkFact, List<TitleBlockInfo> ary, PageNode page)
		{
			// Looks up the attribute whose Tag matches and copies its text into a page field
			// chosen by table index. A missing tag leaves the field unchanged, and so does scale
			// text that does not parse as a double, such as "1/50".
			Action<TitleBlockInfo, int> procAction =
				(att, idx) =>
				{
					var item = ary.Find(r => r.Tag == att.Tag);
					if (item == null)
					{
						return;
					}
					switch (idx)
					{
					case (int)TitleBlockFactory.TABLE_PROPERTY.INT_SCALE_N:
						if (double.TryParse(item.TextString, out var value1))
						{
							page.ScaleNumerator = value1;
						}
						break;
					case (int)TitleBlockFactory.TABLE_PROPERTY.INT_SCALE_D:
						if (double.TryParse(item.TextString, out var value2))
						{
							page.ScaleDenominator = value2;
						}
						break;
					case (int)TitleBlockFactory.TABLE_PROPERTY.INT_PAGENAME:
						page.Description = item.TextString;
						break;
					case (int)TitleBlockFactory.TABLE_PROPERTY.INT_LOCATIONNO:
						page.Location = item.TextString;
						break;
					}
				};
			// Copies the matching attribute text into page.Info.InfoList at the index given by
			// SetPageValue.
			Action<TitleBlockInfo, int> procInfoAction =
				(att, idx) =>
				{
					var item = ary.Find(r => r.Tag == att.Tag);
					if (item == null)
					{
						return;
					}
					page.Info.InfoList[idx] = item.TextString;
				};

			TitleBlockFactory tblock = new TitleBlockFactory();
			zwkFact.SetPageValue(tblock, page, procAction, procInfoAction);
		}

		/// <summary>
		/// 図面への属性の設定
		/// </summary>
		/// <param name="page">ページデータ</param>
		public void SetDrawingAtter(PageNode page)
		{
			// The DWG file is opened through DWGFileEditor. Close gets the commit flag, so the
			// editor knows whether the transaction was committed.
			using (var e = new DWGFileEditor(page.GetDwgFullPath()))
			{
				e.Open(true);

				bool commit = false;
				var db = e.Db;
				using (Transaction transaction = db.TransactionManager.StartTransaction())
				{
					try
					{
						ProjectNode pjt = null;
						{
							// 親のプロジェクト情報をDBから読込む必要がある
							pjt = page.Id.GetParentProjectId().GetObject() as ProjectNode;
							// A page whose project cannot be loaded throws. The catch below aborts
							// the transaction, so nothing is written.
							if (pjt == null)
							{
								throw new InvalidOperationException(string.Format("ページからプロジェクトが取得できない。[{0}:{1}]", page.Id.Id, page.Name));
							}
						}

						ZuwakuFactory factory = new ZuwakuFactory();
						IList<ZuwakuSymbol> list = factory.GetAllZuwaku(transaction, db);
						ZuwakuFactory.SetLayerLock(transaction, db, false);
						// Every title block in the drawing is updated from both the page and its
						// project.
						foreach (ZuwakuSymbol zwk in list)
						{
							factory.UpateAttribute(transaction, db, zwk, page, pjt);
						}
						ZuwakuFactory.SetLayerLock(transaction, db, true);

						// 尺度保存
						double scale = page.ScaleNumerator / page.ScaleDenominator;

						// The stored scale is numerator/denominator, so 1:50 gives 0.02. If
						// storing it fails, the user is warned but the attribute changes are still
						// committed.
						if (!(CabinetManager.SetShapeScale(transaction, db, page.Id.Id, scale)))
						{
							SystemManager.Instance.LOGGER.Error("尺度取得に失敗");
							Message.Error("DBの尺度の値が不正のため、尺度変更を行いませんでした。\nページ設定から尺度を再設定してください。");
						}
					
						transaction.Commit();
						commit = true;
					}
					catch (System.Exception ex)
					{
						transaction.Abort();
						SystemManager.Instance.LOGGER.Error(ex);
					}
				}

				// commit is true only when Commit ran without an exception.
				e.Close(commit);
			}
		}
		/// <summary>
		/// 図枠の属性を同期
		/// </summary>
		public static void SyncDocumentZuwaku(Document doc)
		{
			// Null documents and documents with no page id (negative, such as an unnamed drawing)
			// are skipped.
			if (doc is null)
			{
				return;
			}
			var db = doc.Database;

			// 未編集状態（名前無し）の場合は処理しない
			long pageId = ProjectUtility.GetPageNodeId(doc);
			if (pageId < 0)
			{
				return;
			}

			// The document is locked because an open document's database is being modified.
			using (doc.LockDocument())
			{
				using (var transaction = db.TransactionManager.StartTransaction())
				{
					try
					{
						var page = SystemManager.Instance.ProjectTreeManager.GetPageNode(doc);
						if(page is null)
						{
							return;
						}
						// Returning inside the using disposes the transaction without a commit,
						// and the method ends before the save.
						var pjt = page.Id.GetParentProjectId().GetObject() as ProjectNode;
						if (pjt is null)
						{
							return;
						}

						// 図枠属性を同期させる
						var zwk = new ZuwakuFactory();
						IList<ZuwakuSymbol> list = zwk.GetAllZuwaku(transaction, db);
						ZuwakuFactory.SetLayerLock(transaction, db, false);

						foreach (ZuwakuSymbol zwkSym in list)
						{
							zwk.UpateAttribute(transaction, db, zwkSym, page, pjt);
							// Unlike SetDrawingAtter, each symbol is also saved through AppSave.
							zwkSym.AppSave(transaction, db);
						}

						ZuwakuFactory.SetLayerLock(transaction, db, true);
						transaction.Commit();
					}
					catch (System.Exception ex)
					{
						transaction.Abort();
						SystemManager.Instance.LOGGER.Error("図枠の属性同期でエラー", ex);
						// 変化がないので処理しない
						return;
					}
				}
			}
			// This line is reached only after a successful commit, because every failure path
			// returns earlier.
			DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
			try
			{
				// A failed regen is ignored, since the data has already been saved.
				doc.Editor.Regen();

			}
			catch
			{
				// 上手く行かなくても、それほど問題ない
			}

		}

		#endregion
	}
}
