/*
 * Rewrites one Word table (w:tbl) for the report by choosing one of four strategies based on the
 * content controls (w:sdt) it holds. Tables with increase-row repeat data get their middle rows
 * copied once per data element. Repeatable-table groups are collected across sibling tables and
 * emitted together, one pass per data element. Tables with ordered repeat data get per-control
 * offsets pushed into RepeatElementManager. Other tables are transformed as they are. In every
 * branch, a table whose controls all ask for removal is replaced by a removed marker when the
 * transform mapped no data. PrepareTransformation must reset the shared static table-group map
 * before a run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;
using static GARTEBEX.WordReportEngine.ContentControlAccessor;
using static GARTEBEX.WordReportEngine.FieldMappingManager;
using static GARTEBEX.WordReportEngine.TransformationManager;
using static GARTEBEX.WordReportEngine.TransformerGenerator;

namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// Transformer for w:tbl nodes; the static helpers classify tables by the option bits and
    /// repeat field of their content controls, and Transform dispatches on that classification.
    /// </summary>
    class TableTransformer : BaseTransformer
    {
        /// <summary>
        /// Shared by all instances because a repeatable-table group spans several Transform calls.
        /// The key is the lowercased repeat XPath and the value lists that group's tables in the
        /// order they were met. It is null until PrepareTransformation runs, and an entry is
        /// removed once its group has been emitted.
        /// </summary>
        static Dictionary<string, List<XElement>> m_RepeatableTableManagers;

        public TableTransformer(TransformationManager transformationManager)
            : base(transformationManager)
        {
        }

        /// <summary>
        /// Answers whether the node, or a non-table element beneath it, is a content control whose
        /// RepeatFieldID maps to a non-empty XPath. The option bits are not checked. Non-element
        /// nodes and null give false. A w:tbl child is never entered at any depth, so controls
        /// inside nested tables do not count for the outer table.
        /// </summary>
        public static bool ContainsRepeatData(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return false;

            if (node is XElement)
            {
                // Reads from a deep copy of the element; the node passed in is not modified.
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    return (string.IsNullOrEmpty(fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID)) ? false : true);
                }
                else
                {
                    // A non-control element is true when any child element that is not a w:tbl
                    // satisfies the test. An element with no children gives false.
                    return content.Elements().
                        Where(e => e.Name != w + "tbl").
                        Any(n => ContainsRepeatData(fieldMappingManager, n));
                }
            }

            return false;
        }

        /// <summary>
        /// Same walk as ContainsRepeatData, but a control counts only if its XPath is non-empty and
        /// both the Repeat and IncreaseRow bits are set in OptionValue.
        /// </summary>
        public static bool ContainsIncreaseRowRepeatData(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return false;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;
                    var hasIncreaseRow = (cci.Property.OptionValue & (uint)TagProperty.Option.IncreaseRow) > 0;

                    return !string.IsNullOrEmpty(xPath) && hasRepeat && hasIncreaseRow;
                }
                else
                {
                    return content.Elements().
                        Where(e => e.Name != w + "tbl").
                        Any(n => ContainsIncreaseRowRepeatData(fieldMappingManager, n));
                }
            }

            return false;
        }

        /// <summary>
        /// Same walk, but a control counts only if its XPath is non-empty and both the Repeat and
        /// RepeatableTable bits are set.
        /// </summary>
        public static bool ContainsRepeatableTableRepeatData(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return false;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;
                    var isRepeatableTable = (cci.Property.OptionValue & (uint)TagProperty.Option.RepeatableTable) > 0;

                    return !string.IsNullOrEmpty(xPath) && hasRepeat && isRepeatableTable;
                }
                else
                {
                    return content.Elements().
                        Where(e => e.Name != w + "tbl").
                        Any(n => ContainsRepeatableTableRepeatData(fieldMappingManager, n));
                }
            }

            return false;
        }

        /// <summary>
        /// Same walk, but a control counts only if its XPath is non-empty, the Repeat bit is set
        /// and OrderNo is positive. The conditional operator binds last, so the whole &amp;&amp;
        /// chain is the condition.
        /// </summary>
        public static bool ContainsSetOrderTableRepeatData(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return false;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;

                    return !string.IsNullOrEmpty(xPath) && hasRepeat && (cci.Property.OrderNo > 0) ? true : false;
                }
                else
                {
                    return content.Elements().
                        Where(e => e.Name != w + "tbl").
                        Any(n => ContainsSetOrderTableRepeatData(fieldMappingManager, n));
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the XPath of the first control in depth-first document order that qualifies as
        /// increase-row repeat data, or an empty string. Unlike the Contains methods, this walk
        /// visits all child nodes, w:tbl elements included.
        /// </summary>
        public static string GetIncreaseRowRepeatDataXPath(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return string.Empty;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;
                    var hasIncreaseRow = (cci.Property.OptionValue & (uint)TagProperty.Option.IncreaseRow) > 0;

                    return (string.IsNullOrEmpty(xPath) || !hasRepeat || !hasIncreaseRow) ?
                        string.Empty :
                        xPath;
                }
                else
                {
                    // The first child subtree that yields a non-empty XPath ends the search, and
                    // later siblings are not examined.
                    foreach (var child in content.Nodes())
                    {
                        var data = GetIncreaseRowRepeatDataXPath(fieldMappingManager, child);
                        if (!string.IsNullOrEmpty(data))
                            return data;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Depth-first search like GetIncreaseRowRepeatDataXPath, but it matches controls with both
        /// the Repeat and RepeatableTable bits set.
        /// </summary>
        public static string GetRepeatableTableRepeatDataXPath(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return string.Empty;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;
                    var isRepeatableTable = (cci.Property.OptionValue & (uint)TagProperty.Option.RepeatableTable) > 0;

                    return (string.IsNullOrEmpty(xPath) || !hasRepeat || !isRepeatableTable) ?
                        string.Empty :
                        xPath;
                }
                else
                {
                    foreach (var child in content.Nodes())
                    {
                        var data = GetRepeatableTableRepeatDataXPath(fieldMappingManager, child);
                        if (!string.IsNullOrEmpty(data))
                            return data;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Depth-first search for the first control with the Repeat bit set, a positive OrderNo and
        /// a non-empty XPath.
        /// </summary>
        public static string GetSetOrderTableRepeatDataXPath(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return string.Empty;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                if (content.Name == w + "sdt")
                {
                    var cci = GetContentControlInformation(content);
                    var xPath = fieldMappingManager.FieldIDToXPath(cci.RepeatFieldID);
                    var hasRepeat = (cci.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0;

                    return (string.IsNullOrEmpty(xPath) || !hasRepeat || (cci.Property.OrderNo <= 0)) ?
                        string.Empty :
                        xPath;
                }
                else
                {
                    foreach (var child in content.Nodes())
                    {
                        var data = GetSetOrderTableRepeatDataXPath(fieldMappingManager, child);
                        if (!string.IsNullOrEmpty(data))
                            return data;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Decides whether node is the last table of a repeatable-table group by looking at what
        /// follows it. It returns false only when the next table, reached either directly or across
        /// empty paragraphs, holds repeatable-table data with the same XPath (compared
        /// case-insensitively) and no increase-row data.
        /// </summary>
        public static bool IsLastRepeatableTableInSection(FieldMappingManager fieldMappingManager, string repeatData, XNode node)
        {
            if (node == null)
                return false;

            // No following sibling, or a following non-element node such as a comment, ends the
            // group.
            if (node.NextNode == null)
                return true;

            var element = node.NextNode as XElement;
            if (element == null)
                return true;

            // A paragraph with a content control or any non-empty w:t text separates groups. A
            // paragraph without either is skipped by recursing from it, so T1, empty paragraph, T2
            // with the same XPath keeps T1 inside the group.
            if (element.Name == w + "p")
            {
                if (element.Descendants().
                    Where(e => e.Name == w + "sdt").Count() > 0)
                    return true;
                if (element.Descendants().
                    Where(e => e.Name == w + "t" && e.Value.Length > 0).Count() > 0)
                    return true;

                return IsLastRepeatableTableInSection(fieldMappingManager, repeatData, element);
            }
            else if (element.Name == w + "tbl")
            {
                // An increase-row table always breaks the group, even when it also carries the
                // same repeatable-table XPath.
                if (ContainsIncreaseRowRepeatData(fieldMappingManager, element))
                    return true;

                if (!ContainsRepeatableTableRepeatData(fieldMappingManager, element))
                    return true;

                var elementRepeatData = GetRepeatableTableRepeatDataXPath(fieldMappingManager, element);
                if (string.Compare(repeatData, elementRepeatData, true) == 0)
                    return false;
            }

            // Any other element kind, or a table bound to a different XPath, ends the group.
            return true;
        }

        /// <summary>
        /// True only when the node has at least one descendant content control and every one of
        /// them has the RemoveRowWhenMappedDataDoesntExist bit set. Controls in nested tables are
        /// included because Descendants is not filtered.
        /// </summary>
        public static bool ShouldRemoveRowWhenMappedDataDoesntExist(FieldMappingManager fieldMappingManager, XNode node)
        {
            if (node == null)
                return false;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                var sdts = content.Descendants().Where(e => e.Name == w + "sdt");
                if (sdts.Count() > 0)
                {
                    foreach (var sdt in sdts)
                    {
                        var cci = GetContentControlInformation(sdt);
                        if ((cci.Property.OptionValue & (uint)TagProperty.Option.RemoveRowWhenMappedDataDoesntExist) == 0)
                            return false;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the node has at least one descendant content control and every one has
        /// the RemoveTableWhenMappedDataDoesntExist bit set. The out values come from the last
        /// control checked. Within this file, callers read them only after a true result.
        /// </summary>
        public static bool ShouldRemoveTableWhenMappedDataDoesntExist(
            FieldMappingManager fieldMappingManager, XNode node,
            out int numOfRemovedParagraphsAbove, out int numOfRemovedParagraphsBelow)
        {
            // Zero is the answer when there are no controls or the node is null or not an element.
            numOfRemovedParagraphsAbove = numOfRemovedParagraphsBelow = 0;

            if (node == null)
                return false;

            if (node is XElement)
            {
                var content = new XElement((XElement)node);
                var sdts = content.Descendants().Where(e => e.Name == w + "sdt");
                if (sdts.Count() > 0)
                {
                    foreach (var sdt in sdts)
                    {
                        var cci = GetContentControlInformation(sdt);
                        if ((cci.Property.OptionValue & (uint)TagProperty.Option.RemoveTableWhenMappedDataDoesntExist) == 0)
                            return false;

                        // Overwritten on each matching control, so with two flagged controls the
                        // second one's paragraph counts win.
                        numOfRemovedParagraphsAbove = cci.Property.NumOfRemovedParagraphsAbove;
                        numOfRemovedParagraphsBelow = cci.Property.NumOfRemovedParagraphsBelow;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the static group map before a run. Without this call, the first repeatable-table
        /// Transform hits a null dictionary. Any group left incomplete by a previous run is
        /// discarded.
        /// </summary>
        public static void PrepareTransformation()
        {
            if (m_RepeatableTableManagers != null)
                m_RepeatableTableManagers.Clear();

            m_RepeatableTableManagers = new Dictionary<string, List<XElement>>();
        }

        /// <summary>
        /// Assigns each ordered control bound to repeatData an offset index, meaning which repeat
        /// element it reads, and registers it with RepeatElementManager between
        /// StartRepeatElementOffsetIndexAccess and the matching End call made by
        /// ResetRepeatElementsOrder.
        /// </summary>
        void SetRepeatElementsOrder(XElement document, XElement element, string repeatData)
        {
            // Each control's position among the element's controls is captured before sorting.
            // Ordering is by OrderNo with that position breaking ties. Controls with OrderNo of
            // zero or less, or with no repeat field, are then dropped.
            var sortedControls = element.Descendants().
                Where(e => e.Name == w + "sdt").
                Select((e, index) =>
                {
                    var cci = GetContentControlInformation(e);
                    return new ElementOrderInfo(index, e, cci);
                }).
                OrderBy(o => o.CCI.Property.OrderNo).
                ThenBy(o => o.Index).
                Where(i => i.CCI.Property.OrderNo > 0 && i.CCI.RepeatFieldID > 0).
                ToList();

            // With no ordered controls, nothing is registered and the Start call is skipped.
            if (sortedControls.Count < 1)
                return;

            m_TransformationManager.RepeatElementManager.StartRepeatElementOffsetIndexAccess(document, repeatData);

            var retrievedFieldIDs = new List<uint>();
            int offsetIndex = 0;
            // The offset grows whenever a repeat control's FieldID appears again within the
            // current group. For example, with ordered fields A(1), B(2), A(3), B(4), the offsets
            // are 0, 0, 1, 1: the second A starts a new group, and that group then takes B.
            // Controls bound to another XPath are ignored.
            foreach (var control in sortedControls)
            {
                var controlRepeatData = m_TransformationManager.FieldMappingManager.FieldIDToXPath(control.CCI.RepeatFieldID);
                if (string.Compare(repeatData, controlRepeatData, true) == 0)
                {
                    // A control without the Repeat bit takes the current offset but does not start
                    // or extend a group.
                    if ((control.CCI.Property.OptionValue & (uint)TagProperty.Option.Repeat) > 0)
                    {
                        if (retrievedFieldIDs.Contains(control.CCI.FieldID))
                        {
                            retrievedFieldIDs.Clear();
                            offsetIndex++;
                        }
                        retrievedFieldIDs.Add(control.CCI.FieldID);
                    }

                    var id = GetContentControlID(control.Element);
                    m_TransformationManager.RepeatElementManager.SetRepeatElementOffsetIndex(repeatData, id, offsetIndex);
                }
            }
        }

        /// <summary>
        /// Ends the offset session started by SetRepeatElementsOrder. The element argument is not
        /// used.
        /// </summary>
        void ResetRepeatElementsOrder(XElement document, XElement element, string repeatData)
        {
            m_TransformationManager.RepeatElementManager.EndRepeatElementOffsetIndexAccess(document, repeatData);
        }

        /// <summary>
        /// Returns an XElement, a list of XElements for a completed repeatable-table group, a
        /// removed marker, or null. Null is returned when the section is skipped or the table is
        /// held back for a later group emission.
        /// </summary>
        public override object Transform(XNode node, XElement document)
        {
            // In a skipped section the base transform still runs, presumably for its side effects,
            // but its result is discarded.
            if (m_TransformationManager.ShouldSkipCurrentSection())
            {
                base.Transform(node, document);
                return null;
            }

            var content = node as XElement;
            if (content != null)
            {
                //
                // Normal transform (increase data in this table).
                //
                if (ContainsIncreaseRowRepeatData(m_TransformationManager.FieldMappingManager, content))
                {
                    // These queries are lazy, so each use re-runs the TakeWhile scans. preNodes
                    // holds the rows before the first row with increase-row data, and postNodes
                    // the rows after the last one. With header, template and footer rows, pre is
                    // the header and post is the footer.
                    var preNodes = content.Nodes().TakeWhile(n => !ContainsIncreaseRowRepeatData(m_TransformationManager.FieldMappingManager, n));
                    var postNodes = content.Nodes().Reverse().TakeWhile(n => !ContainsIncreaseRowRepeatData(m_TransformationManager.FieldMappingManager, n)).Reverse();

                    var repeatData = GetIncreaseRowRepeatDataXPath(m_TransformationManager.FieldMappingManager, content);
                    // The manager's current element index is saved here and restored after the
                    // loop, so nested repeats do not disturb the enclosing position.
                    m_TransformationManager.RepeatElementManager.StoreCurrentElementIndex(repeatData);
                    var elements = m_TransformationManager.RepeatElementManager.GetRepeatElements(document, repeatData);

                    int mappedDataNumber = m_TransformationManager.RepeatMappedDataNumber;
                    // The template rows, including any rows between two increase-row rows.
                    var retNodesCopy = content.Nodes().Where(n => !preNodes.Contains(n) && !postNodes.Contains(n));
                    var retRes = new List<object>();
                    // Each template row is transformed once per data element, with that element as
                    // the data context. With three elements and one template row, three rows are
                    // produced, in element order.
                    foreach (var element in elements)
                    {
                        m_TransformationManager.RepeatElementManager.SetCurrentRepeatElement(element, repeatData);
                        // Retrieved XPaths are cleared for each element, so each copy starts its
                        // retrievals afresh.
                        m_TransformationManager.RepeatElementManager.ClearRetrievedDataXPaths(repeatData);
                        foreach (var retNode in retNodesCopy)
                        {
                            retRes.Add(TransformerGenerator.GenerateTransformer(retNode, m_TransformationManager).Transform(retNode, element));
                        }
                    }
                    m_TransformationManager.RepeatElementManager.RestoreCurrentElementIndex(repeatData);

                    // The pre and post rows are transformed here, inside the constructor, after
                    // the repeat loop, with the document as their context. Their mapping therefore
                    // also counts toward the RepeatMappedDataNumber check below.
                    XElement newElement = new XElement(content.Name,
                        content.Attributes(),
                        preNodes.Select(n => TransformerGenerator.GenerateTransformer(n, m_TransformationManager).Transform(n, document)),
                        retRes,
                        postNodes.Select(n => TransformerGenerator.GenerateTransformer(n, m_TransformationManager).Transform(n, document))
                        );

                    // An unchanged RepeatMappedDataNumber means nothing repeatable was mapped. If
                    // every control also asks for removal, the whole table becomes a marker with
                    // the paragraph counts to remove around it.
                    if (mappedDataNumber == m_TransformationManager.RepeatMappedDataNumber &&
                        ShouldRemoveTableWhenMappedDataDoesntExist(
                        m_TransformationManager.FieldMappingManager, content, out int numOfRemovedParagraphsAbove, out int numOfRemovedParagraphsBelow))
                    {
                        return CreateRemovedMarkerElement(numOfRemovedParagraphsAbove, numOfRemovedParagraphsBelow);
                    }

                    return newElement;
                }
                //
                // Special transform (copy this table per mapped data).
                //
                else if (ContainsRepeatableTableRepeatData(m_TransformationManager.FieldMappingManager, content))
                {
                    // A repeatable-table group is handled by returning null for each earlier
                    // member and emitting the whole group when its last table is reached.
                    var containsSetOrderRepeatData = ContainsSetOrderTableRepeatData(m_TransformationManager.FieldMappingManager, content);
                    var repeatData = GetRepeatableTableRepeatDataXPath(m_TransformationManager.FieldMappingManager, content);
                    // Group keys are lowercased to match IsLastRepeatableTableInSection's
                    // case-insensitive XPath comparison.
                    var repeatDataLower = repeatData.ToLower();
                    if (m_RepeatableTableManagers.ContainsKey(repeatDataLower))
                    {
                        m_RepeatableTableManagers[repeatDataLower].Add(content);
                    }
                    else
                    {
                        var tables = new List<XElement>();
                        tables.Add(content);
                        m_RepeatableTableManagers.Add(repeatDataLower, tables);
                    }

                    // Not the last table: this table yields nothing at its own position and is
                    // emitted later with its group.
                    if (!IsLastRepeatableTableInSection(m_TransformationManager.FieldMappingManager, repeatData, content))
                        return null;

                    var retRes = new List<XElement>();

                    m_TransformationManager.RepeatElementManager.StoreCurrentElementIndex(repeatData);
                    var elements = m_TransformationManager.RepeatElementManager.GetRepeatElements(document, repeatData);
                    // With no data elements the group yields an empty list, so none of its tables
                    // appear.
                    if (elements.Length > 0)
                    {
                        m_TransformationManager.RepeatElementManager.SetCurrentRepeatElement(elements[0], repeatData);
                        m_TransformationManager.RepeatElementManager.ClearRetrievedDataXPaths(repeatData);
                        // A snapshot of the group's tables, in the order they were collected.
                        var tables = m_RepeatableTableManagers[repeatDataLower].ToArray();
                        bool first = true;
                        // The do-while makes at least one pass over the group, and it stops once
                        // IsReachedEndOfData reports true. Within this method, NextRepeatElement
                        // is called only in ordered mode.
                        do
                        {
                            foreach (var table in tables)
                            {
                                int mappedDataNumber = m_TransformationManager.RepeatMappedDataNumber;
                                if (containsSetOrderRepeatData)
                                {
                                    // In ordered mode every table except the very first advances
                                    // to the next element. With T1 and T2 in the group, T1 reads
                                    // the first element, T2 the second, and the next pass's T1 the
                                    // third.
                                    if (!first)
                                    {
                                        m_TransformationManager.RepeatElementManager.NextRepeatElement(repeatData);
                                    }
                                    // Order is computed from the table currently being emitted.
                                    SetRepeatElementsOrder(document, table, repeatData);
                                }
                                // The current element becomes the data context for this table's
                                // base transform.
                                var e = m_TransformationManager.RepeatElementManager.GetCurrentRepeatElement(document, repeatData);
                                var res = (XElement)base.Transform(table, e);
                                first = false;
                                if (containsSetOrderRepeatData)
                                {
                                    ResetRepeatElementsOrder(document, content, repeatData);
                                }

                                // The removal check runs per table copy. A copy that mapped
                                // nothing, and whose controls all ask for removal, becomes a
                                // marker instead of its transformed copy.
                                if (mappedDataNumber == m_TransformationManager.RepeatMappedDataNumber &&
                                    ShouldRemoveTableWhenMappedDataDoesntExist(
                                    m_TransformationManager.FieldMappingManager, table, out int numOfRemovedParagraphsAbove, out int numOfRemovedParagraphsBelow))
                                {
                                    retRes.Add(CreateRemovedMarkerElement(numOfRemovedParagraphsAbove, numOfRemovedParagraphsBelow));
                                }
                                else
                                {
                                    retRes.Add(res);
                                }
                            }
                        } while (!m_TransformationManager.RepeatElementManager.IsReachedEndOfData(repeatData));
                    }

                    // The group entry is removed so that a later group with the same XPath starts
                    // empty.
                    m_RepeatableTableManagers.Remove(repeatDataLower);
                    m_TransformationManager.RepeatElementManager.RestoreCurrentElementIndex(repeatData);
                    return retRes;
                }
                //
                // OrderNo transform (re-order repeatable tables / SDTs)).
                //
                else if (ContainsSetOrderTableRepeatData(m_TransformationManager.FieldMappingManager, content))
                {
                    // For an ordered table the offsets are registered, the whole table is
                    // transformed against the document, and the offset session is then closed.
                    var repeatData = GetSetOrderTableRepeatDataXPath(m_TransformationManager.FieldMappingManager, content);
                    int numOfRepeatData = m_TransformationManager.RepeatMappedDataNumber;
                    SetRepeatElementsOrder(document, content, repeatData);

                    var newElement = (XElement)base.Transform(node, document);
                    ResetRepeatElementsOrder(document, content, repeatData);

                    if (m_TransformationManager.RepeatMappedDataNumber == numOfRepeatData &&
                        ShouldRemoveTableWhenMappedDataDoesntExist(
                        m_TransformationManager.FieldMappingManager, content, out int numOfRemovedParagraphsAbove, out int numOfRemovedParagraphsBelow))
                    {
                        return CreateRemovedMarkerElement(numOfRemovedParagraphsAbove, numOfRemovedParagraphsBelow);
                    }

                    return newElement;
                }
                else
                {
                    // Both counters are captured because the removal test depends on the table's
                    // content. Tables with repeat data compare the repeat count; all others
                    // compare the valid-data count.
                    int numOfRepeatData = m_TransformationManager.RepeatMappedDataNumber;
                    int numOfValidData = m_TransformationManager.MappedValidDataNumber;

                    var newElement = (XElement)base.Transform(node, document);

                    if ((ContainsRepeatData(m_TransformationManager.FieldMappingManager, content) ?
                            m_TransformationManager.RepeatMappedDataNumber == numOfRepeatData :
                            m_TransformationManager.MappedValidDataNumber == numOfValidData) &&
                        ShouldRemoveTableWhenMappedDataDoesntExist(
                        m_TransformationManager.FieldMappingManager, content, out int numOfRemovedParagraphsAbove, out int numOfRemovedParagraphsBelow))
                    {
                        return CreateRemovedMarkerElement(numOfRemovedParagraphsAbove, numOfRemovedParagraphsBelow);
                    }

                    return newElement;
                }
            }

            // Non-element nodes go straight to the base transform.
            return base.Transform(node, document);
        }

        /// <summary>
        /// Pairs a content control with its information and its position among the controls being
        /// ordered. The position breaks ties between equal OrderNo values.
        /// </summary>
        private struct ElementOrderInfo
        {
            public int Index;
            public XElement Element;
            public ContentControlAccessor.ContentControlInformation CCI;

            public ElementOrderInfo(int index, XElement element, ContentControlAccessor.ContentControlInformation cci)
            {
                Index = index;
                Element = element;
                CCI = cci;
            }
        }
    }
}
