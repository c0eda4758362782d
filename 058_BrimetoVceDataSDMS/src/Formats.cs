/*
 * Turns survey values into tagged text fields and writes a file as the plain sequence of its
 * records. Each field keeps a tag normalized to end in "=" and a typed value, and its GetString
 * override returns the tag followed by the formatted value, or only the tag when a numeric value
 * is NaN. The linear, angular, temperature and pressure fields hand formatting to the Record they
 * were built with. SDSMFile.Write then walks its Records array in order and lets each record write
 * itself.
 */
using System;
using System.Linq;
using System.Text;
using Brimeto.Vce.Units.Data;
using System.Globalization;
using Brimeto.Vce.UnitsManager;
using System.IO;

namespace Brimeto.Vce.Data.SDMS
{
    abstract class FieldBase
    {
        #region Tag
        private string m_tag;

        public abstract string GetString();

        public string Tag
        {
            get { return m_tag; }
            // The tag must not be null, since EndsWith is called on it; "HI" becomes "HI=", while
            // "HI=" is kept as is, so a tag never ends up with two equals signs.
            set 
            {
                m_tag = value;
                if (!m_tag.EndsWith(@"="))
                {
                    m_tag += @"=";
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the text with no separator or line break, so any spacing between fields has to
        /// come from the caller.
        /// </summary>
        public void Write(StreamWriter writer)
        {
            writer.Write(this.GetString());
        }

    }
    abstract class Field<T> : FieldBase
    {
        private T m_value;
        public T Value { get { return m_value; } set { m_value = value; } }

        public Field(string tag, T value)
        {
            this.Tag = tag;
            this.Value = value;
        }
    }

    class DateTimeField : Field<DateTime>
    {
        public enum dateType { full, date, dayYear, time };

        /// <summary>
        /// Defaults to date-only output, although the constructor always overwrites it with the
        /// given type.
        /// </summary>
        dateType m_type = dateType.date;

        public DateTimeField(string tag, DateTime value, dateType type)
            : base(tag, value)
        {
            m_type = type;
        }
        public override string GetString()
        {
            string buf = string.Empty;
            switch (m_type)
            {
                // The full and date formats use the current culture, so the "/" and ":" separators
                // follow its date and time separators.
                case dateType.full:
                    buf = string.Format(@"{0:yyyy/M/d:H:m:s:ff a}", this.Value);
                    break;
                case dateType.date:
                    buf = string.Format(@"{0:yyyy/M/d}", this.Value);
                    break;
                case dateType.dayYear:
                    // Day of year, then the two-digit year without padding: 1 March 2023 gives
                    // "60:23", and a date in 2005 gives the year part "5".
                    buf = string.Format(@"{0}:{1}", this.Value.DayOfYear, this.Value.Year % 100);
                    break;
                case dateType.time:
                    // The invariant culture keeps ":" as the separator whatever the current
                    // culture is.
                    buf = this.Value.ToString(@"H:m:s:ff", CultureInfo.InvariantCulture);
                    break;
                default:
                    break;
            }
            return Tag + buf;
        }
    }
    class StringField : Field<string>
    {
        public StringField(string tag, string value)
            : base(tag, value)
        {
        }

        public override string GetString()
        {
            return Tag + Value;
        }
    }

    class NumericField : Field<double>
    {
        private int Precision = 0;

        public NumericField(string tag, double value, int precision = 0)
            : base(tag, value)
        {
            Precision = precision;
        }

        public override string GetString()
        {
            // A NaN value leaves the field empty, so only "Tag=" is written.
            if (double.IsNaN(Value))
            {
                return Tag;
            }
            // Builds a fixed-point format string from the precision: with precision 2 the format
            // is "{0:F2}" and 3.14159 under tag "HI" gives "HI=3.14". The default precision of 0
            // rounds to a whole number, and the decimal separator follows the current culture.
            StringBuilder buf = new StringBuilder();
            buf.Append(@"{0:F");
            buf.Append(Precision.ToString());
            buf.Append("}");
            return Tag + string.Format(buf.ToString(), this.Value);
        }
    }

    class LinearField : Field<double>
    {
        Record m_record;

        public LinearField(string tag, double value, Record record)
            : base(tag, value)
        {
            m_record = record;
        }

        public override string GetString()
        {
            if (double.IsNaN(Value))
            {
                return Tag;
            }
            // The unit and precision used here come from the owning record, not from this field.
            return Tag + m_record.FormatLinear(this.Value);
        }
    }

    class AngularField : Field<double>
    {
        Record m_record;

        public AngularField(string tag, double value, Record record)
            : base(tag, value)
        {
            m_record = record;
        }

        public override string GetString()
        {
            if (double.IsNaN(Value))
            {
                return Tag;
            }
            return Tag + m_record.FormatAngular(this.Value);
        }
    }

    class TemperatureField : Field<double>
    {
        Record m_record;

        public TemperatureField(string tag, double value, Record record)
            : base(tag, value)
        {
            m_record = record;
        }

        public override string GetString()
        {
            if (double.IsNaN(Value))
            {
                return Tag;
            }
            return Tag + m_record.FormatTemperature(this.Value);
        }
    }

    class PressureField : Field<double>
    {
        Record m_record;

        public PressureField(string tag, double value, Record record)
            : base(tag, value)
        {
            m_record = record;
        }

        public override string GetString()
        {
            if (double.IsNaN(Value))
            {
                return Tag;
            }
            return Tag + m_record.FormatPressure(this.Value);
        }
    }

    class SDSMFile
    {
        #region Records
        Record[] m_records;

        public Record[] Records
        {
            get { return m_records; }
            set { m_records = value; }
        }

        #endregion

        public SDSMFile()
        {
        }

        /// <summary>
        /// Records must be set first, because a null array fails on Length. Records are written in
        /// array order with nothing added between them here.
        /// </summary>
        public void Write(StreamWriter writer)
        {
            Record[] records = this.Records;
            for (int i = 0; i < records.Length; i++)
            {
                records[i].Write(writer);
            }
        }
    }
}
