/*
 * Names the channel order or grayscale layout of an image buffer.
 */
namespace BelreRel.Net
{
    public enum BrarerixColorSpace
    {
        BGR = 0,
        RGB = 1,
        GRAY = 2
    }
}
