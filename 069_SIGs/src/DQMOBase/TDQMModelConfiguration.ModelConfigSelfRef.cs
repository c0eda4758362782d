using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMOBase
{
	public partial class TDQMModelConfiguration
	{
		/// <summary>
		/// Class reference of TDQMModelConfiguration.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class ModelConfigSelfRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static ModelConfigSelfRef Instance = new ModelConfigSelfRef();

			public ModelConfigSelfRef()
			{
				// Binds the reference to TDQMModelConfiguration by its type handle.
				FInstanceTypeHandle = typeof(TDQMModelConfiguration).TypeHandle;
			}
		}
	}
}
