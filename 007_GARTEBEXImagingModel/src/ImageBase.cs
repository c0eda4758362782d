/*
 * Holds the fields every image type shares: its measured cracks, the serial numbers marked as
 * false cracks, pixel size, file name and error code.
 */
using System.Collections.Generic;

namespace GARTEBEX.Imaging.Model
{
    public abstract class ImageBase
    {
        public List<Crack2D> MeasuredCracks { get; set; } = new List<Crack2D>();
        public List<uint> FalseCracksSerialNumber { get; set; } = new List<uint>();

        public ErrorCodes ErrorCode { get; set; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Copies the scalar members and builds a new FalseCracksSerialNumber list, so edits to the
        /// copy's list stay local. MeasuredCracks is not touched here.
        /// </summary>
        protected virtual void DeepCloneMembers(ImageBase other)
        {
            if (other == null)
            {
                return;
            }

            HeightPixels = other.HeightPixels;
            FileName = other.FileName;

            WidthPixels = other.WidthPixels;
            HeightPixels = other.HeightPixels;
            ErrorCode = other.ErrorCode;
            if (other.FalseCracksSerialNumber != null)
            {
                FalseCracksSerialNumber = new List<uint>(other.FalseCracksSerialNumber);
            }
        }
    }
}
