/*
 * Models one entry of a terminal list, parsed from text such as "A,13,14" into a terminal-type
 * letter and its terminal numbers, tagged with a coil or MS group. Parse checks the letter against
 * the group and checks the number of terminals. The parser that calls it then assigns GroupNo,
 * Index and, for three-terminal 'C' entries, TerminalType2, and it copies the item with the copy
 * constructor to make a second entry. The text properties turn these fields into display strings,
 * and ContactType maps the group and letters to a contact kind.
 */
using System;
using System.Collections.Generic;
using EVNETO.PageObject;

namespace EVNETO.Common.PinList
{
    public class PinListItem
    {
        /// <summary>
        /// グループタイプ
        /// </summary>
        public enum GroupType
        {
            Coil = 0,
            MS   = 1,
        }

        /// <summary>
        /// グループタイプ
        /// </summary>
        public GroupType GroupTypeValue
        {
            get;
            private set;
        }

        /// <summary>
        /// グループ内での番号
        /// </summary>
        public int GroupNo
        {
            get;
            set;
        }

        /// <summary>
        /// グループ内でのインデックス
        /// </summary>
        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// 端子種別
        /// </summary>
        public char TerminalType
        {
            get;
            set;
        }

        /// <summary>
        /// 端子種別2
        /// </summary>
        public char TerminalType2
        {
            get;
            set;
        }

        /// <summary>
        /// 端子のリスト
        /// </summary>
        public List<string> Terminals
        {
            get;
            set;
        }

        /// <summary>
        /// 接点種別
        /// </summary>
        public ContactType ContactType
        {
            // The group decides the family of the result and the letters decide A or B, with 'A'
            // checked before 'B'. A 'C' item depends on TerminalType2, so a coil 'C' item with
            // TerminalType2 'A' yields SA_NO, while 'P', 'M' or an unset type yields NULL.
            get
            {
                if (this.GroupTypeValue == GroupType.Coil)
                {
                    if (this.TerminalType == 'A' || this.TerminalType2 == 'A')
                    {
                        return ContactType.SA_NO;
                    }
                    else if (this.TerminalType == 'B' || this.TerminalType2 == 'B')
                    {
                        return ContactType.SB_NC;
                    }
                }
                else
                {
                    if (this.TerminalType == 'A' || this.TerminalType2 == 'A')
                    {
                        return ContactType.XA_XNO;
                    }
                    else if (this.TerminalType == 'B' || this.TerminalType2 == 'B')
                    {
                        return ContactType.XB_XNC;
                    }
                }
                return ContactType.NULL;
            }
        }

        /// <summary>
        /// グループ種別の文字列表現を取得します。
        /// </summary>
        public string GroupTypeText
        {
            get
            {
                // The enum name is joined to the number, e.g. Coil with GroupNo 2 gives "Coil2"
                // and MS with 1 gives "MS1".
                return GroupTypeValue + GroupNo.ToString();
            }
        }

        /// <summary>
        /// グループ内での番号の文字列表現を取得します。
        /// </summary>
        public string IndexText
        {
            get
            {
                // The parser gives a group's head item Index 0, so that item shows a blank here.
                if (Index == 0)
                {
                    return "";
                }
                return Index.ToString();
            }
        }

        /// <summary>
        /// 端子種別の文字列表現を取得します。
        /// </summary>
        public string TerminalTypeText
        {
            get
            {
                if (TerminalType == 'P')
                {
                    return "コイル";
                }
                else if (TerminalType == 'M')
                {
                    return "MS";
                }
                else if (TerminalType == (char)0)
                {
                    return "";
                }
                else
                {
                    // The letter is followed by a suffix chosen by group, and 'C' also gets
                    // TerminalType2 in parentheses, e.g. 'C' in a coil group with TerminalType2
                    // 'B' ends in "(B)".
                    string type = TerminalType + (GroupTypeValue == GroupType.Coil ? "接点" : "補助接点");
                    if (TerminalType == 'C')
                    {
                        type += "(" + TerminalType2 + ")";
                    }
                    return type;
                }
            }
        }

        /// <summary>
        /// 端子の文字列表現を取得します。
        /// </summary>
        public string TerminalsText
        {
            get
            {
                return string.Join(",", Terminals);
            }
        }

        /// <summary>
        /// 接点種別の文字列表現を取得します。
        /// </summary>
        public string ContactText
        {
            get
            {
                return ContactType.ToTextNONC();
            }
        }

        /// <summary>
        /// 端子の実際の順序で表現した文字列表現を取得します。
        /// </summary>
        public string RealTerminalsText
        {
            get
            {
                // A 'C' item holds three terminals, which Parse enforces. With Terminals 11, 12,
                // 14 the 'A' half shows "12,11" and the 'B' half shows "14,11", so the first
                // terminal always comes last.
                if (TerminalType == 'C')
                {
                    if (TerminalType2 == 'A')
                    {
                        return Terminals[1] + "," + Terminals[0];
                    }
                    else
                    {
                        return Terminals[2] + "," + Terminals[0];
                    }
                }
                return TerminalsText;
            }
        }

        public PinListItem()
        {
            Terminals = new List<string>();
        }

        /// <summary>
        /// The copied terminals go into the new list created by this(), so the copy's list is
        /// separate from other's and changing one list does not change the other.
        /// </summary>
        public PinListItem(PinListItem other) : this()
        {
            GroupTypeValue = other.GroupTypeValue;
            TerminalType = other.TerminalType;
            TerminalType2 = other.TerminalType2;
            Terminals.AddRange(other.Terminals);
            GroupNo = other.GroupNo;
            Index = other.Index;
        }

        /// <summary>
        /// Example: "C,11,12,14" in a coil group sets TerminalType 'C' and appends 11, 12 and 14 to
        /// Terminals. The group is stored before any check, so it is set even when false is
        /// returned, and Terminals is appended to but never cleared.
        /// </summary>
        public bool Parse(string pinItem, GroupType groupType, out string errMsg)
        {
            errMsg = "";
            GroupTypeValue = groupType;
            if (pinItem == "")
            {
                // Empty text is accepted with no terminal type, leaving TerminalType as the
                // default char.
                return true; // 空白
            }
            string[] pinArray = pinItem.Split(',');
            for (int i = 0; i < pinArray.Length; ++i)
            {
                if (i == 0)
                {
                    if (pinArray[i].Length == 0)
                    {
                        // 端子種別が不足
                        errMsg = "端子種別が設定されていません。(" + pinItem + ")";
                        return false;
                    }
                    if (pinArray[i].Length > 1)
                    {
                        // 端子種別が不正
                        errMsg = "2文字以上の端子種別が設定されています。(" + pinItem + ")";
                        return false;
                    }
                    switch (pinArray[i][0])
                    {
                        // 'P' and 'M' are checked only against the group, so they accept any
                        // number of terminals, including none.
                        case 'P':
                            if (groupType == GroupType.MS)
                            {
                                errMsg = "MSの端子種別に'P'が設定されています。(" + pinItem + ")";
                                return false;
                            }
                            break;
                        case 'M':
                            if (groupType == GroupType.Coil)
                            {
                                errMsg = "コイルの端子種別に'M'が設定されています。(" + pinItem + ")";
                                return false;
                            }
                            break;
                        case 'A':
                        case 'B':
                            // The type token counts as one part, so two terminals make three
                            // comma-separated parts; 'C' below needs four.
                            if (pinArray.Length != 3)
                            {
                                errMsg = "端子番号の数が2以外です。(" + pinItem + ")";
                                return false;
                            }
                            break;
                        case 'C':
                            if (pinArray.Length != 4)
                            {
                                errMsg = "端子番号の数が3以外です。(" + pinItem + ")";
                                return false;
                            }
                            break;
                        default:
                            errMsg = "未知の端子種別が設定されています。(" + pinItem + ")";
                            return false;
                    }
                    TerminalType = pinArray[i][0];
                }
                else
                {
                    // Terminal tokens are stored as written, so an empty part, as in "A,,14",
                    // becomes an empty string.
                    Terminals.Add(pinArray[i]);
                }
            }
            return true;
        }
    }
}
