/*
 * Reads the field mapping blocks of a Word document: block content controls whose alias is
 * FieldMapping, where each paragraph is one key=value line. In every block the first line
 * containing '=' is a header that must carry a LayoutVersion no newer than CurrentLayoutVersion;
 * otherwise the rest of that block is ignored. The following lines either name the report source
 * (ReportSourceName, ReportSourceID) or map a numeric field id to an XPath. Two static queries
 * scan these blocks directly for source GUIDs or for the ids of given field names. Setup fills an
 * instance dictionary that FieldIDToXPath then reads, so Setup must run before lookups return
 * anything.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    internal class FieldMappingManager
    {
        private const string TitleFieldMapping = "FieldMapping";
        private const string LayoutVersionName = "LayoutVersion";
        private const string ReportSourceNameName = "ReportSourceName";
        private const string ReportSourceGuidName = "ReportSourceID";
        /// <summary>
        /// Newest layout version this code accepts; headers with a higher LayoutVersion cause their
        /// block to be skipped.
        /// </summary>
        private const string CurrentLayoutVersion = "1.0.0.1";

        /// <summary>
        /// Field id to XPath map built by Setup; ids must be unique across all accepted blocks.
        /// </summary>
        private Dictionary<uint, string> m_MappingDatas;

        public FieldMappingManager()
        {
            m_MappingDatas = new Dictionary<uint, string>();
        }

        private static int CompareVersions(string ver1, string ver2)
        {
            var left = new Version(ver1);
            var right = new Version(ver2);
            return left.CompareTo(right);
        }

        /// <summary>
        /// Works on raw XML rather than the SDK objects and needs an exact, case-sensitive alias of
        /// FieldMapping.
        /// </summary>
        public static bool IsFieldMappingElement(XElement element)
        {
            return ContentControlAccessor.GetContentControlTitle(element) == TitleFieldMapping;
        }

        public static Guid[] GetTargetReportSourceIDs(WordprocessingDocument wordDoc)
        {
            // Null-conditional access skips blocks with no properties or no alias instead of
            // throwing.
            var mappingElements = wordDoc.MainDocumentPart.Document.Body.Descendants<SdtBlock>()
                .Where(r => (string)r.SdtProperties?.GetFirstChild<SdtAlias>()?.Val == TitleFieldMapping).ToList();

            if (mappingElements == null || mappingElements.Count == 0)
                return new Guid[] { }; ;

            List<Guid> ids = new List<Guid>();

            foreach (var el in mappingElements)
            {
                var mappingDatas = el.Descendants<Paragraph>();
                if (mappingDatas == null || mappingDatas.Count() == 0)
                    continue;

                var first = true;

                // Lines without '=' at a position past 0 are passed over and do not count as the
                // header.
                foreach (var mappingData in mappingDatas)
                {
                    var mappingText = mappingData.InnerText.TrimEnd('\n', '\r');

                    int pos = mappingText.IndexOf("=");

                    if (pos > 0)
                    {
                        if (first)
                        {
                            first = false;

                            var tag = ContentControlAccessor.SplitTagText(mappingText).ToArray();

                            var layoutVersionName = tag.FirstOrDefault(x => string.Compare(x.Key, LayoutVersionName, true) == 0);
                            // A missing or too new LayoutVersion abandons this block only; later
                            // blocks are still read.
                            if (string.IsNullOrEmpty(layoutVersionName.Value) ||
                                CompareVersions(layoutVersionName.Value, CurrentLayoutVersion) > 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            string key = mappingText.Substring(0, pos).Trim();
                            if (string.Compare(key, ReportSourceGuidName, true) == 0)
                            {
                                // Each block contributes at most one GUID, taken from its first
                                // ReportSourceID line. An empty value after '=' ends the block
                                // with nothing added, and malformed GUID text makes new Guid
                                // throw.
                                if (pos + 1 >= mappingText.Length)
                                    break;

                                string reportSourceIDText = mappingText.Substring(pos + 1).Trim();
                                ids.Add(new Guid(reportSourceIDText));
                                break;
                            }
                        }
                    }
                }
            }

            return ids.ToArray();
        }

        public static uint[] GetFieldIDsFrom(WordprocessingDocument wordDoc, IEnumerable<string> fieldNames)
        {
            var mappingElements = wordDoc.MainDocumentPart.Document.Body.Descendants<SdtBlock>()
                .Where(r => (string)r.SdtProperties?.GetFirstChild<SdtAlias>()?.Val == TitleFieldMapping).ToList();

            if (mappingElements == null || mappingElements.Count == 0)
                return new uint[] { }; ;

            List<uint> ids = new List<uint>();

            foreach (var el in mappingElements)
            {
                var mappingDatas = el.Descendants<Paragraph>();
                if (mappingDatas == null || mappingDatas.Count() == 0)
                    continue;

                var first = true;

                foreach (var mappingData in mappingDatas)
                {
                    var mappingText = mappingData.InnerText.TrimEnd('\n', '\r');

                    int pos = mappingText.IndexOf("=");

                    if (pos > 0)
                    {
                        if (first)
                        {
                            first = false;

                            var tag = ContentControlAccessor.SplitTagText(mappingText).ToArray();

                            var layoutVersionName = tag.FirstOrDefault(x => string.Compare(x.Key, LayoutVersionName, true) == 0);
                            if (string.IsNullOrEmpty(layoutVersionName.Value) ||
                                CompareVersions(layoutVersionName.Value, CurrentLayoutVersion) > 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            string key = mappingText.Substring(0, pos).Trim();
                            if (string.Compare(key, ReportSourceNameName, true) == 0 ||
                                string.Compare(key, ReportSourceGuidName, true) == 0)
                            {
                                // Source lines carry no field id, so they are skipped before the
                                // key is parsed as a number; any other non-numeric key makes
                                // uint.Parse throw.
                                continue;
                            }

                            uint id = uint.Parse(key);

                            string xpath = mappingText.Substring(pos + 1).Trim();
                            // The field name is the last XPath step: "12=/Report/Order/Amount"
                            // gives id 12 and name Amount. An XPath with no '/' gives LastIndexOf
                            // -1, so the whole XPath is the name.
                            pos = xpath.LastIndexOf('/');
                            var fieldName = xpath.Substring(pos + 1);

                            // Names match case-insensitively; an id that appears on several lines
                            // is added once per matching line.
                            if (fieldNames.Any(x => string.Compare(x, fieldName, true) == 0))
                                ids.Add(id);
                        }
                    }
                }
            }

            return ids.ToArray();
        }

        public bool Setup(WordprocessingDocument wordDoc)
        {
            // Clearing first makes a repeated Setup replace the previous mapping rather than merge
            // with it, which also keeps Add from hitting leftover ids.
            Clear();

            var mappingElements = wordDoc.MainDocumentPart.Document.Body.Descendants<SdtBlock>()
                .Where( r => (string)r.SdtProperties?.GetFirstChild<SdtAlias>()?.Val  == TitleFieldMapping).ToList();

            if (mappingElements == null || mappingElements.Count == 0)
                return false;

            foreach (var el in mappingElements)
            {
                var mappingDatas = el.Descendants<Paragraph>();
                if (mappingDatas == null || mappingDatas.Count() == 0)
                    continue;

                var first = true;

                foreach (var mappingData in mappingDatas)
                {
                    var mappingText = mappingData.InnerText.TrimEnd('\n', '\r');

                    int pos = mappingText.IndexOf("=");

                    if (pos > 0)
                    {
                        if (first)
                        {
                            first = false;

                            var tag = ContentControlAccessor.SplitTagText(mappingText).ToArray();

                            var layoutVersionName = tag.FirstOrDefault(x => string.Compare(x.Key, LayoutVersionName, true) == 0);
                            if(string.IsNullOrEmpty(layoutVersionName.Value) ||
                                CompareVersions(layoutVersionName.Value, CurrentLayoutVersion) > 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            string key = mappingText.Substring(0, pos).Trim();
                            if (string.Compare(key, ReportSourceNameName, true) == 0 ||
                                string.Compare(key, ReportSourceGuidName, true) == 0)
                            {
                                continue;
                            }

                            uint id = uint.Parse(key);

                            string xpath = mappingText.Substring(pos + 1).Trim();
                            // Dictionary.Add throws if the same id appears twice, across all
                            // blocks.
                            m_MappingDatas.Add(id, xpath);
                        }
                    }
                }
            }

            // True only when at least one mapping line was stored. A document whose blocks hold
            // just a header or source lines returns false.
            return m_MappingDatas.Count > 0;
        }

        public void Clear()
        {
            m_MappingDatas.Clear();
        }

        /// <summary>
        /// Returns an empty string for ids not loaded by the last Setup call.
        /// </summary>
        public string FieldIDToXPath(uint id)
        {
            if (!m_MappingDatas.ContainsKey(id))
                return string.Empty;

            return m_MappingDatas[id];
        }
    }
}
