using System.Collections.Generic;

namespace EVNETO.PageObject
{
    /// <summary>
    /// The symbols of one device: those sharing a tag and a location number, across the pages.
    /// </summary>
    public class PageSymbolDeviceGroup
    {
        private readonly List<PageSymbolRecord> _records;

        public PageSymbolDeviceGroup(IEnumerable<PageSymbolRecord> records, string tag, string locationNo)
        {
            _records = new List<PageSymbolRecord>(records);
            Tag = tag;
            LocationNo = locationNo;
        }

        public string Tag { get; }
        public string LocationNo { get; }
        public int Count => _records.Count;

        public IEnumerable<PageSymbolRecord> GetRecords()
        {
            return _records;
        }

        /// <summary>The device's name as shown in messages: "tag" or "location-tag".</summary>
        public string GetGroupLabel()
        {
            return string.IsNullOrEmpty(LocationNo) ? Tag : LocationNo + "-" + Tag;
        }
    }
}
