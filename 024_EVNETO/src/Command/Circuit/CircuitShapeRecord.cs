/*
 * Holds the circuit-symbol fields (cabinet, ground face, inner board and circuit drawing path) on
 * top of a browsable page symbol record, and detects edits against a saved snapshot. AcceptChanges
 * stores a copy made through the copy constructor. HasChange then compares this instance with that
 * copy property by property. Until AcceptChanges is first called, HasChange reports no change.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using EVNETO.GUI.DataEx;
using EVNETO.PageObject;

namespace EVNETO.Command.Circuit
{
    class CircuitShapeRecord : BrowsablePageSymbolRecord
    {
        private CircuitShapeRecord _originalSymbol;

        [Browsable(true)]
        [DisplayName("筐体名")]
        public string CabinetName { get; set; } = string.Empty;
        [Browsable(true)]
        [DisplayName("接地面名")]
        public string FaceName { get; set; } = string.Empty;
        [Browsable(true)]
        [DisplayName("中板名")]
        public string InnerBoardName { get; set; } = string.Empty;
        [Browsable(true)]
        [DisplayName("回路図パス")]
        public string CircuitPath { get; set; } = string.Empty;

        /// <summary>
        /// The four circuit fields are copied only when the source is itself a CircuitShapeRecord;
        /// any other record leaves them as empty strings.
        /// </summary>
        internal CircuitShapeRecord(PageSymbolRecord sym) : base(sym)
        {
            if(sym is CircuitShapeRecord record)
            {
                CabinetName = record.CabinetName;
                FaceName = record.FaceName;
                InnerBoardName = record.InnerBoardName;
                CircuitPath = record.CircuitPath;
            }
        }

        public void AcceptChanges()
        {
            _originalSymbol = new CircuitShapeRecord(this);
        }

        public bool HasChange
        {
            get
            {
                if (null == _originalSymbol)
                {
                    return false;
                }

                var psType = GetType();
                // Public instance properties include inherited ones; HasChange itself has no
                // setter, so the CanWrite check skips it.
                var pList = psType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (var pInfo in pList)
                {
                    if (false == pInfo.CanRead || false == pInfo.CanWrite)
                    {
                        continue;
                    }

                    // Only a Browsable(false) attribute declared directly on the property excludes
                    // it; properties with no Browsable attribute are still compared.
                    if (pInfo.GetCustomAttributes(false).Any(attr => attr is BrowsableAttribute && !(attr as BrowsableAttribute).Browsable))
                    {
                        continue;
                    }

                    object v1 = pInfo.GetValue(this, null);
                    object v2 = pInfo.GetValue(_originalSymbol, null);
                    if (null == v1 && null == v2)
                    {
                        continue;
                    }
                    else if (null != v1 && null != v2)
                    {
                        // Values are compared by their ToString text, so CabinetName "A" against a
                        // snapshot value "B" reports a change, while two distinct objects with
                        // equal text count as unchanged.
                        if (v1.ToString() != v2.ToString())
                        {
                            return true;
                        }
                    }
                    else if (v1 != v2)
                    {
                        // Reached only when exactly one side is null, which counts as a change.
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
