/*
 * Builds the set of block attributes for a contact table dialog. The grid lists five general
 * attributes, each check box starting from whether that tag already exists, and two radio buttons
 * switch between a coil panel and an MS panel and reload the grid. On insert, btnInsert_Click
 * turns the grid rows into insert or hide entries, scans ExistTags for the highest two-digit
 * numbers already used, then calls InsertSetten, InsertCSetten and InsertCoil. Those add numbered
 * tags to InsertAtts, so new numbers continue after existing ones. InsertAtts is keyed by tag, and
 * the insert button's DialogResult closes a modally shown dialog with OK after the handler runs.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public partial class FormCreateSettenForm : FormBase
    {
        /// <summary>
        /// Suffixes placed after the two-digit number: T and C name the terminal tags, and XREF
        /// names the cross-reference tag, whose prompt uses Prompt_Xref instead.
        /// </summary>
        private const string Suffix_T = "T";
        private const string Suffix_C = "C";
        private const string Suffix_Xref = "XREF";
        private const string Prompt_Xref = "クロスリファレンス";
        /// <summary>
        /// 挿入/追加する属性
        /// </summary>
        public Dictionary<string, AttributeField> InsertAtts = new();
        /// <summary>
        /// 図面上の属性
        /// </summary>
        public List<string> ExistTags = new();

        public FormCreateSettenForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's list as ExistTags; every existence check and number scan below reads
        /// it.
        /// </summary>
        public FormCreateSettenForm(List<string> existTags)
        {
            InitializeComponent();
            this.ExistTags = existTags;
            gridSetten.FillColumns(0);
        }

        private void FormCreateSettenForm_Load(object sender, EventArgs e)
        {
            // Checking rdbCoil unchecks rdbMS, which the designer set checked. That raises
            // rdbMS.CheckedChanged, so rdb_CheckedChanged shows the coil panel and loads the grid
            // rows.
            this.rdbCoil.Checked = true;
        }

        /// <summary>
        /// 挿入時
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            //有効なもののみを追加対象にする
            foreach (DataGridViewRow row in gridSetten.Rows)
            {
                // Four cases per row: checked and new adds a visible insert entry, checked and
                // existing is skipped, unchecked and existing adds an entry with IsInsert false,
                // and unchecked and new adds nothing.
                if (IsCheckOn(row, this.ClmInsert.Name))
                {
                    //挿入対象にチェックが入っている

                    //既にIDに挿入済みの場合は
                    if (ExistTags.Contains(row.Cells[this.ClmTag.Name].Value.ToString()))
                    {
                        // The tag is already on the drawing, so there is nothing to add for it.
                        continue;
                    }
                    //挿入内容に設定する
                    AttributeField tmpField = new AttributeField
                    {
                        Tag = row.Cells[this.ClmTag.Name].Value.ToString(),
                        Prompt = row.Cells[this.ClmPrompt.Name].Value.ToString(),
                        IsInsert = true,
                        IsDisplay = true
                    };
                    // Keyed by tag, so a repeated tag replaces the earlier entry instead of
                    // throwing.
                    InsertAtts[tmpField.Tag] = tmpField;
                }
                else
                {
                    //挿入対象にチェックが入っていない

                    //挿入済みの場合は、見えない設定
                    if (ExistTags.Contains(row.Cells[this.ClmTag.Name].Value.ToString()))
                    {
                        // Only Tag and IsInsert are set; this entry marks an existing attribute
                        // the user unchecked.
                        AttributeField tmpField = new AttributeField
                        {
                            Tag = row.Cells[this.ClmTag.Name].Value.ToString(),
                            IsInsert = false,
                        };
                        InsertAtts[tmpField.Tag] = tmpField;
                    }
                }
            }

            //現在の最大値を見る
            int maxHyoji = 0, maxGouki = 0, maxSettenNo = 0;

            // Terminal tags carry a mode-specific prefix, so only numbers of the selected kind
            // count toward the terminal sequence.
            string prefix = this.rdbCoil.Checked ? "COIL_TERM" : "MS_TERM";
            if(ExistTags.Count > 0)
            {
                //既に属性が存在する場合は
                System.Func<string , int, int, int> getMax = (tag, start, exist) =>
                {
                    // Reads exactly two characters at start as the number. A tag too short or with
                    // non-digits there leaves the running maximum unchanged: getMax("SA03T", 2, 1)
                    // returns 3, while getMax("SA", 2, 1) returns 1.
                    if (tag.Length < start + 2 || !int.TryParse(tag.Substring(start, 2), out int tagInt))
                    {
                        return exist;
                    }
                    return tagInt > exist ? tagInt : exist;
                };

                foreach(string tag in ExistTags)
                { 
                    // S and X tags share one counter read from index 2, after the two letters, so
                    // the A, B and C contacts of both kinds draw from one numbering sequence.
                    if(tag.StartsWith("S") || tag.StartsWith("X"))
                    {
                        maxHyoji = getMax(tag, 2, maxHyoji);
                    }
                    else if (tag.StartsWith("N01T"))
                    {
                        maxGouki = getMax(tag, "N01T".Length, maxGouki);
                    }
                    else
                    {
                        if(tag.StartsWith(prefix))
                        {
                            // In coil mode COIL_TERM05 is read right after the nine-character
                            // prefix, giving 5.
                            maxSettenNo = getMax(tag, prefix.Length, maxSettenNo);
                        }
                    }
                }
            }

            //表示属性
            maxHyoji += this.InsertSetten("S", "A", this.numA.Value, maxHyoji + 1);
            // Each call returns its count, so the next group starts after the last number used.
            // With an existing maximum of 2, numA 2 and numB 1 give SA03 and SA04, then SB05.
            maxHyoji += this.InsertSetten("S", "B", this.numB.Value, maxHyoji + 1);
            maxHyoji += this.InsertCSetten("S", this.numC.Value, maxHyoji + 1);

            // The X counts from pnlMS are read even in coil mode, as the coil-panel counts are in
            // MS mode; only the terminal count depends on the selected mode.
            maxHyoji += this.InsertSetten("X", "A", this.numXA.Value, maxHyoji + 1);
            maxHyoji += this.InsertSetten("X", "B", this.numXB.Value, maxHyoji + 1);
            maxHyoji += this.InsertCSetten("X", this.numXC.Value, maxHyoji + 1);


            //機器内配線
            this.InsertCoil(prefix,
                this.rdbCoil.Checked ? this.numCoil.Value : this.numMS.Value, maxSettenNo + 1);
        }

        /// <summary>
        /// 接点へ属性を挿入
        /// </summary>
        /// <param name="hojo">補助記号接頭語</param>
        /// <param name="pref">接頭語</param>
        /// <param name="count">挿入数</param>
        /// <param name="insertIndex">挿入開始位置</param>
        private int InsertSetten(string hojo, string pref, decimal count, int insertIndex)
        {
            // A count of zero adds nothing and returns 0, leaving the caller's counter unchanged.
            if (count == 0)
            {
                return 0;
            }

            // Each number adds three tags; for hojo S, pref A and i 3 they are SA03T, SA03C and
            // SA03XREF.
            for (int i = insertIndex; i < insertIndex + count; i++)
            {
                //1始まりの連番(2桁)に整形
                string index = string.Format("{0:D2}", i);

                AttributeField tmpField = new AttributeField
                {
                    Tag = string.Format("{0}{1}{2}{3}", hojo, pref, index, Suffix_T),
                    Prompt = string.Format("{0}{1}{2}{3}", hojo, pref, index, Suffix_T),
                    IsInsert = true,
                    IsDisplay = true
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                    Tag = string.Format("{0}{1}{2}{3}", hojo, pref, index, Suffix_C),
                    Prompt = string.Format("{0}{1}{2}{3}", hojo, pref, index, Suffix_C),
                    IsInsert = true,
                    IsDisplay = true
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                    Tag = string.Format("{0}{1}{2}{3}", hojo, pref, index, Suffix_Xref),
                    Prompt = string.Format("{0}{1}{2}{3}", hojo, pref, index, Prompt_Xref),
                    IsInsert = true,
                    IsDisplay = true
                };
                InsertAtts[tmpField.Tag] = tmpField;
            }
            // The caller adds this to its running maximum to place the next group.
            return (int)count;
        }

        /// <summary>
        /// 接点(c接点)へ属性を挿入
        /// </summary>
        /// <param name="hojo">補助記号接頭語</param>
        /// <param name="count">挿入数</param>
        /// <param name="insertIndex">挿入開始位置</param>
        private int InsertCSetten(string hojo, decimal count, int insertIndex)
        {
            if (count == 0)
            {
                return 0;
            }

            // Each number adds five tags. For hojo X and i 5 they are XA05T, XB05T, XC05C,
            // XA05XREF and XB05XREF, with one index shared by the A, B and C parts.
            for (int i = insertIndex; i < insertIndex + count; i++)
            {
                //1始まりの連番(2桁)に整形
                string index = string.Format("{0:D2}", i);

                AttributeField tmpField = new AttributeField
                {
                    Tag = string.Format("{0}A{1}{2}", hojo, index, Suffix_T),
                    Prompt = string.Format("{0}A{1}{2}", hojo, index, Suffix_T),
                    IsInsert = true,
                    IsDisplay = true,
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                     Tag = string.Format("{0}B{1}{2}", hojo, index, Suffix_T),
                     Prompt = string.Format("{0}B{1}{2}", hojo, index, Suffix_T),
                     IsInsert = true,
                     IsDisplay = true,
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                     Tag = string.Format("{0}C{1}{2}", hojo, index, Suffix_C),
                     Prompt = string.Format("{0}C{1}{2}", hojo, index, Suffix_C),
                     IsInsert = true,
                     IsDisplay = true,
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                    Tag = string.Format("{0}A{1}{2}", hojo, index, Suffix_Xref),
                    Prompt = string.Format("{0}A{1}{2}", hojo, index, Prompt_Xref),
                    IsInsert = true,
                    IsDisplay = true,
                };
                InsertAtts[tmpField.Tag] = tmpField;

                tmpField = new AttributeField
                {
                    Tag = string.Format("{0}B{1}{2}", hojo, index, Suffix_Xref),
                    Prompt = string.Format("{0}B{1}{2}", hojo, index, Prompt_Xref),
                    IsInsert = true,
                    IsDisplay = true,
                };
                InsertAtts[tmpField.Tag] = tmpField;
            }
            return (int)count;
        }

        /// <summary>
        /// 機器内配線へ属性を挿入
        /// </summary>
        /// <param name="termAttr">(コイル/MS)端子属性</param>
        /// <param name="count">挿入数</param>
        /// <param name="insertIndex">挿入開始位置</param>
        private void InsertCoil(string termAttr, decimal count, int insertIndex)
        {
            // A zero count returns before the cross-reference step as well, so no COIL_XREF or
            // MS_XREF entry is added then.
            if (count == 0)
            {
                return;
            }

            //端子番号
            for (int i = insertIndex; i < insertIndex + count; i++)
            {
                //1始まりの連番(2桁)に整形
                string index = string.Format("{0:D2}", i);

                // For termAttr COIL_TERM and i 1 the tag is COIL_TERM01, and the prompt is the
                // text 端子番号 followed by 01.
                AttributeField tmpField = new AttributeField
                {
                    Tag = string.Format("{0}{1}", termAttr, index),
                    Prompt = string.Format("{0}{1}", "端子番号", index),
                    IsInsert = true,
                    IsDisplay = true
                };
                InsertAtts[tmpField.Tag] = tmpField;
            }

            //クロスリファレンス
            string xrefAttr = (this.rdbCoil.Checked ? "COIL_" : "MS_") + Suffix_Xref;
            // The single cross-reference tag for the mode is added only when the drawing lacks it,
            // unlike the numbered tags above.
            if (ExistTags.Contains(xrefAttr))
            {
                //既存の属性 - 何もなしでいい
                return;
            }
            
            AttributeField tmpAttr = new AttributeField
            {
                Tag = xrefAttr,
                Prompt = string.Format("{0}", Prompt_Xref),
                IsInsert = true,
                IsDisplay = true
            };
            InsertAtts[tmpAttr.Tag] = tmpAttr;
        }

        /// <summary>
        /// Wired only to rdbMS, but it runs on every switch, since checking either button unchecks
        /// the other. It clears and refills the grid each time, resetting each check mark to
        /// whether that tag already exists.
        /// </summary>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlCoil.Visible = this.rdbCoil.Checked;
            this.pnlMS.Visible = this.rdbMS.Checked;

            this.gridSetten.Rows.Clear();
            this.gridSetten.Rows.Add(ExistTags.Contains("TAG"), "TAG", "器具番号");
            this.gridSetten.Rows.Add(ExistTags.Contains("LOCATION"), "LOCATION", "ロケーション");
            this.gridSetten.Rows.Add(ExistTags.Contains("MAKER"), "MAKER", "製造元");
            this.gridSetten.Rows.Add(ExistTags.Contains("CATALOGNO"), "CATALOGNO", "型番");
            // The fifth row depends on mode: MODEL for coil, MODEL2 for MS.
            if(this.rdbCoil.Checked) 
            {
                this.gridSetten.Rows.Add(ExistTags.Contains("MODEL"), "MODEL", "型式");
            }
            else
            {
                this.gridSetten.Rows.Add(ExistTags.Contains("MODEL2"), "MODEL2", "型式2");
            }
        }

        private void gridSetten_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any cell of a row flips that row's check value, the read-only text cells
            // included. The bool cast relies on the rows having been added with bool values in
            // rdb_CheckedChanged.
            this.gridSetten.CurrentRow.Cells[this.ClmInsert.Name].Value = !(bool)this.gridSetten.CurrentRow.Cells[this.ClmInsert.Name].Value;
        }
    }
}
