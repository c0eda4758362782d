using System;
using Borland.Delphi;

namespace TTM
{
	/// <summary>
	/// The error of a TIN model that can't be read.
	/// </summary>
	[TUnitName("TTM")]
	public class ETTMReadError : Exception
	{
		public ETTMReadError(string Message) : base(Message)
		{
		}
	}
}
