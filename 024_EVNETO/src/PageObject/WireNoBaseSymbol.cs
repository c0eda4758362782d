/*
 * Reads, creates and edits wire-number symbols: block references in the drawing whose attributes
 * store a line-number style, a wire definition and per-attribute visibility. GetSymbol loads an
 * existing symbol by trying WireNoSymbol first and then WireNoCloneSymbol. CreateSymbolObjectId
 * inserts a new block from a DWG template chosen by orientation and fills its attributes in one
 * callback. Once a symbol is loaded, its state lives in styleLineNumber, _wireDef, invisibleAttr
 * and the color and Kakutei properties. GetAttribute parses one attribute into that state and
 * SetAttribute writes that state back, using the same tag strings, while SetPosition and
 * SetRotation change the block reference itself within the caller's transaction.
 */
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>
    /// Abstract base for WireNoSymbol and WireNoCloneSymbol, the two concrete types GetSymbol can
    /// return; it holds the parsed attribute state and the attribute read and write logic that both
    /// rely on.
    /// </summary>
    public abstract class WireNoBaseSymbol : EVNETO.Common.Symbol.Symbol
    {
        /// <summary>線番タイプ : コモン線</summary>
        public const string WireNumberTypeCommon = "コモン線";

        /// <summary>線番タイプ :アース</summary>
        public const string WireNumberTypeGround = "アース";

        /// <summary>[線番]</summary>
        public const string Senban = "[線番]";

        /// <summary>[ページ番号]</summary>
        public const string PageNumber = "[ページ番号]";

        /// <summary>[ロケーション名]</summary>
        public const string Location = "[ロケーション名]";

        /// <summary>線番テキストスタイル</summary>
        public const string TextStyleWireNo = "WIRENO";

        /// <summary>
        /// Pivot for SetRotation and an input to the SENBAN text in SetAttribute; SetPosition works
        /// from the block reference's own Position rather than from this field.
        /// </summary>
        protected Point3d _position;

        /// <summary>線番タイプ</summary>
        public string WireNumberType { get; set; } = string.Empty;

        /// <summary>水平配置線番か</summary>
        public bool IsHorizontal { get; internal set; }

        /// <summary>色ID</summary>
        public int WireColor { get; set; }

        /// <summary>色名</summary>
        public string WireColorName { get; set; }

        /// <summary>確定</summary>
        public bool Kakutei { get; set; }

        /// <summary>
        /// Starts from WireDefinition.GetDefault(); GetAttribute fills its fields from the WIREDEF*
        /// attributes through SetWireDefValue, and SetAttribute writes them back through
        /// GetWireDefValue.
        /// </summary>
        protected EVNETO.ProjectObject.WireDefinition _wireDef = WireDefinition.GetDefault();
        /// <summary>
        /// Numbering and layout style read from and written to attributes; CopyAttributesFrom
        /// replaces this instance with a merged one rather than editing it.
        /// </summary>
        protected EVNETO.ProjectObject.StyleLineNumber styleLineNumber = new EVNETO.ProjectObject.StyleLineNumber();

        /// <summary>
        /// Pass-through to styleLineNumber.Format, so it always follows whichever style instance is
        /// current.
        /// </summary>
        public string Format
        {
            get { return styleLineNumber.Format; }
            set { styleLineNumber.Format = value; }
        }

        /// <summary>属性値の可視非可視</summary>
        protected Dictionary<string, bool> invisibleAttr = new Dictionary<string, bool>()
        {
            {"WIREDEFNAME",true},
            {"WIREDEFCOLOR",true},
            {"WIREDEFKIND",true},
            {"WIREDEFWIDTH",true},
            {"WIREDEFDESC",true},
        };

        /// <summary>属性数</summary>
        public const int AttributeCount = 5;

        protected double _defaultTextHeight = -1;

        protected WireNoBaseSymbol()
        {
        }

        protected WireNoBaseSymbol(ObjectId objId)
            : base(objId)
        {
        }

        protected WireNoBaseSymbol(string handle)
            : base(handle)
        {
        }

        /// <summary>
        /// ハンドルを指定して、線番シンボル(基底クラス)を読み込みます。
        /// 取得対象は 本線 もしくは 系統コピー です。
        /// (直接 new(),AppLoad()を呼ぶのは危険です、子クラスが生成される可能性があります)
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="handle">ハンドル</param>
        /// <returns>インスタンス</returns>
        public static WireNoBaseSymbol GetSymbol(Transaction tran, Database db, string handle)
        {
            // Converts the handle string to an ObjectId in db and defers to the ObjectId overload,
            // so both entry points share the same probing order.
            ObjectId objId = EVNETO.Common.Utility.DwgInfoUtils.ToObjectId(db, handle);
            return GetSymbol(tran, db, objId);
        }

        /// <summary>
        /// 線番を指定して、線番シンボル(基底クラス)を読み込みます。
        /// 取得対象は 本線 もしくは 系統コピー です。
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="id">シンボルのObjectId</param>
        /// <returns>インスタンス</returns>
        public static WireNoBaseSymbol GetSymbol(Transaction tran, Database db, ObjectId id)
        {
            SystemManager.Instance.LOGGER.Info("線番シンボルあるいは線番コピーシンボルを取得開始");
            // WireNoSymbol is tried first, so an object that both subclasses could load is always
            // returned as a WireNoSymbol.
            WireNoSymbol wireNoSymbol = new WireNoSymbol(id);
            if (wireNoSymbol.AppLoad(tran, db))
            {
                SystemManager.Instance.LOGGER.Info("線番シンボルあるいは線番コピーシンボルを取得完了");
                return wireNoSymbol;
            }

            // Reached only when the WireNoSymbol load returns false; a fresh instance of the clone
            // type then tries the same id.
            WireNoCloneSymbol wireNoCloneSymbol = new WireNoCloneSymbol(id);
            if (wireNoCloneSymbol.AppLoad(tran, db))
            {
                SystemManager.Instance.LOGGER.Info("線番シンボルあるいは線番コピーシンボルを取得完了");
                return wireNoCloneSymbol;
            }

            SystemManager.Instance.LOGGER.Info("線番シンボルあるいは線番コピーシンボルを取得完了（取得せず）");
            // Null means neither subclass could load the object, so callers must check the result
            // before using it.
            return null;
        }

        /// <summary>
        /// シンボルを取得が
        /// CreateSymbolObjectIDを読んでいるので、外部から呼び出す際には下位クラスのCreateSymbolObjectIdを呼ぶように
        /// 
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="cs">座標</param>
        /// <param name="style">線番情報</param>
        /// <param name="wire">配線情報</param>
        /// <param name="invisibles">属性の可視・非可視情報</param>
        /// <returns></returns>
        protected static ObjectId CreateSymbolObjectId(Transaction tran, Database db, Matrix3d cs, bool isHorizontal, EVNETO.ProjectObject.StyleLineNumber style, EVNETO.ProjectObject.WireDefinition wire, IDictionary<string, bool> invisibles)
        {
            SystemManager.Instance.LOGGER.Info("線番シンボル基底オブジェクト作成");
            // The template name depends on orientation and AngleV. For example, a vertical symbol
            // with AngleV 90 gives DWG combined with LineNumber_90.dwg, which is then resolved
            // under the project template directory.
            var templateFile = GetSymbolTemplatePath(isHorizontal, style);
            var path = System.IO.Path.Combine(SystemManager.Instance.ProjectTreeManager.GetTemplateDir(), templateFile);

            // Creates a layer named WIRENO and looks up the text style of the same name; if that
            // style id is null, each attribute keeps the template's style.
            DwgInfoUtils.CreateLayer(tran, db, TextStyleWireNo);
            ObjectId textId = DwgInfoUtils.GetTextStyleId(tran, db, TextStyleWireNo);
            // CreateSymbolFromDwg invokes this callback with the new block reference and an
            // ObjectId from the template; it turns each attribute definition into an attribute
            // reference on the new block.
            Action<BlockReference, ObjectId> setAttribute = (BlockReference blockReference, ObjectId objId) =>
            {
                // Entities that are not attribute definitions are ignored.
                if (!DwgInfoUtils.IsObjectClass(objId, typeof(AttributeDefinition)))
                {
                    return;
                }
                SystemManager.Instance.LOGGER.Info("線番に属性値設定開始");
                AttributeDefinition attDef = tran.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;
                using (AttributeReference attRef = new AttributeReference())
                {
                    // Copies the definition's properties, placed through the block's transform so
                    // the attribute follows the insertion point, rotation and scale.
                    attRef.SetAttributeFromBlock(attDef, blockReference.BlockTransform);
                    // Unlocking the position lets the attribute be moved independently of the
                    // block later.
                    attRef.LockPositionInBlock = false;
                    attRef.Invisible = attDef.Invisible;
                    if (!textId.IsNull)
                    {
                        attRef.TextStyleId = textId;
                    }

                    // Tag and default text start as the template's own values; the steps below may
                    // override the text.
                    attRef.Tag = attDef.Tag;
                    attRef.TextString = attDef.TextString;
                    //  配線属性の設定
                    if (invisibles.ContainsKey(attDef.Tag))
                    {
                        // For the wire-definition tags present in invisibles, the caller's
                        // visibility flag wins over the template's, and the text comes from the
                        // wire definition; for example, WIREDEFCOLOR gets wire.Color.
                        attRef.Invisible = invisibles[attDef.Tag];
                        attRef.TextString = GetWireDefValue(wire, attDef.Tag);
                    }


                    // 線番文字列の設定
                    if (string.Equals(attDef.Tag, Senban))
                    {
                        // The attribute tagged with the Senban constant starts out showing the
                        // style's raw Format string.
                        attRef.TextString = style.Format;
                    }
                    //　個別属性の配置方法の設定
                    AttachmentPoint justify = AttachmentPoint.BottomCenter;
                    // Deployment 0 keeps BottomCenter, 1 switches to TopCenter, and any other
                    // value stays at the BottomCenter default; this justification applies to every
                    // attribute, not only the number text.
                    switch (style.Deployment)
                    {
                        case 0:  // 左寄せ
                            justify = AttachmentPoint.BottomCenter;
                            break;
                        case 1:  // 中央寄せ
                            justify = AttachmentPoint.TopCenter;
                            break;
                        default:
                            break;
                    }
                    attRef.Justify = justify;
                    // The reference is appended to the block before being registered with the
                    // transaction, the usual order for a new attribute on a new block.
                    blockReference.AttributeCollection.AppendAttribute(attRef);
                    tran.AddNewlyCreatedDBObject(attRef, true);
                }
                SystemManager.Instance.LOGGER.Info("線番に属性値設定完了");
            };

            // Creates the block from the template file at cs, passes setAttribute along, and
            // returns the new ObjectId.
            return DwgInfoUtils.CreateSymbolFromDwg(tran, db, cs, path, setAttribute, true);
        }

        private static string GetSymbolTemplatePath(bool isHorizontal, EVNETO.ProjectObject.StyleLineNumber style)
        {
            // Horizontal symbols always use angle 0, whatever AngleV holds; otherwise only 90 and
            // 270 have their own templates, and any other AngleV, such as 180 or 45, falls back to
            // LineNumber_0.dwg.
            var _angleV = isHorizontal ? 0 : style.AngleV;
            switch (_angleV)
            {
                case 90:            return System.IO.Path.Combine("DWG", "LineNumber_90.dwg");
                case 270:           return System.IO.Path.Combine("DWG", "LineNumber_270.dwg");
                default:            return System.IO.Path.Combine("DWG", "LineNumber_0.dwg");
            }
        }

        /// <summary>
        /// 配線情報からキーに応じた値を取得します。
        /// </summary>
        /// <param name="wire">配線情報</param>
        /// <param name="key">キー</param>
        /// <returns>値</returns>
        protected static string GetWireDefValue(EVNETO.ProjectObject.WireDefinition wire, string key)
        {
            // Keys outside the five WIREDEF* names return this empty initial value, so they get no
            // wire text.
            string value = "";
            switch (key)
            {
                case "WIREDEFNAME":
                    value = wire.WireName;
                    break;

                case "WIREDEFCOLOR":
                    value = wire.Color;
                    break;

                case "WIREDEFKIND":
                    value = wire.Kind;
                    break;

                case "WIREDEFWIDTH":
                    value = wire.Width;
                    break;

                case "WIREDEFDESC":
                    value = wire.Desc;
                    break;

                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// List<bool>で渡された可視非可視パラメータをDictionary<string,bool>に変換する。
        /// この変換は作成処理のあとにSetAttributeをしたくないという理由から
        /// </summary>
        /// <param name="invisible">可視・不可視パラメータ</param>
        protected  static Dictionary<string, bool> ToInvisibleDictionary(List<bool> invisible)
        {
            // Maps list positions to tags, from index 0 for WIREDEFNAME through index 4 for
            // WIREDEFDESC.
            Dictionary<string, bool> aryInvisible = new Dictionary<string, bool>();
            Action<string, int> add = (string key, int idx) =>
            {
                // Missing positions are skipped rather than defaulted. For example, a list of
                // three flags yields only NAME, COLOR and KIND, and the other two tags then keep
                // the template's visibility in CreateSymbolObjectId; entries past index 4 are
                // ignored.
                if (idx >= 0 && invisible.Count > idx)
                {
                    aryInvisible.Add(key, invisible[idx]);
                }
            };
            add("WIREDEFNAME", 0);
            add("WIREDEFCOLOR", 1);
            add("WIREDEFKIND", 2);
            add("WIREDEFWIDTH", 3);
            add("WIREDEFDESC", 4);
            return aryInvisible;
        }
        public List<bool> GetInvisibleList()
        {
            // Values come out in the dictionary's enumeration order; ToInvisibleDictionary reads
            // positions 0 to 4 as NAME, COLOR, KIND, WIDTH and DESC, so a round trip depends on
            // that order matching.
            return invisibleAttr.Values.ToList();
        }
        public Point3d GetPosition()
        {
            // Returns the stored field, not the block reference's live Position.
            return _position;
        }
        /// <summary>
        /// Moves the block reference so its insertion point lands on pos, within the caller's
        /// transaction.
        /// </summary>
        public bool SetPosition(Transaction tran, Database db, Point3d pos)
        {
            SystemManager.Instance.LOGGER.Info("線番の移動開始");
            // 座標移動
            BlockReference blockReference = this.GetBlockReference(tran, db);
            // With no block reference there is nothing to move, so false is returned; both paths
            // log completion.
            if (blockReference == null)
            {
                SystemManager.Instance.LOGGER.Info("線番の移動完了");
                return false;
            }
            // Displacement from the block's current insertion point to the target; for example, a
            // block at (10,0,0) and pos (15,5,0) give v = (5,5,0).
            Vector3d v = (pos - blockReference.Position);
            // Opened for write only around the transform and dropped back to read afterwards.
            blockReference.UpgradeOpen();
            blockReference.TransformBy(Matrix3d.Displacement(v));
            blockReference.DowngradeOpen();
            SystemManager.Instance.LOGGER.Info("線番の移動完了");
            return true;
        }
        public EVNETO.ProjectObject.StyleLineNumber GetStyle()
        {
            styleLineNumber.Format = Format;
            return styleLineNumber;
        }

        /// <summary>
        /// Takes numbering content and wire data from copyFrom while keeping this symbol's own
        /// orientation and placement.
        /// </summary>
        public void CopyAttributesFrom(WireNoBaseSymbol copyFrom)
        {
            SystemManager.Instance.LOGGER.Info("線番の属性コピー開始");
            // コピー対象から結合したスタイルを作成
            EVNETO.ProjectObject.StyleLineNumber oldStyle = new EVNETO.ProjectObject.StyleLineNumber(this.styleLineNumber);
            // The whole style is first copied from copyFrom, then the six orientation and
            // placement fields below are restored from the saved old style; every other field,
            // such as Offset, Prefix or Digits, is whatever the copy constructor carries over from
            // copyFrom's style.
            styleLineNumber = new EVNETO.ProjectObject.StyleLineNumber(copyFrom.GetStyle());
            styleLineNumber.AngleV = oldStyle.AngleV;
            styleLineNumber.Deployment = oldStyle.Deployment;
            styleLineNumber.Position = oldStyle.Position;
            styleLineNumber.Radian = oldStyle.Radian;
            styleLineNumber.Rotate = oldStyle.Rotate;
            styleLineNumber.TextHeight = oldStyle.TextHeight;

            _wireDef = new EVNETO.ProjectObject.WireDefinition(copyFrom.GetWireDef());
            // A new dictionary is built from copyFrom's, so later visibility edits on either
            // symbol do not touch the other's map.
            invisibleAttr = new Dictionary<string, bool>(copyFrom.invisibleAttr);
            Kakutei = copyFrom.Kakutei;
            WireColorName = copyFrom.WireColorName;
            WireColor = copyFrom.WireColor;

            WireNumberType = copyFrom.WireNumberType;
            // Reapplies copyFrom.Format onto the merged style through the pass-through property.
            Format = copyFrom.Format;
            SystemManager.Instance.LOGGER.Info("線番の属性コピー開始");
        }

        /// <summary>
        /// Writes one attribute's text from the current state, chosen by its tag. GetAttribute is
        /// the reverse, and tags this method does not know are left untouched.
        /// </summary>
        protected void SetAttribute(Transaction tran, Database db, AttributeReference attrRef)
        {
            SystemManager.Instance.LOGGER.Info("線番に属性値設定開始");
            string rot;
            switch (attrRef.Tag)
            {
                case "SENBAN":
                    PageNode pageNode = null;
                    // The page node is looked up only when a Format is set; with an empty Format,
                    // CreateWireNoText receives null.
                    if (!string.IsNullOrEmpty(styleLineNumber.Format))
                    {
                        pageNode = SystemManager.Instance.ProjectTreeManager.GetPageNode(db);
                    }
                    attrRef.TextString = WireNoUtils.CreateWireNoText(styleLineNumber, pageNode, _position);
                    // Each time the SENBAN attribute is written, its text style is also ensured
                    // under the WIRENO name with the txt.shx and extfont2.shx fonts.
                    attrRef.TextStyleId = DwgInfoUtils.CreateStringStyle(
                        tran, db, TextStyleWireNo, "txt.shx", "extfont2.shx", 0, 0, 0, 1, false);
                    break;

                case "PREFIX":
                    attrRef.TextString = styleLineNumber.Prefix;
                    break;

                case "NUMBER":
                    attrRef.TextString = styleLineNumber.StartNumber.ToString();
                    break;

                case "SUFFIX":
                    attrRef.TextString = styleLineNumber.Suffix;
                    break;

                case "COUNTUP":
                    attrRef.TextString = styleLineNumber.Countup.ToString();
                    break;

                case "DIGITS":
                    attrRef.TextString = styleLineNumber.Digits.ToString();
                    break;

                case "WIRECOLOR":
                    attrRef.TextString = WireColor.ToString();
                    break;

                case "WIRECOLORNAME":
                    attrRef.TextString = WireColorName;
                    break;

                case "ROTATE":
                    // Rotate is written as is, with the angle in degrees appended in parentheses
                    // only when Radian is positive. For example, Rotate 1 with Radian about π/2
                    // gives 1(90), which GetAttribute splits apart again.
                    rot = styleLineNumber.Rotate.ToString();
                    if (styleLineNumber.Radian > 0)
                    {
                        rot += "(" + EVNETO.Common.Utility.MathUtility.RadianToDegree(styleLineNumber.Radian).ToString() + ")";
                    }
                    attrRef.TextString = rot;
                    break;

                case "POSITION":
                    attrRef.TextString = styleLineNumber.Position.ToString();
                    break;

                case "DEPLOYMENT":
                    attrRef.TextString = styleLineNumber.Deployment.ToString();
                    break;

                case "OFFSET":
                    attrRef.TextString = styleLineNumber.Offset.ToString();
                    break;

                case "ANGLEV":
                    attrRef.TextString = styleLineNumber.AngleV.ToString();
                    break;

                case "KAKUTEI":
                    attrRef.TextString = this.Kakutei.ToString();
                    break;

                default:
                    // 配線情報設定
                    if (invisibleAttr.ContainsKey(attrRef.Tag))
                    {
                        attrRef.Invisible = invisibleAttr[attrRef.Tag];
                        attrRef.TextString = GetWireDefValue(this._wireDef, attrRef.Tag);
                    }
                    break;
            }
            SystemManager.Instance.LOGGER.Info("線番に属性値設定完了");
        }

        /// <summary>
        /// Reads one attribute back into the state. A value that fails to parse leaves the matching
        /// field unchanged, and any exception is logged rather than thrown.
        /// </summary>
        protected void GetAttribute(AttributeReference attrRef)
        {
            try
            {
                int num;
                double dNum;
                bool bNum;
                switch (attrRef.Tag)
                {
                    case "SENBAN":
                        // The attribute's height is taken only while TextHeight is zero within
                        // 0.0001, so a height already set, for example one kept by
                        // CopyAttributesFrom, is not overwritten.
                        if (EVNETO.Common.Utility.MathUtility.IsEqualReal(0, this.styleLineNumber.TextHeight, 0.0001) == false)
                        {
                            break;
                        }
                        styleLineNumber.TextHeight = attrRef.Height;
                        break;

                    case "PREFIX":
                        styleLineNumber.Prefix = attrRef.TextString;
                        break;

                    case "NUMBER":
                        // Numeric tags use TryParse with the current culture, matching the
                        // culture-dependent ToString calls in SetAttribute.
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.StartNumber = num;
                        break;

                    case "SUFFIX":
                        styleLineNumber.Suffix = attrRef.TextString;
                        break;

                    case "COUNTUP":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.Countup = num;
                        break;

                    case "DIGITS":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.Digits = num;
                        break;

                    case "WIRECOLOR":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        WireColor = num;
                        break;

                    case "WIRECOLORNAME":
                        WireColorName = attrRef.TextString;
                        break;

                    case "ROTATE":
                        var rot = attrRef.TextString;
                        // Splits the text at the first parenthesis. With 1(90), subStr is (90) and
                        // rot becomes 1; 90 degrees is converted into Radian before Rotate is set
                        // to 1.
                        var idx = attrRef.TextString.IndexOf("(");
                        if (idx >= 0)
                        {
                            var subStr = attrRef.TextString.Substring(idx);
                            // Replace removes the parenthesised suffix; without a parenthesis,
                            // Radian keeps its previous value.
                            rot = attrRef.TextString.Replace(subStr, string.Empty);
                            subStr = subStr.TrimStart('(');
                            subStr = subStr.TrimEnd(')');
                            if (double.TryParse(subStr, out dNum))
                            {
                                styleLineNumber.Radian = EVNETO.Common.Utility.MathUtility.DegreeToRadian(dNum);
                            }
                        }
                        // If the part before the parenthesis is not an integer, Rotate is left as
                        // is, even though Radian may already have been updated.
                        if (!int.TryParse(rot, out num))
                        {
                            break;
                        }
                        styleLineNumber.Rotate = num;
                        break;

                    case "POSITION":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.Position = num;
                        break;

                    case "DEPLOYMENT":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.Deployment = num;
                        break;

                    case "OFFSET":
                        // Offset is the one fractional value here, so it uses double parsing.
                        if (!double.TryParse(attrRef.TextString, out dNum))
                        {
                            break;
                        }
                        styleLineNumber.Offset = dNum;
                        break;

                    case "ANGLEV":
                        if (!int.TryParse(attrRef.TextString, out num))
                        {
                            break;
                        }
                        styleLineNumber.AngleV = num;
                        break;

                    case "KAKUTEI":
                        // bool.TryParse accepts True or False in any case, matching what
                        // SetAttribute writes from Kakutei.ToString().
                        if (!bool.TryParse(attrRef.TextString, out bNum))
                        {
                            break;
                        }
                        Kakutei = bNum;
                        break;

                    default:
                        // 配線情報取得
                        if (invisibleAttr.ContainsKey(attrRef.Tag))
                        {
                            // For the WIREDEF* tags, both the visibility flag and the text are
                            // stored so that SetAttribute can later restore them.
                            invisibleAttr[attrRef.Tag] = attrRef.Invisible;
                            SetWireDefValue(attrRef.Tag, attrRef.TextString, ref this._wireDef);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Each call handles a single attribute, so a failure loses only this tag's value,
                // which the log records with the raw text.
                SystemManager.Instance.LOGGER.ErrorFormat("属性値解読失敗 : tag={0}, value={1}, error={2}", attrRef.Tag, attrRef.TextString, ex.Message);
            }
        }
        public EVNETO.ProjectObject.WireDefinition GetWireDef()
        {
            return _wireDef;
        }

        /// <summary>
        /// Reverse of GetWireDefValue; unknown keys leave wire unchanged, and the ref parameter
        /// lets the caller's _wireDef field be updated in place.
        /// </summary>
        protected void SetWireDefValue(string key, string val, ref EVNETO.ProjectObject.WireDefinition wire)
        {
            switch (key)
            {
                case "WIREDEFNAME": wire.WireName = val; break;
                case "WIREDEFCOLOR": wire.Color = val; break;
                case "WIREDEFKIND": wire.Kind = val; break;
                case "WIREDEFWIDTH": wire.Width = val; break;
                case "WIREDEFDESC": wire.Desc = val; break;
                default: break;
            }
        }

        /// <summary>
        /// 線番センターを中心に回転
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="rad">角度</param>
        /// <returns>成功可否</returns>
        public bool SetRotation(Transaction tran, Database db, double rad)
        {
            // Returns false when the symbol has no block reference in the drawing.
            BlockReference blockReference = this.GetBlockReference(tran, db);
            if (blockReference == null)
            {
                return false;
            }
            // Both rotations pivot on GetPosition(), the stored position, about the Z axis.
            Matrix3d mix = Matrix3d.Rotation(rad, Vector3d.ZAxis.GetNormal(), GetPosition());
            Matrix3d removeMix = Matrix3d.Rotation(-blockReference.Rotation, Vector3d.ZAxis.GetNormal(), GetPosition());
            blockReference.UpgradeOpen();
            // Undoing the current Rotation first makes rad an absolute angle. For example, a block
            // at 30 degrees given 90 degrees is turned by -30 and then +90, ending at 90 rather
            // than 120.
            blockReference.TransformBy(removeMix);  // 回転しているのでもとに戻してから移動
            blockReference.TransformBy(mix);
            blockReference.DowngradeOpen();
            return true;
        }
    }
}
