using System.Xml;
using Borland.Delphi;

namespace XMLUtils
{
	/// <summary>
	/// Base of the objects that write themselves to and read themselves from an XML node. The
	/// owner set by SetNodeOwner is kept for subclasses that need their parent context.
	/// </summary>
	[TUnitName("XMLUtils")]
	public abstract class TXMLObject : IXMLObject
	{
		protected internal object NodeOwner;

		public abstract void WriteToXML(XmlNode Node);

		public abstract bool ReadFromXML(XmlNode Node);

		public virtual void ReadXMLFileAttributes(XmlNode Node)
		{
		}

		public virtual void SetNodeOwner(object AOwner)
		{
			NodeOwner = AOwner;
		}
	}
}
