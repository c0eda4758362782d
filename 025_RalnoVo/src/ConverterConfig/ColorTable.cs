/*
 * Maps color numbers to RGB values and defines three fixed nine-entry palettes. An entry comes
 * either from numeric arguments, which accept only color numbers 1 through 9, or from a
 * comma-separated text line whose first four fields are read as number, red, green and blue. Each
 * entry records in IsValid whether it was built. AddItem appends only valid entries.
 */
using System;
using System.Collections.Generic;

namespace RalnoVo.ConverterConfig
{
    public class ColorTableItem
    {
        /// <summary>
        /// Holds a label made of a fixed prefix followed by the number, not the number itself, so
        /// color 3 becomes the prefix plus "3".
        /// </summary>
        public string ColorNo { get; set; }
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        public bool IsValid { get; set; }
        public ColorTableItem(int colorNo, int red, int green, int blue)
        {
            IsValid = false;
            // An out-of-range number such as 0 or 10 leaves every property at its default and
            // IsValid false.
            if (1 <= colorNo && colorNo <= 9)
            {
                IsValid = true;
                ColorNo = "色番号 " + colorNo;
                this.Red = red;
                this.Green = green;
                this.Blue = blue;
            }
        }
        /// <summary>
        /// Parses text like "3, 0, 255, 0" into color 3 with RGB (0, 255, 0). Each field is
        /// trimmed, and fields after the fourth are ignored.
        /// </summary>
        public ColorTableItem(string configText)
        {
            IsValid = false;
            if (string.IsNullOrEmpty(configText)) return;
            var values = configText.Split(',');
            // Fewer than four fields, as in "3,0,255", leave the entry invalid with no property
            // assigned.
            if (values.Length > 3)
            {
                IsValid = true;
                for (int i = 0; i < 4; i++)
                {
                    var value = values[i].Trim();
                    // When a field is blank or not an integer, parsing stops and IsValid is reset
                    // to false. Properties already taken from earlier fields keep their values.
                    if (string.IsNullOrEmpty(value))
                    {
                        IsValid = false;
                        return;
                    }
                    int intValue;
                    if (!int.TryParse(value, out intValue))
                    {
                        IsValid = false;
                        return;
                    }
                    switch (i)
                    {
                        case 0:
                            ColorNo = "色番号 " + intValue;
                            break;
                        case 1:
                            Red = intValue;
                            break;
                        case 2:
                            Green = intValue;
                            break;
                        case 3:
                            Blue = intValue;
                            break;
                    }
                }
            }
        }

    }
    public class ColorTable : List<ColorTableItem>
    {
        static public readonly ColorTable JwWhite = new ColorTable()
        {
            new ColorTableItem(1, 0, 192, 192),
            new ColorTableItem(2, 0, 0, 0),
            new ColorTableItem(3, 0, 192, 0),
            new ColorTableItem(4, 192, 192, 0),
            new ColorTableItem(5, 192, 0, 192),
            new ColorTableItem(6, 0, 0, 255),
            new ColorTableItem(7, 0, 128, 128),
            new ColorTableItem(8, 255, 0, 128),
            new ColorTableItem(9, 192, 192, 192)            
        };
        static public readonly ColorTable JwBlack = new ColorTable()
        {
            new ColorTableItem(1, 0, 255, 255),
            new ColorTableItem(2, 255, 255, 255),
            new ColorTableItem(3, 0, 255, 0),
            new ColorTableItem(4, 255, 255, 0),
            new ColorTableItem(5, 192, 0, 192),
            new ColorTableItem(6, 32, 32, 255),
            new ColorTableItem(7, 0, 128, 128),
            new ColorTableItem(8, 160, 0, 0),
            new ColorTableItem(9, 128, 128, 128)
        };
        static public readonly ColorTable JwDwg = new ColorTable()
        {
            new ColorTableItem(1, 255, 0, 0),
            new ColorTableItem(2, 255, 255, 0),
            new ColorTableItem(3, 0, 255, 0),
            new ColorTableItem(4, 0, 255, 255),
            new ColorTableItem(5, 0, 0, 255),
            new ColorTableItem(6, 255, 0, 255),
            new ColorTableItem(7, 255, 255, 255),
            new ColorTableItem(8, 128, 128, 128),
            new ColorTableItem(9, 192, 192, 192)
        };
        /// <summary>
        /// Returns false and leaves the table unchanged when the numeric constructor rejects the
        /// color number, e.g. AddItem(10, 0, 0, 0).
        /// </summary>
        public bool AddItem(int colorNo, int red, int green, int blue)
        {
            var item = new ColorTableItem(colorNo, red, green, blue);
            if (item.IsValid)
            {
                this.Add(item);
                return true;
            }
            return false;
        }
    }
}
