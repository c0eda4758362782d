using System;

namespace Brimeto.Vce.Data.KOF;

public partial class IredesTunnelLineReader
{
	/// <summary>A time stamp of the drill rig's log (as the pile records give theirs); DateTime.MinValue where it is not one.</summary>
	private static DateTime ParseTimeStamp(string text)
	{
		var holder = new System.Xml.XmlDocument().CreateElement("t");
		holder.SetAttribute("v", text);
		PileUtil.TimeStamp(holder, "v", out var value);
		return value;
	}
}
