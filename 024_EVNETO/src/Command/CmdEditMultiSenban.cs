/*
 * Lets the user edit the wire-number symbols of several selected pages in one grid. OnCommand
 * collects the selected page node IDs. InternalExecuteCommand builds a table from every page
 * through CreateSourceDataTable and SetTableData, in transactions that are aborted, shows
 * FormEditMultiSenban, and hands its changed rows to UpdateSymbols. UpdateSymbols groups the rows
 * by page and opens each page either as its live document or as a database read from its DWG file.
 * It applies the rows through UpdateSymbolAttributes and saves. Rows are tied to symbols by
 * Handle, and CalculateSize gives the text height that is shown in the table and used for
 * rescaling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.DBManager;
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using DialogResult = System.Windows.Forms.DialogResult;
using DWG_SenbanSymbol = EVNETO.Common.EVNETOApp.ProjectDBDef.DWG_SenbanSymbol;
using SystemManager = EVNETO.Common.EVNETOApp.SystemManager;

namespace EVNETO.Command
{
	internal class CmdEditMultiSenban : BaseCommand
	{
		[CommandMethod("EVNETO", "EditMultiSenban", CommandFlags.Session)]
		public override void OnCommand()
		{
			try
			{
				if (base.Init())
				{
					SystemManager.Instance.LOGGER.Info("選択ページの取得開始");
					List<NodeId> list = SystemManager.Instance.ProjectTreeManager.GetSelectedPages(IsBatch, null).ToList<NodeId>();
					if (list == null || !list.Any<NodeId>())
					{
						Message.Error("対象の図面を選択してください。");
					}
					else
					{
						SystemManager.Instance.LOGGER.Info("選択ページの取得完了");
						// Interactive runs stop if the confirmation is declined; otherwise every
						// opened page of the current project is saved before the table is built.
						// Batch runs skip both steps.
						if (!IsBatch)
						{
							if (!ProjectMenuCommandUtils.ConfirmFileOpened())
							{
								SystemManager.Instance.LOGGER.Info("キャンセルボタン押下、一括属性編集処理中断");
								return;
							}
							else
							{
								SystemManager.Instance.LOGGER.Info("すべての図面の保存開始");
								int savedCount = BatchSaveUtils.SaveOpenedPagesInCurrentProject();
								SystemManager.Instance.LOGGER.Info("すべての図面の保存完了");
								SystemManager.Instance.LOGGER.InfoFormat("オープン中図面保存 : count={0}", savedCount);
							}
						}
						CmdEditMultiSenban.InternalExecuteCommand(from a in list
						select a.Id);
					}
				}
			}
			catch (Exception ex)
			{
				SystemManager.Instance.LOGGER.Fatal("一括属性編集", ex);
				Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new string[]
				{
					"一括属性編集",
					ex.Message
				});
			}
			finally
			{
				this.Exit();
			}
		}

		/// <summary>
		/// Public and static, so it can run without the command wrapper. The input table is built
		/// before the dialog opens. True is returned only when the user presses OK and the form
		/// supplies a ChangedDataTable, and the form is disposed either way.
		/// </summary>
		public static bool InternalExecuteCommand(IEnumerable<long> ids)
		{
			bool result;
			using (FormEditMultiSenban formEditMultiSenban = new FormEditMultiSenban())
			{
				formEditMultiSenban.InputTable = CmdEditMultiSenban.CreateSourceDataTable(ids);
				SystemManager.Instance.LOGGER.Info("一括線番編集画面を表示開始");
				if (formEditMultiSenban.ShowDialog() != DialogResult.OK || formEditMultiSenban.ChangedDataTable == null)
				{
					SystemManager.Instance.LOGGER.Info("一括線番編集画面を表示完了");
					result = false;
				}
				else
				{
					SystemManager.Instance.LOGGER.Info("一括線番編集画面を表示完了");
					SystemManager.Instance.LOGGER.Info("シンボル更新開始");
					CmdEditMultiSenban.UpdateSymbols(formEditMultiSenban.ChangedDataTable, formEditMultiSenban.ClmPageNodeIdName);
					SystemManager.Instance.LOGGER.Info("シンボル更新完了");
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Changed rows are grouped by the page column whose name the form reports, so each page is
		/// opened once for all of its rows. The key is cast to string, so that column must hold
		/// string values. A key that does not parse as a long skips its group without logging.
		/// </summary>
		private static void UpdateSymbols(DataTable changedDataTable, string pageNaodeIdStr)
		{
			SystemManager.Instance.LOGGER.Info("データをブロック化開始");
			ILookup<object, DataRow> lookup = changedDataTable.AsEnumerable().ToLookup((DataRow a) => a[pageNaodeIdStr]);
			SystemManager.Instance.LOGGER.Info("データをブロック化完了");
			foreach (IGrouping<object, DataRow> grouping in lookup)
			{
				long pageNodeId;
				if (long.TryParse((string)grouping.Key, out pageNodeId))
				{
					SystemManager.Instance.LOGGER.Info("ページの取得開始");
					ProjectTreeManager projectTreeManager = SystemManager.Instance.ProjectTreeManager;
					PageNode pageNode = projectTreeManager.CurrentWorkDB.GetNode(pageNodeId) as PageNode;
					if (pageNode == null)
					{
						SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", pageNodeId);
					}
					else
					{
						// An opened page is edited in its live document under a document lock. If
						// GetDocument returns null, the group is left untouched.
						if (pageNode.isOpened())
						{
							Document document = pageNode.GetDocument();
							if (document == null)
							{
								SystemManager.Instance.LOGGER.Info("ページの取得完了");
							}
							else
							{
								SystemManager.Instance.LOGGER.Info("ページの取得完了");
								using (document.LockDocument())
								{
									using (Transaction transaction = document.TransactionManager.StartTransaction())
									{
										try
										{
											CmdEditMultiSenban.UpdateSymbolAttributes(transaction, document.Database, pageNode.Id.Id, grouping);
											transaction.Commit();
										}
										catch (Exception ex)
										{
											transaction.Abort();
											SystemManager.Instance.LOGGER.Error(ex);
										}
									}
									// This save runs whether the transaction committed or was
									// aborted.
									DwgInfoUtils.SaveWithoutUpdateWindow(document.Database);
								}
							}
						}
						else
						{
							// A closed page is read from its DWG file into a separate database,
							// updated and saved. Only this branch also calls
							// PageObjectDBManager.SaveAll for the page.
							using (CadDatabase cadDatabase = new CadDatabase(false))
							{
								cadDatabase.ReadDwgFile(pageNode.GetDwgFullPath(), FileShare.Read, false, "");
								SystemManager.Instance.LOGGER.Info("ページの取得完了");
								using (Transaction transaction2 = cadDatabase.StartTransaction())
								{
									try
									{
										CmdEditMultiSenban.UpdateSymbolAttributes(transaction2, cadDatabase.Database, pageNode.Id.Id, grouping);
										transaction2.Commit();
									}
									catch (Exception ex2)
									{
										transaction2.Abort();
										SystemManager.Instance.LOGGER.Error(ex2);
									}
								}
								cadDatabase.Save();
								new PageObjectDBManager(projectTreeManager.CurrentWorkDB.Path).SaveAll(cadDatabase.Database, pageNode.Id.Id);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each row is matched to a symbol of the page by Handle, and rows whose handle matches no
		/// symbol are ignored. Number, the count-up type and Kakutei keep their current values when
		/// the cell fails to parse or map. Prefix and Suffix are always overwritten with the cell
		/// text, and WireNumberType takes the cell as it is.
		/// </summary>
		private static void UpdateSymbolAttributes(Transaction tr, Database db, long pageNodeId, IGrouping<object, DataRow> pageGroup)
		{
			PageObjectFactory pageObjectFactory = new PageObjectFactory(tr, db, pageNodeId);
			IList<WireElement> allWireElements = pageObjectFactory.GetAllWireElements(db);
			SystemManager.Instance.LOGGER.Info("配線のリストから線番リストの作成開始");
			// Distinct runs before the null filter; nulls, such as those from non-Segment elements
			// through the ?. operator, are then dropped.
			List<WireNoSymbol> list = (from x in (from x in allWireElements
			select (x as Segment)?.GetWireNoSymbol(tr, db)).Distinct<WireNoSymbol>()
			where x != null
			select x).ToList<WireNoSymbol>();
			SystemManager.Instance.LOGGER.Info("配線のリストから線番リストの作成完了");
			foreach (DataRow dataRow in pageGroup)
			{
				SystemManager.Instance.LOGGER.Info("線番のプロパティ変更開始");
				string handle = (string)dataRow[DWG_SenbanSymbol.Handle.ToString()];
				WireNoSymbol wireNoSymbol = list.FirstOrDefault((WireNoSymbol x) => x.Handle == handle);
				if (wireNoSymbol == null)
				{
					SystemManager.Instance.LOGGER.Info("線番のプロパティ変更完了");
				}
				else
				{
					int number = 0;
					if (!int.TryParse(dataRow[DWG_SenbanSymbol.Number.ToString()].ToString(), out number))
					{
						number = wireNoSymbol.Number;
					}
					wireNoSymbol.Prefix = dataRow[DWG_SenbanSymbol.Prefix.ToString()].ToString();
					wireNoSymbol.Number = number;
					wireNoSymbol.Suffix = dataRow[DWG_SenbanSymbol.Suffix.ToString()].ToString();
					string countUpTypeStr = dataRow[CmdEditMultiSenban.CountUpStr].ToString();
					// The row holds the display text of the count-up type, which is mapped back to
					// its CountUpDictionary key. Text that is not in the dictionary leaves Countup
					// unchanged.
					if (FormEditMultiSenban.CountUpDictionary.Values.Contains(countUpTypeStr))
					{
						wireNoSymbol.Countup = int.Parse(FormEditMultiSenban.CountUpDictionary.FirstOrDefault((KeyValuePair<long, string> x) => x.Value == countUpTypeStr).Key.ToString());
					}
					bool kakutei = false;
					if (bool.TryParse(dataRow[DWG_SenbanSymbol.Kakutei.ToString()].ToString(), out kakutei))
					{
						wireNoSymbol.Kakutei = kakutei;
					}
					wireNoSymbol.WireNumberType = dataRow.Field<string>(DWG_SenbanSymbol.WireNumberType.ToString());
					SystemManager.Instance.LOGGER.Info("線番のプロパティ変更完了");
					// Attributes are saved before the resize, so the continue below skips only the
					// scaling.
					wireNoSymbol.AppSave(tr, db);
					SystemManager.Instance.LOGGER.Info("文字サイズ変更開始");
					double requestedSize = 0.0;
					BlockReference blockReference = wireNoSymbol.GetBlockReference(tr, db);
					// Resizing happens only when the Size cell parses and the symbol has a block
					// reference.
					if (double.TryParse(dataRow["Size"].ToString(), out requestedSize) && blockReference != null)
					{
						IEnumerable<WireElement> wireElements = from x in allWireElements
						where x.GetWireNoSymbolHandle() == wireNoSymbol.Handle
						select x;
						double currentSize = CmdEditMultiSenban.CalculateSize(blockReference, wireNoSymbol, wireElements);
						// A requested or measured height of about zero, within 0.0001, skips
						// scaling, which also keeps the division below from dividing by zero.
						if (MathUtility.IsEqualReal(requestedSize, 0.0, 0.0001) || MathUtility.IsEqualReal(currentSize, 0.0, 0.0001))
						{
							SystemManager.Instance.LOGGER.Info("文字サイズ変更完了");
							continue;
						}
						else
						{
							if (!MathUtility.IsEqualReal(requestedSize, currentSize, 0.0001))
							{
								// The block is scaled about its insertion point by the ratio of
								// the two heights. For example, a current height of 2.5 and a
								// requested 3.5 give a factor of 1.4.
								Matrix3d matrix3d = Matrix3d.Scaling(requestedSize / currentSize, blockReference.Position);
								blockReference.UpgradeOpen();
								blockReference.TransformBy(matrix3d);
								blockReference.DowngradeOpen();
							}
						}
					}
					SystemManager.Instance.LOGGER.Info("文字サイズ変更完了");
				}
			}
		}

		/// <summary>
		/// Builds the grid's input table; every column gets the default string type, so values
		/// added later are stored as strings. Each page is read in a transaction that is always
		/// aborted, so nothing is written. An error on one page is logged and the next page is
		/// processed, and any rows already added for the failing page stay in the table. An opened
		/// page without a document adds no rows.
		/// </summary>
		private static DataTable CreateSourceDataTable(IEnumerable<long> ids)
		{
			DataTable dataTable = new DataTable();
			SystemManager.Instance.LOGGER.Info("表に列名の追加開始");
			foreach (string columnName in CmdEditMultiSenban._colomnTexts)
			{
				dataTable.Columns.Add(columnName);
			}
			SystemManager.Instance.LOGGER.Info("表に列名の追加完了");
			foreach (long pageNodeId in ids)
			{
				SystemManager.Instance.LOGGER.Info("ページノードの読み込み開始");
				PageNode pageNode = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.GetNode(pageNodeId) as PageNode;
				if (pageNode == null)
				{
					SystemManager.Instance.LOGGER.ErrorFormat("ページが開けません（PageNodeが取得できない） : pageId={0}", pageNodeId);
				}
				else
				{
					SystemManager.Instance.LOGGER.Info("ページノードの読み込み完了");
					if (pageNode.isOpened())
					{
						Document document = pageNode.GetDocument();
						if (document != null)
						{
							using (document.LockDocument())
							{
								using (Transaction transaction = document.TransactionManager.StartTransaction())
								{
									try
									{
										CmdEditMultiSenban.SetTableData(transaction, document.Database, pageNodeId, dataTable);
									}
									catch (Exception ex)
									{
										SystemManager.Instance.LOGGER.Error(ex);
									}
									transaction.Abort();
									continue;
								}
							}
						}
					}
					else
					{
						using (CadDatabase cadDatabase = new CadDatabase(false))
						{
							cadDatabase.ReadDwgFile(pageNode.GetDwgFullPath(), FileShare.Read, false, "");
							using (Transaction transaction2 = cadDatabase.StartTransaction())
							{
								try
								{
									CmdEditMultiSenban.SetTableData(transaction2, cadDatabase.Database, pageNodeId, dataTable);
								}
								catch (Exception ex2)
								{
									SystemManager.Instance.LOGGER.Error(ex2);
								}
								transaction2.Abort();
							}
						}
					}
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Adds one row per distinct symbol that has a block reference; symbols without one are
		/// left out of the table.
		/// </summary>
		private static void SetTableData(Transaction tr, Database db, long pageNodeId, DataTable table)
		{
			PageObjectFactory pageObjectFactory = new PageObjectFactory(tr, db, pageNodeId);
			IList<WireElement> allWireElements = pageObjectFactory.GetAllWireElements(db);
			SystemManager.Instance.LOGGER.Info("配線から線番の取得開始");
			List<WireNoSymbol> list = (from x in (from x in allWireElements
			select (x as Segment)?.GetWireNoSymbol(tr, db)).Distinct<WireNoSymbol>()
			where x != null
			select x).ToList<WireNoSymbol>();
			SystemManager.Instance.LOGGER.Info("配線から線番の取得完了");
			foreach (WireNoSymbol wireNoSymbol in list)
			{
				BlockReference blockReference = wireNoSymbol.GetBlockReference(tr, db);
				if (blockReference != null)
				{
					SystemManager.Instance.LOGGER.Info("その線番を持つ配線の取得開始");
					IEnumerable<WireElement> wireElements = from x in allWireElements
					where x.GetWireNoSymbolHandle() == wireNoSymbol.Handle
					select x;
					SystemManager.Instance.LOGGER.Info("その線番を持つ配線の取得完了");
					double value = CmdEditMultiSenban.CalculateSize(blockReference, wireNoSymbol, wireElements);
					string empty = string.Empty;
					int countUp = wireNoSymbol.Countup;
					// The display text renders Number according to Countup: 0 gives octal, 1
					// decimal, 2 upper-case hex and 3 ConvertAlphabet; any other value gives empty
					// text. For Number 26 that is "32", "26" or "1A".
					if (countUp != 0)
					{
						if (countUp != 1)
						{
							if (countUp != 2)
							{
								if (countUp == 3)
								{
									empty = WireNoUtils.ConvertAlphabet((long)wireNoSymbol.Number, true);
								}
							}
							else
							{
								empty = Convert.ToString(wireNoSymbol.Number, 16).ToUpper();
							}
						}
						else
						{
							empty = wireNoSymbol.Number.ToString();
						}
					}
					else
					{
						empty = Convert.ToString(wireNoSymbol.Number, 8);
					}
					// Values fill the columns of _colomnTexts by position. Countup therefore goes
					// into the Base column and the height into Size, and Format, the twelfth
					// column, gets no value.
					table.Rows.Add(new object[]
					{
						wireNoSymbol.Handle,
						pageNodeId,
						wireNoSymbol.Prefix,
						wireNoSymbol.Number,
						wireNoSymbol.Suffix,
						empty,
						wireNoSymbol.WireName,
						(long)wireNoSymbol.Countup,
						value,
						wireNoSymbol.Kakutei,
						wireNoSymbol.WireNumberType
					});
				}
			}
		}

		/// <summary>
		/// Measures the symbol's text height from its block extents. Orientation comes from the
		/// first primary Segment among the elements; with no elements, or none marked primary, the
		/// symbol counts as vertical. The extents are rotated about the symbol position by the
		/// negative style angle, plus a further -90 degrees when StyleRotate is 0 and the wire is
		/// vertical. The Y span is then rounded to 0.0001, so 2.50004 becomes 2.5.
		/// </summary>
		private static double CalculateSize(BlockReference noRef, WireNoSymbol no, IEnumerable<WireElement> elements)
		{
			SystemManager.Instance.LOGGER.Info("サイズの変更開始");
			Extents3d geometricExtents = noRef.GeometricExtents;
			StyleLineNumber style = no.GetStyle();
			bool isVertical = true;
			if (elements != null && elements.Any<WireElement>())
			{
				Segment segment = null;
				foreach (WireElement wireElement in elements)
				{
					Segment segment2 = wireElement as Segment;
					if (segment2 != null && segment2.IsWireNoPrimary)
					{
						segment = segment2;
						break;
					}
				}
				if (segment != null)
				{
					isVertical = segment.IsVertical();
				}
			}
			double extraRotation = (no.StyleRotate == 0 && isVertical) ? -MathUtility.DegreeToRadian(90.0) : 0.0;
			geometricExtents.TransformBy(Matrix3d.Rotation(extraRotation - style.Radian, new Vector3d(0.0, 0.0, 1.0), no.GetPosition()));
			double height = Math.Round((geometricExtents.MaxPoint.Y - geometricExtents.MinPoint.Y) / 0.0001) * 0.0001;
			SystemManager.Instance.LOGGER.Info("サイズの変更完了");
			return height;
		}

		/// <summary>
		/// Column names shared with the form. UpdateSymbolAttributes reads the column named by
		/// CountUpStr, and Size and DisplayName match entries of _colomnTexts.
		/// </summary>
		public const string SizeStr = "Size";

		public const string CountUpStr = "CountUp";

		public const string DisplayNameStr = "DisplayName";

		/// <summary>
		/// The column order here defines the positional layout that SetTableData relies on when it
		/// adds rows.
		/// </summary>
		private static List<string> _colomnTexts = new List<string>
		{
			DWG_SenbanSymbol.Handle.ToString(),
			DWG_SenbanSymbol.PageNodeId.ToString(),
			DWG_SenbanSymbol.Prefix.ToString(),
			DWG_SenbanSymbol.Number.ToString(),
			DWG_SenbanSymbol.Suffix.ToString(),
			"DisplayName",
			DWG_SenbanSymbol.WireName.ToString(),
			DWG_SenbanSymbol.Base.ToString(),
			"Size",
			DWG_SenbanSymbol.Kakutei.ToString(),
			DWG_SenbanSymbol.WireNumberType.ToString(),
			DWG_SenbanSymbol.Format.ToString()
		};
	}
}
