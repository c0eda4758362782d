/*
 * Provides typed access to the named XData entries of a page symbol, kept in one SymbolXDataIO
 * store. ReadBuffer fills the store from a ResultBuffer, each getter reads one entry with a fixed
 * fallback, each setter changes one entry, and WriteBuffer serialises the store back out. Getters
 * see only what ReadBuffer or earlier setters placed in the store. Enum values are converted
 * through extension helpers: group type as a single-letter code, contact as NO/NC text and
 * location in/out as an integer. SymbolKind, nested here, is the set of names PageSymbolRecord
 * matches against category strings.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// ページオブジェクトのXデータ読み書きを管理するクラス。
    /// </summary>
    public class PageSymbolXDataIO
    {
        #region XData input/output dxfIndex

        /// <summary>
        /// These names identify entries inside the store; getters and setters both look up by them,
        /// so renaming one hides entries already written under the old name.
        /// </summary>
        public const string KeySymbolGroupType = "SymbolGroupType";
        public const string KeyIsTerminal = "IsTerminal";
        public const string KeyIsParent = "IsParent";
        public const string KeyIsDeparture = "IsDeparture";
        public const string KeyWireNoSymbolHandle = "WireNoSymbolHandle";
        public const string KeyTableHandle = "TableHandle";
        public const string KeyPrimaryConfigurable = "PrimaryConfigurable";
        public const string KeyContact = "Contact";
        public const string KeyScaleDenominator = "ScaleDenominator";
        public const string KeyScaleNumerator = "ScaleNumerator";

        public const string KeyCategory = "Category";
        public const string KeyLocationInOut = "LocationInOut";
        public const string KeyLocationHandle = "LocationHandle";

        public const string KeyDeviceHeight = "DeviceHeight";
        public const string KeyHoleX = "HoleX";
        public const string KeyHoleY = "HoleY";
        public const string KeyHoleDiameter = "HoleDiameter";
        public const string KeyHoleInterval = "HoleInterval";
        public const string KeyOption = "Option";
        public const string KeyParentHandle = "ParentHandle";

        #endregion

        /// <summary>
        /// FormatVersion is kept and logged but is not passed to the SymbolXDataIO, so it plays no
        /// part in reading or writing buffers here.
        /// </summary>
        public string FormatVersion { get; private set; }
        private readonly SymbolXDataIO _xDataIo;

        /// <summary>
        /// Every construction logs the version at info level; without an argument the default
        /// version string is used.
        /// </summary>
        public PageSymbolXDataIO(string version = "2015071701")
        {
            FormatVersion = version;
            _xDataIo = new SymbolXDataIO();
            SystemManager.Instance.LOGGER.InfoFormat("FormatVersion={0}", FormatVersion);
        }

        /// <summary>
        /// Reading fills the store that all getters below consult; the result is whatever
        /// SymbolXDataIO.ReadBuffer reports.
        /// </summary>
        public bool ReadBuffer(ResultBuffer buffer)
        {
            return _xDataIo.ReadBuffer(buffer);
        }

        /// <summary>
        /// withAppName is passed through unchanged to SymbolXDataIO.WriteBuffer.
        /// </summary>
        public bool WriteBuffer(ResultBuffer buffer, bool withAppName = true)
        {
            return _xDataIo.WriteBuffer(buffer, withAppName);
        }

        public string GetAppName()
        {
            return _xDataIo.AppName;
        }

        public SymbolGroupType GetSymbolGroupType()
        {
            // The group type is stored as a single-letter code. The fallback is the default group
            // type encoded to its letter, so a missing entry and a stored one both go through
            // FromSingleLetterCode.
            return SymbolGroupTypeExt.FromSingleLetterCode(_xDataIo.GetAsString(KeySymbolGroupType, SymbolGroupTypeExt.ToSingleLetterCode(SymbolGroupTypeExt.DefaultSymbolGroupType)));
        }

        /// <summary>
        /// 切端子シンボルであるならば、true
        /// </summary>
        public bool IsTerminal()
        {
            // The boolean getters all fall back to false, so a missing flag reads the same as one
            // stored as false.
            return _xDataIo.GetAsBool(KeyIsTerminal, false);
        }

        /// <summary>
        /// 親付箋であるならば、true
        /// </summary>
        public bool IsParent()
        {
            return _xDataIo.GetAsBool(KeyIsParent, false);
        }

        /// <summary>
        /// 一次側メイン・一次側器具シンボルであるならば、true
        /// </summary>
        public bool IsPrimaryConfigurable()
        {
            return _xDataIo.GetAsBool(KeyPrimaryConfigurable, false);
        }

        /// <summary>
        /// 切端子・コネクターシンボルに対し、接点種別を取得する（それ以外、NONE）
        /// </summary>
        public ContactType GetContact()
        {
            // A missing contact entry is read as empty text, and FromTextNONC decides what that
            // maps to.
            return ContactTypeExt.FromTextNONC(_xDataIo.GetAsString(KeyContact, ""));
        }

        /// <summary>
        /// γが分母をとります。
        /// 例) γが1/3 が 返り値=3 
        /// 　 γが3   が 返り値=1
        /// 　 γが1/1 が 返り値=1
        /// </summary>
        public int GetScaleDenominator()
        {
            // Numerator and denominator both fall back to 1, so a symbol without scale entries
            // reads as 1/1.
            return _xDataIo.GetAsInt(KeyScaleDenominator, 1);
        }

        /// <summary>
        /// γが分子をとります。
        /// 例) γが1/3 が 返り値=1 
        /// 　 γが3   が 返り値=3
        /// 　 γが1/1 が 返り値=1
        /// </summary>
        public int GetScaleNumerator()
        {
            return _xDataIo.GetAsInt(KeyScaleNumerator, 1);
        }

        /// <summary>
        /// 他ページから出発、もしくは他ページへの記号ならば、true
        /// </summary>
        public bool IsDeparture()
        {
            return _xDataIo.GetAsBool(KeyIsDeparture, false);
        }

        public string GetWireNoSymbolHandle()
        {
            return _xDataIo.GetAsString(KeyWireNoSymbolHandle, "");
        }

        public string GetCategory()
        {
            return _xDataIo.GetAsString(KeyCategory, "");
        }

        public string GetFamily()
        {
            // Reads no entry and returns null on every call.
            return null;
        }

        public string GetTableHandle()
        {
            return _xDataIo.GetAsString(KeyTableHandle, "");
        }

        public LocationInOut GetLocationInOut()
        {
            // The integer falls back to 0 when missing, and LocationInOutExt.ToEnum turns it into
            // the enum.
            return LocationInOutExt.ToEnum(_xDataIo.GetAsInt(KeyLocationInOut, 0));
        }

        /// <summary>
        /// 省略するとき、-1
        /// </summary>
        public double GetDeviceHeight()
        {
            return _xDataIo.GetAsDouble(KeyDeviceHeight, -1);
        }

        /// <summary>
        /// 省略するとき、-1
        /// </summary>
        public double GetHoleX()
        {
            return _xDataIo.GetAsDouble(KeyHoleX, -1);
        }

        /// <summary>
        /// 省略するとき、-1
        /// </summary>
        public double GetHoleY()
        {
            return _xDataIo.GetAsDouble(KeyHoleY, -1);
        }

        /// <summary>
        /// 省略するとき、-1
        /// </summary>
        public double GetHoleDiameter()
        {
            return _xDataIo.GetAsDouble(KeyHoleDiameter, -1);
        }

        /// <summary>
        /// 省略するとき、-1
        /// </summary>
        public double GetHoleInterval()
        {
            return _xDataIo.GetAsDouble(KeyHoleInterval, -1);
        }

        public string GetLocationHandle()
        {
            return _xDataIo.GetAsString(KeyLocationHandle, "");
        }

        public string GetOption()
        {
            return _xDataIo.GetAsString(KeyOption, "");
        }

        public void SetAppName(System.Type symbolType)
        {
            // The app name becomes the type's simple name; for example, ReportCloneSymbol gives
            // "ReportCloneSymbol", the same name that class writes as its own XData app name.
            _xDataIo.AppName = symbolType.Name;
        }

        public void SetSymbolGroupType(SymbolGroupType value)
        {
            // Writes the letter code that GetSymbolGroupType decodes, keeping both directions on
            // one encoding.
            _xDataIo.SetAsString(KeySymbolGroupType, SymbolGroupTypeExt.ToSingleLetterCode(value));
        }

        /// <summary>
        /// 切端子シンボルとする場合、true
        /// </summary>
        public void SetTerminal(bool value)
        {
            _xDataIo.SetAsBool(KeyIsTerminal, value);
        }

        /// <summary>
        /// 親付箋とする場合、true
        /// </summary>
        public void SetParent(bool value)
        {
            _xDataIo.SetAsBool(KeyIsParent, value);
        }

        /// <summary>
        /// 一次側メイン・一次側器具シンボルとする場合、true
        /// </summary>
        public void SetPrimaryConfigurable(bool value)
        {
            _xDataIo.SetAsBool(KeyPrimaryConfigurable, value);
        }

        /// <summary>
        /// 切端子・コネクターシンボルに対し、接点種別を指定する
        /// </summary>
        public void SetContact(ContactType contact)
        {
            // Writes the NO/NC text form read back by GetContact.
            _xDataIo.SetAsString(KeyContact, ContactTypeExt.ToTextNONC(contact));
        }

        /// <summary>
        /// γの分母
        /// </summary>
        public void SetScaleDenominator(int value)
        {
            _xDataIo.SetAsInt(KeyScaleDenominator, value);
        }

        /// <summary>
        /// γの分子
        /// </summary>
        public void SetScaleNumerator(int value)
        {
            _xDataIo.SetAsInt(KeyScaleNumerator, value);
        }

        /// <summary>
        /// 他ページから出発、もしくは他ページへの記号の場合、true
        /// </summary>
        public void SetDeparture(bool value)
        {
            _xDataIo.SetAsBool(KeyIsDeparture, value);
        }

        public void SetWireNoSymbolHandle(string value)
        {
            _xDataIo.SetAsString(KeyWireNoSymbolHandle, value);
        }

        public void SetCategory(string value)
        {
            _xDataIo.SetAsString(KeyCategory, value);
        }

        public void SetTableHandle(string value)
        {
            _xDataIo.SetAsString(KeyTableHandle, value);
        }

        public void SetLocationInOut(LocationInOut value)
        {
            // Stores the integer form that GetLocationInOut converts back with ToEnum.
            _xDataIo.SetAsInt(KeyLocationInOut, LocationInOutExt.ToValue(value));
        }

        public void SetLocationHandle(string value)
        {
            _xDataIo.SetAsString(KeyLocationHandle, value);
        }

        public void SetDeviceHeight(double value)
        {
            _xDataIo.SetAsDouble(KeyDeviceHeight, value);
        }

        public void SetHoleX(double value)
        {
            _xDataIo.SetAsDouble(KeyHoleX, value);
        }

        public void SetHoleY(double value)
        {
            _xDataIo.SetAsDouble(KeyHoleY, value);
        }

        public void SetHoleDiameter(double value)
        {
            _xDataIo.SetAsDouble(KeyHoleDiameter, value);
        }

        public void SetHoleInterval(double value)
        {
            _xDataIo.SetAsDouble(KeyHoleInterval, value);
        }

        public void SetOption(string value)
        {
            _xDataIo.SetAsString(KeyOption, value);
        }

        /// <summary>
        /// 親子Handle.
        /// </summary>
        public string ParentHandle
        {
            // Reads with string.Empty as the fallback, so callers cannot tell a missing parent
            // handle from an empty one.
            get { return _xDataIo.GetAsString(KeyParentHandle, string.Empty); }
            set { _xDataIo.SetAsString(KeyParentHandle, value); }
        }

        /// <summary>
        /// PageSymbolRecord compares these names case-insensitively with category strings and uses
        /// Circuit when none match. Device, Duct and Rail count as devices there, and Duct and Rail
        /// as resizable, so renaming members changes those results.
        /// </summary>
        public enum SymbolKind
        {
            Circuit,    // 回路
            Coil,       // コイル
            Setten,     // 設点
            MS,         // 電磁接触器
            Tanshi,     // 切端子
            Connector,  // コネクタ
            Watari,     // 渡り線
            Twist,      // よじり
            Shield,     // シールド線
            Device,     // 器具
            Duct,     // ダクト
            Rail,     // レール
            CableShape  // ケーブル図形
        }
    }
}
