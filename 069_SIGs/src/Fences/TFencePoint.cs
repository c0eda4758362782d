using System;
using System.Runtime.InteropServices;
using System.Xml;
using Borland.Delphi;

namespace Fences
{
	/// <summary>
	/// A corner of a fence; a change to a point that sits in a fence marks the fence changed. The
	/// unit's declaration is not in this part; it holds what the fence list uses.
	/// </summary>
	[TUnitName("Fences")]
	public class TFencePoint : XMLUtils.TXMLObject
	{
		internal double x, y, z;

		/// <summary>The fence the point belongs to, set by the list.</summary>
		internal TFencePointList fenceList;

		/// <summary>Set when the point moves; the list clears it through its Changed.</summary>
		internal bool changed;

		public TFencePoint()
		{
		}

		public TFencePoint(double AX, double AY, double AZ)
		{
			x = AX;
			y = AY;
			z = AZ;
		}

		private void Moved()
		{
			changed = true;
			if (fenceList != null) fenceList.NotifyFencePointChanged(this);
		}

		public bool Changed { get { return changed; } }

		public double X { get { return x; } set { x = value; Moved(); } }

		public double Y { get { return y; } set { y = value; Moved(); } }

		public double Z { get { return z; } set { z = value; Moved(); } }

		public override void WriteToXML(XmlNode Node)
		{
			XMLUtils.Units.XMLUtils.AddFloatAttributeToNode(Node, "X", x);
			XMLUtils.Units.XMLUtils.AddFloatAttributeToNode(Node, "Y", y);
			XMLUtils.Units.XMLUtils.AddFloatAttributeToNode(Node, "Z", z);
		}

		public override bool ReadFromXML(XmlNode Node)
		{
			x = XMLUtils.Units.XMLUtils.ReadFloatAttributeFromNode(Node, "X", 0);
			y = XMLUtils.Units.XMLUtils.ReadFloatAttributeFromNode(Node, "Y", 0);
			z = XMLUtils.Units.XMLUtils.ReadFloatAttributeFromNode(Node, "Z", 0);
			return true;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Class reference of TFencePoint.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class FencePointClassRef : ClassReference
		{
			public static FencePointClassRef Instance = new FencePointClassRef();

			public FencePointClassRef()
			{
				FInstanceTypeHandle = typeof(TFencePoint).TypeHandle;
			}
		}
	}
}
