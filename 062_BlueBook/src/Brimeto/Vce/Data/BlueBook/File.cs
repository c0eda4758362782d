/*
 * Turns typed values into the text of a record. FieldBase holds a key and a length and writes
 * whatever its GetString override produces. Field<T> adds a typed value, and its three subclasses
 * format dates, fixed-width strings and right-aligned numbers. BlueBookFile writes its records in
 * array order, and no separator is written between fields.
 */
using System;
using System.IO;
using System.Globalization;

namespace Brimeto.Vce.Data.BlueBook
{
    internal abstract class FieldBase
    {
        /// <summary>
        /// The returned text is written as is, with no padding or delimiter added.
        /// </summary>
        public abstract string GetString();

        /// <summary>
        /// Only StringField reads Length; fields built without a length leave it at 0.
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// Key is used only by Record.FindField for lookup and is never written.
        /// </summary>
        public string Key { get; set; }

        public void Write(StreamWriter sw)
        {
            sw.Write(GetString());
        }
    }

    internal abstract class Field<T> : FieldBase
    {
        public T Value { get; set; }

        public Field(string key, T value)
        {
            Key = key;
            Value = value;
        }

        public Field(string key, T value, int length)
        {
            Key = key;
            Length = length;
            Value = value;
        }
    }

    internal class DateTimeField : Field<DateTime>
    {
        public enum dateType
        {
            full = 0,
            date = 1,
            dayYear = 2,
            TimeOnly = 3
        };

        dateType dType;

        public DateTimeField(string key, DateTime value, dateType type) : base(key, value)
        {
            dType = type;
        }

        public override string GetString()
        {
            string ret = string.Empty;

            switch (dType) {
                case dateType.full: {
                    // "R" gives the culture-invariant RFC1123 pattern, while "D" below gives the
                    // current culture's long date pattern, so that text varies with the machine.
                    ret = string.Format("{0:R}", Value);
                    break;
                }
                case dateType.date: {
                    ret = string.Format("{0:D}", Value);
                    break;
                }
                case dateType.dayYear: {
                    // Year - (Year / 10) * 10 uses integer division to keep the last digit of the
                    // year, so day 45 of a year ending in 7 gives "45,7".
                    ret = string.Format("{0},{1}", Value.DayOfYear, Value.Year - ((Value.Year / 10) * 10));
                    break;
                }
                case dateType.TimeOnly: {
                    // A 24-hour time with no separator, so 21:05 gives "2105".
                    ret = string.Format("{0:HHmm}", Value);
                    break;
                }
            }
            // Any other dType value returns an empty string.
            return ret;
        }

    }

    internal class StringField : Field<string>
    {
        public StringField(string key, string value, int length) : base(key, value, length) { return; }

        public override string GetString()
        {
            // Pads with spaces and cuts longer values, so the output is always exactly Length
            // characters; a null Value throws.
            return Value.PadRight(Length).Substring(0, Length);
        }
    }

    internal class NumericField : Field<double>
    {
        /// <summary>
        /// PrecisionLength is the total width of the integer digits plus the decimals, and
        /// Precision is the number of decimals; no decimal point is written.
        /// </summary>
        private int PrecisionLength, Precision;

        public NumericField(string key, double value, int intLength, int precision) : base(key, value) { PrecisionLength = intLength; Precision = precision; }

        public override string GetString()
        {
            double fract;
            string str = string.Empty;

            if (Double.IsNaN(Value))
            {
                // NaN always gives five spaces, whatever widths were set.
                return str.PadRight(5);
            }

            // With PrecisionLength 5 and Precision 2, the integer part gets 3 columns.
            int intLength = PrecisionLength - Precision;

            // The cast truncates toward zero, so -0.5 becomes "0" and the sign is lost; the check
            // below puts it back.
            str = Convert.ToString((int)Value);

            if (Value < 0)
            {
                if (str == "0")
                    str = "-" + str;
            }

            // PadLeft never truncates, so a wider integer part overflows its columns.
            str = str.PadLeft(intLength);

            if (Precision > 0)
            {
                var frac = "0";

                // For 3.456 with Precision 2: Round gives 3.46, fract is about 0.46, the text
                // becomes "4600" and then "46", so with width 5 the result is "  346". Only four
                // decimals are formatted, so a Precision above 4 is filled with zeros.
                fract = Math.Abs(Math.Round(Value, Precision) - Math.Truncate(Value));

                if (fract != 0.0)
                {
                    // The invariant culture makes the separator a '.', which Substring(1) then
                    // drops.
                    frac = fract.ToString(".0000", CultureInfo.InvariantCulture).Substring(1);
                }
                frac = frac.PadRight(Precision, '0').Substring(0, Precision);
                str += frac;
            }

            return str;
        }
    }

    internal class BlueBookFile
    {
        private Record[] records;

        public Record[] Records
        {
            get { return records; }
            set { records = value; }
        }

        public BlueBookFile()
        {
            return;
        }

        public void Write(StreamWriter sw)
        {
            // Records starts out null, so it must be set before Write is called.
            foreach (Record r in Records)
            {
                r.Write(sw);
            }
        }
    }
}
