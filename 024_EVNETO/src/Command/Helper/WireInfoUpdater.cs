/*
 * Copies wire-number assignments across connected wire elements on the current page, or clears
 * them, inside a page transaction. ExecuteUpdate collects the numbered elements next to the given
 * handles, sorts them by priority, walks each connected wire with a WireCreator searcher, and
 * follows watari symbols to sub-wires through the PageWatariSymbolManager. It then writes the
 * start element's number onto every element it found. ExecuteFillOrClear starts from the given
 * elements themselves and either overwrites each wire with its start number or clears it in one
 * batch, moving primaries afterwards. Both runs queue wire-number symbols whose primary segment
 * was overwritten and delete them, along with their clones, at the end. The watari manager is
 * reloaded at the start of each internal run because the comparers and CheckUpdable query it, and
 * _closedHandles carries processed start handles across ExecuteUpdate calls until Reset.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Command.Helper;

/// <summary>
/// 配線情報一括更新クラス
/// </summary>
public class WireInfoUpdater
{
	/// <summary>
	/// Returned through errmsg by CheckUpdable when both the source number and the target primary
	/// segment's number are Kakutei.
	/// </summary>
	private const string ErrMsg_BothKakutei = "確定線番同士の配線を接続することはできません。";
	/// <summary>
	/// Formatted by CheckUpdable with {0} as the target's wire number and {1} as the source's wire
	/// number.
	/// </summary>
	private const string ErrMsg_WatariToKakutei = "確定線番<{0}>を<{1}>に更新できません。";

	/// <summary>
	/// Page-style ordering used as the final tie-breaker in both comparers, and by
	/// UpdateForSeparatedWire to sort elements into wire direction.
	/// </summary>
	private readonly OrderInPage _order;
	private readonly PageNode _currentPage;
	/// <summary>
	/// Passed unchanged to every EditorWireCreator built here, so all walks use the same filter.
	/// </summary>
	private readonly IEnumerable<TypedValue> _filterValues;
	/// <summary>
	/// Handles already processed by earlier ExecuteUpdate runs. SearchNeightbors skips start
	/// handles found here. The set only grows when InternalExecuteUpdate reaches its end, and only
	/// Reset empties it.
	/// </summary>
	private readonly ISet<string> _closedHandles;
	/// <summary>
	/// Created once but reloaded at the start of each internal run. It supplies connected watari
	/// symbols and the IncludeWatari test.
	/// </summary>
	private readonly PageWatariSymbolManager _watariManager;

	/// <summary>
	/// constructor
	/// </summary>
	/// <param name="currentPage"></param>
	/// <param name="filterValues">配線図フィルター</param>
	public WireInfoUpdater(PageNode currentPage, IEnumerable<TypedValue> filterValues)
	{
		_currentPage = currentPage;
		// Read once here, so later changes to the page style do not affect this instance.
		_order = currentPage.StyleType.OrderInPage;
		_filterValues = filterValues;
		_watariManager = new PageWatariSymbolManager();
		_closedHandles = new HashSet<string>();
	}

	/// <summary>
	/// 次期コピーの備え、内部情報初期化
	/// </summary>
	public void Reset()
	{
		// Only the carried-over handle set needs clearing, because the watari manager and every
		// per-run set are rebuilt on each call.
		_closedHandles.Clear();
	}

	/// <summary>
	/// 指定ハンドル近隣の配線に対し配線情報を更新
	/// </summary>
	/// <param name="doc"></param>
	/// <param name="handles"></param>
	/// <param name="errmsg"></param>
	/// <returns>更新件数、エラー時は負値</returns>
	public int ExecuteUpdate(Document doc, IEnumerable<string> handles, ref string errmsg)
	{
		SystemManager.Instance.LOGGER.Info("線番の範囲内の配線に対して配線情報のコピー開始");
		var count = 0;
		string? err = null;

		// The delegate runs inside the page transaction. Its return value reports success only
		// when count is zero or more, so a -1 from the internal run is treated as a failure.
		var succ = PageTransactionManager.GetForCurrentPage(doc, _currentPage)
							.ExecuteThrowOnError((tran, db, pageId) =>
							{
								count = InternalExecuteUpdate(tran, db, doc.Editor, pageId, handles, ref err);
								return 0 <= count;
							});

		// The caller's errmsg is only overwritten when the run produced an error text; otherwise
		// it keeps its incoming value.
		if (!string.IsNullOrWhiteSpace(err))
		{
			errmsg = err;
		}
		SystemManager.Instance.LOGGER.Info("線番の範囲内の配線に対して配線情報のコピー完了");
		// Number of elements whose wire information changed, or -1 when CheckUpdable rejected a
		// combination.
		return count;
	}

	/// <summary>
	/// 指定ハンドル近隣の配線に対し配線情報を更新
	/// </summary>
	/// <param name="doc"></param>
	/// <param name="handle"></param>
	/// <param name="errmsg"></param>
	/// <returns>更新件数、エラー時は負値</returns>
	public int ExecuteUpdate(Document doc, string handle, ref string errmsg)
		=> ExecuteUpdate(doc, [handle], ref errmsg);

	/// <summary>
	/// 指定ハンドル近隣の配線に対し線番情報をコピー
	/// </summary>
	/// <param name="doc"></param>
	/// <param name="handles"></param>
	/// <param name="fillOnly"></param>
	/// <returns>更新件数、エラー時は負値</returns>
	public int ExecuteFillOrClear(Document doc, IEnumerable<string> handles, bool fillOnly = false)
	{
		var count = 0;

		var succ = PageTransactionManager.GetForCurrentPage(doc, _currentPage)
							.ExecuteThrowOnError((tran, db, pageId) =>
							{
								// With fillOnly set, start elements that have no wire number are
								// skipped instead of being cleared.
								count = InternalExecuteFillOrClear(tran, db, doc.Editor, pageId, handles, fillOnly);
								return 0 <= count;
							});

		// This path has no error text out; a rejected combination shows up only as -1.
		return count;
	}

	/// <summary>
	/// 更新処理のメイン
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="editor"></param>
	/// <param name="pageId"></param>
	/// <param name="handles"></param>
	/// <param name="errmsg"></param>
	/// <returns></returns>
	private int InternalExecuteUpdate(Transaction tran, Database db, Editor editor, long pageId, IEnumerable<string> handles, ref string errmsg)
	{
		int count = 0;
		SystemManager.Instance.LOGGER.InfoFormat("InternalExecuteUpdate -- START : count={0}", handles.Count());

		// 渡りマネージャを初期化
		_watariManager.Load(tran, db, pageId, editor);

		// Holds only the elements reached from the start handles that already carry a wire-number
		// symbol handle; the set removes duplicates reached from several handles.
		var numberedWires = new HashSet<WireElement>();

		// 隣接する配線を探索（配線番号を保持するものだけ集める）
		SearchNeightbors(tran, db, editor, pageId, handles, numberedWires);

		SystemManager.Instance.LOGGER.DebugFormat("線番付与配線要素数 : count={0}", numberedWires.Count());

		// Without any numbered neighbour there is no number to copy, so nothing is changed and 0
		// is returned.
		if (numberedWires.Count() == 0)
		{
			SystemManager.Instance.LOGGER.Info("線番情報無し、線番情報コピー実施せず");
			return count;
		}

		// 配線線番情報を探索起点として扱えるように情報取得
		var targetElements = numberedWires.Select(elem => new WireElementInfo(tran, db, elem)).ToList();

		// Priority order: numbered before unnumbered, then numbers that include watari, then
		// Kakutei, then page order. Because all walks share the closed set, an earlier start
		// claims its elements first. For example, a Kakutei start and a plain start touching the
		// same segment leave that segment with the Kakutei number.
		targetElements.Sort(CompareWireElement);

		// A single creator is reused for every walk in this run.
		var wireCreator = new EditorWireCreator(tran, db, editor, pageId, _filterValues);
		// 探索停止の判断に線番シンボルが必要
		var existedWireNos = WireNoUtils.GetAllWireNoCloneSymbols(tran, db, editor);

		// 重複削除対象
		var delWireNoHandles = new HashSet<string>();
		// Visited set shared by every searcher in this run, including sub-wire and retry walks. It
		// is merged into _closedHandles at the end.
		var closed = new HashSet<string>();

		// All searches run while the zoom helper is active; it is disposed when the loop ends.
		using (var tz = new TemporaryZoomAll(db))
		{
			tz.ZoomAll();


			foreach (var targetElem in targetElements)
			{
				SystemManager.Instance.LOGGER.DebugFormat("セグメント探索起点 : {0} ({1})", targetElem.Element, targetElem.WireNo);

				var targetWireNo = targetElem.WireNo;

				// 線番なし配線のため、処理中止
				if (targetWireNo is null)
				{
					// Elements whose WireElementInfo has no WireNo cannot serve as a source and
					// are skipped.
					continue;
				}

				// メイン配線
				var mainWireUnit = new WireUnit(targetElem);
				// The searcher fills mainWireUnit as the walk proceeds. It stops at watari symbols
				// and at elements that already carry targetWireNo.
				var searcher = GetUpdateWireSearcher(mainWireUnit, targetWireNo, closed);
				wireCreator.SearchWire(mainWireUnit.Start.Element, searcher);

				// 始点が渡りシンボルで一つだけ同一渡りだったためその始点渡りと線番が
				// 異なった側ばかり処理されてしまう（同一に見えているが実は違う線番、別の配線）
				// （SearcherはElementを子要素辿りの必要性で探索継続判断するだけで
				// 対象を絞り込まない。ここで探索し切った線種を対象にすれば済む話だが、
				// この前の対応のときの検証データに依存するので、始点が渡りシンボルで
				// 同一を再探索させると、既存の動作検証がやり直し）
				if (mainWireUnit.IsStartedByWatariLink())
				{
					// 既に始点されているが、同一の線番ラインを再探索する
					mainWireUnit = RetrySearchMainWireUnit(
						wireCreator, tran, db, targetElem,
						mainWireUnit, closed);
				}

				// Wraps the main unit; sub-wires reached through watari symbols are appended to it
				// by SearchSubWires.
				var w = new WireInfo(mainWireUnit);

				if (w.MainWire.TerminatedSymbols.Any())
				{
					SystemManager.Instance.LOGGER.InfoFormat("取得した配線内に渡りシンボル有り、接続先探索 : count={0}", w.MainWire.TerminatedSymbols.Count());

					// Passing null for the wire-number set means the sub-wire walks do not record
					// the numbers they meet.
					SearchSubWires(
								(wireUnit, refWireNoSymbol, closedHandles) =>
									GetUpdateWireSearcher(wireUnit, refWireNoSymbol, closedHandles),
								wireCreator, tran, db, w, closed, null);
				}

				SystemManager.Instance.LOGGER.InfoFormat("取得した配線の情報更新");

				if (w.MainWire.Wire.Any())
				{
					string? msg = null;
					// Copies the main wire's start number onto every element of the main walk. A
					// negative result means CheckUpdable refused to overwrite a Kakutei primary.
					var cnt = UpdateForWire(tran, db, w.MainWire.Start.WireNo,
											w.MainWire.Wire, delWireNoHandles, ref msg);
					if (cnt < 0)
					{
						errmsg = msg!;
						SystemManager.Instance.LOGGER.WarnFormat("不正な結合パターン、処理キャンセル : {0}", msg);
						// Stops the whole run at the first rejection. Counts and deletions
						// gathered so far are not applied, and the closed handles are not carried
						// over.
						return -1;
					}
					count += cnt;
				}

				if (w.SubWires.Any())
				{
					var cloneTargets = new HashSet<WireElement>();
					foreach (var subWire in w.SubWires)
					{
						WireElement? cloneTargetElem = null;
						string? msg = null;
						// Sub-wires are written in wire order, and each may return a segment that
						// needs a clone of the number.
						var cnt = UpdateForSeparatedWire(tran, db, w.MainWire.Start.WireNo,
									subWire.Wire, delWireNoHandles, ref cloneTargetElem, ref msg);
						if (cnt < 0)
						{
							errmsg = msg!;
							SystemManager.Instance.LOGGER.WarnFormat("不正な結合パターン、処理キャンセル : {0}", msg);
							return -1;
						}
						if (cloneTargetElem is not null)
						{
							cloneTargets.Add(cloneTargetElem);
						}
						count += cnt;
					}

					if (cloneTargets.Any())
					{
						// 渡り線分割で配線情報をコピーした支線が存在
						// 支線は線番が異なるため、線番の引かれた一番近い配線要素に
						// 線番情報をコピーする必要あり

						var cs = editor.CurrentUserCoordinateSystem;
						// Places clones of targetWireNo on the segments returned by
						// UpdateForSeparatedWire. The cloned symbol is the loop's starting number,
						// which is the same object as the main wire's start number.
						AppendWireNoClones(tran, db, cs, targetWireNo, cloneTargets);
					}
				}
			}
		}

		// 再利用されていない線番情報は削除
		if (delWireNoHandles.Any())
		{
			// Deletion waits until every wire is written, so a number queued by one wire is
			// removed only once at the end.
			DeleteUnuseWireNoSymbols(tran, db, delWireNoHandles, existedWireNos);
		}

		// Only a successful run reaches this point, so later ExecuteUpdate calls skip these
		// elements as start points.
		_closedHandles.UnionWith(closed);

		return count;
	}

	/// <summary>
	/// クリア、上書きモードのメイン処理
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="editor"></param>
	/// <param name="pageId"></param>
	/// <param name="handles"></param>
	/// <returns></returns>
	private int InternalExecuteFillOrClear(Transaction tran, Database db, Editor editor, long pageId, IEnumerable<string> handles, bool fillOnly)
	{
		int count = 0;
		SystemManager.Instance.LOGGER.InfoFormat("InternalExecuteFillOrClear -- START : count={0}", handles.Count());

		// 渡りマネージャを初期化
		_watariManager.Load(tran, db, pageId, editor);

		// 隣接配線を取得
		var pageObjFact = new PageObjectFactory(tran, db, pageId);
		// Unlike ExecuteUpdate, the starting elements are the given handles themselves, not their
		// neighbours.
		var wireElementObjs = pageObjFact.GetWireElements(
								handles.Select(h => DwgInfoUtils.ToObjectId(db, h)));

		if (wireElementObjs is null || !wireElementObjs.Any())
		{
			SystemManager.Instance.LOGGER.InfoFormat("配線要素取得無し、処理終了");
			return count;
		}

		// 処理用データ確認
		var existedWireNos = WireNoUtils.GetAllWireNoCloneSymbols(tran, db, editor);
		var delWireNoHandles = new HashSet<string>();

		// 配線情報を探索起点として扱えるように情報取得
		var targetElements = wireElementObjs.Select(elem => new WireElementInfo(tran, db, elem));

		var wireCreator = new EditorWireCreator(tran, db, editor, pageId, _filterValues);
		var wireUnits = new List<WireUnit>();
		// 探索済み配線要素用データ
		var searchedElems = new HashSet<string>();

		// 渡りシンボル複数接続対応（線番の処理による複数個の配線の線番付与）の
		// ための情報収集
		using (var tz = new TemporaryZoomAll(db))
		{
			tz.ZoomAll();

			foreach (var targetElem in targetElements)
			{
				// In fillOnly mode an unnumbered start is never walked, so its wire can only be
				// reached through another start.
				if (fillOnly && targetElem.WireNo is null)
				{
					SystemManager.Instance.LOGGER.InfoFormat("FillOnlyモード、線番無し⇒スキップ : handle={0}", targetElem.Element.Handle);
					continue;
				}

				// メイン配線
				if (searchedElems.Contains(targetElem.Element.Handle))
				{
					SystemManager.Instance.LOGGER.DebugFormat("既に探索済み、スキップ : start={0}", targetElem.Element.Handle);
					continue;
				}

				var mainWireUnit = new WireUnit(targetElem);
				// This searcher continues through every non-watari element whatever its number, so
				// the unit covers the whole wire up to watari symbols and visited elements.
				var searcher = GetFillOrClearSearcher(mainWireUnit, null, searchedElems);
				wireCreator.SearchWire(mainWireUnit.Start.Element, searcher);

				// 始点が渡りシンボルで一つだけ同一渡りだったためその始点渡りと線番が
				// 異なった側ばかり処理されてしまう（同一に見えているが実は違う線番、別の配線）
				// （SearcherはElementを子要素辿りの必要性で探索継続判断するだけで
				// 対象を絞り込まない。ここで探索し切った線種を対象にすれば済む話だが、
				// この前の対応のときの検証データに依存するので、始点が渡りシンボルで
				// 同一を再探索させると、既存の動作検証がやり直し）
				if (mainWireUnit.IsStartedByWatariLink())
				{
					// 既に始点されているが、同一の線番ラインを再探索する
					mainWireUnit = RetrySearchMainWireUnit(
						wireCreator, tran, db, targetElem,
						mainWireUnit, searchedElems);
				}

				wireUnits.Add(mainWireUnit);
			}
		}

		if (!wireUnits.Any())
		{
			SystemManager.Instance.LOGGER.InfoFormat("対象配線無し、処理終了");
			return count;
		}

		// 配線情報更新。
		// 事前に線番情報収集⇒情報コピーのフローとする
		wireUnits.Sort(CompareWireUnit);

		// Handles of elements already covered by a processed unit, whether filled or cleared. A
		// later unit whose start is among them is skipped, and sub-wire walks treat it as their
		// visited set.
		var targeted = new HashSet<string>();
		// Wire-number handles already claimed by an earlier unit. Example: unit A starts with
		// number P and its elements also carry Q, so both are recorded; a later unit B starting
		// with Q or P is cleared instead of filled.
		var closedWireNoHandles = new HashSet<string>();

		var wireInfos = new List<WireInfo>();

		// Collected from every cleared unit and its sub-wires, then cleared in one pass after all
		// fills.
		var clearTargetElems = new HashSet<WireElement>();    // クリアはまとめて処理する

		// Maps the number of each cleared unit to that unit's primary segment. A later unit with
		// the same number replaces the earlier entry.
		var wireNoHandleToPrimarySegment = new Dictionary<string, Segment>();

		foreach (var wireUnit in wireUnits)
		{
			if (targeted.Contains(wireUnit.Start.Element.Handle))
			{
				SystemManager.Instance.LOGGER.InfoFormat("既に配線情報更新処理済み、処理スキップ : start={0}", wireUnit.Start.Element.Handle);
				continue;
			}

			// クリアするか
			var isClear = wireUnit.Start.WireNo is null || closedWireNoHandles.Contains(wireUnit.Start.WireNo.Handle);

			// 更新済みリスト
			targeted.UnionWith(wireUnit.Wire.Select(elem => elem.Handle));

			if (wireUnit.Start.WireNo is not null)
			{
				closedWireNoHandles.Add(wireUnit.Start.WireNo.Handle);
			}

			// 探索済み線番情報を記憶
			var wireNoHandles = wireUnit.Wire
									.Select(elem => elem.GetWireNoSymbolHandle())
									.Where(handle => handle is not null && !closedWireNoHandles.Contains(handle))
									.Distinct();
			if (wireNoHandles.Any())
			{
				foreach (var wireNoHandle in wireNoHandles)
				{
					var wireNo = new WireNoSymbol(wireNoHandle!);
					// Only numbers whose symbol can be loaded are recorded as claimed.
					if (wireNo.AppLoad(tran, db))
					{
						closedWireNoHandles.Add(wireNoHandle!);
					}
				}
			}

			var wireInfo = new WireInfo(wireUnit);

			if (wireInfo.MainWire.TerminatedSymbols.Any())
			{
				SystemManager.Instance.LOGGER.InfoFormat("取得した配線内に渡りシンボル有り、接続先探索 : count={0}", wireInfo.MainWire.TerminatedSymbols.Count());

				// Sub-wires share the targeted set and record their numbers into
				// closedWireNoHandles, so later units cannot reuse numbers found beyond a watari
				// symbol.
				SearchSubWires(
					GetFillOrClearSearcher,
					wireCreator, tran, db, wireInfo, targeted, closedWireNoHandles);
			}

			if (isClear)
			{
				// クリア対象配線を記録
				SystemManager.Instance.LOGGER.InfoFormat("クリア対象配線 : start={0}", wireUnit.Start.Element.Handle);

				clearTargetElems.UnionWith(wireInfo.MainWire.Wire);

				foreach (var subWire in wireInfo.SubWires)
				{
					clearTargetElems.UnionWith(subWire.Wire);
				}

				if (wireInfo.MainWire.Start.WireNo is not null)
				{
					// Kept so a filled unit that shares this number can be given a new primary
					// after the loop.
					var primarySegment = wireInfo.GetPrimarySegment();
					if (primarySegment is not null)
					{
						wireNoHandleToPrimarySegment[wireInfo.MainWire.Start.WireNo.Handle] = primarySegment;
					}
				}
			}
			else
			{
				// クリア以外⇒線番情報を上書き
				string? msg = null;

				SystemManager.Instance.LOGGER.InfoFormat("取得した配線の情報更新");

				if (wireInfo.MainWire.Wire.Any())
				{
					// isClear is false here, so the start number is non-null and is written onto
					// the whole unit.
					var cnt = UpdateForWire(tran, db, wireUnit.Start.WireNo,
											wireUnit.Wire, delWireNoHandles, ref msg);
					if (cnt < 0)
					{
						// Stops the run at the first rejected element and returns -1 to the
						// caller.
						return -1;
					}
					count += cnt;
				}

				if (wireInfo.SubWires.Any())
				{
					var cloneTargets = new HashSet<WireElement>();
					foreach (var subWire in wireInfo.SubWires)
					{
						WireElement? cloneTargetElem = null;
						var cnt = UpdateForSeparatedWire(tran, db, wireUnit.Start.WireNo,
									subWire.Wire, delWireNoHandles, ref cloneTargetElem, ref msg);
						if (cnt < 0)
						{
							return -1;
						}
						if (cloneTargetElem is not null)
						{
							cloneTargets.Add(cloneTargetElem);
						}
						count += cnt;
					}

					if (cloneTargets.Any())
					{
						// 渡り線分割で配線情報をコピーした支線が存在
						// 支線は線番が異なるため、線番の引かれた一番近い配線要素に
						// 線番情報をコピーする必要あり
						var cs = editor.CurrentUserCoordinateSystem;
						AppendWireNoClones(tran, db, cs, wireUnit.Start.WireNo, cloneTargets);
					}
				}

				// Only filled units are kept, because only they can take over a primary from a
				// cleared unit.
				wireInfos.Add(wireInfo);
			}
		}

		// クリア以外の更新の際にプライマリのつけ替えが発生した場合は、
		// 更新対象線番に近いセグメントにプライマリを付け替える
		if (wireNoHandleToPrimarySegment.Any())
		{
			foreach (var wireInfo in wireInfos)
			{
				if (wireInfo.MainWire.Start.WireNo is not null)
				{
					var wireNoHandle = wireInfo.MainWire.Start.WireNo.Handle;
					if (wireNoHandleToPrimarySegment.ContainsKey(wireNoHandle))
					{
						var result = wireInfo.SetPrimarySegment(tran, db);
						SystemManager.Instance.LOGGER.InfoFormat(
								"線番シンボルプライマリ付け替え : wireNoHandle={0}, result={1}",
								wireNoHandle, result);
					}
				}
			}
		}

		// クリア実施
		SystemManager.Instance.LOGGER.InfoFormat("クリア対象配線要素 : count={0}", clearTargetElems.Count());

		if (clearTargetElems.Any())
		{
			// Clearing runs after every fill, so cleared primaries add their numbers to
			// delWireNoHandles before deletion.
			count += ClearWireInfo(tran, db, clearTargetElems, delWireNoHandles);
		}

		// プライマリ付け替え対象の線番は、削除対象から除外
		delWireNoHandles.RemoveWhere(handle => wireNoHandleToPrimarySegment.ContainsKey(handle));

		// 再利用されていない線番情報は削除
		if (delWireNoHandles.Any())
		{
			DeleteUnuseWireNoSymbols(tran, db, delWireNoHandles, existedWireNos);
		}

		// クリア時に削除せずに残っている線番コピーシンボル対策（アプリ内更新していないので）
		foreach (var wc in existedWireNos
							.Where(wc => !wc.IsDeleted)
							.Where(wc => clearTargetElems.Select(el => el.Handle)
												.Contains(wc.TargetSegmentHandle)))
		{
			// コピー元削除済み線番のコピーシンボルを削除する
			SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル削除 : handle={0}", wc.Handle);
			wc.Delete();
			wc.AppSave(tran, db);
		}
		return count;
	}

	/// <summary>
	/// 渡りシンボルの接続先の配線（支線）を探索
	/// </summary>
	/// <param name="getSearcher">Searcher取得処理</param>
	/// <param name="wireCreator">配線要素探索用ツール</param>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="wireInfo">探索結果格納先</param>
	/// <param name="closed">探索済み配線要素</param>
	/// <param name="closedWireNoHandles">探索済み線番。記憶しない時はnull</param>
	private void SearchSubWires(
		Func<WireUnit, WireNoSymbol?, ISet<string>, Func<WireElement, bool>> getSearcher,
		WireCreator wireCreator, Transaction tran, Database db,
		WireInfo wireInfo, ISet<string> closed, ISet<string>? closedWireNoHandles)
	{
		// Walks outward in rounds. Each round finds the symbols connected to the previous round's
		// terminated symbols, walks from each one, and gathers the next round's terminated
		// symbols.
		IEnumerable<WatariSymbol> terminatedSymbols = wireInfo.MainWire.TerminatedSymbols;

		// At most 100 rounds; the loop ends early when a round finds no connected symbol.
		for (var loop = 0; loop < 100; loop++)
		{
			var connectedSymbols = _watariManager.GetConnectedSymbols(terminatedSymbols);
			SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル接続先(loop={0}) : count={1}", loop, connectedSymbols.Count());

			if (!connectedSymbols.Any())
			{
				break;
			}

			var nextTerminatedSymbols = new List<WatariSymbol>();
			foreach (var connected in connectedSymbols)
			{
				SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル接続先起点 : handle={0}", connected.Handle);

				var subWireUnit = new WireUnit(new WireElementInfo(tran, db, connected));
				// Every sub-wire is searched against the main wire's start number, so sub-wires
				// stop at elements that already hold it.
				var searcher = getSearcher(subWireUnit, wireInfo.MainWire.Start.WireNo, closed);
				wireCreator.SearchWire(connected, searcher);

				SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル配線 : handle={0}, size={1}", connected.Handle, subWireUnit.Wire.Count());

				// A unit that fails IsValid is dropped, and its terminated symbols are not
				// followed.
				if (!subWireUnit.IsValid())
				{
					continue;
				}

				wireInfo.SubWires.Add(subWireUnit);
				nextTerminatedSymbols.AddRange(subWireUnit.TerminatedSymbols);

				// When closedWireNoHandles is null, as in ExecuteUpdate, the sub-wire's numbers
				// are not recorded.
				if (closedWireNoHandles is null)
				{
					continue;
				}

				// 探索済み線番情報を記憶
				var wireNoHandles = subWireUnit.Wire
										.Select(elem => elem.GetWireNoSymbolHandle())
										.Where(handle => handle is not null && !closedWireNoHandles.Contains(handle))
										.Distinct();
				if (wireNoHandles.Any())
				{
					foreach (var wireNoHandle in wireNoHandles)
					{
						if (new WireNoSymbol(wireNoHandle!).AppLoad(tran, db))
						{
							closedWireNoHandles.Add(wireNoHandle!);
						}
					}
				}
			}

			terminatedSymbols = nextTerminatedSymbols;
		}
	}

	/// <summary>
	/// 近隣配線情報を更新するSearcherを取得
	/// </summary>
	/// <param name="wireUnit">探索結果格納先</param>
	/// <param name="refWireNoSymbol">更新参照元線番</param>
	/// <returns></returns>
	private static Func<WireElement, bool> GetUpdateWireSearcher(WireUnit wireUnit, WireNoSymbol? refWireNoSymbol, ISet<string> closed)
		=> new Func<WireElement, bool>(elem =>
		{
			// Elements claimed by any walk sharing this set are neither added nor expanded.
			if (closed.Contains(elem.Handle))
			{
				SystemManager.Instance.LOGGER.DebugFormat("接続配線情報処理済み（WireCreator中）、スキップ : handle={0}", elem.Handle);
				return false;
			}

			closed.Add(elem.Handle);

			wireUnit.AddWireElement(elem);

			// The start element always continues the walk, even though it carries the reference
			// number itself.
			if (wireUnit.Start.Element.Handle == elem.Handle)
			{
				return true;
			}

			// A watari symbol is added and recorded but not expanded; the wires beyond it are
			// handled by SearchSubWires.
			if (elem is WatariSymbol ws)
			{
				// 渡りシンボルの場合、接続先に再起する必要があるため停止
				SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル、探索中断 : handle={0}", elem.Handle);
				wireUnit.AddTerminatedSymbol(ws);
				return false;
			}

			var wireNoSymbolHandle = elem.GetWireNoSymbolHandle();
			// refWireNoSymbol must be non-null. The walk continues past elements with no number or
			// a different number and stops at elements that already hold the reference number.
			// Example: with reference R, an unnumbered segment continues the walk and a segment
			// already numbered R ends that branch, though both are added.
			var searchNext = refWireNoSymbol!.Handle != wireNoSymbolHandle; ;

			SystemManager.Instance.LOGGER.DebugFormat("接続配線情報 : searchNext={0} handle={1}", searchNext, elem.Handle);

			return searchNext;
		});

	/// <summary>
	/// 配線情報上書き、クリアの際の探索Searcherを取得
	/// </summary>
	/// <param name="wireUnit">探索結果格納先</param>
	/// <param name="dummy">未使用</param>
	/// <returns></returns>
	private static Func<WireElement, bool> GetFillOrClearSearcher(WireUnit wireUnit, WireNoSymbol? dummy, ISet<string> closed)
		=> new Func<WireElement, bool>(elem =>
		{
			// Keeps the same signature as the delegate that SearchSubWires takes; the second
			// parameter is ignored. Visited elements are skipped as in the update searcher.
			if (closed.Contains(elem.Handle))
			{
				SystemManager.Instance.LOGGER.DebugFormat("接続配線情報処理済み（WireCreator中）、スキップ : handle={0}", elem.Handle);
				return false;
			}

			SystemManager.Instance.LOGGER.DebugFormat("CLOSED (searcher) : handle={0}", elem.Handle);

			wireUnit.AddWireElement(elem);
			closed.Add(elem.Handle);    // 外側でスキップ判定するので、おそらく複数回elem処理することはない

			// The start element continues the walk even if it is a watari symbol.
			if (elem.Handle == wireUnit.Start.Element.Handle)
			{
				return true;
			}

			if (elem is WatariSymbol ws)
			{
				// 渡りシンボルの場合、接続先に再起する必要があるため停止
				SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル、探索中断 : handle={0}", elem.Handle);
				wireUnit.AddTerminatedSymbol(ws);
				SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル : handle={0}, searchNext={1}", elem.Handle, true);
				return false;
			}

			SystemManager.Instance.LOGGER.DebugFormat("接続配線情報 : handle={0}", elem.Handle);

			// Every other element continues the walk, so only watari symbols and visited elements
			// bound it.
			return true;
		});

	/// <summary>
	/// 隣接配線要素を探索
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="editor"></param>
	/// <param name="pageId"></param>
	/// <param name="handles"></param>
	/// <param name="numberedWires"></param>
	private void SearchNeightbors(Transaction tran, Database db, Editor editor,
		long pageId,
		IEnumerable<string> handles,
		ISet<WireElement> numberedWires)
	{
		SystemManager.Instance.LOGGER.InfoFormat("隣接配線要素探索 : handles={0}", handles.Count());

		// ページ内の配線情報を持った配線を探索
		var wireCreator = new EditorWireCreator(tran, db, editor, pageId, _filterValues);

		// 探索開始要素取得
		var pageObjFact = new PageObjectFactory(tran, db, pageId);

		using (var tz = new TemporaryZoomAll(db))
		{
			tz.ZoomAll();

			foreach (var handle in handles)
			{
				// Start handles processed by earlier runs since the last Reset are skipped.
				if (_closedHandles.Contains(handle))
				{
					// 既に配線情報処理済みの場合、処理スキップ
					SystemManager.Instance.LOGGER.DebugFormat("起点となる配線情報処理済み、スキップ : handle={0}", handle);
					continue;
				}

				// Handles that cannot be resolved to a wire element are logged and skipped.
				var start = pageObjFact.GetWireElement(DwgInfoUtils.ToObjectId(db, handle));

				if (start is null)
				{
					SystemManager.Instance.LOGGER.WarnFormat("起点となる配線要素取得失敗、スキップ : handle={0}", handle);
					continue;
				}

				// The predicate returns true only for an unnumbered start, so only that start is
				// expanded. Its direct neighbours are recorded if numbered and never expanded. A
				// numbered start is recorded itself and goes no further.
				wireCreator.SearchWire(start,
					elem =>
					{
						if (start.Handle == elem.Handle &&
							string.IsNullOrWhiteSpace(elem.GetWireNoSymbolHandle()))
						{
							SystemManager.Instance.LOGGER.DebugFormat("隣接配線要素探索：配線情報無しの起点、隣接探索 : handle={0}", elem.Handle);
							return true;
						}

						// 対象配線が線番持ち
						if (!string.IsNullOrWhiteSpace(elem.GetWireNoSymbolHandle()))
						{
							SystemManager.Instance.LOGGER.DebugFormat("隣接配線要素探索：配線番号有り : handle={0}, wireNoHandle={1}", elem.Handle, elem.GetWireNoSymbolHandle());
							numberedWires.Add(elem);
						}

						return false;
					});
			}
		}
	}

	/// <summary>
	/// 指定の配線に配線情報を更新する
	/// </summary>
	/// <param name="wireNoSymbol"></param>
	/// <param name="list"></param>
	/// <param name="outDeleteWireNoSymbols">Primaryの配線線番を持っているElementから、PrimaryWireNoHandle持ち出し先</param>
	/// <returns></returns>
	private int UpdateForWire(Transaction tran, Database db, WireNoSymbol wireNoSymbol,
				IEnumerable<WireElement> list, ISet<string> outDeleteWireNoSymbols,
				ref string errmsg)
	{
		var count = 0;

		foreach (var elem in list)
		{
			// Each element is treated as a Symbol when it is saved and logged.
			var symbol = elem as Symbol;
			// Elements already holding this number are skipped and not counted. Example: five
			// elements with two already numbered returns 3.
			if (wireNoSymbol.Handle == elem.GetWireNoSymbolHandle())
			{
				SystemManager.Instance.LOGGER.DebugFormat("同一の配線情報を保持済み、処理スキップ : handle={0}", symbol!.Handle);
				continue;
			}

			if (elem is Segment seg)
			{
				// Only a primary segment can block the copy; CheckUpdable refuses to overwrite a
				// Kakutei number.
				if (seg.IsWireNoPrimary)
				{//プライマリ配線線番の場合の線番同士の接続はNG

					// 線番同士の紐づけチェック
					errmsg = CheckUpdable(wireNoSymbol, seg.GetWireNoSymbol(tran, db)!);
					// Elements written before the rejection in this loop stay modified in the
					// transaction.
					if (errmsg is not null)
					{
						return -1;
					}

					// This segment was its old number's primary, so that number is queued for
					// deletion unless another wire reuses it.
					outDeleteWireNoSymbols.Add(seg.GetWireNoSymbolHandle()!);
				}

				// 上書きで情報を引き継ぐため、falseに
				seg.IsWireNoPrimary = false;
			}

			// The element takes the number and is then saved.
			elem.SetWireNoSymbol(tran, db, wireNoSymbol);
			symbol!.AppSave(tran, db);

			SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー : handle={0}, wireNo={1}",
										symbol.Handle, wireNoSymbol.GetWireNo(null));

			count += 1;
		}

		// errmsg is null on success, which the caller can rely on.
		errmsg = null;
		return count;
	}

	/// <summary>
	/// 渡り線分割時の情報更新。渡り線分割の場合、Primaryの付け替えを行う。
	/// Primaryの付け替えを行うと、必要な線番記号のコピーが必要か判断が必要
	/// </summary>
	/// <param name="wireNoSymbol"></param>
	/// <param name="list"></param>
	/// <param name="outDeleteWireNoSymbols">Primaryの配線線番を持っているElementから、PrimaryWireNoHandle持ち出し先</param>
	/// <param name="outCloneTargetElem">線番配線情報を付けるべき先</param>
	/// <param name="errmsg"></param>
	/// <returns></returns>
	private int UpdateForSeparatedWire(Transaction tran, Database db, WireNoSymbol wireNoSymbol,
		IEnumerable<WireElement> list, ISet<string> outDeleteWireNoSymbols, 
		ref WireElement? outCloneTargetElem,
		ref string errmsg)
	{
		var count = 0;

		// Reset on entry so a value from an earlier sub-wire is never carried over.
		outCloneTargetElem = null;       // Primaryが付け替えられた段（渡り追跡で渡りの線番をコピー先にされた）

		WireElement? firstElem = null;
		var elems = new List<WireElement>(list);
		// Sorting by page order makes firstElem the first segment in wire direction.
		elems.Sort((src, dst) => _order.CompareOrder(src, dst));	// 渡り線分割、渡り線つなぎ用。配線方向を揃える

		foreach (var elem in elems)
		{
			var symbol = elem as Symbol;
			if (wireNoSymbol.Handle == elem.GetWireNoSymbolHandle())
			{
				SystemManager.Instance.LOGGER.DebugFormat("同一の配線情報を保持済み、処理スキップ : handle={0}", symbol!.Handle);
				continue;
			}

			if (elem is Segment seg)
			{
				// Records the first segment that is actually rewritten; segments that already held
				// the number were skipped above.
				firstElem ??= elem;

				if (seg.IsWireNoPrimary)
				{//プライマリ配線線番の場合の線番同士の接続はNG

					// 線番同士の紐づけチェック
					errmsg = CheckUpdable(wireNoSymbol, seg.GetWireNoSymbol(tran, db)!);
					if (errmsg is not null)
					{
						return -1;
					}

					outDeleteWireNoSymbols.Add(seg.GetWireNoSymbolHandle()!);

					// Only the first primary segment met becomes the clone target.
					if (outCloneTargetElem is null)
					{
						// 元々プライマリを持っているセグメントは、ブランチ(支線)に分割されてしまった
						// ため、それら支線には配線情報をコピーしない（コピーできない）
						outCloneTargetElem = seg;
					}
				}

				// 上書きで情報を引き継ぐため、falseに
				seg.IsWireNoPrimary = false;
			}

			elem.SetWireNoSymbol(tran, db, wireNoSymbol);
			symbol!.AppSave(tran, db);

			SystemManager.Instance.LOGGER.InfoFormat("配線情報コピー : handle={0}, wireNo={1}",
										symbol.Handle, wireNoSymbol.GetWireNo(null));

			count += 1;
		}

		// 線番持ちのPrimaryが存在しなかったときは、Primaryを線番をコピーしたElementに立てる
		outCloneTargetElem ??= firstElem;

		errmsg = null;
		return count;
	}

	/// <summary>
	/// 配線情報の更新時に、先端が渡りシンボルで同一、別配線(別線番)で終了するパターンでの
	/// 探索の再探索
	/// 始点が渡りシンボルで一つだけ同一渡りだったためその始点渡りと線番が
	/// 異なった側ばかり処理されてしまう
	/// </summary>
	/// <param name="wireCreator">配線要素探索用ツール</param>
	/// <param name="tran">dwg Transaction</param>
	/// <param name="db">dwg Database</param>
	/// <param name="start">始点WireElement</param>
	/// <param name="mainWireUnit">始点で探索済み情報</param>
	/// <param name="closed"></param>
	/// <returns></returns>
	private static WireUnit RetrySearchMainWireUnit(WireCreator wireCreator,
												Transaction tran, Database db,
												WireElementInfo start,
												WireUnit mainWireUnit,
												ISet<string> closed)
	{
		// The cast assumes the start element is a WatariSymbol.
		SystemManager.Instance.LOGGER.InfoFormat(
				"始点が渡りシンボルで同一のSignalCodeの渡りシンボルが複数個→再探索 : start={0}, signalCode={1}",
				start.Element.Handle, ((WatariSymbol)start.Element).SignalCode);

		// 別配線を探索する
		var nextStart = mainWireUnit.Wire.FirstOrDefault(
									(elem) => elem is Segment && elem.GetWireNoSymbolHandle() == start.Element.GetWireNoSymbolHandle());

		// Without such a segment, the first walk's result is kept.
		if (nextStart is null)
		{
			return mainWireUnit;
		}

		// This releases only the elements of the first walk from the shared visited set, so they
		// can be searched again. The retried unit and its walk start at the segment that carries
		// the link symbol's number.
		closed.ExceptWith(mainWireUnit.Wire.Select(elem => elem.Handle));
		var nextWireUnit = new WireUnit(new WireElementInfo(tran, db, nextStart));
		// The fill-or-clear searcher is used even when called from ExecuteUpdate, so the retried
		// walk continues past numbered elements up to watari symbols.
		var searcher = GetFillOrClearSearcher(nextWireUnit, null, closed);
		wireCreator.SearchWire(nextStart, searcher);

		// If the retried unit fails IsValid, the first walk's unit is returned.
		if (!nextWireUnit.IsValid())
		{
			return mainWireUnit;
		}

		// Logs the start handle of the first walk, not of the retried one.
		SystemManager.Instance.LOGGER.InfoFormat("再探索した配線を使用 : start={0}", mainWireUnit.Start.Element.Handle);
		return nextWireUnit;
	}

	/// <summary>
	/// 一連の配線に対し線番情報を削除する
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="list"></param>
	/// <param name="outDeleteWireNoSymbols">Primaryの配線線番を持っているElementから、PrimaryWireNoHandle持ち出し先</param>
	/// <returns></returns>
	private int ClearWireInfo(Transaction tran, Database db, IEnumerable<WireElement> list, ISet<string> outDeleteWireNoSymbols)
	{
		var count = 0;
		foreach (var elem in list)
		{
			// Elements without a number are left unchanged and not counted.
			if (string.IsNullOrWhiteSpace(elem.GetWireNoSymbolHandle()))
			{
				continue;
			}

			var symbol = elem as Symbol;

			if (elem is Segment seg)
			{
				if (seg.IsWireNoPrimary)
				{
					// A cleared primary leaves its number without an owner, so the number is
					// queued for deletion.
					outDeleteWireNoSymbols.Add(seg.GetWireNoSymbolHandle()!);
				}

				seg.IsWireNoPrimary = false;
			}

			// Passing null removes the element's number.
			elem.SetWireNoSymbol(tran, db, null!);
			symbol!.AppSave(tran, db);

			SystemManager.Instance.LOGGER.InfoFormat("配線情報クリア : handle={0}", symbol.Handle);
			count += 1;
		}
		// Number of elements that actually lost a number.
		return count;
	}

	/// <summary>
	/// 配線情報更新で使われるのか検査
	/// </summary>
	/// <param name="srcWireNo"></param>
	/// <param name="dstWireNo"></param>
	/// <returns></returns>
	private string? CheckUpdable(WireNoSymbol srcWireNo, WireNoSymbol dstWireNo)
	{
		// Overwriting is allowed whenever the target number is missing or not Kakutei.
		if (dstWireNo is null || !dstWireNo.Kakutei)
		{
			return null;
		}

		if (srcWireNo.Kakutei)
		{
			SystemManager.Instance.LOGGER.WarnFormat("確定線番同士での線番コピー→処理キャンセル : target={0}({1}), src={2}({3})",
									srcWireNo.Handle, srcWireNo.Kakutei,
									dstWireNo.Handle, dstWireNo.Kakutei);
			return ErrMsg_BothKakutei;
		}

		// A non-Kakutei source that includes watari cannot replace a Kakutei target. In summary, a
		// Kakutei target rejects a Kakutei source with ErrMsg_BothKakutei, rejects a watari source
		// with ErrMsg_WatariToKakutei, and accepts any other source.
		if (this._watariManager.IncludeWatari(srcWireNo))
		{
			SystemManager.Instance.LOGGER.WarnFormat("渡り線から確定線番への線番コピー→処理キャンセル : target={0}({1}), src={2}({3})",
									srcWireNo.Handle, srcWireNo.Kakutei,
									dstWireNo.Handle, dstWireNo.Kakutei);
			return string.Format(ErrMsg_WatariToKakutei, dstWireNo.GetWireNo(null), srcWireNo.GetWireNo(null));
		}

		return null;
	}

	/// <summary>
	/// 再利用されていない線番を削除
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="delWireNoHandles"></param>
	private void DeleteUnuseWireNoSymbols(Transaction tran, Database db, IEnumerable<string> delWireNoHandles, IEnumerable<WireNoCloneSymbol> allCloneSymbols)
	{
		foreach (var h in delWireNoHandles)
		{
			var wireNoSym = new WireNoSymbol(h);
			// Handles whose symbol cannot be loaded are skipped, but their clones below are still
			// removed.
			if (wireNoSym.AppLoad(tran, db))
			{
				// 配線情報コピーで再利用されていない配線線番は、削除する
				SystemManager.Instance.LOGGER.InfoFormat("線番シンボル削除 : handle={0}, wireNo={1}",
										wireNoSym.Handle, wireNoSym.GetWireNo(null));
				wireNoSym.Delete();
				wireNoSym.AppSave(tran, db);
			}
		}

		// 削除したオリジナル線番から作成された線番の複製は削除する
		if (allCloneSymbols is null || !allCloneSymbols.Any())
		{
			return;
		}

		// Removes every clone whose source handle is in the deletion set.
		foreach (var wc in allCloneSymbols.Where(sym => delWireNoHandles.Contains(sym.SourceWireNoHandle)))
		{
			// コピー元削除済み線番のコピーシンボルを削除する
			SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボル削除 : handle={0}", wc.Handle);
			wc.Delete();
			wc.AppSave(tran, db);
		}
	}

	/// <summary>
	/// 分割された配線の末端に線番配線情報ラインをコピー
	/// </summary>
	/// <param name="tran"></param>
	/// <param name="db"></param>
	/// <param name="cs"></param>
	/// <param name="refWireNoSymbol">コピー元線番</param>
	/// <param name="cloneTargetElems">コピーした線番の元となる線番から一番近い配線要素</param>
	/// <returns></returns>
	private int AppendWireNoClones(Transaction tran, Database db, Matrix3d cs,
		WireNoSymbol refWireNoSymbol,
		IEnumerable<WireElement> cloneTargetElems)
	{
		var count = 0;

		// The clone style is copied from the source number and placed at position 1, toward the
		// wire's start end.
		var styleLine = new StyleLineNumber(refWireNoSymbol.GetStyle());


		// 配線の終端に追加（Start方向）
		styleLine.Position = 1;

		foreach (var elem in cloneTargetElems)
		{
			// Every clone target comes from UpdateForSeparatedWire, which only returns segments.
			var seg = elem as Segment;
			var clone = WireNoCloneSymbol.CreateCloneSymbol(tran, db, cs,
				refWireNoSymbol, seg, styleLine);

			// 配置位置調整
			var pos = WireNoUtils.CalcWireNoPosition(styleLine, seg, seg!.GetMidPoint());
			clone.SetPosition(tran, db, pos);
			clone.AppSave(tran, db);

			count += 1;
		}
		return count;
	}

	/// <summary>
	/// 配線要素比較
	/// </summary>
	/// <param name="src"></param>
	/// <param name="dst"></param>
	/// <returns></returns>
	private int CompareWireElement(WireElementInfo src, WireElementInfo dst)
	{
		var isSrcWired = src.WireNo is not null;
		var isDstWired = dst.WireNo is not null;

		// Numbered elements sort before unnumbered ones, and unnumbered pairs fall back to page
		// order.
		if (isSrcWired != isDstWired)
		{
			// 線番持ちの配線を先に
			return isSrcWired ? -1 : 1;
		}

		// 両者とも線番無し
		if (!isSrcWired)
		{
			return _order.CompareOrder(src.Element, dst.Element);
		}

		var isSrcWatari = this._watariManager.IncludeWatari(src.WireNo!);
		var isDstWatari = this._watariManager.IncludeWatari(dst.WireNo!);

		// Numbers that include watari come first. Example: a Kakutei number without watari sorts
		// after a non-Kakutei number that includes watari.
		if (isSrcWatari != isDstWatari)
		{
			// 渡りを先へ
			return isSrcWatari ? -1 : 1;
		}

		if (src.WireNo!.Kakutei != dst.WireNo!.Kakutei)
		{
			// 確定線番で連続する配線が存在する場合に確定線番が勝つように
			return src.WireNo.Kakutei ? -1 : 1;
		}

		// Two Kakutei numbers compare equal; List.Sort is not stable, so their relative order is
		// unspecified.
		if (src.WireNo!.Kakutei)
		{
			// 確定線番同士の場合に優先は気にしない
			return 0;
		}

		return _order.CompareOrder(src.Element, dst.Element);
	}

	/// <summary>
	/// 配線ユニット優先度条件で比較
	/// ※線番を持った配線を優先する
	/// </summary>
	/// <param name="src"></param>
	/// <param name="dst"></param>
	/// <returns></returns>
	private int CompareWireUnit(WireUnit src, WireUnit dst)
	{
		// Same tiers as CompareWireElement but without the watari tier, and Kakutei pairs still
		// fall back to page order.
		var isSrcWired = src.Start.WireNo is not null;
		var isDstWired = dst.Start.WireNo is not null;

		if (isSrcWired != isDstWired)
		{
			// 線番持ちの配線を先に
			return isSrcWired ? -1 : 1;
		}

		// 両者とも線番無し
		if (!isSrcWired)
		{
			return _order.CompareOrder(src.Start.Element, dst.Start.Element);
		}

		if (src.Start.WireNo!.Kakutei != dst.Start.WireNo!.Kakutei)
		{
			// 確定線番で連続する配線が存在する場合に確定線番が勝つように
			return src.Start.WireNo.Kakutei ? -1 : 1;
		}

		return _order.CompareOrder(src.Start.Element, dst.Start.Element);
	}
}
