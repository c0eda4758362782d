/*
 * Builds wire-number text and label positions, finds, relinks and deletes wire-number symbols and
 * their copy symbols in a drawing, and fills placeholders in text templates. CreateWireNoText
 * formats a counter from a StyleLineNumber. When the style has a format and a page is given, it
 * puts the counter into a template filled in stages: page and project attribute values through
 * GetReplaceInfo, SetConvertText and GetReplacedText, then GetAddress. The lookup methods select
 * symbols by the name of their extended-data application and keep those whose AppLoad succeeds.
 * The replace and delete methods change objects in memory and store each one with AppSave inside
 * the caller's transaction. APP_SEGMENTHANDLE links SetSegmentXData, GetSegmentHandle and
 * GetSegment, which record on an entity the handle of a segment.
 */
using System.Data;
using System.Text.RegularExpressions;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Number;
using EVNETO.Common.SQLite;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;

namespace EVNETO.Command.Helper;

public class WireNoUtils
{
    /// <summary>
    /// One placeholder substitution. Prompt is an attribute title from the master table. Value is
    /// the attribute value at the same column index. ReplacedText is the bracketed token that
    /// ConvertItem builds from Prompt. IsProj chooses '@' (project) or '$' (page) as the token
    /// marker.
    /// </summary>
    public class ReplaceInfo
    {
        public string? Prompt;
        public string? Value;
        public string? ReplacedText;
        public bool IsProj;
    }

    /// <summary>
    /// Name of the registered application under which a segment handle is stored as extended data.
    /// It is used both when writing the data and when reading it back.
    /// </summary>
    public static readonly string APP_SEGMENTHANDLE = "SegmentHandle";

    /// <summary>
    /// Every member is static, so the class is not meant to be instantiated.
    /// </summary>
    private WireNoUtils()
    { }

    #region 線番管理 基本処理

    /// <summary>
    /// Formats the counter first. When a page and style.Format are present, it builds address text
    /// in three passes: page and project attribute tokens, the address-area query, then the
    /// location and page-number tokens. The counter then goes in place of the wire-number token.
    /// Example: Format "[ロケーション名]-[線番]", Location "A1" and counter "001" give "A1-001". With no
    /// page or an empty Format, the bare counter text is returned.
    /// </summary>
    public static string CreateWireNoText(StyleLineNumber style, PageNode? page, Point3d? addressPt)
    {
        string wireNoText = CreateWireNoText(style.Prefix, style.StartNumber, style.Suffix, style.Countup, style.Digits);
        string addressText = string.Empty;
        if (page != null && !string.IsNullOrEmpty(style.Format))
        {
            addressText = GetReplacedText(page, style.Format);
            // GetAddress returns the text unchanged when addressPt is null, so the location and
            // page-number tokens are still filled without a pick point.
            addressText = GetAddress(page.Id.Id, addressPt, addressText);
            addressText = addressText.Replace("[ロケーション名]", page.Location)
                            .Replace("[ページ番号]", page.PageNumber.ToString());
        }
        // An empty result from the earlier passes falls back to the bare counter text. A format
        // without the wire-number token returns the address text alone, because Replace finds
        // nothing to substitute.
        if (!string.IsNullOrEmpty(addressText))
        {
            wireNoText = addressText.Replace("[線番]", wireNoText);
        }
        return wireNoText;
    }

    /// <summary>
    /// A negative number means "no counter", and only prefix plus suffix is returned. basetype 0
    /// gives octal, 1 decimal, 2 upper-case hex and 3 letters. Any other basetype leaves the number
    /// text empty. digit is the minimum width, padded with zeros. Example: number 9, digit 3,
    /// prefix "W" and suffix "-A" give "W011-A" in octal, "W009-A" in decimal and hex, and "WJ-A"
    /// in letters.
    /// </summary>
    public static string CreateWireNoText(string? prefix, int number, string? suffix, int basetype, int digit)
    {
        if (number < 0)
        {
            return $"{(prefix ?? string.Empty)}{(suffix ?? string.Empty)}";
        }

        string text = "";
        switch (basetype)
        {
            //八進
            case 0:
                string oct = Convert.ToString(number, 8);
                // Convert.ToString gives no padding, so the text is right-aligned in a field of
                // width digit and the padding spaces become zeros. Example: 8 with digit 4 gives "
                // 10", then "0010".
                text = string.Format("{0," + digit.ToString() + "}", oct).Replace(' ', '0');
                break;
            //10進
            case 1:
                // The D specifier pads with leading zeros to digit places; with digit 0 there is
                // no padding. Example: 42 with digit 4 gives "0042".
                text = string.Format("{0:D" + digit.ToString() + "}", number);
                break;
            //16進
            case 2:
                // The X specifier gives upper-case hex padded to digit places. Example: 255 with
                // digit 4 gives "00FF".
                text = string.Format("{0:X" + digit.ToString() + "}", number);
                break;
            //アルファベット
            case 3:
                // digit is ignored here. Letters count from 0 as "A", so 25 is "Z" and 26 is "AA".
                text = ConvertAlphabet(number);
                break;
        }

        return prefix + text + suffix;
    }

    /// <summary>
    /// Splits explicit wire-number text into a counter style. The refStyle settings are copied into
    /// a new object, so the caller's style is not changed and its other settings carry over. Null
    /// or whitespace text returns that copy as it is.
    /// </summary>
    public static StyleLineNumber CreateStyleByExplicitWireNo(string? wireNoText, StyleLineNumber? refStyle = null)
    {
        // 線番変換スタイル情報の作成
        StyleLineNumber style = refStyle != null ? new StyleLineNumber(refStyle) : new StyleLineNumber();
        if (string.IsNullOrWhiteSpace(wireNoText))
        {
            return style;
        }

        DecoratedNumberCounter counter = DecoratedNumberCounter.Parse(wireNoText!);
        // A value beyond int range cannot be stored in StartNumber. The whole raw text becomes the
        // prefix and StartNumber is -1, so CreateWireNoText gives it back verbatim as prefix plus
        // an empty suffix.
        if (counter.GetCurrentValue() > int.MaxValue)
        {
            // 桁数のオーバーフロー、全てテキストとして扱う
            SystemManager.Instance.LOGGER.WarnFormat("桁数のオーバーフロー、全てテキストとする : {0}", wireNoText!);
            style.Prefix = counter.RawText;
            style.StartNumber = -1;
            style.Suffix = string.Empty;
            style.Digits = 1;
            return style;
        }
        // RawText is the fallback prefix when there is no header. When the text is not countable,
        // the -1 below makes CreateWireNoText output only the prefix and suffix.
        style.Prefix = counter.Header ?? counter.RawText;
        style.StartNumber = counter.IsCountable ? (int)counter.GetCurrentValue() : -1;
        style.Suffix = counter.Footer ?? string.Empty;
        // Digits takes the length of the number part, so leading zeros survive a round trip.
        // Example: if the number part is "012", StartNumber is 12 and Digits is 3, which a decimal
        // style formats back to "012".
        style.Digits = counter.Number != null ? counter.Number.Length : 1;
        return style;
    }

    /// <summary>
    /// Starts from the point on the segment closest to the pick point. style.Position may then
    /// replace it: 1 gives the midpoint and 2 the nearer end point. 0 and any other value keep the
    /// closest point. An offset chosen by style.Deployment is added last. Horizontal segments are
    /// offset along Y, and vertical segments along X with a sign that depends on rotation settings.
    /// </summary>
    public static Point3d CalcWireNoPosition(StyleLineNumber style, Segment segment, Point3d pickPoint)
    {
        // スナップしているセグメント情報から線番配置位置を算出
        SystemManager.Instance.LOGGER.Info("配線上の近接点取得開始");
        // This point is worked out first because Position 0 and unknown Position values keep it.
        Point3d wireNoPos = segment.GetClosestPointTo(pickPoint);
        SystemManager.Instance.LOGGER.Info("配線上の近接点取得完了");

        //配置位置
        SystemManager.Instance.LOGGER.Info("線番位置計算開始");
        switch (style.Position)
        {
            case 1:
                //中央
                wireNoPos = segment.GetMidPoint();
                break;

            case 2:
                //端点
                Point3d fromPoint = segment.GetFromPoint();
                Point3d toPoint = segment.GetToPoint();

                //中心点までの距離からより近い端点を設定する
                wireNoPos = (pickPoint - fromPoint).Length < (pickPoint - toPoint).Length ? fromPoint : toPoint;
                break;

            case 0:
                //自由配置
                break;
            default:
                break;
        }

        //配線角度から配置向きを判断
        bool isHorizontal = MathUtility.IsHorizontalAngle(segment.GetAngle());
        const double minusValue = -1;
        const double plusValue = 1;

        //配置向きが２７０度かつ自動回転がＯＦＦ
        double value = 1.0;
        // The sign flips only when automatic rotation is off (Rotate 0), the segment is vertical
        // and AngleV is 270. In every other case value stays 1.
        if (style.Rotate == 0 && !isHorizontal)
        {
            value = style.AngleV == 270 ? minusValue : plusValue;
        }

        //線番からのオフセット設定
        Vector3d offset = new Vector3d(0.0, 0.0, 0.0);
        // Example with Offset 2 on a vertical segment. With value 1, Deployment 0 gives (-2,0,0)
        // and Deployment 2 gives (2,0,0). With AngleV 270 and Rotate 0, value is -1 and the two
        // results swap. On a horizontal segment they are (0,2,0) and (0,-2,0).
        switch (style.Deployment)
        {
            case 0:
                //セグメント上
                offset = isHorizontal ? new Vector3d(0.0, style.Offset, 0.0) : new Vector3d((-1 * value) * style.Offset, 0.0, 0.0);
                break;

            case 2:
                //セグメント下
                offset = isHorizontal ? new Vector3d(0.0, (-1.0 * style.Offset), 0.0) : new Vector3d((1.0 * value) * style.Offset, 0.0, 0.0);
                break;

            // Deployment 1 and any unknown value add no offset, so the label sits on the computed
            // point.
            default:
                //セグメント上下
                break;
        }
        SystemManager.Instance.LOGGER.Info("線番位置計算完了");

        return (wireNoPos + offset);

    }

    /// <summary>
    /// 線番コピーシンボルの一覧を取得する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <returns></returns>
    public static IEnumerable<WireNoCloneSymbol> GetAllWireNoCloneSymbols(Transaction tran, Database db)
    {
        List<WireNoCloneSymbol> cloneList = new List<WireNoCloneSymbol>();

        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル情報取得開始");
        foreach (Entity ent in DwgInfoUtils.IterateModelSpace(tran, db, true))
        {
            if (ent is not BlockReference)
            {
                continue;
            }
            // The registered application name is the type name, the same name the Editor overload
            // filters on.
            if (ent.GetXDataForApplication(typeof(WireNoCloneSymbol).Name) == null)
            {
                continue;
            }

            WireNoCloneSymbol clone = new WireNoCloneSymbol(ent.ObjectId);
            if (clone.AppLoad(tran, db))
                cloneList.Add(clone);
        }
        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル情報取得完了");

        return cloneList;
    }

    /// <summary>
    /// 線番コピーシンボルの一覧を取得する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="editor"></param>
    /// <returns></returns>
    public static IEnumerable<WireNoCloneSymbol> GetAllWireNoCloneSymbols(Transaction tran, Database db, Editor editor)
    {
        IEnumerable<TypedValue> layerFilter = DwgInfoUtils.GetLockLayersFilterString(db);

        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル取得開始");
        List<TypedValue> filterElements = new List<TypedValue>();
        // The "<AND" and "AND>" markers group the conditions, so a symbol must satisfy the layer
        // conditions and the application-name condition together.
        filterElements.Add(new TypedValue((int)DxfCode.Start, "<AND"));
        filterElements.AddRange(layerFilter);
        filterElements.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(WireNoCloneSymbol).Name));
        filterElements.Add(new TypedValue((int)DxfCode.Start, "AND>"));
        PromptSelectionResult psr = editor.SelectAll(new SelectionFilter(filterElements.ToArray()));
        if (psr.Status != PromptStatus.OK)
        {
            SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル取得完了");
            return Enumerable.Empty<WireNoCloneSymbol>();
        }
        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル取得完了");

        List<WireNoCloneSymbol> cloneList = new List<WireNoCloneSymbol>();
        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル情報取得開始");
        foreach (ObjectId symId in psr.Value.GetObjectIds())
        {
            WireNoCloneSymbol clone = new WireNoCloneSymbol(symId);
            if (clone.AppLoad(tran, db))
                cloneList.Add(clone);
        }
        SystemManager.Instance.LOGGER.Info("図面中のすべての線番コピーシンボル情報取得完了");

        return cloneList;
    }

    /// <summary>
    /// 線番シンボルの一覧を取得する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="editor"></param>
    /// <returns></returns>
    public static IEnumerable<WireNoSymbol> GetAllWireNoSymbols(Transaction tran, Database db, Editor editor)
    {
        IEnumerable<TypedValue> layerFilter = DwgInfoUtils.GetLockLayersFilterString(db);

        List<TypedValue> filterElements = new List<TypedValue>();
        filterElements.Add(new TypedValue((int)DxfCode.Start, "<AND"));
        filterElements.AddRange(layerFilter);
        filterElements.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(WireNoSymbol).Name));
        filterElements.Add(new TypedValue((int)DxfCode.Start, "AND>"));
        PromptSelectionResult psr = editor.SelectAll(new SelectionFilter(filterElements.ToArray()));
        if (psr.Status != PromptStatus.OK)
        {
            return Enumerable.Empty<WireNoSymbol>();
        }

        List<WireNoSymbol> wireNoList = new List<WireNoSymbol>();
        foreach (ObjectId symId in psr.Value.GetObjectIds())
        {
            WireNoSymbol wireNo = new WireNoSymbol(symId);
            if (wireNo.AppLoad(tran, db))
                wireNoList.Add(wireNo);
        }

        return wireNoList;
    }

    /// <summary>
    /// 対象となる線番をコピーしている線番コピーを図面中から取得する
    /// </summary>
    /// <param name="srcWireNoHandle"></param>
    /// <param name="clones"></param>
    /// <param name="excepts"></param>
    /// <returns></returns>
    public static IEnumerable<WireNoCloneSymbol>? SelectCloneSymbols(string srcWireNoHandle, IEnumerable<WireNoCloneSymbol> clones, IEnumerable<WireNoCloneSymbol>? excepts = null)
    {
        if (string.IsNullOrWhiteSpace(srcWireNoHandle))
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番シンボルハンドルが空（処理中断）: handle={0}", srcWireNoHandle);
            return null;
        }

        if (clones == null || !clones.Any())
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルが空（処理中断）");
            return null;
        }

        // Exclusion compares Handle values rather than object references, so a separately loaded
        // instance of the same entity is still excluded.
        var srcClones = excepts != null && excepts.Any()
                        ? clones.Where(clone => excepts.All(sym => sym.Handle != clone.Handle)) : clones;
        return srcClones.Where(clone => clone.SourceWireNoHandle == srcWireNoHandle && !clone.IsDeleted);
    }

    /// <summary>
    /// 対象となる線番をコピーしている線番コピーを図面中から取得する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="editor"></param>
    /// <param name="srcWireNoHandle"></param>
    /// <param name="excepts"></param>
    /// <returns></returns>
    public static IEnumerable<WireNoCloneSymbol>? SelectCloneSymbols(Transaction tran, Database db, Editor editor, string srcWireNoHandle, IEnumerable<WireNoCloneSymbol>? excepts = null)
    {
        if (string.IsNullOrWhiteSpace(srcWireNoHandle))
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番シンボルハンドルが空（処理中断）: handle={0}", srcWireNoHandle);
            return null;
        }

        var clones = GetAllWireNoCloneSymbols(tran, db, editor);
        if (clones == null || !clones.Any())
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番コピーシンボルが空（処理中断）");
            return null;
        }

        SystemManager.Instance.LOGGER.Info("対象外のシンボルの除外開始");
        var srcClones = excepts != null && excepts.Any()
                        ? clones.Where(clone => excepts.All(sym => sym.Handle != clone.Handle)) : clones;
        SystemManager.Instance.LOGGER.Info("対象外のシンボルの除外完了");

        return srcClones.Where(clone => clone.SourceWireNoHandle == srcWireNoHandle && !clone.IsDeleted);
    }

    /// <summary>
    /// 線番コピーシンボルに対して、線番属性の入れ替えを行う
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="newWireNo"></param>
    /// <param name="targetClones"></param>
    /// <returns></returns>
    public static int ReplaceWireNoForClones(Transaction tran, Database db, WireNoSymbol newWireNo, IEnumerable<WireNoCloneSymbol>? targetClones)
    {
        if (newWireNo == null || newWireNo.IsDeleted)
        {
            SystemManager.Instance.LOGGER.InfoFormat("線番シンボルがnullあるいは削除済み（処理中断）: {0}", newWireNo!);
            return -1;
        }

        if (targetClones == null || !targetClones.Any())
        {
            SystemManager.Instance.LOGGER.InfoFormat("対象の線番コピーシンボルが０件（処理中断）");
            return 0;
        }

        int cnt = 0;
        SystemManager.Instance.LOGGER.Info("線番コピーの属性を新しい線番の属性値で置き換え開始");
        foreach (WireNoCloneSymbol clone in targetClones)
        {
            // The new source handle and the copied attributes are both set before AppSave, so a
            // single save stores the clone's link and text together.
            clone.SourceWireNoHandle = newWireNo.Handle;
            clone.CopyAttributesFrom(newWireNo);
            clone.AppSave(tran, db);
            cnt++;
        }
        SystemManager.Instance.LOGGER.Info("線番コピーの属性を新しい線番の属性値で置き換え完了");

        return cnt;
    }

    /// <summary>
    /// 配線要素に対して線番シンボル情報の入れ替えを行う
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="pageNodeId"></param>
    /// <param name="editor"></param>
    /// <param name="fromWireNo"></param>
    /// <param name="toWireNo"></param>
    /// <param name="primarySegmentHandle"></param>
    /// <returns></returns>
    public static int ReplaceWireNoForWireElements(Transaction tran, Database db, long pageNodeId, Editor editor,
        WireNoSymbol? fromWireNo, WireNoSymbol? toWireNo, string? primarySegmentHandle = null)
    {
        // Returns -1 only when both numbers are null. Elements are matched by the handle of
        // fromWireNo, or of toWireNo when fromWireNo is null. When toWireNo is null, fromWireNo is
        // set again on them.
        if (fromWireNo == null && toWireNo == null)
        {
            SystemManager.Instance.LOGGER.WarnFormat("付け替え前後の線番シンボルが空 : from={0}, to={1}", fromWireNo!, toWireNo!);
            return -1;
        }

        PageObjectFactory factory = new PageObjectFactory(tran, db, pageNodeId);
        IList<WireElement> wires = factory.GetAllWireElements(db);

        // Keeps track of the primary-segment flag. If the requested primary segment is not among
        // the matched elements, the last segment that lost the flag gets it back after the loop,
        // so the group is not left without a primary.
        Segment? prevPrimary = null;
        bool hasNewPrimary = false;
        // The handle is taken once, before the loop. Elements are matched against the original
        // link even after SetWireNoSymbol has repointed earlier ones.
        string handle = (fromWireNo ?? toWireNo)!.Handle;
        int cnt = 0;
        foreach (WireElement wire in wires)
        {
            if (wire.GetWireNoSymbolHandle() != handle)
            {
                continue;
            }

            SystemManager.Instance.LOGGER.Info("配線への線番情報の参照開始");
            wire.SetWireNoSymbol(tran, db, toWireNo ?? fromWireNo);
            SystemManager.Instance.LOGGER.Info("配線への線番情報の参照完了");

            //（線番が結び付くセグメントが変わるため）主セグメントの情報を切り替える
            if (!string.IsNullOrWhiteSpace(primarySegmentHandle) && wire is Segment)
            {
                Segment segment = wire as Segment;

                if (segment.Handle == primarySegmentHandle!)
                {
                    segment.IsWireNoPrimary = true;
                    hasNewPrimary = true;
                    SystemManager.Instance.LOGGER.InfoFormat("セグメント WireNoPrimary => true : handle={0}",
                        segment.Handle);
                }
                else if (segment.IsWireNoPrimary == true)
                {
                    segment.IsWireNoPrimary = false;
                    prevPrimary = segment;
                    SystemManager.Instance.LOGGER.InfoFormat("セグメント WireNoPrimary => false : handle={0}",
                        segment.Handle);
                }
            }

            (wire as Symbol).AppSave(tran, db);
            cnt++;
        }

        if (!hasNewPrimary && prevPrimary != null)
        {
            prevPrimary!.IsWireNoPrimary = true;
            prevPrimary.AppSave(tran, db);
        }

        return cnt;
    }

    /// <summary>
    /// 同一線番を持つ渡りシンボル間の線番情報を更新する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="pageNodeId"></param>
    /// <param name="editor"></param>
    /// <param name="newWatariSymbol"></param>
    /// <returns></returns>
    public static string? UpdateWatariSymbolWireNo(Transaction tran, Database db, long pageNodeId, Editor editor,
        WatariSymbol? newWatariSymbol)
    {
        if (newWatariSymbol == null)
        {
            // 何もしない
            return null;
        }
        SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル間の線番情報更新 : pageNodeId={0}, watariHandle={1}, signalCode={2}"
            , pageNodeId, newWatariSymbol.Handle, newWatariSymbol.SignalCode);

        PageObjectFactory factory = new PageObjectFactory(tran, db, pageNodeId);
        IList<WatariSymbol> watariList = factory.GetAllSymbols<WatariSymbol>(db);
        if (watariList == null || !watariList.Any())
        {
            return null;
        }

        // 同じ信号線番を持つ渡りシンボルを抽出
        IEnumerable<WatariSymbol> sameSignalWatari = watariList.Where(w => w.SignalCode == newWatariSymbol!.SignalCode);
        // When no page symbol shares the signal code, nothing is updated.
        if (!sameSignalWatari.Any())
        {
            return null;
        }

        List<WatariSymbol> watariWithSignal = sameSignalWatari.ToList<WatariSymbol>();
        watariWithSignal.Add(newWatariSymbol);

        // 線番を持つ発側の渡りシンボルを抽出
        WatariSymbol? priDepWatari =
            watariWithSignal.Where(w => (w.IsDeparture && w.GetWireNoSymbol(tran, db) != null))
            .OrderByDescending(w => w.GetWireNoSymbol(tran, db)!.Kakutei == false ? 0 : 1)
            .FirstOrDefault();
        if (priDepWatari == null)
        {
            // 確定線番を最優先、なければ未確定線番
            priDepWatari =
                watariWithSignal.Where(w => (w.IsDeparture == false && w.GetWireNoSymbol(tran, db) != null))
                .OrderByDescending(w => w.GetWireNoSymbol(tran, db)!.Kakutei == false ? 0 : 1)
                .FirstOrDefault();

            if (priDepWatari == null)
            {
                return null;
            }
        }

        WireNoSymbol? wireNoSym = priDepWatari!.GetWireNoSymbol(tran, db);

        // 線番が異なっていたら、そちらを更新
        List<WatariSymbol> diffWatari = new();
        // Collects the symbols whose link differs from the source handle, including symbols with
        // no wire number. If any of them holds a confirmed number, the method returns a message at
        // once. The first message covers a departure source over an arrival target, and the second
        // covers every other case.
        foreach (WatariSymbol dwg in watariWithSignal)
        {
            if (dwg.GetWireNoSymbolHandle() != wireNoSym!.Handle)
            {
                WireNoSymbol? before = dwg.GetWireNoSymbol(tran, db);
                if (before != null && before.Kakutei)
                {
                    // 確定線番を変更しようとしていたらエラーメッセージを返す
                    if (priDepWatari!.IsDeparture && !dwg.IsDeparture)
                    {
                        return "着側の線番が確定線番です。\n発側の線番で着側の線番を更新できません。";
                    }
                    else
                    {
                        return "確定線番同士での線番の更新はできません。";
                    }
                }
                diffWatari.Add(dwg);
            }
        }

        // 対象の渡りシンボルの線番を更新する
        foreach (WatariSymbol diff in diffWatari)
        {
            diff.SetWireNoSymbol(tran, db, wireNoSym);
            diff.AppSave(tran, db);
        }
        SystemManager.Instance.LOGGER.InfoFormat("渡りシンボル線番更新 : count={0}, wireNoHandle={1}", diffWatari.Count, wireNoSym!.Handle);

        return null;
    }

    /// <summary>
    /// 線番シンボルの削除を行う
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="symbols"></param>
    /// <returns></returns>
    public static int DeleteWireNoBaseSymbols(Transaction tran, Database db, IEnumerable<WireNoBaseSymbol>? symbols)
    {
        if (symbols == null || !symbols.Any())
        {
            SystemManager.Instance.LOGGER.Info("線番シンボル削除不要（対象件数０件）");
            return 0;
        }

        int cnt = 0;
        foreach (WireNoBaseSymbol wireno in symbols)
        {
            SystemManager.Instance.LOGGER.Info("線番削除開始");
            wireno.Delete();
            if (wireno.AppSave(tran, db))
            {
                cnt++;
            }
            else
            {
                SystemManager.Instance.LOGGER.ErrorFormat("線番シンボル削除失敗、処理スキップ : handle={0}", wireno.Handle);
            }
            SystemManager.Instance.LOGGER.Info("線番削除完了");
        }
        SystemManager.Instance.LOGGER.InfoFormat("線番シンボル削除 : count={0}", cnt);

        return cnt;
    }

    /// <summary>
    /// 線番シンボルの削除を行う
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="handles"></param>
    /// <returns></returns>
    public static int DeleteWireNoBaseSymbols(Transaction tran, Database db, IEnumerable<string>? handles)
    {
        if (handles == null || !handles.Any())
        {
            SystemManager.Instance.LOGGER.Info("線番シンボル削除不要（対象件数０件）");
            return 0;
        }

        int cnt = 0;
        foreach (string handle in handles)
        {
            SystemManager.Instance.LOGGER.Info("ハンドルから線番取得開始");
            WireNoBaseSymbol? wireno = WireNoBaseSymbol.GetSymbol(tran, db, handle);
            if (wireno == null)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("線番（コピー）シンボル取得失敗、処理スキップ : handle={0}", handle);
                continue;
            }
            SystemManager.Instance.LOGGER.Info("ハンドルから線番取得完了");

            SystemManager.Instance.LOGGER.Info("線番削除開始");
            wireno.Delete();
            if (wireno.AppSave(tran, db))
            {
                cnt++;
            }
            else
            {
                SystemManager.Instance.LOGGER.ErrorFormat("線番シンボル削除失敗、処理スキップ : handle={0}", wireno.Handle);
            }
            SystemManager.Instance.LOGGER.Info("線番削除完了");
        }
        SystemManager.Instance.LOGGER.InfoFormat("線番シンボル削除 : count={0}", cnt);

        return cnt;
    }

    /// <summary>
    /// ページ中のすべての線番をリセットする
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="pageNodeId"></param>
    /// <param name="skipKakutei">確定線番／確定線番コピーをスキップするか</param>
    /// <returns></returns>
    public static int DeleteAndResetAllWireNo(Transaction tran, Database db, long pageNodeId, bool skipKakutei)
    {
        SystemManager.Instance.LOGGER.InfoFormat("線番削除(pageNodeId={0}, skipKakutei={1}) -- START -- ", pageNodeId, skipKakutei);

        List<WireElement> wireElements = new List<WireElement>();
        List<WireNoSymbol> wireNos = new List<WireNoSymbol>();
        List<WireNoCloneSymbol> wireNoClones = new List<WireNoCloneSymbol>();

        PageObjectFactory factory = new PageObjectFactory(tran, db, pageNodeId);
        SystemManager.Instance.LOGGER.Info("対象の線番、配線をリストに追加開始");
        foreach (Entity ent in DwgInfoUtils.IterateModelSpace(tran, db, true))
        {
            // Wire-number symbols and clones are classified before the wire-element test. An
            // entity is put in at most one list.
            WireNoBaseSymbol? wno = WireNoBaseSymbol.GetSymbol(tran, db, ent.ObjectId);
            if (wno != null)
            {
                if (wno is WireNoSymbol wireNo)
                {
                    wireNos.Add(wireNo);
                    continue;
                }
                else if (wno is WireNoCloneSymbol wireClone)
                {
                    wireNoClones.Add(wireClone);
                    continue;
                }
            }

            WireElement? wireElement = factory.GetWireElement(ent.ObjectId);
            if (wireElement != null)
            {
                wireElements.Add(wireElement);
            }
        }
        SystemManager.Instance.LOGGER.Info("対象の線番、配線をリストに追加完了");

        HashSet<string> kakuteiWireNoHandles = new HashSet<string>();

        int delWireNoCnt = 0;
        int delWireNoCloneCnt = 0;
        int cdCnt = 0;
        SystemManager.Instance.LOGGER.Info("線番削除開始");
        foreach (WireNoSymbol wireNo in wireNos)
        {
            if (skipKakutei && wireNo.Kakutei)
            {
                kakuteiWireNoHandles.Add(wireNo.Handle);
                SystemManager.Instance.LOGGER.DebugFormat("確定線番、処理スキップ : handle={0}", wireNo.Handle);
                continue;
            }

            wireNo.Delete();
            if (wireNo.AppSave(tran, db))
            {
                delWireNoCnt++;
            }
        }
        SystemManager.Instance.LOGGER.Info("線番削除完了");

        SystemManager.Instance.LOGGER.Info("配線から線番情報の削除開始");
        foreach (WireElement el in wireElements)
        {
            // Elements with no wire-number link are left alone and not counted.
            if (!string.IsNullOrWhiteSpace(el.GetWireNoSymbolHandle()))
            {
                if (kakuteiWireNoHandles.Contains(el.GetWireNoSymbolHandle()!))
                {
                    SystemManager.Instance.LOGGER.DebugFormat("確定線番を持つ配線要素、処理スキップ : handle={0} ({1})", el.Handle, el.GetWireNoSymbolHandle());
                    continue;
                }

                el.SetWireNoSymbol(tran, db, null);
                if (el is Segment)
                {
                    (el as Segment)!.IsWireNoPrimary = false;
                }
                if ((el as Symbol)!.AppSave(tran, db))
                {
                    cdCnt++;
                }
            }
        }
        SystemManager.Instance.LOGGER.Info("配線から線番情報の削除完了");

        SystemManager.Instance.LOGGER.Info("線番コピーシンボルの削除開始");
        foreach (WireNoCloneSymbol clone in wireNoClones)
        {
            // With skipKakutei false the set is empty, so every clone is deleted. A clone with a
            // null source handle is also deleted, because HashSet<string>.Contains(null) returns
            // false.
            if (kakuteiWireNoHandles.Contains(clone.SourceWireNoHandle!))
            {
                SystemManager.Instance.LOGGER.DebugFormat("確定線番に対応する線番コピーシンボル、処理スキップ : handle={0} ({1})", clone.Handle, clone.SourceWireNoHandle);
                continue;
            }

            clone.Delete();
            if (clone.AppSave(tran, db))
            {
                delWireNoCloneCnt++;
            }
        }

        SystemManager.Instance.LOGGER.InfoFormat("線番削除(pageNodeId={0}, , skipKakutei={1}, 配線要素リセット={2}, 線番削除={3}, 線番コピー削除={4}) -- END -- ", pageNodeId, skipKakutei, cdCnt, delWireNoCnt, delWireNoCloneCnt);

        return delWireNoCnt;
    }

    /// <summary>
    /// 図面に存在する線番と、その線番をコピーしている線番コピーシンボルを削除する
    /// </summary>
    /// <param name="tran"></param>
    /// <param name="db"></param>
    /// <param name="editor"></param>
    /// <param name="wireNos"></param>
    /// <returns></returns>
    public static int DeleteWireNosWithClones(Transaction tran, Database db,  Editor editor, IEnumerable<WireNoSymbol> wireNos)
    {
        HashSet<string> removeWireNoHandles = new HashSet<string>(wireNos.Select(sym => sym.Handle));
        IEnumerable<WireNoCloneSymbol> clones = GetAllWireNoCloneSymbols(tran, db, editor).Where(clone => removeWireNoHandles.Contains(clone.SourceWireNoHandle!));
        int delCloneCnt = DeleteWireNoBaseSymbols(tran, db, clones);
        SystemManager.Instance.LOGGER.DebugFormat("線番コピーシンボル削除 : count={0}", delCloneCnt);

        int delWireNoCnt = DeleteWireNoBaseSymbols(tran, db, wireNos);
        SystemManager.Instance.LOGGER.DebugFormat("線番シンボル削除 : count={0}", delWireNoCnt);

        return delWireNoCnt;
    }


    #endregion

    #region モード文字系共通処理

    /// <summary>
    /// 数字⇒英字
    /// </summary>
    /// <param name="index"></param>
    /// <param name="isUpper"></param>
    /// <returns></returns>
    public static string ConvertAlphabet(long index, bool isUpper = true)
    {
        string text = string.Empty;
        int initValue = isUpper ? 65 : 97;

        for (int x = Convert.ToInt32(index); x > -1; x = ((x / 26) - 1))
        {
            char c = Convert.ToChar((x % 26) + initValue);
            text = c + text;
        }

        return text;
    }

    /// <summary>
    /// 英字⇒数字
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static int ConvertAlphabet(string text)
    {
        int result = -1;
        int count = 0;
        foreach (char c in text)
        {
            int initValue = Char.IsUpper(c) ? 65 : 97;
            result += (int)((c - initValue + 1) * Math.Pow(26, text.Length - 1 - count));
            count++;
        }
        return result;
    }

    /// <summary>
    /// 英字、数字のコンバート
    /// </summary>
    /// <param name="alphabet"></param>
    /// <returns></returns>
    public static string ConvertNumber(string alphabet)
    {
        alphabet = alphabet.ToUpper();
        double result = -1;
        for (int i = 0; i < alphabet.Length; i++)
        {
            int index = alphabet.Length - i - 1;
            int num = Convert.ToChar(alphabet[index]) - 64;
            result += num * Math.Pow(26, i);
        }
        return result.ToString();
    }

    /// <summary>
    /// 英字かどうか
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsAlphabet(string str)
    {
        // True when no character falls outside ASCII a–z and A–Z. An empty string has no such
        // character, so it also returns true.
        return !Regex.IsMatch(str, "[^a-zA-Z]"); //^は指定した文字以外
    }

    /// <summary>
    /// $のテキストを読みかえる
    /// </summary>
    /// <param name="format"></param>
    /// <returns></returns>
    public static string GetReplacedText(PageNode page, string format)
    {
        if (page == null || string.IsNullOrEmpty(format)) return format;

        AttributeInfo? pageInfo = page.Info;
        if (pageInfo == null) return format;


        string newFormat = string.Empty;
        // A page with no parent project gives null projInfo. GetReplaceInfo then returns null, and
        // the project stage leaves the text unchanged.
        AttributeInfo? projInfo = (page.Id.GetParentProjectId()?.GetObject() as ProjectNode)?.Info;
        try
        {
            List<ReplaceInfo>? infos1 = GetReplaceInfo(pageInfo, "PAGE");
            List<ReplaceInfo>? infos2 = GetReplaceInfo(projInfo, "PROJECT");

            SetConvertText(infos1, format);
            SetConvertText(infos2, format);

            // The project stage runs only when the page stage produced non-empty text.
            newFormat = GetReplacedText(infos1, format);
            if (!string.IsNullOrEmpty(newFormat))
                newFormat = GetReplacedText(infos2, newFormat);
        }
        catch (Exception ex)
        {
            Message.Error(ex);
        }
        return newFormat;
    }

    /// <summary>
    /// Reads the master attribute row for this category, BaseID and InfoName. Each non-empty cell
    /// in the first row is a title for the value at the same index in info.InfoList. A repeated
    /// title keeps its first column, and columns beyond InfoList are ignored. Returns null when
    /// info is null, kindCode is empty, InfoList is null or no row matches.
    /// </summary>
    public static List<ReplaceInfo>? GetReplaceInfo(AttributeInfo? info, string kindCode)
    {
        if (info == null || string.IsNullOrEmpty(kindCode)) return null;
        List<string>? infos = info.InfoList;
        if (infos == null)
            return null;
        List<ReplaceInfo> reps = new List<ReplaceInfo>();

        DataTable? table = null;
        using (DBConnection connection = new DBConnection(SystemManager.Instance.MasterDBPath, true))
        {
            // Single quotes in the text values are doubled so they stay inside their SQL string
            // literals. BaseID is inserted as a bare number.
            string sql = string.Format("SELECT {0} FROM M_Attribute WHERE Category = '{1}' AND BaseID = {2} AND InfoName = '{3}';", SQLCreater.InfoFields(50), kindCode.Replace("'", "''"), info.BaseID, info.InfoName?.Replace("'", "''"));
            table = connection.Execute(sql);
        }

        if (table.Rows.Count <= 0) return null;

        // Only "PROJECT" marks entries as project entries. Every other kindCode, "PAGE" included,
        // gives the '$' marker.
        bool bProj = (kindCode == "PROJECT") ? true : false;

        for (int i = 0; i < table.Columns.Count; i++)
        {
            string title = table.Rows[0][i].ToString();
            if (!string.IsNullOrEmpty(title))
            {
                ReplaceInfo rep = new ReplaceInfo();

                if (!reps.Any(rep => rep.Prompt == title))
                {
                    if (i < infos.Count)
                    {
                        rep.Prompt = title;
                        rep.Value = info.InfoList[i];
                        rep.IsProj = bProj;
                        reps.Add(rep);
                    }
                }
            }
        }
        return reps;
    }
    /// <summary>
    /// Sets each entry's ReplacedText from its Prompt. It must run before GetReplacedText(infos,
    /// format), which searches for ReplacedText. format only gates the work and is not changed.
    /// </summary>
    public static void SetConvertText(List<ReplaceInfo>? repInfos, string format)
    {
        if (repInfos == null || !repInfos.Any() || string.IsNullOrEmpty(format)) return;

        for (int i = 0; i < repInfos.Count; i++)
        {
            ReplaceInfo info = repInfos[i];
            string str = info.Prompt!;
            ConvertItem(ref str, info.IsProj);
            info.ReplacedText = str;
        }
    }
    public static void ConvertItem(ref string item, bool bProj)
    {
        if (string.IsNullOrEmpty(item))
            return;
        string att = "@";
        if (!bProj)
        {
            att = "$";
        }

        item = "[" + att + item + "]";
    }

    /// <summary>
    /// Replaces tokens one after another in list order, so a value that contains another entry's
    /// token may be replaced again by a later entry. A null Value makes String.Replace remove the
    /// token.
    /// </summary>
    public static string GetReplacedText(List<ReplaceInfo>? infos, string format)
    {
        if (infos == null || !infos.Any() || string.IsNullOrEmpty(format)) return format;

        for (int i = 0; i < infos.Count; i++)
        {
            ReplaceInfo info = infos[i];
            format = format.Replace(info.ReplacedText!, info.Value);
        }
        return format;
    }

    /// <summary>
    /// Returns format unchanged when there is no position or no format. Otherwise the X and Y of
    /// the point, the page id and the text go to the address-area table of the current work
    /// database, and its result is returned.
    /// </summary>
    public static string GetAddress(long pageNodeId, Point3d? pos, string format)
    {
        if (pos == null || string.IsNullOrEmpty(format))
            return format;

        var addrData = new AddressAreaTableData(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
        return addrData.QueryAddressFormat(pos!.Value.X, pos.Value.Y, pageNodeId, format);
    }

    /// <summary>
    /// Index 1 holds the string that follows the application-name entry written by
    /// CreateSegmentXData. Missing data or fewer than two entries give an empty string, so callers
    /// test with IsNullOrEmpty.
    /// </summary>
    public static string? GetSegmentHandle(ObjectId id)
    {
        var xdata = XDataUtility.GetXData(id, APP_SEGMENTHANDLE);
        if (xdata == null)
            return string.Empty;
        if (xdata.AsArray().Count() >= 2)
            return XDataUtility.GetXDataValue(xdata.AsArray()[1], "");

        return string.Empty;
    }
    /// <summary>
    /// Writes the application name and the segment handle as one extended-data buffer on the
    /// entity.
    /// </summary>
    public static void SetSegmentXData(ObjectId id, string segHandle)
    {
        SystemManager.Instance.LOGGER.Info("拡張情報の作成、set開始");
        XDataUtility.SetXData(id, CreateSegmentXData(segHandle));
        SystemManager.Instance.LOGGER.Info("拡張情報の作成、set完了");
    }
    /// <summary>
    /// The order of entries must match GetSegmentHandle, which reads the handle at index 1.
    /// </summary>
    private static ResultBuffer CreateSegmentXData(string segHandle)
    {
        ResultBuffer ret = new ResultBuffer();
        XDataUtility.Add(ret, DxfCode.ExtendedDataRegAppName, APP_SEGMENTHANDLE);
        XDataUtility.Add(ret, DxfCode.ExtendedDataAsciiString, segHandle);
        return ret;
    }

    /// <summary>
    /// Returns null for a null transaction or database, an invalid id, a negative page id or no
    /// recorded handle. Otherwise it searches the page's segments in turn and returns the first
    /// whose handle matches, or null when none does.
    /// </summary>
    public static Segment? GetSegment(Transaction tran, Database db, ObjectId idWireNo, long pageNodeId)
    {
        if (tran == null || db == null || !idWireNo.IsValid || pageNodeId < 0)
            return null;

        var handle = GetSegmentHandle(idWireNo);
        if (string.IsNullOrEmpty(handle))
            return null;

        PageObjectFactory factory = new PageObjectFactory(tran, db, pageNodeId);
        return factory.GetAllSymbols<Segment>(db).FirstOrDefault(s => s.Handle == handle);
    }

    #endregion
}
