/// <summary>
/// データベースの定義情報
/// </summary>
namespace EVNETO.Common.EVNETOApp
{
    /// <summary>
    /// Column and table names are held as nested enums. Each member's ordinal comes from its
    /// declaration order starting at 0, so inserting or reordering members changes the values of
    /// every member after it.
    /// </summary>
    internal class ProjectDBDef
    {
        /// <summary>
        /// Groups settings tables (CONF_) and drawing tables (DWG_). CONF_StyleSymbol has no column
        /// enum in this class, and Catalog and CatalogShape have column enums but no entry here.
        /// </summary>
        public enum TableNames
        {
            // 設定系
            CONF_StylePage,
            /// <summary>
            /// With this order CONF_StylePage is 0 and CONF_StyleType is 1; adding a name anywhere
            /// but the end shifts the later values.
            /// </summary>
            CONF_StyleType,
            CONF_StyleSymbol,
            CONF_ProjectTree,

            // 仕様系
            DWG_PageSymbol,
            DWG_WireElement,
            DWG_SenbanSymbol,
            DWG_Report,
            DWG_Board,
            DWG_Cabinet,
            DWG_Separator,
            DWG_Cable,
            DWG_ReportSet,

        }

        // プロジェクトツリー
        public enum CONF_ProjectTree
        {
            /// <summary>
            /// Holds the node's own id together with a parent node id and an order number.
            /// </summary>
            NodeId,
            NodeName,
            Kind,
            OrderNo,
            ParentNodeId,
            Description,
            JogaiFlg,
        }


        // 図面設定
        public enum CONF_StylePage
        {
            NodeId,
            KindId,
            SavePath,
            Scale1,
            Scale2,
            PageNo,
            LocationNo,
            ZuwakuPath,
        }

        public enum CONF_StyleType
        {
            NodeId,
            NumberOrder,
            LocTE,
            LocTI,
            LocCE,
            LocCI,
            LocSpan,
        }

        /// <summary>
        /// The trailing letters pair each member with a spreadsheet-style column, in declaration
        /// order. SEQNUMBER (ordinal 0) is A, userDef1 (25) is Z and DEPTH (38) is AM, for 39
        /// members. Inserting a member in the middle breaks that pairing for everything after it.
        /// </summary>
        public enum Catalog
        {
            SEQNUMBER,		// A
            Category,       // B
            MAKER,          // C
            CATALOGNO,      // D
            FAMILY,         // E 旧BCname
            CONTACT,        // F ファミリ略称
            MODEL,          // G 基種
            COUNTA,         // H
            COUNTB,         // I
            PINLIST,        // J
            MODEL2,         // K
            COUNTA2,        // L
            COUNTB2,        // M
            PINLIST2,       // N
            HEIGHT,         // O
            HOLEX,          // P
            HOLEY,          // Q
            HOLER,          // R
            HOLEW,          // S
            SPEC,           // T 図面アクション
            SPEC1,          // U
            SPEC2,          // V
            SPEC3,          // W
            SPEC4,          // X
            SPEC5,          // Y
            userDef1,       // Z
            userDef2,       // AA
            userDef3,       // AB
            userDef4,       // AC
            userDef5,       // AD
            userDef6,       // AE
            userDef7,       // AF
            userDef8,       // AG
            userDef9,       // AH
            userDef10,      // AI
            WIRENUMBER,		// AJ
            CABLECOLOR,		// AK
            SIGNALNAME,		// AL
            DEPTH,          // AM
        }

        /// <summary>
        /// Ten columns, starting with a sequence number, followed by size values and the view and
        /// circuit entries.
        /// </summary>
        public enum CatalogShape
        {
            SeqNumber,
            W,
            H,
            D,
            E,
            Front,
            Right,
            Left,
            Top,
            Circuit,
        }

        // DWG_Board
        public enum DWG_Board
        {
            /// <summary>
            /// Keeps the parent's page node id and handle next to the board's own pair.
            /// </summary>
            ParentPageNodeId,
            ParentHandle,
            PageNodeId,
            Handle,
            Name,
            Face,
            X,
            Y,
            Z,
            W,
            H,
            T,
            PosX,
            PosY,
            Location,
            Maker,
            CatalogNo,
            Option,
        }
        // DWG_Cabinet
        public enum DWG_Cabinet
        {
            /// <summary>
            /// Every DWG_ column enum has both PageNodeId and Handle, but at different positions.
            /// Here PageNodeId is 0, while in DWG_PageSymbol Handle is 0, so ordinals cannot be
            /// shared between these enums.
            /// </summary>
            PageNodeId,
            Handle,
            Name,
            W,
            H,
            D,
            T,
            DoorW,
            DoorH,
            DoorD,
            Faces,
            Pitch,
            X,
            Y,
            Location,
            Maker,
            CatalogNo,
            Option,
        }
        // DWG_Cable
        public enum DWG_Cable
        {
            PageNodeId,
            Handle,
            SymbolGroupType,
            Attribute,
            Terminal,
            Segment,
        }
        // DWG_PageSymbol
        public enum DWG_PageSymbol
        {
            Handle,
            PageNodeId,
            Tag,
            LocationNo,
            Maker,
            CatalogNo,
            SymbolGroupType,
            IsParent,
            IsTerminal,
            Contact,
            X,
            Y,
            Attributes,
        }
        // DWG_Report
        public enum DWG_Report
        {
            PageNodeId,
            Handle,
            Category,
            FilePath,
            Locations,
            Tags,
            Items,
            Pages,
            IncOption,
        }
        // DWG_ReportSet
        public enum DWG_ReportSet
        {
            Number,
            PageNodeId,
            Handle,
            pIndex,
        }
        // DWG_SenbanSymbol
        public enum DWG_SenbanSymbol
        {
            /// <summary>
            /// WireNo is stored next to its separate Prefix, Number and Suffix parts and the Base
            /// and Digit columns.
            /// </summary>
            Handle,
            PageNodeId,
            WireNo,
            Prefix,
            Number,
            Suffix,
            Base,
            Digit,
            WireName,
            Color,
            Kind,
            Width,
            Desc,
            Kakutei,
            WireNumberType,
            Format,
        }
        // DWG_Separator
        public enum DWG_Separator
        {
            Handle,
            PageNodeId,
            /// <summary>
            /// The two points are each kept as a separate X and Y column.
            /// </summary>
            BasePointX,
            BasePointY,
            SecondPointX,
            SecondPointY,
        }
        // WireElement
        public enum DWG_WireElement
        {
            /// <summary>
            /// Each wire element keeps matching From and To groups of X, Y, Handle and terminal
            /// number, plus the handle and page of its wire number.
            /// </summary>
            Handle,
            PageNodeId,
            LinkIndex,
            SignalCode,
            WireNo,
            WireNoHandle,
            WireNoPageNodeId,
            FromX,
            FromY,
            FromHandle,
            FromTerminalNo,
            ToX,
            ToY,
            ToHandle,
            ToTerminalNo,
        }
    }
}
