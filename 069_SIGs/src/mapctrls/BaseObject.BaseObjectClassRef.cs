using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

internal partial class BaseObject
{
	/// <summary>
	/// Class reference of BaseObject.
	/// </summary>
	[ComVisible(false), CLSCompliant(false)]
	public class BaseObjectClassRef : ClassReference
	{
		public static BaseObjectClassRef Instance = new BaseObjectClassRef();

		public BaseObjectClassRef()
		{
			FInstanceTypeHandle = typeof(BaseObject).TypeHandle;
		}
	}
}
