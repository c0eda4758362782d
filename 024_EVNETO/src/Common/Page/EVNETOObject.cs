/*
 * EVNETOObjId names a drawing object by page node id and handle text, with value equality and a
 * "|"-joined text form. FromString parses that form back and picks the type by field count: 4 or 5
 * fields go to OptionItemId.ParseString, 2 fields give a plain id, and any other count gives null.
 * OptionItemId adds a standard and an item id as two more fields. ConvertToString and
 * ConvertToHandles wrap lists of these text forms in a JSON array of strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.Utility;
using Newtonsoft.Json;

namespace EVNETO.Common.Page
{
    public class EVNETOObjId
    {
        public EVNETOObjId(long pageNodeId, string handle)
        {
            PageNodeId = pageNodeId;
            Handle = handle;
        }

        public EVNETOObjId(long pageNodeId, ObjectId id)
        {
            PageNodeId = pageNodeId;
            // Only the handle's text form is stored, the same representation that the string
            // constructor takes.
            Handle = id.Handle.ToString();
        }

        /// <summary>
        /// The default values (-1 and an empty handle) make IsValid false.
        /// </summary>
        public EVNETOObjId()
        {
            PageNodeId = -1;
            Handle = string.Empty;
        }

        /// <summary>
        /// オブジェクトを保持するページのID
        /// </summary>
        public long PageNodeId { get; internal set; }

        /// <summary>
        /// オブジェクトのハンドル番号
        /// </summary>
        public string Handle { get; internal set; }

        /// <summary>
        /// Both fields are copied in place; a null source returns false and leaves this id
        /// unchanged, and a subclass's Standard and ItemId are not copied.
        /// </summary>
        public bool CopyFrom(EVNETOObjId src)
        {
            if (src == null)
            {
                return false;
            }

            PageNodeId = src.PageNodeId;
            Handle = src.Handle;

            return true;
        }

        public bool IsValid
        {
            get
            {
                // Only the shape is checked, not whether the object exists in the page.
                if (PageNodeId < 0 || string.IsNullOrEmpty(Handle))
                    return false;

                return true;
            }
        }


        /// <summary>
        /// 同じ情報かどうかを判定
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSameHandle(EVNETOObjId other)
        {
            // The typed overload is called directly, so unlike Equals(object) the runtime type is
            // not checked: a plain id and an OptionItemId with the same page and handle match.
            return Equals(other);
        }

        protected bool Equals(EVNETOObjId other)
        {
            if (ReferenceEquals(other, null)) return false;
            return PageNodeId == other.PageNodeId && string.Equals(Handle, other.Handle);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            else if (obj.GetType() != this.GetType())
            {
                return false;
            }

            // Through this path, two OptionItemIds with the same page and handle are equal even
            // when Standard or ItemId differ.
            return Equals((EVNETOObjId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses only the two fields that Equals compares, so equal ids always hash
                // alike.
                return (PageNodeId.GetHashCode()*397) ^ (Handle != null ? Handle.GetHashCode() : 0);
            }
        }

        public static bool operator ==(EVNETOObjId left, EVNETOObjId right)
        {
            // The static object.Equals returns true when both sides are null, false when one is
            // null, and otherwise calls the virtual override.
            return Equals(left, right);
        }

        public static bool operator !=(EVNETOObjId left, EVNETOObjId right)
        {
            return !Equals(left, right);
        }

        internal const string Separator = "|";

        public override string ToString()
        {
            var srcs = new List<string>();
            srcs.Add(PageNodeId.ToString());
            srcs.Add(Handle);

            // For example, page 12 with handle "2A" gives "12|2A".
            return string.Join(Separator, srcs);
        }

        public static EVNETOObjId FromString(string str)
        {
            if (string.IsNullOrWhiteSpace(str)) return null;
            var srcs = str.Split(Separator.ToCharArray());
            // The 4- and 5-field forms are tested first; FromString can therefore return an
            // OptionItemId.
            if (srcs.Length == 5 || srcs.Length == 4)
            {
                // OptionItemId
                return OptionItemId.ParseString(str);
            }

            if (srcs.Length != 2) return null;

            var pageNodeId = -1L;
            // A page id that does not parse, or is negative, rejects the whole string.
            if (!long.TryParse(srcs[0], out pageNodeId) || pageNodeId < 0)
                return null;

            return new EVNETOObjId(pageNodeId, srcs[1]);
        }

        public static string ConvertToString(IEnumerable<EVNETOObjId> ids)
        {
            var strs = ids.Select(x => x.ToString());
            // For example, two ids give ["12|2A","12|2B"].
            return JsonConvert.SerializeObject(strs, Formatting.None);
        }

        public static IEnumerable<EVNETOObjId> ConvertToHandles(string handles)
        {
            var srcs = JsonConvert.DeserializeObject<IEnumerable<string>>(handles);
            // Select is lazy, so each string is parsed when it is enumerated, and unparsable
            // entries become null elements instead of being dropped.
            return srcs.Select(x => FromString(x));
        }
    }

    public class OptionItemId : EVNETOObjId
    {
        public string Standard { get; set; }
        public long ItemId { get; set; }

        /// <summary>
        /// This constructor is protected and serves ParseString, which fills the fields one by one.
        /// </summary>
        protected OptionItemId()
        {
        }
        public OptionItemId(long pageNodeId, string handle, string standard, long itemId)
            : base(pageNodeId, handle)
        {
            Standard = standard;
            ItemId = itemId;
        }

        public OptionItemId(EVNETOObjId id, string standard, long itemId)
            : this(id.PageNodeId, id.Handle, standard, itemId)
        {
        }

        public override string ToString()
        {
            var srcs = new List<string>();
            srcs.Add(Standard);
            srcs.Add(ItemId.ToString());

            // This always writes four fields, for example "12|2A|S|7"; the five-field form is only
            // read, never written.
            return base.ToString() + Separator + string.Join(Separator, srcs);
        }

        public static OptionItemId ParseString(string str)
        {
            if (string.IsNullOrWhiteSpace(str)) return null;
            var srcs = str.Split(Separator.ToCharArray());

            if (srcs.Length != 5 && srcs.Length != 4)
                return null;

            var pageNodeId = -1L;
            if (!long.TryParse(srcs[0], out pageNodeId) || pageNodeId < 0)
                return null;

            var ret = new OptionItemId();
            ret.PageNodeId = pageNodeId;
            ret.Handle = srcs[1];
            ret.Standard = srcs[2];

            var itemId = -1L;
            // The fourth field must parse as a non-negative number even when a fifth field
            // follows.
            if (!long.TryParse(srcs[3], out itemId) || itemId < 0)
                return null;
            // With five fields, the fifth field becomes ItemId and the fourth is only validated;
            // for example, "12|2A|S|7|9" gives ItemId 9.
            if (srcs.Length >= 5)
            {
                var gentanId = -1L;
                if (!long.TryParse(srcs[4], out gentanId) || gentanId < 0)
                    return null;
                ret.ItemId = gentanId;
            }
            else
            {
                ret.ItemId = itemId;
            }

            return ret;
        }
    }
}
