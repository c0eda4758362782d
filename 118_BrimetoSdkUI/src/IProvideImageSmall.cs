/*
 * Exposes a small raster image through a read-only property.
 */
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
	public interface IProvideImageSmall
	{
		IRasterBitmap ImageSmall { get; }
	}
}
