/*
 * Reads a wire definition's attributes (number, name, colour, width, kind, description and number
 * type) out of one DataRow. It takes the column names from ProjectDBDef.DWG_SenbanSymbol and
 * exposes the values as read-only properties. GetWireDefValue looks an attribute up by a string
 * key. WireInfoRecord derives from this class and reads its own columns from the same row.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using System.Data;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 配線の属性値と結線の情報はプロジェクトDBから取得する。
    /// </summary>
    public class SenbanInfoRecord
    {
        #region 属性値

        public string WireNo { get; private set; }
        public string WireName { get; private set; }
        public string WireColor { get; private set; }
        public string WireWidth { get; private set; }
        public string WireKind { get; private set; }
        public string WireDesc { get; private set; }
        public string WireNumberType { get; private set; }
        
        #endregion
        
        #region コンストラクタ
        
        /// <summary>
        /// The row must carry every column named here; Misc.Field reads each one as a string. The
        /// properties are set only here, so a record never changes after it is built.
        /// </summary>
        public SenbanInfoRecord(DataRow row)
        {
            WireNo         = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.WireNo);
            WireName       = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.WireName);
            WireColor      = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.Color);
            WireWidth      = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.Width);
            WireKind       = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.Kind);
            WireDesc       = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.Desc);
            WireNumberType       = Misc.Field<string>(row, ProjectDBDef.DWG_SenbanSymbol.WireNumberType);
        }

        #endregion
        
        /// <summary>
        /// The switch compares keys case-sensitively, so "senban" returns null. WireNumberType has
        /// no key and cannot be read through this method. Any unknown, empty or null key falls to
        /// default and returns null.
        /// </summary>
        public string GetWireDefValue(string key)
        {
            string value = null; 
            switch(key)
            {
                case "SENBAN":
                    value = this.WireNo;
                    break;
                case "WIREDEFNAME":
                    value = this.WireName;
                    break;
                case "WIREDEFCOLOR":
                    value = this.WireColor;
                    break;
                case "WIREDEFKIND":
                    value = this.WireKind;
                    break;
                case "WIREDEFWIDTH":
                    value = this.WireWidth;
                    break;
                case "WIREDEFDESC":
                    value = this.WireDesc;
                    break;
                default:
                    break;
            }
            return value;
        }
    }
}
