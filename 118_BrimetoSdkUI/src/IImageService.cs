/*
 * Declares lookups that return a raster bitmap for a string key, sized by pixel count, icon size
 * or icon usage, each with an optional hint.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	public interface IImageService
	{
        IRasterBitmap GetImage(string key, int size, string hint = null);
	    IRasterBitmap GetClosestImage(string key, int size, string hint = null);
	    IRasterBitmap GetImage(string key, IconSize size, string hint = null);
	    IRasterBitmap GetImage(string key, IconUsage usage, string hint = null);
    }
}
