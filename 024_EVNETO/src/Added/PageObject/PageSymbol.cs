using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Attribute;
using EVNETO.Common.Symbol;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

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

        /// <summary>The catalogue items chosen (CatalogItemAttribute text).</summary>
        public string Option { get; set; } = string.Empty;

        /// <summary>Kind of symbol, from its category.</summary>
        public PageSymbolXDataIO.SymbolKind SymbolKind
        {
            get
            {
                PageSymbolXDataIO.SymbolKind kind;
                // The category is parsed ignoring case. An empty or unknown category falls back to
                // Circuit.
                return Enum.TryParse(Category ?? string.Empty, true, out kind) ? kind : PageSymbolXDataIO.SymbolKind.Circuit;
            }
        }

        private Point3d _position;

        public string Tag => GetAttribute("TAG");
        public string Location => GetAttribute("LOCATION");
        public string Maker => GetAttribute("MAKER");
        public string CatalogNo => GetAttribute("CATALOGNO");

        /// <summary>The insertion point, as last loaded or set.</summary>
        public Point3d Position => _position;

        public SymbolGroupType GetSymbolGroupType()
        {
            return symbolGroupType;
        }

        public Point3d GetPosition()
        {
            return _position;
        }

        /// <summary>Takes the properties another symbol's extended data holds.</summary>
        public void CopyXDataFrom(PageSymbolXDataIO xData)
        {
            SetXData(xData);
        }

        public void CopyXDataFrom(PageSymbol other)
        {
            SetXData(other.GetXData());
            Option = other.Option;
        }

        public string GetBlockName(Transaction tran, Database db)
        {
            var blockRef = GetBlockReference(tran, db);
            return blockRef?.Name ?? string.Empty;
        }

        /// <summary>Tag to text of the block's attributes; with includeInvisible false the hidden ones are left out.</summary>
        public Dictionary<string, string> GetAttributeDictionary(Transaction tran, Database db, bool includeInvisible)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var attr in GetAttributeList(tran, db))
            {
                // Tags are compared ignoring case, and only the first attribute with a given tag
                // is kept.
                if ((includeInvisible || !attr.Invisible) && !result.ContainsKey(attr.Tag))
                {
                    result.Add(attr.Tag, attr.TextString);
                }
            }
            return result;
        }

        /// <summary>Writes text and visibility of the given attributes to the block's attributes with the same tags.</summary>
        public void SetAttributeFields(Transaction tran, Database db, IEnumerable<AttributeField> fields, bool isSort = true)
        {
            // A later field with the same tag replaces an earlier one.
            var byTag = new Dictionary<string, AttributeField>(StringComparer.OrdinalIgnoreCase);
            foreach (var f in fields)
            {
                byTag[f.Tag] = f;
            }
            foreach (var attr in GetAttributeList(tran, db))
            {
                AttributeField field;
                if (!byTag.TryGetValue(attr.Tag, out field))
                {
                    continue;
                }
                // The attribute is switched to write before it is changed.
                attr.UpgradeOpen();
                attr.TextString = field.TextString ?? string.Empty;
                attr.Invisible = !field.IsDisplay;
                // CachedAttributes is kept in step with the drawing, so it matches what was just
                // written.
                CachedAttributes[attr.Tag] = attr.TextString;
            }
        }

        public void SetAttributeFields(Transaction tran, Database db, IDictionary<string, AttributeField> fields, bool isSort = true)
        {
            SetAttributeFields(tran, db, fields.Values, isSort);
        }

        /// <summary>Sets the text of the attribute with the tag; false when the block has no such attribute.</summary>
        public bool SetAttribute(Transaction tran, Database db, string tag, string value)
        {
            bool found = false;
            // Every attribute with the tag is set, not only the first one as
            // GetAttributeDictionary reads.
            foreach (var attr in GetAttributeList(tran, db).Where(a => string.Equals(a.Tag, tag, StringComparison.OrdinalIgnoreCase)))
            {
                attr.UpgradeOpen();
                attr.TextString = value ?? string.Empty;
                found = true;
            }
            if (found)
            {
                // The cache is only touched when the block has the tag, and it is keyed by the tag
                // as passed in.
                CachedAttributes[tag] = value ?? string.Empty;
            }
            return found;
        }

        /// <summary>Sets every attribute the block has among the tag/value pairs.</summary>
        public void SetAttributes(Transaction tran, Database db, IDictionary<string, string> values)
        {
            // Pairs whose tag the block lacks are skipped without notice, since the result of
            // SetAttribute is dropped.
            foreach (var pair in values)
            {
                SetAttribute(tran, db, pair.Key, pair.Value);
            }
        }

        public bool SetTag(Transaction tran, Database db, string value)
        {
            return SetAttribute(tran, db, "TAG", value);
        }

        public bool SetLocation(Transaction tran, Database db, string value)
        {
            return SetAttribute(tran, db, "LOCATION", value);
        }

        public void SetPosition(Transaction tran, Database db, Point3d position)
        {
            // The move is relative to _position as last loaded or set. Before any load it is the
            // origin, so the block is moved by the whole position vector.
            TransformBy(tran, db, Matrix3d.Displacement(position - _position));
        }

        public void Move(Transaction tran, Database db, Vector3d offset)
        {
            TransformBy(tran, db, Matrix3d.Displacement(offset));
        }

        public void TransformBy(Transaction tran, Database db, Matrix3d mat)
        {
            var blockRef = GetBlockReference(tran, db, OpenMode.ForWrite);
            if (blockRef == null)
            {
                return;
            }
            blockRef.TransformBy(mat);
            foreach (ObjectId id in blockRef.AttributeCollection)
            {
                (tran.GetObject(id, OpenMode.ForWrite) as Entity)?.TransformBy(mat);
            }
            // Refreshed from the block, so the next SetPosition measures from the new place.
            _position = blockRef.Position;
        }

        /// <summary>The block reference's extents, or null when it has none.</summary>
        public Extents3d? GetBounds(Transaction tran, Database db)
        {
            return GetBlockReference(tran, db)?.Bounds;
        }

        /// <summary>The middle of the block reference's extents.</summary>
        public bool GetCenterPosition(Transaction tran, Database db, out Point3d position)
        {
            var bounds = GetBounds(tran, db);
            if (!bounds.HasValue)
            {
                // Without extents, the insertion point is returned and the result is false.
                position = _position;
                return false;
            }
            // Example: min (0,0) and max (10,4) give (5,2).
            position = bounds.Value.MinPoint + (bounds.Value.MaxPoint - bounds.Value.MinPoint) * 0.5;
            return true;
        }

        /// <summary>Scales the block reference about its insertion point to the page scale.</summary>
        public void UpdatePageScale(Transaction tran, Database db, double scale)
        {
            var blockRef = GetBlockReference(tran, db, OpenMode.ForWrite);
            // A zero or negative scale is ignored.
            if (blockRef == null || scale <= 0)
            {
                return;
            }
            // The X factor is taken as the current scale. Example: current 2 and page scale 1
            // scale by 0.5 about _position. The tolerance skips blocks already at that scale.
            double current = blockRef.ScaleFactors.X;
            if (current > 0 && Math.Abs(current - scale) > 1e-9)
            {
                TransformBy(tran, db, Matrix3d.Scaling(scale / current, _position));
            }
        }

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
            // The extended data is read first but only applied after InternalAppLoad succeeds, so
            // a failed load leaves the properties unchanged.
            if (!IsValid(db))
            {
                return false;
            }
            var obj = GetDBObject(tran, db, OpenMode.ForRead);
            var xData = new PageSymbolXDataIO(CurrentVersion);
            xData.SetAppName(GetType());
            // Data is stored under the runtime class name, so each subclass reads and writes its
            // own entry. When none exists, the defaults of a fresh PageSymbolXDataIO are applied.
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
            var blockRef = obj as BlockReference;
            if (blockRef != null)
            {
                // The position is only updated for block references. Other objects keep the
                // previous value.
                _position = blockRef.Position;
            }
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
            Option = xData.GetOption();
        }

        /// <summary>The values to write to the extended data.</summary>
        public virtual PageSymbolXDataIO GetXData()
        {
            // Built fresh from the current fields, with nulls written as empty text.
            var xData = new PageSymbolXDataIO(CurrentVersion);
            xData.SetAppName(GetType());
            xData.SetSymbolGroupType(symbolGroupType);
            xData.SetParent(IsParent);
            xData.SetCategory(Category ?? string.Empty);
            xData.ParentHandle = ParentHandle ?? string.Empty;
            xData.SetOption(Option ?? string.Empty);
            return xData;
        }
    }
}
