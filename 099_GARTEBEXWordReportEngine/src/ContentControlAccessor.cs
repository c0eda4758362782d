/*
 * Reads the properties of Word content controls from their raw WordprocessingML XML and turns them
 * into a ContentControlInformation. The three getters each read the val attribute of one child of
 * sdtPr (alias, tag or id) and fall back to an empty string. GetContentControlInformation combines
 * them: the number before '!' in the alias becomes FieldID, and SplitTagText splits the tag text
 * into key/value pairs whose Rep and Opt entries supply RepeatFieldID and Property.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace GARTEBEX.WordReportEngine
{
    internal class ContentControlAccessor
    {
        /// <summary>
        /// One key/value pair from a tag string; a default instance has a null Value, which callers
        /// use to tell a missing key from an empty one.
        /// </summary>
        public struct TagPair
        {
            public string Key;
            public string Value;
        }

        /// <summary>
        /// FieldID and RepeatFieldID stay 0 and Property stays a default PropertyData when the
        /// content control does not supply them.
        /// </summary>
        public class ContentControlInformation
        {
            private uint m_FieldID;
            private uint m_RepeatFieldID;
            private PropertyData m_PropertyData = new PropertyData();

            public ContentControlInformation()
            {
            }

            public uint FieldID
            {
                get { return m_FieldID; }
                set { m_FieldID = value; }
            }

            public uint RepeatFieldID
            {
                get { return m_RepeatFieldID; }
                set { m_RepeatFieldID = value; }
            }

            public PropertyData Property
            {
                get { return m_PropertyData; }
                set { m_PropertyData = value; }
            }
        }

        /// <summary>
        /// Every element and attribute name below must be qualified with this namespace, or no
        /// match is found.
        /// </summary>
        private static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const string TagRepeatData = "Rep";
        private const string TagOptionData = "Opt";

        /// <summary>
        /// Lazily parses text such as Rep="12!Orders" Opt=x into pairs. The key is the trimmed text
        /// before '='. A quoted value runs to the next double quote and may hold spaces, and an
        /// unquoted value runs to the next space. Tracing that example gives (Rep, "12!Orders") and
        /// then (Opt, "x"). Text with no '=', or text starting with '=', yields nothing. A value
        /// missing its closing quote yields its pair with an empty value and ends parsing.
        /// </summary>
        public static IEnumerable<TagPair> SplitTagText(string tag)
        {
            int pos = tag.IndexOf("=");

            while (pos > 0)
            {
                string key = tag.Substring(0, pos).Trim();
                string value = string.Empty;

                tag = tag.Substring(pos + 1).Trim();

                if (!string.IsNullOrEmpty(tag))
                {
                    if (tag[0] == '\"')
                    {
                        pos = tag.IndexOf("\"", 1);

                        if (pos > 0)
                        {
                            value = tag.Substring(1, pos - 1);
                            tag = tag.Substring(pos + 1).Trim();
                        }
                        else
                        {
                            tag = string.Empty;
                        }
                    }
                    else
                    {
                        pos = tag.IndexOf(" ");
                        if (pos > 0)
                        {
                            value = tag.Substring(0, pos);
                            tag = tag.Substring(pos + 1).Trim();
                        }
                        else
                        {
                            value = tag;
                        }
                    }
                }

                pos = tag.IndexOf("=");

                yield return new TagPair
                {
                    Key = key,
                    Value = value
                };
            }
        }

        /// <summary>
        /// Returns the val of the first alias under the element's sdtPr, or an empty string when
        /// the element, the alias or its attribute is absent.
        /// </summary>
        public static string GetContentControlTitle(XElement element)
        {
            if (element == null)
                return string.Empty;

            var props = element.Elements(w + "sdtPr");
            if (props == null)
                return string.Empty;

            var aliasElements = props.Elements(w + "alias");
            if (aliasElements == null)
                return string.Empty;

            var vals = aliasElements.Attributes(w + "val");
            if (vals == null)
                return string.Empty;

            if (vals.FirstOrDefault() == null)
                return string.Empty;

            return vals.FirstOrDefault().Value;
        }

        /// <summary>
        /// Same lookup as GetContentControlTitle but for the tag child, whose text is what
        /// SplitTagText parses.
        /// </summary>
        public static string GetContentControlTag(XElement element)
        {
            if (element == null)
                return string.Empty;

            var props = element.Elements(w + "sdtPr");
            if (props == null)
                return string.Empty;

            var tagElements = props.Elements(w + "tag");
            if (tagElements == null)
                return string.Empty;

            var vals = tagElements.Attributes(w + "val");
            if (vals == null)
                return string.Empty;

            if (vals.FirstOrDefault() == null)
                return string.Empty;

            return vals.FirstOrDefault().Value;
        }

        /// <summary>
        /// Same lookup for the id child, returned as the raw attribute text.
        /// </summary>
        public static string GetContentControlID(XElement element)
        {
            if (element == null)
                return string.Empty;

            var props = element.Elements(w + "sdtPr");
            if (props == null)
                return string.Empty;

            var tagElements = props.Elements(w + "id");
            if (tagElements == null)
                return string.Empty;

            var vals = tagElements.Attributes(w + "val");
            if (vals == null)
                return string.Empty;

            if (vals.FirstOrDefault() == null)
                return string.Empty;

            return vals.FirstOrDefault().Value;
        }

        public static ContentControlInformation GetContentControlInformation(XElement element)
        {
            var information = new ContentControlInformation();
            if (element != null)
            {
                var title = GetContentControlTitle(element);
                // A title like "12!Customer" gives FieldID 12. With no '!' or a leading '!',
                // FieldID stays 0, and a non-numeric prefix makes uint.Parse throw.
                var pos = title.IndexOf("!");
                if (pos > 0)
                    information.FieldID = uint.Parse(title.Substring(0, pos));

                var tags = SplitTagText(GetContentControlTag(element)).ToArray();
                // Key matching is case-insensitive and only the first Rep pair counts. When there
                // is none, the default TagPair has a null Value and this step is skipped.
                var repTag = tags.FirstOrDefault(x => string.Compare(x.Key, TagRepeatData, true) == 0);
                if (repTag.Value != null)
                {
                    pos = repTag.Value.IndexOf("!");
                    if (pos > 0)
                        information.RepeatFieldID = uint.Parse(repTag.Value.Substring(0, pos));
                }

                var optTag = tags.FirstOrDefault(x => string.Compare(x.Key, TagOptionData, true) == 0);
                // An Opt pair replaces the default PropertyData even when its value is empty,
                // since only null means absent.
                if (optTag.Value != null)
                    information.Property = new PropertyData(optTag.Value);
            }
            return information;
        }
    }
}
