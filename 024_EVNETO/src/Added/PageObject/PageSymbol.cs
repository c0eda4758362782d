using EVNETO.Common.Symbol;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A symbol placed on a page: it belongs to a page node and keeps its kind and properties in
    /// extended data read and written through PageSymbolXDataIO, under the name of its class.
    /// </summary>
    public class PageSymbol : Symbol
    {
        /// <summary>Kind of the symbol (normal, primary, group or device).</summary>
        protected SymbolGroupType symbolGroupType = SymbolGroupTypeExt.DefaultSymbolGroupType;

        public PageSymbol(string handle, long pageNodeId) : base(handle)
        {
            PageNodeId = pageNodeId;
        }

        public PageSymbol(ObjectId objId, long pageNodeId) : base(objId)
        {
            PageNodeId = pageNodeId;
        }

        public long PageNodeId { get; protected set; }

        public SymbolGroupType SymbolGroupType => symbolGroupType;

        public bool IsParent { get; set; }
        public string Category { get; set; } = string.Empty;
        public string ParentHandle { get; set; } = string.Empty;

        public virtual bool IsCircuitSymbol()
        {
            return false;
        }

        public virtual bool IsDevice()
        {
            return false;
        }

        public virtual bool IsWireElement()
        {
            return false;
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }
            var obj = GetDBObject(tran, db, OpenMode.ForRead);
            var xData = new PageSymbolXDataIO(CurrentVersion);
            xData.SetAppName(GetType());
            var rb = obj.GetXDataForApplication(GetType().Name);
            if (rb != null)
            {
                xData.ReadBuffer(rb);
            }
            if (!InternalAppLoad(obj, GetType().Name))
            {
                return false;
            }
            SetXData(xData);
            return true;
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            var rb = new ResultBuffer();
            GetXData().WriteBuffer(rb);
            return rb;
        }

        /// <summary>Takes the values read from the extended data.</summary>
        protected virtual void SetXData(PageSymbolXDataIO xData)
        {
            symbolGroupType = xData.GetSymbolGroupType();
            IsParent = xData.IsParent();
            Category = xData.GetCategory();
            ParentHandle = xData.ParentHandle;
        }

        /// <summary>The values to write to the extended data.</summary>
        public virtual PageSymbolXDataIO GetXData()
        {
            var xData = new PageSymbolXDataIO(CurrentVersion);
            xData.SetAppName(GetType());
            xData.SetSymbolGroupType(symbolGroupType);
            xData.SetParent(IsParent);
            xData.SetCategory(Category ?? string.Empty);
            xData.ParentHandle = ParentHandle ?? string.Empty;
            return xData;
        }
    }
}
