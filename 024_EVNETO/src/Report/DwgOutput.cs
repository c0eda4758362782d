/*
 * Builds report output in a CAD drawing from a form-only DWG. GetFormDictionaryInfo reads the form
 * dictionary from a side database. InsertFormDwg inserts the DWG as a block reference, explodes it
 * into the target database and passes each entity to SortingEntity, which fills InsertFormDwgData
 * with title-frame ids, clone ids, table and single attribute fields, and a polyline extent. The
 * copy methods clone listed entities into a block record such as one made by GetCreateBlockRecord,
 * and InsertReportBlock places a named block in model space with attribute references. All methods
 * except GetFormDictionaryInfo work inside the caller's transaction.
 */
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using System;
using System.IO;
using System.Text.RegularExpressions;


namespace EVNETO.Report
{
	/// <summary>
	/// DWGに出力する関数クラス
	/// </summary>
	public static class DwgOutput
	{
		// テーブル属性のタグがセットされている属性定義は格子状に出力する
		private static readonly Regex regexTableAttribute = new Regex(".+_[0-9]+$");

		/// <summary>
		/// フォーム専用DWGから帳票フォーム辞書情報を返す
		/// </summary>
		public static ReportFormInfo GetFormDictionaryInfo(string dwgPath)
		{
			ReportFormInfo retData = null;

			using (CadDatabase db = new CadDatabase(false))
			{
				// The file is opened with FileShare.Read and an empty password.
				db.ReadDwgFile(dwgPath, FileShare.Read, true, "");

				using (Transaction tr = db.StartTransaction())
				{
					try
					{
						retData = DwgDictionaryUtils.LoadReportFormDictionary(db.Database);
						tr.Commit();
					}
					catch
					{
						// The transaction is aborted and the exception rethrown, so the caller
						// never receives a partial result.
						tr.Abort();
						throw;
					}
				}
			}

			return retData;
		}

		/// <summary>
		/// 帳票フォームDWGファイルを取り込んで出力する
		/// </summary>
		public static bool InsertFormDwg(Transaction tr, Database db, string dwgPath,
										 Matrix3d coordinate, ref InsertFormDwgData data)
		{
			//フォームDWGを開いている場合はエラー
			if (DwgInfoUtils.GetDocument(dwgPath) != null)
			{
				// The form DWG must not be open as a document in the editor, otherwise insertion
				// stops with this exception.
				throw new ArgumentException(string.Format("フォームDWGを閉じて下さい。図面名:{0}", dwgPath), "dwgPath");
			}

			//図面枠（ブロック参照）をセット
			Action<BlockReference, ObjectId> convert = (br, id) =>
			{
				// This callback is passed to CreateSymbolFromDwg; for attribute definitions it
				// switches off multiline text mode.
				if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
				{
					AttributeDefinition ad = tr.GetObject(id, OpenMode.ForWrite) as AttributeDefinition;

					if (ad.IsMTextAttributeDefinition)
					{
						ad.IsMTextAttributeDefinition = false;
					}
				}
			};

			ObjectId blockReferenceId = DwgInfoUtils.CreateSymbolFromDwg(tr, db, coordinate, dwgPath, convert, true);

			// ブロック参照をバラす
			BlockReference formReference = tr.GetObject(blockReferenceId, OpenMode.ForWrite) as BlockReference;

			// If the id does not open as a block reference, data stays unchanged and the final
			// check decides the result.
			if (formReference != null)
			{
				data.BlockName = formReference.Name;

				using (DBObjectCollection explodeObjs = new DBObjectCollection())
				{
					// 挿入されたブロック参照を分解
					formReference.Explode(explodeObjs);

					// ブロック参照を削除
					formReference.Erase(true);
					formReference.Dispose();

					// If the explode produced nothing, false is returned after the reference has
					// already been erased.
					if (explodeObjs.Count <= 0)
					{
						SystemManager.Instance.LOGGER.FatalFormat("取り込むエンティティがない。[{0}]", dwgPath);
						return false;
					}

					foreach (Entity entity in explodeObjs)
					{
						// Each exploded copy is added to the database first, because SortingEntity
						// works on the database id; the in-memory entity is then disposed.
						ObjectId id = DwgInfoUtils.AddDatabaseEntity(tr, db, entity);
						// DBに追加されたエンティティを分類する
						SortingEntity(tr, db, id, ref data);

						entity.Dispose();
					}
				}
			}

			// At least one title or clone entity is required, so a form holding only attribute
			// definitions still returns false.
			if (data.AryTitleId.Count <= 0 && data.AryCloneId.Count <= 0)
			{
				SystemManager.Instance.LOGGER.FatalFormat("コピー対象のエンティティがない。[{0}]", dwgPath);
				return false;
			}

			return true;
		}

		/// <summary>
		/// ブロック画像のオブジェクトから、属性定義を選別し配置のデータを取得する。
		/// </summary>
		public static void SortingEntity(Transaction tr, Database db, ObjectId id,
										 ref InsertFormDwgData data)
		{
			Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity;

			ReportCloneSymbol cloneSymbol = new ReportCloneSymbol(id);

			// Entities that AppLoad accepts are form content; all others are treated as the title
			// frame and only have their id recorded.
			if (cloneSymbol.AppLoad(tr, db))
			{
				SystemManager.Instance.LOGGER.DebugFormat("SortingEntity : AppLoad=true : {0}", entity.GetRXClass().Name);

				// 属性定義
				AttributeDefinition ad = entity as AttributeDefinition;

				if (ad != null)
				{
					if (regexTableAttribute.Match(ad.Tag).Success)
					{
						SystemManager.Instance.LOGGER.InfoFormat("AttributeDefinition : tag={0}", ad.Tag);
						data.AryAtter.Add(new AttributeField(ad));
					}
					else
					{
						SystemManager.Instance.LOGGER.InfoFormat("AttributeDefinition（個別挿入） : tag={0}", ad.Tag);
						data.ArySingleAttr.Add(new AttributeField(ad));
					}

					// The entity was opened ForRead, so it is upgraded before the attribute
					// definition is erased, leaving only its captured field data.
					ad.UpgradeOpen();
					ad.Erase(true);
				}
				else
				{
					Polyline pl = entity as Polyline;

					if (pl != null)
					{
						// Only polylines build the extent, as a running union; for example, boxes
						// (0,0)-(10,5) and (8,2)-(20,4) give (0,0)-(20,5).
						if (data.Extent.HasValue == false)
						{
							data.Extent = pl.GeometricExtents;
						}
						else
						{
							Extents3d extent = pl.GeometricExtents;
							extent.AddExtents(data.Extent.Value);
							data.Extent = extent;
						}
					}

					// Polylines and every other non-attribute entity are kept for cloning.
					data.AryCloneId.Add(id);
				}
			}
			else
			{
				SystemManager.Instance.LOGGER.DebugFormat("SortingEntity : AppLoad=false : {0}", entity.GetRXClass().Name);

				data.AryTitleId.Add(id);
			}
		}

		/// <summary>
		/// ブロックレコードを作成してIDを返す
		/// </summary>
		public static ObjectId GetCreateBlockRecord(Transaction tr, Database db, string name)
		{
			// ブロック名を作成
			string blockName = "";
			BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
			// Suffixes start at 1 and rise until free: with FORM_1 and FORM_2 taken, name "FORM"
			// yields "FORM_3".
			int i = 1;

			do
			{
				blockName = string.Format("{0}_{1}", name, i);
				++i;
			}
			while (bt.Has(blockName));

			// ブロックレコードを作成
			bt.UpgradeOpen();
			using (BlockTableRecord btr = new BlockTableRecord())
			{
				btr.Name = blockName;
				bt.Add(btr);
				tr.AddNewlyCreatedDBObject(btr, true);
				bt.DowngradeOpen();
			}

			// The id is looked up by the name just added, after the table is back in read mode.
			return bt[blockName];
		}

		/// <summary>
		/// フォーム専用DWGのエンティティコピー
		/// （図面枠）
		/// </summary>
		public static bool CopyTitleEntity(Transaction tr, BlockTableRecord btr, ObjectIdCollection aryTitle)
		{
			// 図面枠
			foreach (ObjectId id in aryTitle)
			{
				Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity;

				// Clones keep their original coordinates, unlike CopyDataEntity, which moves them.
				using (Entity cloneEntity = entity.Clone() as Entity)
				{
					// ブロック定義にエンティティを追加
					btr.AppendEntity(cloneEntity);
					tr.AddNewlyCreatedDBObject(cloneEntity, true);
				}
			}

			return true;
		}


		/// <summary>
		/// フォーム専用DWGのエンティティコピー
		/// （サンプルデータ）
		/// </summary>
		public static bool CopyDataEntity(Transaction tr, BlockTableRecord btr, ObjectIdCollection aryData, Vector3d vectMove)
		{
			foreach (ObjectId id in aryData)
			{
				//サンプルデータ：移動
				Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity;

				// Ids that do not open as an entity are skipped.
				if (entity != null)
				{
					using (Entity cloneEntity = entity.Clone() as Entity)
					{
						// Each sample-data clone is shifted by vectMove before it is added to the
						// block definition.
						cloneEntity.TransformBy(Matrix3d.Displacement(vectMove));

						// ブロック定義にエンティティを追加
						btr.AppendEntity(cloneEntity);
						tr.AddNewlyCreatedDBObject(cloneEntity, true);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 取り込んだフォームをモデル空間に挿入する
		/// </summary>
		public static ObjectId InsertReportBlock(Transaction tr, Database db, string blockName, Matrix3d coordinate, Point3d position)
		{
			// A missing or unknown block name is logged and yields ObjectId.Null, never an
			// exception.
			if (string.IsNullOrEmpty(blockName))
			{
				SystemManager.Instance.LOGGER.Error("ブロック名が設定されていない。");
				return ObjectId.Null;
			}

			// 取り込んだフォームをモデル空間に挿入する
			BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

			if (!bt.Has(blockName))
			{
				SystemManager.Instance.LOGGER.ErrorFormat("ブロック名が存在しない。ブロック名=[{0}]", blockName);
				return ObjectId.Null;
			}

			BlockTableRecord targetBtr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
			ObjectId retId;

			using (BlockReference br = new BlockReference(position, bt[blockName]))
			{
				//実尺出力時はブロックへ尺度を設定し、実際の用紙サイズで取り込む
				ChangeReportBlockScale(tr, br);

				br.TransformBy(coordinate);
				retId = targetBtr.AppendEntity(br);
				tr.AddNewlyCreatedDBObject(br, true);

				//属性定義（転記用）
				foreach (ObjectId id in tr.GetObject(bt[blockName], OpenMode.ForRead) as BlockTableRecord)
				{
					if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
					{
						AttributeDefinition sourceAd = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;

						using (AttributeReference ar = new AttributeReference())
						{
							ar.SetAttributeFromBlock(sourceAd, br.BlockTransform);
							ar.LockPositionInBlock = false;
							ar.Invisible = sourceAd.Invisible;
							ar.Tag = sourceAd.Tag;
							ar.TextString = sourceAd.TextString;

							br.AttributeCollection.AppendAttribute(ar);
							tr.AddNewlyCreatedDBObject(ar, true);
						}
					}
				}
			}

			return retId;
		}

		/// <summary>
		/// IN：ブロック参照
		/// OUT：ブロックの情報に従い、実際の用紙サイズで出力するため、尺度を乗算する
		/// </summary>
		private static void ChangeReportBlockScale(Transaction tr, BlockReference blockReference)
		{
			// Scaling happens only when the active document's database is in actual-scale mode;
			// otherwise the block keeps scale 1.
			if (DwgInfoUtils.IsActualScale(tr, Application.DocumentManager.MdiActiveDocument.Database) == false) return;

			//実尺出力のときは、ブロックの尺度を乗算して実測で出力する

			PageNode page = SystemManager.Instance.ProjectTreeManager.GetPageNode(Application.DocumentManager.MdiActiveDocument);
			// The factor is the inverse of the page scale ratio, so a ratio of 0.02 gives a
			// uniform scale of 50.
			double ratio = 1.0 / DwgInfoUtils.GetPageScaleRatio(SystemManager.Instance.ProjectTreeManager.GetProjectNode(page).DBPath, page.Id.Id);

			blockReference.ScaleFactors = new Scale3d(ratio, ratio, ratio);
		}
	}
}
