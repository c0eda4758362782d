/*
 * Wraps one attribute definition as a symbol that reads its display properties into a
 * TitleBlockInfo and writes them back with XData. AppLoad accepts an object only when its stored
 * version is empty or equals the one AppSave writes. It copies the definition's fields into Info
 * and lets the base class read the XData. AppSave resolves the text style, writes Info back onto
 * the definition and stores a new XData record. TitleBlockFactory.Create calls AppLoad and then
 * AppSave on each new definition.
 */
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.Symbol;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.Runtime;

namespace EVNETO.ProjectObject
{
    public class TitleBlockSymbol : Symbol
    {
        #region --- Public Constractors ---
        public TitleBlockSymbol()
        { }

        public TitleBlockSymbol(string handle)
            : base(handle)
        { }

        public TitleBlockSymbol(ObjectId id)
            : base(id)
        { }
        #endregion

        #region --- Public Member variables ---
        public TitleBlockInfo Info = new TitleBlockInfo();
        #endregion

        #region --- Public Methods ---
        override public bool AppLoad(Transaction tran, Database db)
        {
            if (!this.IsValid(db))
                return false;

            DBObject obj = GetDBObject(tran, db, OpenMode.ForRead);
            bool bLoad = false;

            switch (this.GetVersion(obj))
            {
                // An empty version is loaded the same way as the current one, so objects without a
                // stored version are accepted.
                case "":
                case "2015060501":
                    bLoad = this.InternalAppLoad(obj);
                    break;

                // Any other version is logged as an error, and loading stops with false.
                default:
                    string version = this.GetVersion(obj);
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return false;
            }

            return bLoad;
        }

        
        private bool InternalAppLoad(DBObject obj)
        {
            // Objects that are not attribute definitions are rejected.
            AttributeDefinition attdef = obj as AttributeDefinition;
            if (attdef == null)
            {
                return false;
            }

            this.Info.IsDisplay = !attdef.Invisible;
            this.Info.IsInsert = true;
            this.Info.Tag = attdef.Tag;
            this.Info.Prompt = attdef.Prompt;
            this.Info.TextString = attdef.TextString;
            this.Info.Layer = attdef.Layer;
            this.Info.Position = attdef.Position;
            this.Info.TextStyle = attdef.TextStyleName;
            this.Info.Justify = attdef.Justify;
            this.Info.IsCreate = true;

            // Passes the class name to the base loader; CreateXData uses the same name as the
            // registered application name.
            return this.InternalAppLoad(obj, GetType().Name);
        }

        /// <summary>
        /// Every XData entry is accepted and ignored; Info is filled only from the definition's
        /// properties.
        /// </summary>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            return true;
        }

        override public bool AppSave(Transaction tran, Database db)
        {
            this.CurrentVersion = "2015060501";

            ObjectId obid = GetObjectID(db);
            AttributeDefinition attdef = tran.GetObject(obid, OpenMode.ForWrite) as AttributeDefinition;
            if (attdef == null)
            {
                return false;
            }

            // The text style is resolved by name before any property is changed, so an unknown
            // style leaves the definition untouched and returns false.
            ObjectId styleId = Common.Utility.DwgInfoUtils.GetTextStyleId(tran, db, this.Info.TextStyle);
            if (styleId.IsNull)
            {
                return false;
            }

            attdef.Invisible = !this.Info.IsDisplay;
            attdef.Tag = this.Info.Tag;
            attdef.Prompt = this.Info.Prompt;
            attdef.TextString = this.Info.TextString;
            attdef.Layer = this.Info.Layer;
            attdef.Position = this.Info.Position;
            attdef.TextStyleId = styleId;
            attdef.Justify = this.Info.Justify;

            return this.InternalAppSave(tran, db, this.CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            ResultBuffer rb = new ResultBuffer();
            // The record holds the class name as application name, followed by a 32-bit integer 0.
            EVNETO.Common.Utility.XDataUtility.Add(rb, DxfCode.ExtendedDataRegAppName, GetType().Name);
            EVNETO.Common.Utility.XDataUtility.Add(rb, DxfCode.ExtendedDataInteger32, 0);
            return rb;
        }
        #endregion
    }
}
