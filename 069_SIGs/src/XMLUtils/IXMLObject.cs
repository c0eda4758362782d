/*
 * Contract for XmlNode persistence: WriteToXML writes, ReadFromXML reads back and returns bool,
 * and SetNodeOwner takes an owner object.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using System.Xml;
namespace XMLUtils
{
	[TUnitNameAttribute("XMLUtils")]
	[Guid("F9080D12-9A0B-4B22-9C39-2D929FB790E2")]
	public interface IXMLObject
	{
		void WriteToXML(XmlNode Node);
		void ReadXMLFileAttributes(XmlNode Node);
		bool ReadFromXML(XmlNode Node);
		void SetNodeOwner(object AOwner);
	}
}
