using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Implement this interface (like I did in ExtendedTreeView) if you need to show and hide an 
	/// icon for your control class.  
	/// <param name="imagePath">
	/// The Path to the file containing the image
	/// </param>
	/// </summary>
	public interface IShowHideMyIcon
	{
		/// <summary>
		/// Either a file path or an image can supply the icon.
		/// </summary>
		void SetImagePath(string imagePath);
		void SetImage(IRasterBitmap image);

		IRasterBitmap ControlImage { get; }

		void ShowControlIcon(bool showIcon);
	}
}
