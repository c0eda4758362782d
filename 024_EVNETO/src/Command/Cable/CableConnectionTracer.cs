/*
 * Builds a cable connection diagram as a named block in the active drawing. InsertCableShape lets
 * the user pick a cable and collects the other cables that share its start or end symbols.
 * MakeCableShape inserts a shape for each connected device, stacks start devices on the left and
 * end devices on the right, and draws multiline cables and dimensions between them. It then moves
 * the drawing so the cables' common midpoint is the block origin. Insert, DrawMultiLine and
 * GetMultiLineStyle start their own transactions while MakeCableShape's transaction is still open,
 * so their work nests inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using Itjp.Ijcad.Runtime;

using EVNETO.Cabinet;
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;

using EijcadApp = Itjp.Ijcad.ApplicationServices.Core.Application;
using Color = Itjp.Ijcad.Colors.Color;

namespace EVNETO.Command.Cable
{
	/// <summary>
	/// Command class whose entry point is the InsertCableShape command method; OnCommand is left
	/// empty.
	/// </summary>
	class CableConnectionTracer : PageCommand
	{
		/// <summary>
		/// Pairs a page symbol record with the temporary DWG file holding the shape chosen for it.
		/// </summary>
		private struct SymbolFile
		{
			public PageSymbolRecord Symbol;
			public string FilePath;
		}

		/// <summary>
		/// Per inserted device: its symbol id, the created DeviceSymbol, its block reference, and
		/// LinePoint, where cable lines attach. LinePoint is the right-edge middle for start
		/// devices and the left-edge middle for end devices.
		/// </summary>
		private class DeviceInsertInfo
		{
			public EVNETOObjId EVNETOId;
			public DeviceSymbol Device;
			public ObjectId BlockRefId;
			public Point3d LinePoint;
		}

		#region コマンド
		[CommandMethod("InsertCableShape", CommandFlags.NoPaperSpace)]
		public void InsertCableShape()
		{
			// Init must succeed first; _pageInfo, read further down for the page id, is only used
			// after it.
			if (!this.Init())
			{
				return;
			}

			List<CableConnection> cconList = CableConnection.GetConnections(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
			if (!cconList.Any())
			{
				EijcadApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage("ケーブルが見つかりません。");
				return;
			}

			CableConnection selectedCableCon = null;
			var setting = CableShapeSetting.Load();
			using (var dlg = new FormCableShape())
			{
				dlg.ShapeSetting = setting;
				dlg.StartPosition = FormStartPosition.CenterParent;
				// The dialog lists cables sorted by name, and the chosen one comes back through
				// SelectedItem.
				dlg.Cables = cconList.OrderBy(c => c.CableName);
				if (dlg.ShowDialog(EijcadApp.MainWindow) != DialogResult.OK)
				{
					return;
				}
				selectedCableCon = dlg.SelectedItem;
				// The settings are saved only when the dialog returns OK.
				setting.Save();
			}

			// A cable needs at least one symbol on each end; otherwise there is nothing to
			// connect.
			if (!selectedCableCon.FromSymbols.Any() || !selectedCableCon.ToSymbols.Any())
			{
				EijcadApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage(selectedCableCon.CableName + "は回路シンボルに接続していません。");
				return;
			}

			// The selected cable is removed first, because it shares all of its own symbols and
			// would otherwise be added to its own neighbour lists. Example: A runs from {1} to {5}
			// and B from {1} to {6}; B shares start 1, so it joins OtherCablesFrom, and its end
			// symbol 6 is later drawn on the end side.
			cconList.Remove(selectedCableCon);
			foreach (var c in cconList)
			{
				if (c.FromSymbols.Intersect(selectedCableCon.FromSymbols).Any())
				{
					selectedCableCon.OtherCablesFrom.Add(c);
				}
				if (c.ToSymbols.Intersect(selectedCableCon.ToSymbols).Any())
				{
					selectedCableCon.OtherCablesTo.Add(c);
				}
			}

			long pgNo = this._pageInfo.Id.Id;

			MakeCableShape(selectedCableCon, pgNo, setting);
		}

		/// <summary>
		/// Collects the symbols and shapes for both ends, then rebuilds the cable block inside one
		/// transaction. It returns without committing when either side ends up with no inserted
		/// device or the user cancels placing a new block reference.
		/// </summary>
		private static void MakeCableShape(CableConnection cableCon, long pageNodeId, CableShapeSetting shapeSetting)
		{
			DBConnection db = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;

			var cableRecords = CableRecord.GetRecords(db, -1L);

			// Reads every page symbol row; each row is matched by EVNETOId against the cable's
			// symbol lists.
			DataTable table = db.Execute($"SELECT * FROM {ProjectDBDef.TableNames.DWG_PageSymbol}");
			List<PageSymbolRecord> symbolsFrom = new List<PageSymbolRecord>();	// ケーブル接続シンボルのリスト
			List<PageSymbolRecord> symbolsTo = new List<PageSymbolRecord>();	// ケーブル接続シンボルのリスト
			foreach (var row in table.AsEnumerable())
			{
				PageSymbolRecord s = new PageSymbolRecord(row, true);
				// A symbol listed in both FromSymbols and ToSymbols goes into both lists.
				if (cableCon.FromSymbols.Any(id => id == s.EVNETOId))
				{
					symbolsFrom.Add(s);
				}
				if (cableCon.ToSymbols.Any(id => id == s.EVNETOId))
				{
					symbolsTo.Add(s);
				}
			}

			// 跨ぎケーブルの回路シンボルを追加
			foreach (var row in table.AsEnumerable())
			{
				// Second pass for neighbour cables: a cable sharing the start contributes its end
				// symbols to the end side, and one sharing the end contributes its start symbols.
				// Duplicates are removed when the shape files are collected.
				PageSymbolRecord s = new PageSymbolRecord(row, true);
				foreach (var c in cableCon.OtherCablesFrom)
				{
					if (c.ToSymbols.Any(id => id == s.EVNETOId)) 
					{
						symbolsTo.Add(s);
					}
				}
				foreach (var c in cableCon.OtherCablesTo)
				{
					if (c.FromSymbols.Any(id => id == s.EVNETOId)) 
					{
						symbolsFrom.Add(s);
					}
				}
			}

			List<SymbolFile> symbolFileFrom = new List<SymbolFile>();	// 始点シンボル形状ファイルパスのリスト
			foreach (PageSymbolRecord sym in symbolsFrom)
			{
				// Symbols without a catalog number have no shape and are skipped.
				if (string.IsNullOrEmpty(sym.CatalogNo))
				{
					continue;
				}
				// The left-view shape is tried first, then the front view, and the symbol is
				// skipped if neither yields a file.
				string filePath = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eLeft, false);
				if (string.IsNullOrEmpty(filePath))
				{
					// 機器：左・挿入
					filePath = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eFront, true);
					if (string.IsNullOrEmpty(filePath))
					{
						continue;
					}
				}

				// A device can be collected more than once when several cables reach it; only the
				// first file per EVNETOId is kept.
				if (!symbolFileFrom.Any(sf => sf.Symbol.EVNETOId == sym.EVNETOId))
				{
					SymbolFile fi = new SymbolFile(){ Symbol = sym, FilePath = filePath };
					symbolFileFrom.Add(fi);
				}
			}
			List<SymbolFile> symbolFileTo = new List<SymbolFile>();	// 終点シンボル形状ファイルパスのリスト
			foreach (PageSymbolRecord sym in symbolsTo)
			{
				if (string.IsNullOrEmpty(sym.CatalogNo))
				{
					continue;
				}
				// The end side mirrors the start side but uses the right-view shape, with the same
				// front-view fallback and de-duplication.
				string filePath = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eRight, false);
				if (string.IsNullOrEmpty(filePath))
				{
					// 機器：右・挿入
					filePath = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eFront, true);
					if (string.IsNullOrEmpty(filePath))
					{
						continue;
					}
				}
				if (!symbolFileTo.Any(sf => sf.Symbol.EVNETOId == sym.EVNETOId))
				{
					SymbolFile fi = new SymbolFile(){ Symbol = sym, FilePath = filePath };
					symbolFileTo.Add(fi);
				}
			}

			// Attribute values of the cable record, written later into the block references; the
			// dictionary stays empty when the cable has no record.
			Dictionary<string, string> dicOriginalAttributes = new Dictionary<string, string>();
			if (cableCon.Record != null)
			{
				foreach (var kvp in cableCon.Record.Attributes)
				{
					dicOriginalAttributes[kvp.Key] = kvp.Value;
				}
			}

			var xpitch = shapeSetting.XPitch;
			var ypitch = shapeSetting.YPitch; 
			var lw = shapeSetting.LineWidth;  
			var ts = shapeSetting.TextSize;   

			var doc = EijcadApp.DocumentManager.MdiActiveDocument;
			var database = doc.Database;
			using (Transaction tr = database.TransactionManager.StartTransaction())
			{
				var blockTable = tr.GetObject(database.BlockTableId, OpenMode.ForWrite) as BlockTable;
				// One block per cable name. Running the command again for the same cable reuses
				// the block and erases its contents, so existing references show the rebuilt
				// drawing.
				string blkName = "EVNETO_CABLE_" + cableCon.CableName;
				BlockTableRecord btr = null;
				ObjectId blkRecId;
				if (blockTable.Has(blkName))
				{
					blkRecId = blockTable[blkName];
					btr = tr.GetObject(blkRecId, OpenMode.ForWrite) as BlockTableRecord;
					ClearBlockTableRecord(btr, tr);
				}
				else
				{
					btr = new BlockTableRecord();
					btr.Name = (blkName);
					blkRecId = blockTable.Add(btr);
					tr.AddNewlyCreatedDBObject(btr, true);
				}

				List<AttributeField> dstAttr = new List<AttributeField>();
				foreach (var kvp in dicOriginalAttributes)
				{
					dstAttr.Add(new AttributeField(){ Tag = kvp.Key });
				}
				dstAttr.Sort(FormEditCableSymbol.AttributeKeyDisplayOrder);

				// Captured before anything is added, so an empty result means the block has no
				// reference yet and one must be placed.
				var ids1 = btr.GetBlockReferenceIds(true, true);
				{
					// 始点シンボルを挿入
					List<DeviceInsertInfo> listDevicesfrom = new List<DeviceInsertInfo>();
					foreach (SymbolFile fi in symbolFileFrom)
					{
						PageSymbolRecord sym = fi.Symbol;
						// Each device is inserted at the origin inside the cable block; the layout
						// loops below move it into place.
						var device = Insert(fi.FilePath, doc, fi.Symbol, pageNodeId, Point3d.Origin, btr);
						if (device != null)
						{
							DeviceInsertInfo ii = new DeviceInsertInfo();
							ii.EVNETOId = sym.EVNETOId;
							ii.Device = device;
							ii.BlockRefId = device.GetObjectID(database);
							listDevicesfrom.Add(ii);
						}
					}
					// 終点シンボルを挿入
					List<DeviceInsertInfo> listDevicesto = new List<DeviceInsertInfo>();
					foreach (SymbolFile fi in symbolFileTo)
					{
						PageSymbolRecord sym = fi.Symbol;
						var device = Insert(fi.FilePath, doc, fi.Symbol, pageNodeId, Point3d.Origin, btr);
						if (device != null)
						{
							DeviceInsertInfo ii = new DeviceInsertInfo();
							ii.EVNETOId = sym.EVNETOId;
							ii.Device = device;
							ii.BlockRefId = device.GetObjectID(database);
							listDevicesto.Add(ii);
						}
					}
					if (!listDevicesfrom.Any() || !listDevicesto.Any())
					{
						doc.Editor.WriteMessage("\nシンボル形状が設定されていません。");
						// Leaving without Commit lets the transaction's disposal undo every change
						// made under it, including the block created or cleared above.
						return;
					}

					// 始点シンボルを配置
					Point3d? lastPtFr = null;
					double lastHFr = 0;
					double maxWFr = 0;
					// The first start device stays where it was inserted, since nextPt equals
					// thisPt. Each later one is right-aligned with the previous one and placed
					// below it. With equal heights h, centres end up ypitch apart: a previous
					// centre at 0 with h 10 and ypitch 20 gives 0 - 5 - (20 - 5) = -20.
					for (int i = 0; i < listDevicesfrom.Count; i++)
					{
						DeviceInsertInfo ii = listDevicesfrom[i];
						var devRef = tr.GetObject(ii.BlockRefId, OpenMode.ForWrite) as BlockReference;
						var ext = GetExtents(devRef);
						var mp = ext.Value.MaxPoint;
						var h = mp.Y - ext.Value.MinPoint.Y;
						var thisMiddle = ext.Value.MinPoint.Y + h * 0.5;
						var thisPt = new Point3d(ext.Value.MaxPoint.X, thisMiddle, 0);
						var nextX = ext.Value.MaxPoint.X;
						var nextY = thisMiddle;
						if (lastPtFr.HasValue)
						{
							nextX = lastPtFr.Value.X; // DevRefの右端
							nextY = lastPtFr.Value.Y - lastHFr * 0.5; // 前のDevRef半分(上半分)
							nextY -= (ypitch - h * 0.5); // - 線部分 - 今のDevRef半分(下半分)
						}
						var nextPt = new Point3d(nextX, nextY, 0);
						devRef.TransformBy(Matrix3d.Displacement(nextPt - thisPt));
						lastPtFr = nextPt;
						lastHFr = h;
						ii.LinePoint = nextPt;
						// maxWFr tracks the widest start device so the end column clears all of
						// them.
						if (maxWFr < (mp.X - ext.Value.MinPoint.X))
						{
							maxWFr = mp.X - ext.Value.MinPoint.X;
						}
					}
					// 終点シンボルを配置
					Point3d? lastPtTo = null;
					double lastHTo = 0;
					for (int i = 0; i < listDevicesto.Count; i++)
					{
						DeviceInsertInfo ii = listDevicesto[i];
						var devRef = tr.GetObject(ii.BlockRefId, OpenMode.ForWrite) as BlockReference;
						var ext = GetExtents(devRef);
						var h = ext.Value.MaxPoint.Y - ext.Value.MinPoint.Y;
						var thisMiddle = ext.Value.MinPoint.Y + h * 0.5;
						var thisPt = new Point3d(ext.Value.MinPoint.X, thisMiddle, 0);
						var nextX = ext.Value.MinPoint.X;
						// The first end device's left edge moves right by xpitch plus the widest
						// start width. With MinX 0, maxWFr 30 and xpitch 50, its left edge lands
						// at 80.
						nextX += xpitch + maxWFr;
						var nextY = thisMiddle;
						if (lastPtTo.HasValue)
						{
							// Later end devices share the first one's left X and stack downward
							// with the same spacing rule as the start side.
							nextX = lastPtTo.Value.X;
							nextY = lastPtTo.Value.Y - lastHTo * 0.5; // 前のDevRef半分(上半分)
							nextY -= (ypitch - h * 0.5); // - 線部分 - 今のDevRef半分(下半分)
						}
						var nextPt = new Point3d(nextX, nextY, 0); // 今のDevRefの左端
						devRef.TransformBy(Matrix3d.Displacement(nextPt - thisPt));
						lastPtTo = nextPt;
						lastHTo = h;
						ii.LinePoint = lastPtTo.Value;
					}

					// The selected cable and its neighbours, searched to find which cable links
					// each extra device to the first device on the other side.
					List<CableConnection> cablesInPage = new List<CableConnection>();
					cablesInPage.Add(cableCon);
					cablesInPage.AddRange(cableCon.OtherCablesFrom);
					cablesInPage.AddRange(cableCon.OtherCablesTo);

					List<CableConnection> drawedCables = new List<CableConnection>();
					List<ObjectId> newIdsLine = new List<ObjectId>();
					List<ObjectId> newIdsDim = new List<ObjectId>();
					{
						// The first pass fills both symbol lists with the selected cable's own
						// symbols before any neighbour symbols. As a result, the first device on
						// each side is normally one of its own, and the main straight line between
						// them is labelled with the selected cable.
						DeviceInsertInfo deviceFrom1st = listDevicesfrom.First();
						DeviceInsertInfo deviceTo1st = listDevicesto.First();

						// 始点デバイスシンボルの右端
						var fromPt = listDevicesfrom.First().LinePoint;
						// 終点デバイスシンボルの左端
						var endPt = listDevicesto.First().LinePoint;

						// 交点
						var intersect = fromPt + (endPt - fromPt) * 0.5;

						List<Point3d> pts = new List<Point3d>();
						pts.Add(fromPt);
						pts.Add(endPt);
						// The intersect midpoint is where all the extra branches meet. Example:
						// fromPt (10,0) and endPt (90,0) give (50,0).
						newIdsLine.Add(DrawMultiLine(pts, database, lw, btr));
						drawedCables.Add(cableCon);
						Vector3d mgn = Vector3d.YAxis * ypitch * 0.5;
						string dimstr = getDimStr(cableCon, shapeSetting);
						// A horizontal dimension from fromPt to endPt, with its line ypitch/2
						// above the end point and dimstr as its text.
						RotatedDimension dim = new RotatedDimension(0, fromPt, endPt, endPt + mgn, dimstr, database.Dimstyle);
						dim.Dimtxt = ts;
						var dimid = btr.AppendEntity(dim);
						newIdsDim.Add(dimid);
						tr.AddNewlyCreatedDBObject(dim, true);

						// 始点デバイスシンボル(1つめを除いた)右端から交点へ線を引く
						for (int i = 1; i < listDevicesfrom.Count; i++)
						{
							DeviceInsertInfo deviceFrom = listDevicesfrom[i];
							CableConnection foundCable = cablesInPage.FirstOrDefault(cn => cn.FromSymbols.Contains(deviceFrom.EVNETOId) && cn.ToSymbols.Contains(deviceTo1st.EVNETOId));

							var pt1 = listDevicesfrom[i].LinePoint;
							// Each extra start device gets a line that runs level to 5 units left
							// of the midpoint and then angles into it. The line is drawn even when
							// no linking cable is found.
							var pt2 = new Point3d(intersect.X - 5, pt1.Y, 0);
							pts.Clear();
							pts.Add(pt1);
							pts.Add(pt2);
							pts.Add(intersect);
							newIdsLine.Add(DrawMultiLine(pts, database, lw, btr));
							// drawedCables makes sure each cable gets only one dimension, even
							// when it links several drawn device pairs.
							if (foundCable != null && !drawedCables.Contains(foundCable))
							{
								drawedCables.Add(foundCable);

								Vector3d mgn2 = Vector3d.YAxis * ypitch * 0.5;
								string dimstr2 = getDimStr(foundCable, shapeSetting);
								// This dimension spans pt1 to the midpoint and sits ypitch/2 below
								// the device's line point.
								RotatedDimension dim2 = new RotatedDimension(0, pt1, intersect, pt1 - mgn2, dimstr2, database.Dimstyle);
								dim2.Dimtxt = ts;
								var dimid2 = btr.AppendEntity(dim2);
								newIdsDim.Add(dimid2);
								tr.AddNewlyCreatedDBObject(dim2, true);
							}
						}
						// 交点から終点デバイスシンボル(1つめを除いた)左端へ線を引く
						for (int i = 1; i < listDevicesto.Count; i++)
						{
							DeviceInsertInfo deviceTo = listDevicesto[i];
							CableConnection foundCable = cablesInPage.FirstOrDefault(cn => cn.FromSymbols.Contains(deviceFrom1st.EVNETOId) && cn.ToSymbols.Contains(deviceTo.EVNETOId));

							var pt1 = listDevicesto[i].LinePoint;
							// Mirror of the start branch, ending 5 units right of the midpoint and
							// running level into the end device.
							var pt2 = new Point3d(intersect.X + 5, pt1.Y, 0);
							pts.Clear();
							pts.Add(intersect);
							pts.Add(pt2);
							pts.Add(pt1);
							newIdsLine.Add(DrawMultiLine(pts, database, lw, btr));
							if (foundCable != null && !drawedCables.Contains(foundCable))
							{
								drawedCables.Add(foundCable);

								Vector3d mgn2 = Vector3d.YAxis * ypitch * 0.5;
								string dimstr2 = getDimStr(foundCable, shapeSetting);
								RotatedDimension dim2 = new RotatedDimension(0, intersect, pt1, pt1 - mgn2, dimstr2, database.Dimstyle);
								dim2.Dimtxt = ts;
								var dimid2 = btr.AppendEntity(dim2);
								newIdsDim.Add(dimid2);
								tr.AddNewlyCreatedDBObject(dim2, true);
							}
						}

						// 原点に移動させる
						var mBack = Matrix3d.Displacement(Point3d.Origin - intersect);
						List<ObjectId> tm = new List<ObjectId>();
						tm.AddRange(listDevicesfrom.Select(di => di.BlockRefId));
						tm.AddRange(listDevicesto.Select(di => di.BlockRefId));
						tm.AddRange(newIdsLine);
						tm.AddRange(newIdsDim);
						foreach (var id in tm)
						{
							var ent = tr.GetObject(id, OpenMode.ForWrite) as Entity;
							ent.TransformBy(mBack);
						}
					}

					// A reference is placed only when the block had none. The user drags it into
					// position, and cancelling abandons the whole transaction.
					if (ids1.Count == 0)
					{
						var blkref = new BlockReference(Point3d.Origin, blkRecId);
						var jig = new BlockJig(blkref);
						if (doc.Editor.Drag(jig).Status != PromptStatus.OK)
						{
							return;
						}
						var tmpId = DwgInfoUtils.GetBlockTableRecordId(database);
						var dispRec = tr.GetObject(tmpId, OpenMode.ForWrite) as BlockTableRecord;
						ObjectId idNew = dispRec.AppendEntity(blkref);
						tr.AddNewlyCreatedDBObject(blkref, true);
						// Added to ids1 so the attribute loop below also fills the new reference.
						ids1.Add(idNew);
						var btrsym = tr.GetObject(blkRecId, OpenMode.ForRead) as BlockTableRecord;

						// An AttributeReference is created for each non-constant attribute
						// definition in the block, positioned by the reference's transform.
						foreach (ObjectId id in btrsym)
						{
							if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
							{
								var atrDef = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
								if (!atrDef.Constant)
								{
									AttributeReference atr = new AttributeReference();
									atr.SetAttributeFromBlock(atrDef, blkref.BlockTransform);
									blkref.AttributeCollection.AppendAttribute(atr);
									tr.AddNewlyCreatedDBObject(atr, true);
								}
							}
						}

						// The new reference gets device XData with category CableShape and a 1:1
						// scale.
						PageSymbolXDataIO io = new PageSymbolXDataIO("2015071701");
						io.SetAppName(typeof(DeviceSymbol));
						io.SetSymbolGroupType(SymbolGroupType.Device);
						io.SetCategory(PageSymbolXDataIO.SymbolKind.CableShape.ToString());
						io.SetScaleDenominator(1);
						io.SetScaleNumerator(1);
						var cwk = new DeviceSymbol(blkref.ObjectId, pageNodeId);
						cwk.CopyXDataFrom(io);
						cwk.AppSave(tr, database);
					}

					// Covers every reference of the block, old or new. Tags found in the cable
					// record take its value, and other tags keep their text. The TAG comparison
					// ignores case.
					foreach (var id in ids1)
					{
						var attRef = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
						foreach (ObjectId attRefId in attRef.AttributeCollection)
						{
							var attRef1 = tr.GetObject(attRefId, OpenMode.ForWrite) as AttributeReference;
							if (dicOriginalAttributes.ContainsKey(attRef1.Tag))
							{
								attRef1.TextString = dicOriginalAttributes[attRef1.Tag];
							}
							if (string.Compare(attRef1.Tag, "TAG", true) != 0)
							{
								attRef1.Invisible = true; // TAG以外は全て非表示
							}
						}
					}
				}
				tr.Commit();
			}
		}
		/// <summary>
		/// Builds the dimension text from the chosen style. With CableNameAndLength, cable "C1" of
		/// length "10" gives "C1:10", or "C1:" when there is no record. An empty result becomes one
		/// space, because empty dimension text would make the dimension display its measured
		/// distance.
		/// </summary>
		private static string getDimStr(CableConnection cableCon, CableShapeSetting shapeSetting)
		{
			string s = "";
			switch (shapeSetting.DimStrStyle)
			{
				case CableShapeSetting.DimStrStyleType.CableNameAndLength:
					s = cableCon.CableName + ":" + cableCon.Record?.CableLength;
					break;
				case CableShapeSetting.DimStrStyleType.Length:
					s = cableCon.Record?.CableLength ?? "";
					break;
				default:
					break;
			}
			if (s.Equals(string.Empty))
			{
				s = " ";
			}
			return s;
		}
		#endregion

		/// <summary>
		/// Loads the DWG into a side database to read its page symbol dictionary. If the dictionary
		/// is missing or belongs to another app type, default device XData is built instead. The
		/// file is then imported as an anonymous block ("*U"), device attributes are added, and the
		/// reference is appended to rec or to the record from DwgInfoUtils.GetBlockTableRecordId.
		/// The circuit symbol's tag, location, catalog number, maker and options are copied onto
		/// the device. It returns null if the user cancels the drag.
		/// </summary>
		private static DeviceSymbol Insert(string deviceFile, Itjp.Ijcad.ApplicationServices.Document doc, PageSymbolRecord circuitSymbol, long pageNodeId, Point3d? insertPt, BlockTableRecord rec)
		{
			DeviceSymbol device = null;
			Database databaseOrig = doc.Database;
			var editor = doc.Editor;

			using (Database database = new Database(false, true))
			{
				using (Transaction tr = databaseOrig.TransactionManager.StartTransaction())
				{
					database.ReadDwgFile(deviceFile, FileShare.Read, true, "");
					PageSymbolXDataIO ext = DwgDictionaryUtils.LoadPageSymbolDictionary(database);
					if (ext == null || ext.GetAppName() != typeof(DeviceSymbol).Name)
					{
						ext = new PageSymbolXDataIO("2015071701");
						ext.SetAppName(typeof(DeviceSymbol));
						ext.SetSymbolGroupType(SymbolGroupType.Device);
						ext.SetCategory(PageSymbolXDataIO.SymbolKind.Device.ToString());
						ext.SetScaleDenominator(1);
						ext.SetScaleNumerator(1);
					}
			
					ObjectId btrId = DwgInfoUtils.ImportAsBlockRecord(tr, databaseOrig, deviceFile, "*U", true);
					var symbolBtr = tr.GetObject(btrId, OpenMode.ForWrite) as BlockTableRecord;
					CmdInsertDevice.CreateDeviceAttributes(tr, databaseOrig, symbolBtr);
			
					using (BlockReference blockRef = new BlockReference(insertPt.HasValue? insertPt.Value: Point3d.Origin, btrId))
					{
						// Only a null insertPt makes the user drag the reference; MakeCableShape
						// always passes the origin, so no prompt appears there.
						if (!insertPt.HasValue)
						{
							BlockJig jig = new BlockJig(blockRef);
							if (editor.Drag(jig).Status != Itjp.Ijcad.EditorInput.PromptStatus.OK)
							{
								return null;
							}
						}
			
						var blkTblRec = rec;
						if (blkTblRec == null)
						{
							var blkTblRecId = DwgInfoUtils.GetBlockTableRecordId(databaseOrig);
							blkTblRec = tr.GetObject(blkTblRecId, OpenMode.ForWrite) as BlockTableRecord;
						}
						blkTblRec.AppendEntity(blockRef);
						tr.AddNewlyCreatedDBObject(blockRef, true);
			
						var attRefIds = DwgInfoUtils.MakeAttributeReference(blockRef);
						foreach (ObjectId attRefId in attRefIds)
						{
							Entity entAtt = tr.GetObject(attRefId, OpenMode.ForWrite, false, true) as Entity;
							if (entAtt != null)
							{
								// Attribute entities take the colour ByBlock so they follow the
								// reference's colour.
								entAtt.Color = DwgInfoUtils.ColorByBlock;
							}
						}

						bool done = false;
						device = new DeviceSymbol(blockRef.ObjectId, pageNodeId);
						device.CopyXDataFrom(ext);
						device.AppSave(tr, databaseOrig);
						if (circuitSymbol != null)
						{
							device.SetTag(tr, databaseOrig, circuitSymbol.Tag);
							device.SetLocation(tr, databaseOrig, circuitSymbol.LocationNo);
							device.SetAttribute(tr, databaseOrig, "CATALOGNO", circuitSymbol.CatalogNo);
							device.SetAttribute(tr, databaseOrig, "MAKER", circuitSymbol.Maker);
							var options = circuitSymbol.GetOptions();
							if (options != null)
							{
								device.Option = (options.ToString());
							}
							device.AppSave(tr, databaseOrig);
							done = true;
						}
			
						if (done)
						{
							tr.Commit();
						}
					}
				}
			}
			return device;
		}

		/// <summary>
		/// Looks up a multiline style by name, ignoring case. It returns ObjectId.Null when db is
		/// null, or when the style is missing and bCreateIfNotExist is false. Only the creating
		/// branch commits; the lookup itself only reads.
		/// </summary>
		private static ObjectId GetMultiLineStyle(Database db, string name, bool bCreateIfNotExist)
		{
			var ret = ObjectId.Null;
			if (db == null)
			{
				return ret;
			}

			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				DBDictionary dicMLStyle = tr.GetObject(db.MLStyleDictionaryId, OpenMode.ForRead) as DBDictionary;
				foreach (var entry in dicMLStyle)
				{
					if (string.Compare(entry.Key, name, true) == 0)
					{
						ret = entry.Value;
						break;
					}
				}

				if (bCreateIfNotExist && !ret.IsValid)
				{
					dicMLStyle.UpgradeOpen();
					var ms = new MlineStyle();
					ms.Name = name;
					ret = dicMLStyle.SetAt(name, ms);
					tr.AddNewlyCreatedDBObject(ms, true);
					tr.Commit();
				}
			}

			return ret;
		}

		/// <summary>
		/// Draws one multiline through the given vertices into rec, or into the current space when
		/// rec is null, and returns its id. The EVNETO_CABLE style has filled elements at offsets
		/// +0.5 and -0.5, and Scale multiplies them. A weight of 2 therefore gives a filled band 2
		/// units wide, centred on the vertices by Zero justification.
		/// </summary>
		private static ObjectId DrawMultiLine(IEnumerable<Point3d> vertex, Database db, double weight, BlockTableRecord rec = null)
		{
			if (db == null)
			{
				db = EijcadApp.DocumentManager.MdiActiveDocument.Database;
			}

			var idMlineStyle = GetMultiLineStyle(db, "EVNETO_CABLE", false);
			if (!idMlineStyle.IsValid)
			{
				// The style is set up only when first created; an existing EVNETO_CABLE style is used
				// as it is.
				idMlineStyle = GetMultiLineStyle(db, "EVNETO_CABLE", true);

				using (Transaction tr = db.TransactionManager.StartTransaction())
				{
					MlineStyle mlstyle = tr.GetObject(idMlineStyle, OpenMode.ForWrite) as MlineStyle;

					var col = Color.FromColorIndex(ColorMethod.None, 7);
					var mse = new MlineStyleElement(0.5, col, db.ContinuousLinetype);
					mlstyle.Elements.Add(mse, true);
					mse = new MlineStyleElement(-0.5, col, db.ContinuousLinetype);
					mlstyle.Elements.Add(mse, false);
					mlstyle.FillColor = col;
					mlstyle.Filled = true;
			
					tr.Commit();
				}
			}

			var btr = rec;
			var idNew = ObjectId.Null;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				if (btr == null)
				{
					btr = tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
				}
			
				var ml = new Mline();
				ml.Style = idMlineStyle;
				ml.Scale = weight; // 太さ
				ml.Justification = MlineJustification.Zero;
				foreach (var c in vertex)
				{
					ml.AppendSegment(c);
				}
				idNew = btr.AppendEntity(ml);
				tr.AddNewlyCreatedDBObject(ml, true);
			
				tr.Commit();
			}

			return idNew;
		}

		public override void OnCommand()
		{
		}

		#region utils

		/// <summary>
		/// Explodes the reference into temporary entities, which take its transform, and unions the
		/// extents of everything except attributes. It returns null for a null reference or when
		/// there is no such geometry.
		/// </summary>
		private static Extents3d? GetExtents(BlockReference blkRef)
		{
			Extents3d? retVal = null;

			if (blkRef == null)
			{
				return retVal;
			}

			DBObjectCollection objsExploded = new DBObjectCollection();
			blkRef.Explode(objsExploded);

			foreach (Entity ent in objsExploded)
			{
				if ((!(ent is AttributeReference)) && (!(ent is AttributeDefinition)))
				{
					Extents3d extTemp = ent.GeometricExtents;
					if (!retVal.HasValue)
					{
						retVal = extTemp;
					}

					extTemp.AddExtents(retVal.Value);
					retVal = extTemp;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Erases every entity in the record, attribute definitions included, so the cable block
		/// can be rebuilt from scratch.
		/// </summary>
		private static void ClearBlockTableRecord(BlockTableRecord rec, Transaction tr)
		{
			foreach (var id in rec)
			{
				var ent = tr.GetObject(id, OpenMode.ForWrite) as Entity;
				ent.Erase();
			}
		}

		#endregion

	}
}
