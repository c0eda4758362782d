using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMOBase
{
	public partial class TDQMClassBase
	{
		/// <summary>
		/// Class reference of TDQMClassBase.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ClassBaseClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static ClassBaseClassRef Instance = new ClassBaseClassRef();

			public ClassBaseClassRef()
			{
				// Binds the reference to TDQMClassBase by type handle.
				FInstanceTypeHandle = typeof(TDQMClassBase).TypeHandle;
			}
		}
	}
}
