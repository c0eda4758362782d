/*
 * Holds the cable drawing's layout settings and keeps them in CableShapeSettings.xml under the
 * application data folder as Shift_JIS-encoded XML. Load and Save work as a pair through
 * XmlSerializer, and Load falls back to a default instance so callers get a usable object.
 */
using EVNETO.Common.EVNETOApp;
using System;
using System.Text;
using System.Xml.Serialization;

namespace EVNETO.Command.Cable
{
    public class CableShapeSetting
    {
        /// <summary>
        /// The XmlEnum names are the text written for each value; DimStrStyle defaults to
        /// CableNameAndLength, the first member.
        /// </summary>
        public enum DimStrStyleType
        {
            [XmlEnum("CableNameAndLength")]
            CableNameAndLength,

            [XmlEnum("Length")]
            Length
        }

        public double XPitch { get; set; } = 80;
        public double YPitch { get; set; } = 10;
        public double LineWidth { get; set; } = 1;
        /// <summary>
        /// A public field rather than a property, yet XmlSerializer still reads and writes it.
        /// </summary>
        public double TextSize = 3;
        public DimStrStyleType DimStrStyle { get; set; }

        public static string GetFilePath()
        {
            return System.IO.Path.Combine(AppConstants.Paths.AppData, "CableShapeSettings.xml");
        }

        /// <summary>
        /// A missing file, unreadable stream or malformed XML leaves setting null, which yields the
        /// defaults: pitches 80 and 10, line width 1, text size 3.
        /// </summary>
        public static CableShapeSetting Load()
        {
            CableShapeSetting setting = null;
            var settingXml = new System.Xml.Serialization.XmlSerializer(typeof(CableShapeSetting));
            var encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (var reader = new System.IO.StreamReader(GetFilePath() , encoding, false))
                {
                    try
                    {
                        setting = settingXml.Deserialize(reader) as CableShapeSetting;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }

            if (setting is null)
            {
                setting = new CableShapeSetting();
            }

            return setting;
        }

        /// <summary>
        /// Overwrites the file; serialization errors are swallowed, but a failure to open the file
        /// propagates to the caller.
        /// </summary>
        public void Save()
        {
            var settingXml = new System.Xml.Serialization.XmlSerializer(typeof(CableShapeSetting));
            var encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            using (var writer = new System.IO.StreamWriter(GetFilePath(), false, encoding))
            {
                try
                {
                    settingXml.Serialize(writer, this);
                    return;
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
