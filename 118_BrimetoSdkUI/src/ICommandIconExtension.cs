using System;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.CuiResourceNS;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///    UI-framework-independent interface for command properties.
	/// </summary>
	public interface ICommandIconExtension
	{
		/// <summary>
		/// Integer between 1 and 32 representing the image depth/detail. Typically, the lowest number
		/// is a small, low detail icon sized appropriately for a small command button.
		/// Icons of increasing depth/detail can be created, typically using the size progressions:
		/// 16, 20, 24, 32.
		/// </summary>
		Brimeto.Sdk.UserInterfaces.IRasterBitmap GetImage( string iconSetName, IconSize size );

		/// <summary>
		///    Short caption that typically appears below an icon.
		/// </summary>
		string ShortCaption { get; }

		/// <summary>
		/// Description appearing as a tooltip on the context menu.
		/// </summary>
		String DescriptionOnMenu { get; }

		/// <summary>
		///    Detailed text that appears in the tool tip presented when the mouse hovers over a tool or button.
		/// </summary>
		String ToolTipTextFormatted { get; }

		/// <summary>
		///    Title text that appears in the tool tip presented when the mouse hovers over a tool or button.
		/// </summary>
		String ToolTipTitle { get; }
	}
}
