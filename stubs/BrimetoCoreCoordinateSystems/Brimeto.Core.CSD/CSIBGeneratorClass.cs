// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): coordinate-system blocks: the record (with the datum and geoid given) as UTF-8 XML bytes, and back.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Brimeto.Core.CSD
{
    public class CSIBGeneratorClass : ICSIB2
    {
        public double Version { get; set; }

        public csdEndianType ByteOrder { get; set; }

        /// <summary>Bytes that hold no record give null.</summary>
        public IRecord Read(object Block)
        {
            byte[] bytes = Block as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            try
            {
                XElement x = XElement.Parse(Encoding.UTF8.GetString(bytes));
                return x.Name == "coordinateSystemBlock" && x.Element("record") != null ? RecordXml.FromXml(x.Element("record")) : null;
            }
            catch (XmlException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public object Write(IRecord Record, IDatumRecord Datum, IGeoidRecord Geoid)
        {
            RecordBase r = (RecordBase)((RecordBase)Record).Clone();
            if (Datum != null) r.DatumRef = (RecordBase)Datum;
            if (Geoid != null) r.GeoidRef = (RecordBase)Geoid;
            XElement x = new XElement("coordinateSystemBlock", new XAttribute("version", Version.ToString("R", System.Globalization.CultureInfo.InvariantCulture)),
                new XAttribute("byteOrder", ByteOrder), RecordXml.ToXml(r, "record"));
            return Encoding.UTF8.GetBytes(x.ToString(SaveOptions.DisableFormatting));
        }
    }
}
