/*
 * Represents a cable drawn as a block reference and keeps its state in one CableRecord: attribute
 * texts, the page node id, handles of connected terminals and wire segments, a primary flag and an
 * option string. AppSave writes the recorded attribute texts into the block and stamps each
 * still-valid terminal's TAG attribute with the record's terminal block number. It then stores the
 * record as XData, which AppLoad and OnAppLoad read back together with the attributes.
 * UpdateMember recomputes which terminals lie on the cable line and which segments touch them,
 * changing only the in-memory lists until the next AppSave. CreateCableSymbolFromDwg inserts the
 * block, then saves and reloads it so the record matches the drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Cable
{
    public class CableSymbol : Symbol
    {
        #region メンバ変数、プロパティ

        // UndoService対策の情報はすべてこのクラスの中で持つ
        private readonly CableRecord _record = new CableRecord();
        public CableRecord Record
        {
            get { return _record; }
        }

        /// <summary>ハンドル</summary>
        public override string Handle
        {
            get { return base.Handle; }
            // Sets both the record's copy and the base handle, so the two stay equal whenever the
            // handle is assigned through this property.
            set { _record.Handle = value; base.Handle = value; }
        }


        /// <summary>ページノードID</summary>
        public long PageNodeId
        {
            get { return _record.PageNodeId; }
            private set { _record.PageNodeId = value; }
        }

        /// <summary>端子のID</summary>
        public List<string> TerminalHandles
        {
            get { return _record.TerminalHandles; }
        }

        /// <summary>冗長を持つセグメントのID</summary>
        public List<string> SegmentHandles
        {
            get { return _record.SegmentHandles; }
        }

        public string Option
        {
            get { return _record.Options; }
            set { _record.Options = value; }
        }

        #endregion

        /// <summary>新規作成用のコンストラクタ</summary>
        /// <param name="handle"></param>
        /// <param name="pageNodeId"></param>
        public CableSymbol(string handle, long pageNodeId)
            : base(handle)
        {
            // Assigning through the property is what puts the handle into the record as well as
            // the base.
            Handle = handle;
            PageNodeId = pageNodeId;
        }

        public CableSymbol(ObjectId objId, long pageNodeId)
            : base(objId)
        {
            // Derives the handle string from the object id, so the record holds it just as the
            // handle-based constructor does.
            Handle = objId.Handle.ToString();
            PageNodeId = pageNodeId;
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }
            DBObject dbobji = GetDBObject(tran, db, OpenMode.ForRead);

            // Only block references count as this symbol; anything else fails the load before the
            // record is touched.
            if (!IsThisSymbol(dbobji, typeof(BlockReference)))
            {
                return false;
            }
            // Clearing first makes the record mirror exactly the block's current attributes,
            // dropping tags that are no longer present.
            _record.Attributes.Clear();
            foreach (AttributeReference attrReference in GetAttributeList(dbobji))
            {
                _record.SetAttribute(attrReference.Tag, attrReference.TextString);
            }

            // The XData part of the load goes through the base InternalAppLoad, keyed by this
            // class's name as the application name.
            return InternalAppLoad(dbobji, GetType().Name);
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            // 属性を設定
            foreach (AttributeReference attrReference in GetAttributeList(tran, db))
            {
                // Only tags already in the record are written; block attributes with other tags
                // keep their text.
                if (_record.Attributes.ContainsKey(attrReference.Tag))
                {
                    attrReference.UpgradeOpen();
                    attrReference.TextString = _record.Attributes[attrReference.Tag];
                }
            }

            // 端子のTAG属性に端子台番号を設定する
            PageObjectFactory fac = new PageObjectFactory(tran, db, _record.PageNodeId);

            // Iterates over a copy so that stale handles can be removed from the live list inside
            // the loop.
            foreach (string thandle in _record.TerminalHandles.ToList())
            {
                ObjectId tid = DwgInfoUtils.ToObjectId(db, thandle);

                // Handles that no longer resolve to a valid object are dropped, so the XData
                // written below lists only resolvable terminals.
                if (!tid.IsValid)
                {
                    _record.TerminalHandles.Remove(thandle);
                    continue;
                }

                CircuitSymbol sym = fac.GetSymbol<CircuitSymbol>(tid);
                if (sym == null)
                {
                    // A terminal may be either a CircuitSymbol or a CircuitWireSymbol, so the
                    // second lookup is the fallback.
                    sym = fac.GetSymbol<CircuitWireSymbol>(tid);
                }

                // Symbols that resolve but are not terminals are dropped from the record as well.
                if (sym == null || !sym.IsTerminal)
                {
                    _record.TerminalHandles.Remove(thandle);
                    continue;
                }

                foreach (AttributeReference attrReference in sym.GetAttributeList(tran, db))
                {
                    // The TAG match here ignores case, unlike ChangeCableLine, which compares the
                    // tag exactly.
                    if (String.Compare(attrReference.Tag, "TAG", true) == 0)
                    {
                        if (!attrReference.IsWriteEnabled)
                        {
                            attrReference.UpgradeOpen();
                        }
                        attrReference.TextString = _record.TerminalBlockNo;
                    }
                }
            }
            // XData is built after the pruning above, so removed handles are not persisted.
            return InternalAppSave(tran, db, CreateXData());
        }

        /// <summary>
        /// Lays out XData as the app name, a 32-bit flag, a brace-wrapped terminal handle list, a
        /// brace-wrapped segment handle list, then the option string. For example, IsPrimary true,
        /// terminals A1 and B2, no segments and null options give name, 1, {, A1, B2, }, {, }, "".
        /// OnAppLoad relies on this order, reading the first brace group as terminals and the
        /// second as segments.
        /// </summary>
        protected override ResultBuffer CreateXData()
        {
            ResultBuffer resultBuffer = new ResultBuffer();

            // アプリケーション名
            resultBuffer.Add(DxfCode.ExtendedDataRegAppName, GetType().Name);
            // フラグ値
            resultBuffer.Add(DxfCode.ExtendedDataInteger32, _record.IsPrimary ? 1 : 0);
            // 端子のID
            resultBuffer.Add(DxfCode.ExtendedDataControlString, "{");
            foreach (string handle in _record.TerminalHandles)
            {
                resultBuffer.Add(DxfCode.ExtendedDataAsciiString, handle);
            }
            resultBuffer.Add(DxfCode.ExtendedDataControlString, "}");
            // 冗長を持つセグメントのID
            resultBuffer.Add(DxfCode.ExtendedDataControlString, "{");
            foreach (string handle in _record.SegmentHandles)
            {
                resultBuffer.Add(DxfCode.ExtendedDataAsciiString, handle);
            }
            resultBuffer.Add(DxfCode.ExtendedDataControlString, "}");
            // オプション項目
            resultBuffer.Add(DxfCode.ExtendedDataAsciiString, _record.Options ?? string.Empty);

            return resultBuffer;
        }

        /// <summary>
        /// Parses the XData written by CreateXData with a small state machine: nAryIndex counts
        /// closed brace groups, and children points at the list being filled while inside a group.
        /// </summary>
        protected override void OnAppLoad(Entity ent)
        {
            base.OnAppLoad(ent);
            ResultBuffer resultBuffer = ent.GetXDataForApplication(GetType().Name);
            List<string> children = null;
            int nAryIndex = 0;
            int nChunkCount = 0;

            foreach (TypedValue typedValue in resultBuffer.AsArray())
            {
                // The integer flag is read as a boolean through XDataUtility, with false as the
                // fallback.
                if (typedValue.TypeCode == (int)DxfCode.ExtendedDataInteger32)
                {
                    // フラグ
                    _record.IsPrimary = XDataUtility.GetXDataValue(typedValue, false);
                    nChunkCount++;
                    continue;
                }

                if (typedValue.TypeCode == (int)DxfCode.ExtendedDataControlString)
                {
                    // 制御文字
                    if (typedValue.Value.ToString() == "{")
                    {
                        // 制御文字の開始
                        switch (nAryIndex)
                        {
                            // Group 0 fills TerminalHandles and group 1 fills SegmentHandles; for
                            // any later group children stays null, so its strings are handled as
                            // the option value.
                            case 0:
                                children = _record.TerminalHandles;
                                break;
                            case 1:
                                children = _record.SegmentHandles;
                                break;
                            default:
                                children = null;
                                break;
                        }
                    }
                    else if (typedValue.Value.ToString() == "}")
                    {
                        // 制御文字の終了
                        children = null;
                        // Closing a group advances to the next list and routes following strings
                        // to Options until another opening brace appears.
                        nAryIndex++;
                        nChunkCount++;
                    }
                    continue;
                }

                if (typedValue.TypeCode == (int)DxfCode.ExtendedDataAsciiString)
                {
                    // その他文字列
                    if (children == null)
                    {
                        _record.Options = XDataUtility.GetXDataValue(typedValue, string.Empty);
                        nChunkCount++;
                    }
                    else
                    {
                        string value = XDataUtility.GetXDataValue(typedValue, string.Empty);
                        // Empty handle strings are skipped rather than added to a list.
                        if (!string.IsNullOrEmpty(value))
                        {
                            children.Add(value);
                        }
                    }
                    continue;
                }
            }
        }

        #region XData
        /// <summary>XDataをパース（不要ならオーバーライドしていない基底クラスで空実装）</summary>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="index">インデックス</param>
        /// <param name="value">値</param>
        /// <returns>成功の可否</returns>
        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            // 他の変数に統合
            return true;
        }
        #endregion

        /// <summary>
        /// Inserts the block from blockPath under coordinateSystem via
        /// DwgInfoUtils.CreateSymbolFromDwg, giving it attribute references built from the block's
        /// attribute definitions, then wraps the result for the given page node.
        /// </summary>
        public static CableSymbol CreateCableSymbolFromDwg(Transaction tran, Database db,
            Matrix3d coordinateSystem, string blockPath, long pageNodeId)
        {
            /* Undo対応 ブロック回しながら属性を作る*/
            Action<BlockReference, ObjectId> createAttribute =
                (BlockReference blockReference, ObjectId id) =>
                {
                    // The callback receives ids from the block, and ids that are not attribute
                    // definitions are skipped.
                    if (!id.IsObjectClass(typeof(AttributeDefinition)))
                    {
                        return;
                    }
                    AttributeDefinition attrDef = tran.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                    using (AttributeReference attrReference = new AttributeReference())
                    {
                        // SetAttributeFromBlock places the reference using the block transform;
                        // tag, text and visibility are then copied from the definition.
                        attrReference.SetAttributeFromBlock(attrDef, blockReference.BlockTransform);
                        attrReference.LockPositionInBlock = false;
                        attrReference.Invisible = attrDef.Invisible;
                        attrReference.Tag = attrDef.Tag;
                        attrReference.TextString = attrDef.TextString;
                        blockReference.AttributeCollection.AppendAttribute(attrReference);
                        tran.AddNewlyCreatedDBObject(attrReference, true);
                    }
                };
            CableSymbol cableSymbol = new CableSymbol(DwgInfoUtils.CreateSymbolFromDwg(tran, db, coordinateSystem, blockPath, "*U",
                createAttribute, true), pageNodeId);
            // Saving first writes this class's XData from a still-empty record onto the new block;
            // the load then fills the record from the block's attributes and that XData.
            cableSymbol.AppSave(tran, db);
            cableSymbol.AppLoad(tran, db);
            return cableSymbol;
        }
        /// <summary>属性を設定する</summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="items">設定する属性文字情報のコレクション</param>
        /// <returns>値が変更されたか否か</returns>
        public bool SetAttributeFields(Transaction tran, Database db, IDictionary<string, AttributeField> items)
        {
            // An empty dictionary returns false without opening the block.
            if (items.Count <= 0)
            {
                return false;
            }
            bool result = false;
            using (BlockReference blockReference = GetBlockReference(tran, db))
            {
                if (blockReference == null)
                {
                    return false;
                }
                List<string> excludeTagList = new List<string>();
                Point3d symbolPos = blockReference.Position;
                List<AttrPackText> attrPackTexts = new List<AttrPackText>();
                foreach (ObjectId objId in blockReference.AttributeCollection)
                {
                    AttributeReference attrReference = tran.GetObject(objId, OpenMode.ForRead) as AttributeReference;
                    // The record is refreshed with every attribute's current text, including tags
                    // that are not being changed.
                    _record.SetAttribute(attrReference.Tag, attrReference.TextString);
                    if (attrReference == null || !items.ContainsKey(attrReference.Tag))
                    {
                        continue;
                    }
                    // result becomes true as soon as any tag matches, even if the new text equals
                    // the old one.
                    result = true;
                    AttributeField attrField = items[attrReference.Tag];
                    attrReference.UpgradeOpen();
                    attrReference.TextString = attrField.TextString;
                    // IsDisplay maps inversely onto Invisible; layer and height change only when a
                    // value is supplied.
                    attrReference.Invisible = !attrField.IsDisplay;
                    if (!String.IsNullOrEmpty(attrField.Layer))
                    {
                        attrReference.Layer = attrField.Layer;
                    }
                    if (attrField.Height.HasValue)
                    {
                        attrReference.Height = attrField.Height.Value;
                    }
                    // Records the text again after the change so the record matches the block.
                    _record.SetAttribute(attrReference.Tag, attrReference.TextString);
                    // With excludeTagList empty as built above, each changed attribute is packed
                    // with the symbol position.
                    if (!IsExcludeTag(excludeTagList, attrReference.Tag))
                    {
                        attrPackTexts.Add(new AttrPackText(attrReference.TextString, attrReference.Invisible, attrReference.AlignmentPoint, attrReference.ObjectId, attrReference.Tag, symbolPos));
                    }
                }

                var currentWorkDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
                var style = ProjectObject.WorkDbTool.GetStyleSymbol(currentWorkDB, PageNodeId);
                _ = style.Topped;
            }
            return result;
        }
        /// <summary>True when the tag is one of the excluded tags (any case).</summary>
        private static bool IsExcludeTag(IEnumerable<string> excludeTags, string tag)
        {
            return excludeTags.Any(t => string.Equals(t, tag, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Moves the cable line to sp and ep, taking the first Line that lies on the same layer as
        /// the attribute definition tagged exactly TAG.
        /// </summary>
        public bool ChangeCableLine(Transaction tran, Database db, Point3d sp, Point3d ep)
        {
            BlockReference blockReference = GetBlockReference(tran, db);
            if (blockReference == null)
            {
                return false;
            }
            BlockTableRecord blockTableRecord = tran.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            // If no TAG definition exists, the id stays Null and only a line whose layer id is
            // Null would match.
            ObjectId tagLayerId = ObjectId.Null;

            foreach (ObjectId objId in blockTableRecord)
            {
                if (objId.IsObjectClass(typeof(AttributeDefinition)))
                {
                    AttributeDefinition attribute = tran.GetObject(objId, OpenMode.ForRead) as AttributeDefinition;
                    if (attribute.Tag == "TAG")
                    {
                        tagLayerId = attribute.LayerId;
                        break;
                    }
                }
            }

            foreach (ObjectId objId in blockTableRecord)
            {
                // 線を取得しstart,endに設定する(TAGレイヤ上を)
                if (objId.IsObjectClass(typeof(Line)))
                {
                    Line line = tran.GetObject(objId, OpenMode.ForRead) as Line;
                    if (line.LayerId == tagLayerId)
                    {
                        // The edit is made in the block table record, so every reference using
                        // that definition shows the moved line; only the first match is changed.
                        line.UpgradeOpen();
                        line.StartPoint = sp;
                        line.EndPoint = ep;
                        break;
                    }
                }
            }
            // Returns true whenever the block reference exists, whether or not a line was found
            // and moved.
            return true;
        }

        // #23300の「電線ケーブルのオブジェクトトレース制限なし対応での考慮必要項目」
        public void UpdateMember(Transaction tr, Database db, IEnumerable<PageSymbol> symbols, IEnumerable<WireElement> wires)
        {
            long nodeId = PageNodeId;
            // Only terminal-kind symbols and wires on this cable's page node are considered.
            List<PageSymbol> nodeSymbols = symbols.Where(s => s.PageNodeId == nodeId && s.SymbolKind == PageSymbolXDataIO.SymbolKind.Tanshi).ToList();
            List<WireElement> nodeWires = wires.Where(w => w.PageNodeId == nodeId).ToList();

            var blockReference = GetBlockReference(tr, db);
            if (blockReference == null) return;
            var cableChildren = new DBObjectCollection();
            // Explode yields non-database copies of the block's entities; the first Line is kept
            // as the cable line and the rest are disposed at once.
            blockReference.Explode(cableChildren);

            Line cableLine = cableChildren.OfType<Line>().FirstOrDefault();
            cableChildren.Remove(cableLine);
            foreach (var child in cableChildren.Cast<DBObject>())
            {
                child.Dispose();
            }
            // Without a line, both handle lists are left untouched.
            if (cableLine == null) return;

            // _cableから最寄りの端子を取得＆TerminalHandles更新
            var terminalSymbols = new List<PageSymbol>();
            var connectionPoints = new List<Point3d>();
            foreach (var symbol in nodeSymbols)
            {
                // CircuitSymbol & CircuitWireSymbol 混在対応
                CircuitSymbol cs = new CircuitSymbol(symbol.Handle, nodeId);
                if (!cs.AppLoad(tr, db))
                {
                    CircuitWireSymbol cws = new CircuitWireSymbol(symbol.Handle, nodeId);
                    if (!cws.AppLoad(tr, db))
                    {
                        continue;
                    }
                    cs = cws;
                }
                var symPt = symbol.GetPosition();
                var closestPoint = cableLine.GetClosestPointTo(symPt, false);
                // A terminal counts only if its position lies within 0.0001 of the unextended
                // cable line.
                if (closestPoint.DistanceTo(symPt) > 0.0001) continue;
                terminalSymbols.Add(symbol);
                // Keeps connection points to the right of or below the symbol position: for a
                // terminal at (10,5), the points (12,5) and (10,3) are kept but (8,5) is not.
                connectionPoints.AddRange(cs.GetAllConnectionPoint().Where(p => p.X > symPt.X || p.Y < symPt.Y));
            }
            cableLine.Dispose();
            // The terminal list is replaced, not merged; persisting it requires a later AppSave.
            TerminalHandles.Clear();
            TerminalHandles.AddRange(terminalSymbols.Select(s => s.Handle));

            //_cableの左端と子孫の接続部分を含むセグメントを集めSegmentHandles更新
            var minFunc = new Func<IEnumerable<Point3d>, Point3d, bool>((points, p) =>
            {
                foreach (var ap in points)
                {
                    if (p.IsEqualPoint3d(ap)) { return true; }
                }
                return false;
            });
            var segments = new List<Segment>();
            foreach (var wire in nodeWires)
            {
                var segment = wire.GetSymbol(tr, db) as Segment;
                if (segment == null) continue;
                var p1 = segment.GetFromPoint();
                var p2 = segment.GetToPoint();
                // A wire segment is taken when either of its ends coincides with a kept connection
                // point.
                if (minFunc(connectionPoints, p1) || minFunc(connectionPoints, p2))
                {
                    segments.Add(segment);
                }
            }
            // Segment handles are replaced in the same way and likewise stay in memory until the
            // next AppSave.
            SegmentHandles.Clear();
            SegmentHandles.AddRange(segments.Select(s => s.Handle));
        }
    }
}
