using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace DQMFont
{
	public partial class TFontManager
	{
		/// <summary>
		/// Class reference of TFontManager.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class FontManagerClassRef : ClassReference
		{
			/// <summary>
			/// Shared instance, created on first use of this class.
			/// </summary>
			public static FontManagerClassRef Instance = new FontManagerClassRef();

			public FontManagerClassRef()
			{
				// Binds the reference to TFontManager by type handle.
				FInstanceTypeHandle = typeof(TFontManager).TypeHandle;
			}
		}
	}
}
