/*
 * Parses a pin specification into two ordered lists of pin pairs, NO for type A and NC for type B.
 * Units are separated by ';' and each unit is "type,pin1,pin2"; for example, "A,1,2;b,3,4" gives
 * NO (1,2) and NC (3,4). Malformed units are logged and skipped. PinListAccessor walks both lists
 * with separate cursors and returns null once a list is used up.
 */
using EVNETO.Common.EVNETOApp;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.PageObject
{
    public class PinList
    {
        private const char SeparatorList = ';';
        private const char SeparatorPin = ',';

        /// <summary>
        /// Parse returns this same empty instance for every blank input; its Text is the empty
        /// string.
        /// </summary>
        private static readonly PinList NullObject = new PinList();

        public class PinUnit
        {
            public string Pin1 { get; set; }
            public string Pin2 { get; set; }

            public override string ToString()
            {
                return string.Format("PinUnit[{0},{1}]", Pin1, Pin2);
            }
        }

        public class PinListAccessor
        {
            private readonly PinList _pinList; 

            /// <summary>
            /// Each cursor advances on every call, even past the end, so every call after the last
            /// unit returns null.
            /// </summary>
            private int _noIndex; 
            private int _ncIndex;

            internal PinListAccessor(PinList pinList)
            {
                _pinList = pinList;
                _noIndex = 0;
                _ncIndex = 0;
            }

            public PinUnit GetNOUnit()
            {
                // The post-increment makes the first call return index 0.
                return _pinList.GetNOUnit(_noIndex++);
            }

            public PinUnit GetNCUnit()
            {
                return _pinList.GetNCUnit(_ncIndex++);
            }
        }

        public IEnumerable<PinUnit> NOList { get; private set; } 

        public IEnumerable<PinUnit> NCList { get; private set; } 
        
        public string Text { get; private set; }
        
        internal PinList()
        {
            NOList = new List<PinUnit>();
            NCList = new List<PinUnit>();
            Text = "";
        }

        public bool IsEmpty()
        {
            return NOList.Count() == 0 && NCList.Count() == 0;
        }

        public PinUnit GetNOUnit(int index)
        {
            // Only the upper bound is checked; a negative index reaches ElementAt, which throws.
            if (index >= NOList.Count())
                return null;

            return NOList.ElementAt(index);
        }

        public PinUnit GetNCUnit(int index)
        {
            if (index >= NCList.Count())
                return null;

            return NCList.ElementAt(index);
        }

        public static PinList Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return NullObject;

            var NOlist = new List<PinUnit>();
            var NClist = new List<PinUnit>();

            var units = text.Split(SeparatorList);
            foreach (var unit in units)
            {
                // Empty segments, such as after a trailing ';', are skipped silently without a
                // warning.
                if (string.IsNullOrWhiteSpace(unit))
                    continue;

                var pins = unit.Split(SeparatorPin);
                // Units with fewer than three parts are logged and dropped. Parts beyond the third
                // are ignored, so "A,1,2,9" gives (1,2).
                if (pins.Count() < 3)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("PinList書式エラー : {0} in {1}", unit, text);
                    continue;
                }

                // The type is trimmed and uppercased, so " a " counts as A; pin names are trimmed
                // but keep their case.
                var type = pins[0].Trim().ToUpper();
                var value = new PinUnit {Pin1 = pins[1].Trim(), Pin2 = pins[2].Trim()};

                switch (type)
                {
                    case "A":
                        NOlist.Add(value);
                        break;
                    case "B":
                        NClist.Add(value);
                        break;
                    default:
                        SystemManager.Instance.LOGGER.WarnFormat("PinList書式エラー（不明な種別） : {0} in {1}", unit, text);
                        break;
                }
            }

            // Text keeps the full input even when units were dropped. Input whose units all fail
            // gives a new empty PinList, not the shared NullObject.
            return new PinList {NOList = NOlist, NCList = NClist, Text = text};
        }
    }
}
