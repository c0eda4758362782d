namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Represents strings that are used for Drag and Drop operations
    /// </summary>
    public static class CuiDragAndDropDataFormatStrings
    {
        /// <summary>
        /// Represents a bitmap Drag and Drop format, equivalent to System.Drawing.Bitmap.
        /// </summary>
        public static readonly string Bitmap = CalSDK_Strings._erf_DataFormats_Bitmap;

        /// <summary>
        /// Represents a FileDrop Drag and Drop format 
        /// </summary>
        public static readonly string FileDrop = CalSDK_Strings._erf_DataFormats_FileDrop;

        /// <summary>
        /// A Windows Device-Independent Bitmap (DIB).
        /// A Win32 global memory handle to a memory block whose first bytes are
        /// a BITMAPINFO structure followed immediately by the bitmap bits
        /// </summary>
        public static readonly string Dib = CalSDK_Strings._erf_DataFormats_Dib;

        /// <summary>
        /// Contains a Windows Data Interchange Format (DIF), for Video for Windows
        /// </summary>
        public static readonly string Dif = CalSDK_Strings._erf_DataFormats_Dif;

        /// <summary>
        /// Represents an enhanced Windows metafile Drag and Drop format.
        /// </summary>
        public static readonly string EnhancedMetafile = CalSDK_Strings._erf_DataFormats_EnhancedMetafile;

        /// <summary>
        /// Represents a Drag and Drop format for a locale.
        /// </summary>
        public static readonly string Locale = CalSDK_Strings._erf_DataFormats_Locale;

        /// <summary>
        /// Represents a metafile Drag and Drop format.
        /// </summary>
        public static readonly string MetafilePicture = CalSDK_Strings._erf_DataFormats_MetafilePicture;

        /// <summary>
        /// Represents a Drag and Drop format that is text oem.
        /// </summary>
        public static readonly string OemText = CalSDK_Strings._erf_DataFormats_OemText;

        /// <summary>
        /// Represents a Drag and Drop format that holds a palette.
        /// </summary>
        public static readonly string Palette = CalSDK_Strings._erf_DataFormats_Palette;

        /// <summary>
        /// Represents PenData object which is a byte array holding ink serialization during a clipboard operation
        /// </summary>
        public static readonly string PenData = CalSDK_Strings._erf_DataFormats_PenData;

        /// <summary>
        /// Represents a Drag and Drop format that is Rich Text Format.
        /// </summary>
        public static readonly string Rtf = CalSDK_Strings._erf_DataFormats_Rtf;

        /// <summary>
        /// Represents a riff audio Drag and Drop format.
        /// </summary>
        public static readonly string Riff = CalSDK_Strings._erf_DataFormats_Riff;

        /// <summary>
        /// Represents an object with no Drag and Drop format.
        /// </summary>
        public static readonly string Serializable = CalSDK_Strings._erf_DataFormats_Serializable;

        /// <summary>
        /// Represents a string Drag and Drop format.
        /// </summary>
        public static readonly string StringFormat = typeof(string).FullName;

        /// <summary>
        /// Represents an encoding-specific Text Drag and Drop format, which includes
        /// the synthesized Text, UnicodeText, and OemText formats.
        /// </summary>
        public static readonly string Text = CalSDK_Strings._erf_DataFormats_Text;

        /// <summary>
        /// Represents a Tag Image File Format Drag and Drop format.
        /// </summary>
        public static readonly string Tiff = CalSDK_Strings._erf_DataFormats_Tiff;

        /// <summary>
        /// Represents a Drag and Drop format that is UTF-16.
        /// </summary>
        public static readonly string UnicodeText = CalSDK_Strings._erf_DataFormats_UnicodeText;

        /// <summary>
        /// Represents a wave audio Drag and Drop format.
        /// </summary>
        public static readonly string WaveAudio = CalSDK_Strings._erf_DataFormats_WaveAudio;

        /// <summary>
        /// Represents a Comma Separated Data (CSV) format, for source navigation from Pad
        /// </summary>
        public static readonly string CommaSeparatedValue = CalSDK_Strings._erf_DataFormats_CSV;

        /// <summary>
        /// Represents Data in Html format, for source navigation from Pad
        /// </summary>
        public static readonly string Html = CalSDK_Strings._erf_DataFormats_Html;

        /// <summary>
        /// Represents a symbolic link to a file
        /// </summary>
        public static readonly string SymbolicLink = CalSDK_Strings._erf_DataFormats_SymbolicLink;

        /// <summary>
        /// A flattened, single-file representation of a XAML package
        /// </summary>
        public static readonly string Xaml = CalSDK_Strings._erf_DataFormats_Xaml;

        /// <summary>
        /// A zip archive-based representation of a XAML package.
        /// </summary>
        public static readonly string XamlPackage = CalSDK_Strings._erf_DataFormats_XamlPackage;
    }
}
