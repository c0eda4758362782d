/*
 * Reads one target-setting element of the version 4 form-control schema into this object. Two
 * attributes are turned into enum values through fixed string tables, two are kept as text, and
 * each FormCtrlTargetPnt child element becomes a FormCtrlTargetPnt entry in the list, with this
 * object passed as the child's parent. The XML progress callback is called once per child with the
 * running count and the total. Any exception during parsing is swallowed and reported as a false
 * result.
 */
#nullable disable

using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    /// <summary>
    /// 領域設定対象データ
    /// </summary>
    internal class FormCtrlTarget : Schemer, IHasVersion
    {
        /// <summary>
        /// Backing delegate for XmlProgressEvent. The constructor seeds it with a no-op lambda, so
        /// SetXElement can invoke it directly even when nobody has subscribed.
        /// </summary>
        private DlgProgress _CallbackXmlProgress;
        /// <summary>
        /// XML処理進捗表示用
        /// </summary>
        public event DlgProgress XmlProgressEvent
        {
            // Handlers are combined onto the current delegate, so they run after the no-op or
            // after the delegate given to the two-argument constructor.
            add { _CallbackXmlProgress += value; }
            remove { _CallbackXmlProgress -= value; }
        }

        /// <summary>
        /// Backing delegate for CalcProgressEvent, seeded with a no-op in the same way as the XML
        /// progress delegate.
        /// </summary>
        private DlgProgress _CallbackCalcProgress;
        /// <summary>
        /// 計算処理進捗表示用
        /// </summary>
        public event DlgProgress CalcProgressEvent
        {
            add { _CallbackCalcProgress += value; }
            remove { _CallbackCalcProgress -= value; }
        }

        /// <summary>
        /// Version取得
        /// </summary>
        public string Version
        {
            get
            {
                return Definitions.Ver4;
            }
        }

        /// <summary>
        /// 親クラス
        /// </summary>
        public XSections Parent { get; set; }

        /// <summary>
        /// 帳票設定項目種別
        /// </summary>
        public eControlItemType ControlItem { get; set; }

        /// <summary>
        /// 対象範囲
        /// </summary>
        public string TargetScope { get; set; }

        /// <summary>
        /// 対象地域
        /// </summary>
        public string TargetRegio { get; set; }

        /// <summary>
        /// 対象点設定種別
        /// </summary>
        public eTargetPntTypeType TargetPntType { get; set; }

        /// <summary>
        /// 領域設定対象データリスト
        /// </summary>
        public List<FormCtrlTargetPnt> FormCtrlTargetPntList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCtrlTarget()
        {
            TargetScope = string.Empty;
            TargetRegio = string.Empty;
            FormCtrlTargetPntList = new List<FormCtrlTargetPnt>();
            // The no-op lambdas ignore all three arguments. They let callers invoke the delegates
            // without first checking for null.
            _CallbackXmlProgress = (_1, _2, _3) => { };
            _CallbackCalcProgress = (_1, _2, _3) => { };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="progressXml">XML処理進捗表示用</param>
        /// <param name="progressCalc">計算処理進捗表示用</param>
        public FormCtrlTarget(DlgProgress progressXml, DlgProgress progressCalc)
            : this()
        {
            // Replaces the no-ops set by this() outright rather than combining with them, so the
            // given delegates become the only handlers.
            _CallbackXmlProgress = progressXml;
            _CallbackCalcProgress = progressCalc;
        }

        /// <summary>
        /// XElementからクラス生成
        /// </summary>
        /// <param name="xElement">XML要素</param>
        /// <param name="nmSps">名前空間セット</param>
        /// <param name="parent">親クラス</param>
        /// <returns>成否</returns>
        public bool SetXElement(XElement xElement, List<XNamespace> nmSps, XSections parent)
        {
            // Parent is assigned before parsing starts, so it stays set even when parsing fails
            // and false is returned.
            Parent = parent;
            return SetXElement(xElement, nmSps);
        }

        /// <summary>
        /// XElementからクラス生成
        /// </summary>
        /// <param name="xElement">XML要素</param>
        /// <param name="nmSps">名前空間セット</param>
        /// <returns>成否</returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nmSps)
        {
            try
            {
                // The dictionary indexer throws for any string that is not exactly a key, for
                // example "width" in lower case. That exception is caught below and the method
                // returns false.
                ControlItem = _dicControlItemStrInt[xElement.GetAttributeValStr("ControlItem")];
                TargetScope = xElement.GetAttributeValStr("TargetScope");
                TargetRegio = xElement.GetAttributeValStr("TargetRegio");
                TargetPntType = _dicTargetPntTypeStr[xElement.GetAttributeValStr("TargetPntType")];

                // Counts the matching children first so each progress call can report a total. As
                // a result, the children are enumerated twice.
                var _l = xElement.MoveElements("FormCtrlTargetPnt", nmSps).Count();
                var _n = 0;
                foreach (var _item in xElement.MoveElements("FormCtrlTargetPnt", nmSps))
                {
                    var _FormCtrlTargetPnt = new FormCtrlTargetPnt();
                    // The child's own success flag is not checked, so the child is added to the
                    // list whether or not its parse succeeded.
                    _FormCtrlTargetPnt.SetXElement(_item, nmSps, this);
                    // Entries are appended to the existing list. Calling SetXElement twice on the
                    // same object therefore accumulates points from both elements.
                    FormCtrlTargetPntList.Add(_FormCtrlTargetPnt);
                    // With three children, the calls are (null, 1, 3), (null, 2, 3) and (null, 3,
                    // 3), made after each child is added to the list.
                    this._CallbackXmlProgress(null, ++_n, _l);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #region stc & ctr
        /// <summary>
        /// 帳票設定項目種別列挙型
        /// </summary>
        public enum eControlItemType
        {
            /// <summary>
            /// 斜面延長
            /// </summary>
            SlopeLength = 0,
            /// <summary>
            /// 幅
            /// </summary>
            Width = 1,
            /// <summary>
            /// 高さ
            /// </summary>
            Height = 2,
            /// <summary>
            /// 長さ
            /// </summary>
            Length = 3,
            /// <summary>
            /// 厚さ
            /// </summary>
            Thickness = 4,
            /// <summary>
            /// 深さ
            /// </summary>
            Depth = 5,
            /// <summary>
            /// ｾｸｼｮﾝ面積
            /// </summary>
            XSectArea = 6,
            /// <summary>
            /// 面積
            /// </summary>
            Area = 7,
        }
        /// <summary>
        /// Maps the exact ControlItem attribute text to eControlItemType. Each key equals the enum
        /// member name, and the lookup uses the default case-sensitive comparison.
        /// </summary>
        private static readonly Dictionary<string, eControlItemType> _dicControlItemStrInt = new Dictionary<string, eControlItemType>()
        { 
                { "SlopeLength", eControlItemType.SlopeLength },
                { "Width", eControlItemType.Width },
                { "Height", eControlItemType.Height },
                { "Length", eControlItemType.Length },
                { "Thickness", eControlItemType.Thickness },
                { "Depth", eControlItemType.Depth },
                { "XSectArea", eControlItemType.XSectArea },
                { "Area", eControlItemType.Area },
            };

        /// <summary>
        /// 対象点設定種別
        /// </summary>
        public enum eTargetPntTypeType
        { 
            /// <summary>
            /// 天端か法尻
            /// </summary>
            Shoulder_Toe = 0,
            /// <summary>
            /// 法尻か天端
            /// </summary>
            Toe_Shoulder = 1,
            /// <summary>
            /// 線入力なら内外
            /// </summary>
            Inner_Outer = 2,
            /// <summary>
            /// 線入力なら左右
            /// </summary>
            Left_Right = 3,
            /// <summary>
            /// オフセット
            /// </summary>
            TargetPnt = 4,
            /// <summary>
            /// 上から下の順
            /// </summary>
            Upper_Lower = 5,
            /// <summary>
            /// 下から上の順
            /// </summary>
            Lower_Upper = 6,
            /// <summary>
            /// そのまま
            /// </summary>
            None = 7,
        }
        /// <summary>
        /// Maps the exact TargetPntType attribute text to eTargetPntTypeType. Each key equals the
        /// enum member name, and any other text makes the lookup in SetXElement throw.
        /// </summary>
        private static readonly Dictionary<string, eTargetPntTypeType> _dicTargetPntTypeStr = new Dictionary<string, eTargetPntTypeType>()
        { 
                { "Shoulder_Toe", eTargetPntTypeType.Shoulder_Toe },
                { "Toe_Shoulder", eTargetPntTypeType.Toe_Shoulder },
                { "Inner_Outer", eTargetPntTypeType.Inner_Outer },
                { "Left_Right", eTargetPntTypeType.Left_Right },
                { "TargetPnt", eTargetPntTypeType.TargetPnt },
                { "Upper_Lower", eTargetPntTypeType.Upper_Lower },
                { "Lower_Upper", eTargetPntTypeType.Lower_Upper },
                { "None", eTargetPntTypeType.None },
            };
        #endregion
    }
}
