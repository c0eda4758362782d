using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NFFUtils
{
	public partial class TAddVertexCallbackClass
	{
		/// <summary>
		/// Class reference of TAddVertexCallbackClass.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class CallbackInstance : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static CallbackInstance Instance = new CallbackInstance();

			public CallbackInstance()
			{
				// Binds the reference to TAddVertexCallbackClass through its type handle.
				FInstanceTypeHandle = typeof(TAddVertexCallbackClass).TypeHandle;
			}
		}
	}
}
