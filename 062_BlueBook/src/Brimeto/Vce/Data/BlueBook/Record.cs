/*
 * Models one output line as a one-character type code, then its fields' text, then a carriage
 * return. Subclasses add fields in write order, so the order of the Add calls fixes the column
 * layout. ProjectRecord starts with date fields set to the current time and takes the job name
 * from the project's file name; SetTimeSpan can later replace both dates by looking the fields up
 * by key. SessionHeaderRecord takes its start and end times from an RTKVector and fills the rest
 * with fixed placeholder text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.BlueBook
{
    internal class Record
    {
        public List<FieldBase> Fields { get; set; }

        public char Type { get; set; }

        public Record()
        {
            Fields = new List<FieldBase>();
        }

        public void Write(StreamWriter sw)
        {
            sw.Write(Type);
            foreach (FieldBase f in Fields)
            {
                f.Write(sw);
            }
            // Only '\r' ends a record; no line feed is written.
            sw.Write('\r');
        }

        protected FieldBase FindField(string key)
        {
            // Returns null for a missing key, which would make SetTimeSpan's casts yield null and
            // then throw on .Value.
            return Fields.FirstOrDefault(f => f.Key == key);
        }
    }

    internal class ProjectRecord : Record
    {
        public ProjectRecord(Project project)
        {
            Type = 'P';
            // StringField cuts to Length, so this writes only "Br", and "Imported" below becomes
            // "Im".
            Fields.Add(new StringField("Tool Job Name", "Brimeto Vision", 2));
            // End is added before Start, so the end date is written first.
            Fields.Add(new DateTimeField("End Date/Time", DateTime.Now, DateTimeField.dateType.date));
            Fields.Add(new DateTimeField("Start Date/Time", DateTime.Now, DateTimeField.dateType.date));
            // The directory and extension are stripped, and the name is padded or cut to 32
            // characters.
            Fields.Add(new StringField("Job Name", Path.GetFileNameWithoutExtension(project.FileName), 32));
            Fields.Add(new StringField("Quality", "Imported", 2));
        }

        /// <summary>
        /// Replaces the values in place, so the fields keep their positions.
        /// </summary>
        public void SetTimeSpan(DateTime start, DateTime end)
        {
            ((DateTimeField)FindField("Start Date/Time")).Value = start;
            ((DateTimeField)FindField("End Date/Time")).Value = end;
        }
    }

    internal class SessionHeaderRecord : Record
    {
        public SessionHeaderRecord(RTKVector statEntry)
        {
            Type = 'F';
            Fields.Add(new DateTimeField("Start Date/Time", statEntry.StartTimeUTC, DateTimeField.dateType.full));
            Fields.Add(new DateTimeField("End Date/Time", statEntry.EndTimeUTC, DateTimeField.dateType.full));
            // The value 6 with an integer width of 2 and no decimals writes " 6".
            Fields.Add(new NumericField("PDOP Mask", 6, 2, 0));
            // The first 8 characters are always "Brimeto ", so the version number itself is cut
            // off.
            Fields.Add(new StringField("Version", string.Format("Brimeto Vision {0}", SearchPath.GetProductVersion()), 8));
            Fields.Add(new StringField("Tape/Tripod Height", "Unknown", 11));
            Fields.Add(new StringField("Antenna", "Unknown", 14));
            Fields.Add(new StringField("Imported", "Unknown", 2));
            Fields.Add(new StringField("Description", "Unknown", 2));
            Fields.Add(new StringField("Serial Number", "Unknown", 2));
            Fields.Add(new StringField("Station", "Unknown", 2));
            // A length of 1 writes only "U".
            Fields.Add(new StringField("Antenna Height", "Unknown", 1));
            Fields.Add(new StringField("PDOP", "Unknown", 13));
            // The session date uses the current local time, in the culture's long date pattern.
            Fields.Add(new DateTimeField("Session Date", DateTime.Now, DateTimeField.dateType.date));
            Fields.Add(new StringField("RMS Mask", "Unknown", 13));
        }
    }
}
