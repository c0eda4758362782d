using System.Xml;
using Borland.Delphi;

namespace XMLUtils
{
	/// <summary>
	/// A list of XML objects that writes its items into a GroupTag node, each into an ItemTag node
	/// of its own, and reads them back through CreateChildNodeObject, and that tracks whether it
	/// has changed. The unit's declaration is not in this part; it
	/// holds what its subclasses use.
	/// </summary>
	[TUnitName("XMLUtils")]
	public abstract class TXMLObjectList : EnhancedObjectList.TEnhancedObjectList, IXMLObject
	{
		private bool changed;

		protected internal object NodeOwner;

		/// <summary>The name of the node that holds the items, and of each item's node.</summary>
		protected internal string GroupTag = "Items", ItemTag = "Item";

		protected TXMLObjectList()
		{
		}

		protected TXMLObjectList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}

		protected internal virtual bool GetChanged()
		{
			return changed;
		}

		protected internal virtual void SetChanged(bool Value)
		{
			changed = Value;
		}

		public bool Changed
		{
			get { return GetChanged(); }
			set { SetChanged(value); }
		}

		/// <summary>A new, empty item for a child node being read.</summary>
		protected internal abstract object CreateChildNodeObject();

		public virtual void WriteToXML(XmlNode Node)
		{
			XmlDocument doc = Node.OwnerDocument ?? (XmlDocument)Node;
			XmlNode group = Node.AppendChild(doc.CreateElement(GroupTag));
			for (int i = 0; i < Count; i++)
			{
				IXMLObject item = Get(i) as IXMLObject;
				if (item == null) continue;
				XmlNode child = group.AppendChild(doc.CreateElement(ItemTag));
				item.WriteToXML(child);
			}
		}

		/// <summary>Adds an item for each ItemTag node in the GroupTag node; false when there is none of those or an item can't be read.</summary>
		public virtual bool ReadFromXML(XmlNode Node)
		{
			XmlNode group = Node[GroupTag];
			if (group == null) return false;
			bool result = true;
			foreach (XmlNode child in group.ChildNodes)
			{
				if (child.NodeType != XmlNodeType.Element || child.Name != ItemTag) continue;
				object item = CreateChildNodeObject();
				IXMLObject xmlItem = (IXMLObject)item;
				xmlItem.SetNodeOwner(this);
				if (xmlItem.ReadFromXML(child)) Add(item);
				else
				{
					TObjectHelper.Free(item);
					result = false;
				}
			}
			return result;
		}

		public virtual void ReadXMLFileAttributes(XmlNode Node)
		{
		}

		public virtual void SetNodeOwner(object AOwner)
		{
			NodeOwner = AOwner;
		}
	}
}
