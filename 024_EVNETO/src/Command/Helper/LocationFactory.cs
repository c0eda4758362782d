/*
 * Creates location boxes and keeps page symbols' location names in step with them. Create draws a
 * closed polyline on the box layer with a line type read from the user ini file, wraps it in a
 * LocationSymbol, saves it and moves it to the bottom of the draw order. getDicSymbolLocation maps
 * each page symbol to the narrowest and next narrowest boxes containing its centre. The move,
 * create, delete and single-symbol methods use that map to choose the name passed to SetLocation.
 * The map from BeforChangeLocationFromSymbolMove is taken before a move and passed to
 * AfterChangeLocationFromSymbol afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
	public class LocationFactory
	{
		private const string SEC_LOCBOX = "LocationBox";
		private const string KEY_LINETYPE = "LineType";

		/// <summary>
		/// Layer used for new boxes; Create makes sure it exists before drawing.
		/// </summary>
		public string Layer = "LOCBOX";

		public LocationFactory()
		{
		}

		/// <summary>
		/// LocationBoxのLINEタイプ
		/// </summary>
		/// <returns></returns>
		private string GetLineTypeName()
		{
			// If the LocationBox section or its LineType key is missing, HIDDEN is written to the
			// user ini before reading, so the file gains the key on first use. A blank stored
			// value also falls back to HIDDEN.
			string v = "HIDDEN";
			Common.Ini.UserIO io = new Common.Ini.UserIO();
			if (!io.GetSectionList().Contains(SEC_LOCBOX))
			{
				io.SetValue(SEC_LOCBOX, KEY_LINETYPE, v);
			}
			else if (!io.GetKeyList(SEC_LOCBOX).Contains(KEY_LINETYPE))
			{
				io.SetValue(SEC_LOCBOX, KEY_LINETYPE, v);
			}
			string ret = io.GetValue(SEC_LOCBOX, KEY_LINETYPE, v);
			if (string.IsNullOrWhiteSpace(ret))
			{
				ret = v;
			}

			return ret;
		}

		/// <summary>
		/// ロケーションシンボルを作成
		/// </summary>
		/// <param name="tran"></param>
		/// <param name="db"></param>
		/// <param name="aryPoints"></param>
		/// <returns></returns>
		public LocationSymbol Create(Transaction tran, Database db, List<Point3d> aryPoints, string locationName ,string symbolPath, string boundarySymbol)
		{
			// A box needs at least three vertices. With two or fewer, the error is logged and null
			// is returned before anything is added to the drawing.
			if (aryPoints.Count <= 2)
			{
				Common.EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("ロケーションを構成する頂点が少ない。[{0}]個", aryPoints.Count);
				return null;
			}
			//レイヤ準備
			DwgInfoUtils.CreateLayer(tran, db, Layer);

			ObjectId boundaryId = this.CreatePoly(tran, db, aryPoints, true);
			LocationSymbol locSymbol = new LocationSymbol(boundaryId)
			{
				Layer = Layer,
				Location = locationName,
				SymbolPath = symbolPath,
				BoundarySymbolType = boundarySymbol,
			};

			locSymbol.AppSave(tran, db);
			locSymbol.AppLoad(tran, db);
			
			//SendToBack

			BlockTableRecord btr = tran.GetObject(db.CurrentSpaceId, OpenMode.ForRead) as BlockTableRecord;
			if (btr != null)
			{
				ObjectIdCollection ids = new ObjectIdCollection();
				ids.Add(boundaryId);
				DrawOrderTable drawOrderTable = tran.GetObject(btr.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;
				drawOrderTable.MoveToBottom(ids);
			}
			
			return locSymbol;
		}

		/// <summary>
		/// ポリラインをデータベースに追加
		/// </summary>
		/// <param name="tr"></param>
		/// <param name="db"></param>
		/// <param name="aryPoints"></param>
		/// <param name="isClose"></param>
		/// <returns></returns>
		private ObjectId CreatePoly(Transaction tr, Database db, List<Point3d> aryPoints, bool isClose)
		{
			ObjectId id = ObjectId.Null;
			using (Polyline poly = new Polyline())
			{
				int i = 0;
				// Only X and Y of each point are used, with zero bulge and widths, so input Z
				// values are dropped.
				foreach (Point3d point in aryPoints)
				{
					poly.AddVertexAt(i, new Point2d(point.X, point.Y), 0, 0, 0);
				}
				poly.Closed = isClose;

				// The configured line type is applied only when it resolves to a valid id;
				// otherwise the polyline keeps its default.
				ObjectId lineType = LineTypeUtility.GetLineType(db, GetLineTypeName());
				if (lineType.IsValid)
				{
					poly.LinetypeId = lineType;
				}
				id = DwgInfoUtils.AddDatabaseEntity(tr, db, poly);
			}

			return id;
		}

		/// <summary>
		/// データベース上に存在するすべてのロケーションを取得
		/// </summary>
		/// <returns></returns>
		public IList<LocationSymbol> GetAllLocationSymbol(Transaction tran, Database db)
		{
			List<LocationSymbol> locationSymbols = new List<LocationSymbol>();
			// Every model-space entity is tried as a LocationSymbol, and only those whose AppLoad
			// succeeds are returned.
			foreach (var rec in DwgInfoUtils.IterateModelSpace(tran, db, true))
			{
				LocationSymbol loc = new LocationSymbol(rec.ObjectId);
				if (loc.AppLoad(tran, db))
				{
					locationSymbols.Add(loc);
				}
			}
			Common.EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("LocationSymbol 個数={0}個", locationSymbols.Count);
			return locationSymbols;
		}
		
		/// <summary>
		/// シンボル移動時のロケーション取得
		/// </summary>
		/// <param name="tr"></param>
		/// <param name="db"></param>
		/// <param name="pageId"></param>
		/// <param name="symbols"></param>
		/// <returns></returns>
		public Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> BeforChangeLocationFromSymbolMove(Transaction tr, Database db, long pageId, PageSymbol[] symbols)
		{
			// Returns the map for just the given symbols. The caller keeps it and passes it to
			// AfterChangeLocationFromSymbol once the move is done.
			return getDicSymbolLocation(tr, db, pageId, symbols);
		}
		
		/// <summary>
		/// シンボル移動後のロケーション確認
		/// </summary>
		/// <param name="tr"></param>
		/// <param name="db"></param>
		/// <param name="pageId"></param>
		/// <param name="symbols"></param>
		/// <param name="pageLocation"></param>
		/// <param name="dicBeforeSymbolLocation"></param>
		public void AfterChangeLocationFromSymbol(Transaction tr, Database db, long pageId, PageSymbol[] symbols, string pageLocation, Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> dicBeforeSymbolLocation)
		{
			// The after map covers every page symbol and is searched with Keys.Contains, so
			// finding the moved symbols depends on Symbol's Equals and GetHashCode.
			Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> afterSymbolLocations = this.getDicSymbolLocation(tr, db, pageId);

			List<KeyValuePair<PageSymbol, string>> list = new List<KeyValuePair<PageSymbol, string>>();
			string message = "シンボルのロケーションを変更しますか？";
			
			foreach (PageSymbol symbol in symbols)
			{
				// A symbol outside every box, before or after the move, counts as being in
				// pageLocation. For example, tag T1 moved out of box A on a page with location P
				// adds "T1 [A] → [P]".
				string beforeLocName = pageLocation;
				if (dicBeforeSymbolLocation.Keys.Contains(symbol) && dicBeforeSymbolLocation[symbol].Item1 != null)
				{
					beforeLocName = dicBeforeSymbolLocation[symbol].Item1.Location;
				}

				string afterLatLocName = pageLocation;
				if (afterSymbolLocations.Keys.Contains(symbol) && afterSymbolLocations[symbol].Item1 != null)
				{
					afterLatLocName = afterSymbolLocations[symbol].Item1.Location;
				}

				if (afterLatLocName != beforeLocName)
				{
					message += string.Format("\n{0} [{1}] → [{2}]", symbol.Tag, beforeLocName, afterLatLocName);
					list.Add(new KeyValuePair<PageSymbol, string>(symbol, afterLatLocName));
				}
			}

			// Nothing changes unless some name differs and the user answers Yes; answering No
			// leaves every symbol as it was.
			if (list.Count > 0 && System.Windows.Forms.MessageBox.Show(message, "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				foreach (var keyValue in list)
				{
					keyValue.Key.SetLocation(tr, db, keyValue.Value);
				}
			}
		}
		
		
		/// <summary>
		/// シンボルとロケーションの対応表辞書を返す
		/// --真ん中にシンボルの外接矩形の中心があるロケーションと対応している。
		/// --複数ある場合は、幅が短いほうを返す
		/// </summary>
		/// <param name="tr"></param>
		/// <param name="db"></param>
		/// <param name="pageId"></param>
		/// <param name="symbols"></param>
		/// <returns></returns>
		public Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> getDicSymbolLocation(Transaction tr, Database db, long pageId, PageSymbol[] symbols = null)
		{
			// Item1 is the narrowest box containing the symbol's centre, or its position when no
			// centre is available. Item2 is the next narrowest box containing that point, or null
			// when there is none. Both are null outside every box. Passing the same symbol twice makes Add
			// throw.
			Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> dicSymbolLocation = new Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>>();

			if (symbols == null)
			{
				// With no symbols given, every model-space block reference that the factory turns
				// into a page symbol is mapped.
				PageObjectFactory factory = new PageObjectFactory(tr, db, pageId);
				var ids = DwgInfoUtils.IterateModelSpace(tr, db, true).Where(x => x is BlockReference).Select(x => x.ObjectId);
				symbols = factory.GetPageSymbols(ids).ToArray();
			}

			var locationSymbols = this.GetAllLocationSymbol(tr, db);

			foreach (var symbol in symbols)
			{
				dicSymbolLocation.Add(symbol, new System.Tuple<LocationSymbol, LocationSymbol>(null, null));

				Point3d pos;
				if (!symbol.GetCenterPosition(tr, db, out pos))
				{
					pos = symbol.GetPosition();
				}

				foreach (var locationSymbol in locationSymbols)
				{
					if (!locationSymbol.IsInner(pos))
					{
						continue;
					}

					// Keeps Item1 no wider than Item2: widths 30, 10 and 20 in that order give
					// (30, null), then (10, 30), then (10, 20). A width equal to Item1's falls
					// through to the Item2 test.
					if ((dicSymbolLocation[symbol].Item1 == null || locationSymbol.ExtentsWidth < dicSymbolLocation[symbol].Item1.ExtentsWidth))
					{
						dicSymbolLocation[symbol] = new System.Tuple<LocationSymbol, LocationSymbol>(locationSymbol, dicSymbolLocation[symbol].Item1);
					}
					else if (dicSymbolLocation[symbol].Item2 == null || locationSymbol.ExtentsWidth < dicSymbolLocation[symbol].Item2.ExtentsWidth)
					{
						dicSymbolLocation[symbol] = new System.Tuple<LocationSymbol, LocationSymbol>(dicSymbolLocation[symbol].Item1, locationSymbol);
					}
				}

			}

			return dicSymbolLocation;
		}
		
		/// <summary>
		/// ロケーション上のシンボルを現在のロケーションに変更する
		/// </summary>
		/// <param name="pageId"></param>
		/// <param name="loc"></param>
		public void ChangeSymbolFromLocation(Transaction tr, Database db, long pageId, LocationSymbol loc)
		{
			Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> dicSymbolLocation = this.getDicSymbolLocation(tr, db, pageId);

			foreach (var symbolLocation in dicSymbolLocation)
			{
				PageSymbol symbol = symbolLocation.Key as PageSymbol;
				if (symbol == null || symbolLocation.Value.Item1 == null)
				{
					continue;
				}

				// Each symbol whose narrowest box equals loc, as judged by LocationSymbol.Equals
				// against the freshly loaded boxes, takes loc's name. Symbols whose narrowest box
				// is another one keep their names.
				if (symbolLocation.Value.Item1.Equals(loc))
				{
					symbol.SetLocation(tr, db, loc.Location);
				}
			}
		}
		
		/// <summary>
		/// ロケーション上のシンボルを現在のロケーションに変更する
		/// </summary>
		/// <param name="pageId"></param>
		/// <param name="loc"></param>
		public void ChangeSymbolFromLocationDelete(Transaction tr, Database db, long pageId, LocationSymbol loc, string pageLocation)
		{
			Dictionary<Symbol, Tuple<LocationSymbol, LocationSymbol>> dicSymbolLocation = this.getDicSymbolLocation(tr, db, pageId);

			foreach (var symbolLocation in dicSymbolLocation)
			{
				PageSymbol symbol = symbolLocation.Key as PageSymbol;
				if (symbol == null || symbolLocation.Value.Item1 == null)
				{
					continue;
				}

				// Only symbols still carrying the box's name are changed, so names set by hand are
				// kept. loc must still be found among the drawing's boxes for any symbol to match.
				if (symbolLocation.Value.Item1.Equals(loc) && symbol.Location == loc.Location)
				{
					// Falls back to the next narrowest enclosing box, otherwise to the page location.
					string changeName = symbolLocation.Value.Item2 != null ? symbolLocation.Value.Item2.Location : pageLocation;

					symbol.SetLocation(tr, db, changeName);
				}
			}
		}

		/// <summary>
		/// シンボルに現在のロケーションを割り当てる
		/// </summary>
		/// <param name="tr"></param>
		/// <param name="db"></param>
		/// <param name="pageId"></param>
		/// <param name="symbol"></param>
		/// <param name="pageLocation"></param>
		public void SetLocationToSymbol(Transaction tr, Database db, long pageId, PageSymbol symbol, string pageLocation)
		{
			// Maps only this symbol; when no box contains it, the page location is written
			// instead.
			var dic = getDicSymbolLocation(tr, db, pageId, symbols: new[] { symbol });

			string changeName;
			if (dic.Keys.Contains(symbol) && dic[symbol].Item1 != null)
			{
				changeName = dic[symbol].Item1.Location;
			}
			else
			{
				changeName = pageLocation;
			}
			
			symbol.SetLocation(tr, db, changeName);
		}
	}
}
