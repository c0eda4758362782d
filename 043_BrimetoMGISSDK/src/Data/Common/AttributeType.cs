using System;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// Numeric values are grouped by hundreds: 1xx boolean, 2xx numeric, 3xx text, 4xx date and
    /// time, 5xx binary or media file, 900 repeating group. A new member belongs in the block of
    /// its kind, and existing values must stay fixed because they are the stored form of the type.
    /// Float and Double are both stored as double, so they differ only in the declared type, not in
    /// precision. Integer is stored as Int32, like Int32 itself. The media types from 501 to 505
    /// hold a file name relative to the data storage folder, not the file content. Unknown is zero,
    /// so a default-initialised field reads as Unknown.
    /// </summary>
    public enum AttributeType
    {
        /// <summary>
        /// Unknown or invalid value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Boolean value. Value is 100. Stored as true/false, (-1/0, 1/0)
        /// </summary>
        Bool = 100,

        /// <summary>
        /// Numeric attribute. Value is 200.
        /// </summary>
        Numeric = 200,

        /// <summary>
        /// 16-bit integer. Value is 201. Stored as signed Int16 data type. 
        /// </summary>
        Int16 = 201,

        /// <summary>
        /// 32-bit integer. Value is 202. Stored as signed Int32 data type. 
        /// </summary>
        Int32 = 202,

        /// <summary>
        /// 64-bit integer. Value is 203. Stored as signed Int64 data type. 
        /// </summary>
        Int64 = 203,

        /// <summary>
        /// Float attribute. Value is 204. Double precision. Stored as double data type.
        /// </summary>
        Float = 204,

        /// <summary>
        /// Double attribute. Value is 205. Double precision. Stored as double data type.
        /// </summary>
        Double = 205,

        /// <summary>
        /// Decimal attribute. Value is 206. High precision. Stored as decimal data type.
        /// </summary>
        Decimal = 206,

        /// <summary>
        /// Integer attribute. Value is 207. Integer numeric value. Stored as int32 data type.
        /// </summary>
        Integer = 207,

        /// <summary>
        /// Text attribute. Value is 300. Unlimited length, unless specified by a domain.
        /// </summary>
        String = 300,

        /// <summary>
        /// Barcode attribute. Value is 301. Unlimited length, unless specified by a domain.
        /// </summary>
        BarcodeString = 301,

        /// <summary>
        /// External Scanner attribute. Value is 302. Unlimited length, unless specified by a domain.
        /// </summary>
        ExternalScannerString = 302,

        /// <summary>
        /// Range Finder String attribute. Value is 303. Unlimited length, unless specified by a domain.
        /// </summary>
        RangeFinderString = 303,

        /// <summary>
        /// Range Finder Offset String attribute. Value is 304. Unlimited length, unless specified by a domain.
        /// </summary>
        RangeFinderOffset = 304,

        /// <summary>
        /// DateTime attribute. Value is 400.
        /// </summary>
        DateTime = 400,

        /// <summary>
        /// Date attribute. Value is 401. Date only, no time.
        /// </summary>
        Date = 401,

        /// <summary>
        /// Binary attribute. Value is 500.
        /// </summary>
        Binary = 500,

        /// <summary>
        /// Photo attribute. Value is 501. Stored as string; name of photo file, relative to data storage folder of attribute feature.
        /// </summary>
        Photo = 501,

        /// <summary>
        /// Audio attribute. Value is 502. Stored as string; name of audio file, relative to data storage folder of attribute.
        /// </summary>
        Audio = 502,

        /// <summary>
        /// Video attribute. Value is 503. Stored as string; name of video file, relative to data storage folder of attribute.
        /// </summary>
        Video = 503,

        /// <summary>
        /// Scanned or kinematic signature image attribute. Value is 504. Stored as string; name of image file, relative to data storage folder of attribute.
        /// </summary>
        SignatureImage = 504,

        /// <summary>
        /// SketchImage attribute. Value is 505. Stored as string; name of PND file, relative to data storage folder of attribute.
        /// </summary>
        SketchImage = 505,

        /// <summary>
        /// The RepeatingGroup type is used to contain a collection of zero or more of the related attributes. Value is 900.
        /// </summary>
        RepeatingGroup = 900
   }
}
