/*
 * Turns the two terminal-list strings of a catalog entry, one for the coil group and one for the
 * MS group, into a flat list of PinListItem objects. Each list is split on ';' and each part is
 * parsed by PinListItem.Parse. A 'P' or 'M' head item opens a new numbered group, and later items
 * are numbered within it. Coil items are added before MS items, and Items is not cleared between
 * calls, so a second call appends to the results of the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.PageObject;

namespace EVNETO.Common.PinList
{
    /// <summary>
    /// 端子台リストのパーサ
    /// </summary>
    public class PinListParser
    {
        /// <summary>
        /// リストのアイテム
        /// </summary>
        public List<PinListItem> Items
        {
            get;
            set;
        }

        public PinListParser()
        {
            Items = new List<PinListItem>();
        }

        /// <summary>
        /// パースを実行します。
        /// </summary>
        /// <param name="pinList1"> 端子台リスト1(コイル系統)</param>
        /// <param name="pinList2"> 端子台リスト2(MS系統)</param>
        /// <returns> エラーメッセージ</returns>
        public bool Parse(string pinList1, string pinList2, out string errMsg)
        {
            // Both strings must be non-null, since Length is read directly; an empty string skips
            // that group. When the MS list fails, the coil items already added stay in Items.
            errMsg = "";

            // コイル系統
            if (pinList1.Length > 0)
            {
                if (!this.InnerParse(pinList1, PinListItem.GroupType.Coil, out errMsg))
                {
                    return false;
                }
            }

            // MS系統
            if (pinList2.Length > 0)
            {
                if (!this.InnerParse(pinList2, PinListItem.GroupType.MS, out errMsg))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 本体のパースメソッド
        /// </summary>
        /// <param name="pinList"> 端子台リスト</param>
        /// <param name="groupType"> リスト系統</param>
        /// <returns> エラーメッセージ</returns>
        private bool InnerParse(string pinList, PinListItem.GroupType groupType, out string errMsg)
        {
            errMsg = "";
            int groupNo = 0;
            int index = 0;
            char firstTerminalType = (groupType == PinListItem.GroupType.Coil ? 'P' : 'M');

            // Example for coil: "P,1,2;A,3,4;C,5,6,7;P,8,9;" gives P as group 1 index 0, A as
            // index 1, C as index 2 plus its 'B' copy also at index 2, then the second P as group
            // 2 index 0; the empty part after the last ';' is skipped.
            string[] listArray = pinList.Split(';');
            for (int i = 0; i < listArray.Count(); ++i)
            {
                string item = listArray[i];
                if ((i == listArray.Count() - 1) && (item.Length == 0))
                {
                    // 文末が;である
                    break;
                }

                PinListItem pinListItem = new PinListItem();
                if (!pinListItem.Parse(item, groupType, out errMsg))
                {
                    // エラーが発生
                    return false;
                }

                // An empty first part also fails here, since it leaves TerminalType as the default
                // char.
                if (i == 0 && pinListItem.TerminalType != firstTerminalType)
                {
                    // 先頭のItemの端子種別がコイルならP(Power)、MSならM(Motion)でない
                    errMsg = "先頭の端子種別が" + firstTerminalType + "以外です。(" + pinList + ")";
                    return false;
                }
                if (pinListItem.TerminalType == firstTerminalType)
                {
                    groupNo++;
                    index = 0;
                }

                pinListItem.GroupNo = groupNo;
                pinListItem.Index = index;
                index++;
                Items.Add(pinListItem);

                // 3端子接点は疑似的に2つの端子台記号を作成する
                if (pinListItem.TerminalType == 'C')
                {
                    pinListItem.TerminalType2 = 'A';
                    PinListItem newItem = new PinListItem(pinListItem);
                    newItem.TerminalType2 = 'B';
                    Items.Add(newItem);
                }
            }

            return true;
        }
    }
}
