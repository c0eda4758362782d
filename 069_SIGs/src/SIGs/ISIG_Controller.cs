using System.Runtime.InteropServices;
using Borland.Delphi;

namespace SIGs
{
	/// <summary>
	/// Marks a class that may subscribe to special interest groups (kISIG_Controller).
	/// </summary>
	[TUnitName("SIGs")]
	[Guid("8CD8924F-D301-480E-853E-356F4A75E88F")]
	public interface ISIG_Controller
	{
	}
}
