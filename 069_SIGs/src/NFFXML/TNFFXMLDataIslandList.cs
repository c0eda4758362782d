/*
 * Keeps a list of XML data islands that can be added from XML text and looked up by name.
 * AddDataIsland parses the text through NFFXMLDataIslandManager and appends the result, while
 * Locate scans the list in order.
 */
namespace NFFXML {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NFFXML.Units;
    using PAS_Str.Units;
    using Pas_DECL.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("NFFXML")]
    public class TNFFXMLDataIslandList : TObjectList {
        /// <summary>
        /// Casts with as, so an item that is not a TNFFXMLDataIsland reads as null.
        /// </summary>
        internal TNFFXMLDataIsland GetIslandAt(int index) {
            TNFFXMLDataIsland island = base.Get(index) as TNFFXMLDataIsland;
            return island;
        }

        internal void SetIslandAt(int index, [In] TNFFXMLDataIsland island) {
            base.Put(index, island);
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TNFFXMLDataIsland this[int Index] {
            get {
                TNFFXMLDataIsland island = this.GetIslandAt(Index);
                return island;
            }
            [param: In]
            set {
                this.SetIslandAt(Index, value);
            }
        }

        /// <summary>
        /// A null result from ReadDataIsland is reported through AssertFailed before the add.
        /// </summary>
        public void AddDataIsland([In] string XML) {
            TNFFXMLDataIsland island = NFFXML.NFFXMLDataIslandManager.ReadDataIsland(XML);
            if (island == null) {
                Borland.Delphi.Units.System.AssertFailed("Failed to read data island", "C:\\Dev v7.6-CYRAREX\\svo\\nffxml.pas", 518);
            }
            this.Add(island);
        }

        /// <summary>
        /// Returns the first island whose Name compares equal to Name under
        /// ANSICompareTextStringSort, or null when none matches or the list is empty.
        /// </summary>
        public TNFFXMLDataIsland Locate([In] string Name) {
            TNFFXMLDataIsland found = null;
            int last = this.Count - 1;
            for (int index = 0; index <= last; index++) {
                if (PAS_Str.ANSICompareTextStringSort(Name, this[index].Name()) == 0) {
                    found = this[index];
                    break;
                }
            }
            return found;
        }

        public TNFFXMLDataIslandList() {
        }

        /// <summary>
        /// AOwnsObjects is passed through to the base TObjectList.
        /// </summary>
        public TNFFXMLDataIslandList(bool AOwnsObjects) : 
                base(AOwnsObjects) {
        }
    }
}
