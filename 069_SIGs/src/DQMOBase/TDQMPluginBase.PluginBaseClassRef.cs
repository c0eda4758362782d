using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMOBase
{
	public abstract partial class TDQMPluginBase
	{
		/// <summary>
		/// Class reference of TDQMPluginBase.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PluginBaseClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static PluginBaseClassRef Instance = new PluginBaseClassRef();

			public PluginBaseClassRef()
			{
				// Refers to the abstract TDQMPluginBase by handle, so no instance is needed.
				FInstanceTypeHandle = typeof(TDQMPluginBase).TypeHandle;
			}
		}
	}
}
