/*
 * Numeric codes shared with the native library, passed and returned at the integer widths declared
 * here.
 */
using System;

namespace BelreRel.Net
{
    public enum BrarerixResult : Int64
    {
        Ok                      = 0,
        /// <summary>
        /// Success is an alias of Ok, so either name compares equal to a zero result.
        /// </summary>
        Success                 = Ok,
        Failure                 = -1,
        InvalidTFModel          = -2,
        InvalidModelFiles       = -3,
        InvalidParameter        = -4,
        CannotOpen              = -5,
        InvalidBinaryMask       = -6,
        TFDLLsNotFound          = -7,
        IncompatibleParameters  = -8
    }

    public enum BrarerixColorConversionCodes : Int64
    {
        NO_CONVERSION = -1,
        /// <summary>
        /// Both conversion names share the value 4, since swapping the first and third channels
        /// works either way.
        /// </summary>
        COLOR_BGR2RGB = 4,
        COLOR_RGB2BGR = 4,
        COLOR_BGR2GRAY = 6,
        COLOR_RGB2GRAY = 7
    }

    public enum BrarerixCutting : Int32
    {
        NO_CUTTING              = 0,
        HORIZONTAL_BAND         = 1
    };

    public enum BrarerixTFModelFormat : int
    {
        Protobuf = 0,
        SavedModel = 1
    }

    public enum BrarerixCVType
    {
        CV_8U = 0,
        /// <summary>
        /// The classifier passes this value, 16, for 3-channel 8-bit output images.
        /// </summary>
        CV_8UC3 = 16,
        CV_8S = 1,
        CV_16U = 2,
        CV_16UC2 = 10,
        CV_16UC3 = 18,
        CV_16S = 3,
        CV_32S = 4,
        CV_32F = 5,
        CV_64F = 6,
        CV_16F = 7
    };

}
