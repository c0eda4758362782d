/*
 * Walks a connected wire breadth-first from one start element and hands each element to a caller
 * callback. It can also flood over plain line segments that share end points. SearchWire dequeues
 * an element, runs the callback and closes its handle, then calls SearchByPoint once for each link
 * end point. SearchByPoint queues the unclosed elements near that point whose links touch it.
 * GetLinks substitutes shared links for watari symbols, using a cache that GetAllWatariLinks
 * builds lazily in each search. GetConnection works on its own cached Line list and shares no
 * state with the wire search.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EVNETO.PageObject;
using EVNETO.Reactor;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
	public class EditorWireCreator : WireCreator
	{  

		/// <summary>
		/// PageObjectのファクトリ
		/// </summary>
		private readonly PageObjectFactory _factory;

		/// <summary>
		/// Editorオブジェクトへのリンク
		/// </summary>
		private readonly Editor _editor;
	
		/// <summary>
		/// 許容差
		/// </summary>
		private readonly double _tolerance;
		
		/// <summary>
		/// 検索フィルター値
		/// </summary>
		private readonly IEnumerable<TypedValue> _filterValues;
		
		/// <summary>
		/// 渡り部リンク一覧
		/// </summary>
		private IDictionary<string, IList<WireElementLink>> watariLinks;

		/// <summary>
		/// Toolpalet++用のコンストラクタ
		/// </summary>
		/// <param name="tran"></param>
		/// <param name="db"></param>
		/// <param name="ed"></param>
		/// <param name="pageNodeId"></param>
		/// <param name="typedValues"></param>
		public EditorWireCreator(Transaction tran, Database db, Editor ed, long pageNodeId, IEnumerable<TypedValue> typedValues)
			:this(new PageObjectFactory(tran, db, pageNodeId), ed, typedValues, Tolerance.Global.EqualPoint)
		{
			
		}
		

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="f"></param>
		/// <param name="e"></param>
		/// <param name="values"></param>
		/// <param name="t"></param>
		private EditorWireCreator(PageObjectFactory f, Editor e, IEnumerable<TypedValue> values, double t)
		{
			_editor = e;
			_tolerance = t;
			_factory = f;
			_filterValues = values;
			// watariLinks stays null until the first watari symbol is met in a search, and
			// SearchWire clears it again at every start.
			watariLinks = null;
		}
		
		/// <summary>
		/// 図面上に存在する渡り部を一括で検索
		/// </summary>
		/// <returns>対象とするシンボル</returns>
		private IDictionary<string, IList<WireElementLink>> GetAllWatariLinks()
		{
			Dictionary<string, IList<WireElementLink>> ret = new ();
			// Copies the caller's filter and adds a match on extended data registered under the
			// WatariSymbol type name, so only watari symbols that also pass the caller's filter
			// are selected.
			List<TypedValue> filterValues = new(_filterValues)
			{
				new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(WatariSymbol).Name)
			};
			PromptSelectionResult r = _editor.SelectAll(new SelectionFilter(filterValues.ToArray()));
			if (r.Status != PromptStatus.OK)
			{
				return ret;
			}
			Dictionary<string, IList<WatariSymbol>> watariSymbols = new();
			foreach(ObjectId id in r.Value.GetObjectIds())
			{
				WatariSymbol s = _factory.GetSymbol<WatariSymbol>(id);
				if (s == null)
				{
					continue;
				}

				if (!watariSymbols.ContainsKey(s.SignalCode))
				{
					watariSymbols[s.SignalCode] = new List<WatariSymbol>();
				}
				watariSymbols[s.SignalCode].Add(s);
			}

			foreach (KeyValuePair<string, IList<WatariSymbol>> kvp in watariSymbols)
			{
				int n = kvp.Value.Count;
				List<WireElementLink> links = new List<WireElementLink>();
				IList<WatariSymbol> values = kvp.Value;
				// Links each code's symbols as a star around the first one: s0, s1 and s2 give
				// s1→s0 and s2→s0. A lone symbol gets a link from itself to itself, so its own
				// point still counts as an end point.
				if (n == 1)
				{
					links.Add(new WatariLink(values[0], values[0]));
				}
				else
				{
					for (int i = 1; i < n; i++)
					{
						links.Add(new WatariLink(kvp.Value[i], kvp.Value[0]));
					}
				}

				ret.Add(kvp.Key, links);
			}

			return ret;
		}

		/// <summary>
		/// 指定した配線要素の隣接する配線リンク一覧を返す。ここでは渡り記号の場合は同じ経路名持つ渡り記号から渡り記号への配線リンクを返す。
		/// </summary>
		/// <param name="element">配線要素</param>
		/// <returns>隣接する配線リンク一覧</returns>
		private IEnumerable<WireElementLink> GetLinks(WireElement element)
		{
			// A watari symbol with a SignalCode answers with the links of every symbol that shares
			// its code, which lets the search jump between them. Without a code, it keeps its own
			// links.
			if (element is WatariSymbol)
			{
				if (watariLinks == null)
				{
					watariLinks = GetAllWatariLinks();
				}

				if (string.IsNullOrEmpty((element as WatariSymbol).SignalCode))
				{
					return element.GetLinks();
				}
				return watariLinks[(element as WatariSymbol).SignalCode];
			}

			return element.GetLinks();
		}
		
		/// <summary>
		/// 現在地点から１テイラランス内で対象になる要素を再帰的に列挙する
		/// </summary>
		/// <param name="pos">現在地点</param>
		/// <param name="openQueue">オープン要素キュー</param>
		/// <param name="closedSet">クローズ要素Key</param>
		private void SearchByPoint(Point3d pos, Queue<WireElement> openQueue, ISet<string> closedSet)
		{
			// Builds a square window of side 2×_tolerance centred on pos, at Z 0.
			Point3d pt1 = new Point3d(pos.X - _tolerance, pos.Y - _tolerance, 0);
			Point3d pt2 = new Point3d(pos.X + _tolerance, pos.Y + _tolerance, 0);
			PromptSelectionResult psr =_editor.SelectCrossingWindow(pt1, pt2, new SelectionFilter(_filterValues.ToArray()));
			if (psr.Status != PromptStatus.OK || psr.Value.Count <= 0)
			{
				return;
			}
			List<ObjectId> selIds = psr.Value.GetObjectIds().ToList();
			// If any selected circuit symbol other than circuit wire and watari symbols has a
			// connection point at pos, nothing is queued. The walk therefore ends at device
			// terminals instead of running through them.
			foreach (ObjectId id in selIds)
			{
				CircuitSymbol circuitSym = _factory.GetPageSymbol(id) as CircuitSymbol;
				if (circuitSym == null || 
				    circuitSym is CircuitWireSymbol ||
				    circuitSym.SymbolKind == PageSymbolXDataIO.SymbolKind.Watari)
				{
					continue;
				}
				IEnumerable<Point3d> connPts = circuitSym.GetAllConnectionPoint();
				if (connPts.Any(cp => cp.IsEqualTo(pos)))
				{
					return;
				}
			}

			//回路付属線影響分を抽出
			EVNETOPageReactor reactor = EVNETOPageObjectManager.Instance.GetReactor(_editor.Document);
			if (reactor != null)
			{
				// Every circuit wire symbol the page reactor reports becomes a candidate
				// regardless of the window, skipping those already selected or closed. Each is
				// still queued only if one of its links touches pos.
				ObjectId[] wireEleIds = reactor.GetCircuitWireSymbols(true).ToArray();
				foreach (var wireEleId in wireEleIds)
				{
					if (selIds.Contains(wireEleId))
					{
						continue;
					}
					if (closedSet.Contains(wireEleId.Handle.ToString()))
					{
						continue;
					}
					selIds.Add(wireEleId);
				}
			}

			// An element is queued when either end of any of its links equals pos. Duplicates in
			// the queue are harmless because SearchWire skips handles already closed.
			foreach (ObjectId id in selIds)
			{
				if (closedSet.Contains(id.Handle.ToString()))
				{
					continue;
				}
				WireElement semiWe = _factory.GetWireElement(id);
				if (semiWe == null)
				{
					continue;
				}
				bool flg = false;
				foreach (WireElementLink e in GetLinks(semiWe))
				{
					if (pos.IsEqualTo(e.GetFromPoint()) || pos.IsEqualTo(e.GetToPoint()))
					{
						flg = true;
						break;
					}
				}
				if (flg)
				{
					openQueue.Enqueue(semiWe);
				}
			}
		}
		
		
		/// <summary>
		/// 連結配線を検索する
		/// </summary>
		/// <param name="start">検索開始ポイント</param>
		/// <param name="proc">検索した要素に対してする処理</param>
		public void SearchWire(WireElement start, Func<WireElement, bool> proc)
		{
			if (start == null)
			{
				return;
			}
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();

			// Rebuilding the watari map at each start makes it reflect the drawing at the time of
			// this search.
			watariLinks = null;
			
			HashSet<string> closedSet = new HashSet<string>();
			Queue<WireElement> openQueue = new Queue<WireElement>();
			HashSet<Point3d> searchedPointSet = new HashSet<Point3d>();

			openQueue.Enqueue(start);
			int count = 0;
			while (0 < openQueue.Count)
			{
				WireElement we = openQueue.Dequeue();
				// Every queued element must also be a Common.Symbol.Symbol, because its Handle
				// keys the closed set.
				string key = (we as Common.Symbol.Symbol).Handle;
				if (closedSet.Contains(key))
				{
					continue;
				}

				bool continueFlg = true; //配線要素に対する処理での継続判定
				// If the callback throws, the error is logged and continueFlg stays true, so the
				// search still expands past that element. The element is closed either way.
				try
				{
					continueFlg = proc(we);
					count++;
				}
				catch (Exception ex)
				{
					Common.EVNETOApp.SystemManager.Instance.LOGGER.Error("配線要素に対する処理適用エラー", ex);
				}

				closedSet.Add(key);

				// A false result stops the walk from following this element's links, but other
				// queued elements are still processed.
				if (!continueFlg)
				{
					continue;
				}

				foreach (WireElementLink link in GetLinks(we))
				{
					//①Fromポイントを処理
					Point3d fromPt = link.GetFromPoint();
					if (!searchedPointSet.Contains(fromPt))
					{
						SearchByPoint(fromPt, openQueue, closedSet);

						searchedPointSet.Add(fromPt);
					}

					//②Toポイントを処理
					Point3d toPt = link.GetToPoint();
					if (!searchedPointSet.Contains(toPt))
					{
						SearchByPoint(toPt, openQueue, closedSet);

						searchedPointSet.Add(toPt);
					}
				}
			}
			stopwatch.Stop();
			Common.EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("連結配線処理：処理数={0}, 処理時間={1} [msec]", count, stopwatch.ElapsedMilliseconds);
		}

		/// <summary>
		/// 指定配線経路ハンドルの配線要素を並び変えて返します。
		/// </summary>
		/// <param name="start">検索開始ポイント</param>
		/// <returns>並び変えた配線リスト</returns>
		public IList<WireElement> GetWire(WireElement start)
		{
			// Collects elements in the order SearchWire visits them, breadth-first from start. The
			// callback always returns true, so the whole connected wire is walked.
			List<WireElement> list = new List<WireElement>();
			Func<WireElement, bool> setter = element => { list.Add(element); return true; };
			this.SearchWire(start, setter);;
			return list;
		}

		class SegmentInfo
		{
			public Point3d StartPoint { get; set; }
			public Point3d EndPoint { get; set; }
			public ObjectId SegmentId { get; set; }
		}
		/// <summary>
		/// 通常線を再帰的に検索してつながっている線のハンドルのリストを返す
		/// </summary>
		/// <param name="db"></param>
		/// <param name="startHandle"></param>
		/// <param name="nextOnly"></param>
		/// <returns></returns>
		public List<string> GetConnection(Database db, string startHandle, bool nextOnly = false)
		{
			// The segment list is read on the first call and reused, so later calls on this
			// instance see the lines as they were then.
			if (_segments == null)
			{
				_segments = CollectSegments(db);
			}
			List<SegmentInfo> others = new List<SegmentInfo>();
			others.AddRange(_segments);
			List<string> ret = new List<string>();
			// An unknown handle gives an empty list; otherwise the result starts with startHandle
			// itself.
			SegmentInfo current = others.FirstOrDefault(s => s.SegmentId.Handle.ToString() == startHandle);
			if (current == null)
			{
				return ret;
			}

			others.Remove(current);
			List<SegmentInfo> segments = new List<SegmentInfo>();
			segments.Add(current);
			// Each round adds every remaining segment that shares an end point with one found in
			// earlier rounds, until a round adds nothing. For example, lines A (0,0)-(1,0), B
			// (1,0)-(2,0) and C (2,0)-(3,0) started from A give [A, B, C], while nextOnly stops
			// after one round with [A, B].
			while (true)
			{
				List<SegmentInfo> addSegments = new List<SegmentInfo>();
				foreach (SegmentInfo s1 in segments)
				{
					foreach (SegmentInfo s2 in others)
					{
						if (segments.Contains(s2) || addSegments.Contains(s2))
						{
							continue;
						}

						if (!s1.StartPoint.IsEqualTo(s2.StartPoint) 
						    && !s1.StartPoint.IsEqualTo(s2.EndPoint) 
						    && !s1.EndPoint.IsEqualTo(s2.StartPoint)
						    && !s1.EndPoint.IsEqualTo(s2.EndPoint))
						{
							continue;
						}
						addSegments.Add(s2);
					}
				}

				if (!addSegments.Any())
				{
					break;
				}
				segments.AddRange(addSegments);
				if (nextOnly)
				{
					break;
				}
			}
			return segments.Select(s => s.SegmentId.Handle.ToString()).ToList();
		}

		private static List<SegmentInfo> CollectSegments(Database db)
		{
			List<SegmentInfo> ret = new List<SegmentInfo>();
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				// Keeps only the Line entities among the page manager's segments. The transaction
				// is only read from and is disposed without a commit.
				foreach (var id in EVNETOPageObjectManager.Current.GetSegments(true))
				{
					DBObject obj = tr.GetObject(id, OpenMode.ForRead);
					if (Common.Utility.DwgInfoUtils.IsObjectClass(id, typeof(Line)))
					{
						Line l = obj as Line;
						ret.Add(new SegmentInfo()
						{
							StartPoint = l.StartPoint,
							EndPoint = l.EndPoint,
							SegmentId = id
						});
					}
				}
			}
			return ret;
		}

		private List<SegmentInfo> _segments = null;
	}
}
