/*
 * Persists a list of color descriptions as a Shift_JIS XML file in the application data folder.
 * Load reads and deserializes the whole ColorSetting object from the path given by GetFilePath. On
 * any read or parse failure it returns a fresh instance instead. Save serializes the current
 * instance back over the same file.
 */
using Itjp.Ijcad.Colors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    #region ColorInfo
    /// <summary>
    /// One color entry. XmlSerializer reads and writes each public property, so an element missing
    /// from the file leaves the default shown here.
    /// </summary>
    public class ColorInfo
    {
        public ColorMethod ColorMethod { get; set; } = ColorMethod.None;
        public int ColorIndex { get; set; } = 1;
        public string BookName { get; set; } = string.Empty;
        public string ColorName { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public byte Red { get; set; } = 0;
        public byte Green { get; set; } = 0;
        public byte Blue { get; set; } = 0;
    }
    #endregion 

    public class ColorSetting
    {
        /// <summary>
        /// Has no initializer, so it stays null on the fallback instance from Load until a caller
        /// assigns it.
        /// </summary>
        public List<ColorInfo> ColorInfos { get; set; }

        public static string GetFilePath()
        {
            string folderPath = AppConstants.Paths.AppData;
            return Path.Combine(folderPath, "ColorSetting.xml");
        }

        public static ColorSetting Load()
        {
            ColorSetting colorSetting = null;

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ColorSetting));
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            // The outer catch covers a missing file or a failure to open it, and the inner catch
            // covers malformed XML. Either way colorSetting stays null, and the code below
            // replaces it.
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(ColorSetting.GetFilePath(),
                                                                               encoding, false))
                {
                    try
                    {
                        colorSetting = serializer.Deserialize(sr) as ColorSetting;
                    }
                    catch (Exception)
                    {
                        ;
                    }
                }
            }
            catch
            {
                ;
            }

            if (colorSetting == null)
            {
                colorSetting = new ColorSetting();
            }

            return colorSetting;
        }

        public void Save()
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ColorSetting));
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            // append is false, so an existing file is overwritten. Only errors from Serialize are
            // caught; a failure to create the writer reaches the caller.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(ColorSetting.GetFilePath(), false, encoding))
            {
                try
                {
                    serializer.Serialize(sw, this);
                }
                catch (Exception)
                {
                    ;
                }
            }
        }
    }
}
