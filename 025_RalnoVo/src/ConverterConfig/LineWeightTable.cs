/*
 * Reads a comma-separated line weight table into a list of items, each row holding five text
 * fields. Load opens the file, skips lines that start with a semicolon and passes every other line
 * to AddItem. AddItem keeps only the rows that LineWeightTableItem marks as valid. The values stay
 * strings and are not parsed as numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoVo.ConverterConfig
{
    // 線幅テーブルクラス
    public class LineWeightTable : List<LineWeightTableItem>
    {
        /// <summary>
        /// Returns an empty table, not null, when the path is null or empty or names no existing
        /// file.
        /// </summary>
        public static LineWeightTable Load(string configPath)
        {
            var ret = new LineWeightTable();
            if (string.IsNullOrEmpty(configPath)) return ret;
            if (!File.Exists(configPath)) return ret;

            using (var sr = new StreamReader(configPath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // コメント行はスルー
                    if (line.StartsWith(";")) continue;
                    // Blank lines and malformed rows are dropped by AddItem without any error.
                    ret.AddItem(line);
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns true only when the row was valid and added to the table.
        /// </summary>
        public bool AddItem(string configText)
        {
            var item = new LineWeightTableItem(configText);
            if (item.IsValid)
            {
                this.Add(item);
                return true;
            }
            return false;
        }
    }
    // 線幅テーブルのアイテムクラス
    public class LineWeightTableItem
    {
        public string LineWeight { get; set; }
        public string Minimum { get; set; }
        public string Maximum { get; set; }
        public string Output { get; set; }
        public string Display { get; set; }
        public bool IsValid { get; set; }
        public LineWeightTableItem(string configText)
        {
            // デフォルトは無効
            this.IsValid = false;

            // "線幅,最小値,最大値,出力値,リスト表示値"
            if (string.IsNullOrEmpty(configText)) return;
            var splited = configText.Split(',');
            // A row needs five or more fields, and fields after the fifth are ignored.
            // "0.13,0,0.15,1,Thin" is valid, while "a,b,c,d" is not.
            if (splited.Length > 4)
            {
                this.IsValid = true;
                for (int i = 0; i < 5; i++)
                {
                    var str = splited[i].Trim();
                    // An empty or whitespace-only field marks the row invalid and stops the loop.
                    // Fields read before it stay assigned.
                    if (string.IsNullOrEmpty(str))
                    {
                        this.IsValid = false;
                        break;
                    }
                    switch (i)
                    {
                        case 0:
                            this.LineWeight = str;
                            break;
                        case 1:
                            this.Minimum = str;
                            break;
                        case 2:
                            this.Maximum = str;
                            break;
                        case 3:
                            this.Output = str;
                            break;
                        case 4:
                            this.Display = str;
                            break;
                    }
                }
            }
        }
    }
}
