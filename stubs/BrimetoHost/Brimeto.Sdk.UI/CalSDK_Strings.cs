// Stand-in for the host SDK's shared string table CalSDK_Strings: the clipboard format names are the framework's own (the
// two XAML ones written out, as WPF's PresentationCore, which holds them, does not load under Mono), the
// cursor-style converter's argument message is plain.
namespace Brimeto.Sdk.UI
{
    public static class CalSDK_Strings
    {
        public static readonly string _erf_DataFormats_Bitmap = System.Windows.Forms.DataFormats.Bitmap;
        public static readonly string _erf_DataFormats_CSV = System.Windows.Forms.DataFormats.CommaSeparatedValue;
        public static readonly string _erf_DataFormats_Dib = System.Windows.Forms.DataFormats.Dib;
        public static readonly string _erf_DataFormats_Dif = System.Windows.Forms.DataFormats.Dif;
        public static readonly string _erf_DataFormats_EnhancedMetafile = System.Windows.Forms.DataFormats.EnhancedMetafile;
        public static readonly string _erf_DataFormats_FileDrop = System.Windows.Forms.DataFormats.FileDrop;
        public static readonly string _erf_DataFormats_Html = System.Windows.Forms.DataFormats.Html;
        public static readonly string _erf_DataFormats_Locale = System.Windows.Forms.DataFormats.Locale;
        public static readonly string _erf_DataFormats_MetafilePicture = System.Windows.Forms.DataFormats.MetafilePict;
        public static readonly string _erf_DataFormats_OemText = System.Windows.Forms.DataFormats.OemText;
        public static readonly string _erf_DataFormats_Palette = System.Windows.Forms.DataFormats.Palette;
        public static readonly string _erf_DataFormats_PenData = System.Windows.Forms.DataFormats.PenData;
        public static readonly string _erf_DataFormats_Riff = System.Windows.Forms.DataFormats.Riff;
        public static readonly string _erf_DataFormats_Rtf = System.Windows.Forms.DataFormats.Rtf;
        public static readonly string _erf_DataFormats_Serializable = System.Windows.Forms.DataFormats.Serializable;
        public static readonly string _erf_DataFormats_SymbolicLink = System.Windows.Forms.DataFormats.SymbolicLink;
        public static readonly string _erf_DataFormats_Text = System.Windows.Forms.DataFormats.Text;
        public static readonly string _erf_DataFormats_Tiff = System.Windows.Forms.DataFormats.Tiff;
        public static readonly string _erf_DataFormats_UnicodeText = System.Windows.Forms.DataFormats.UnicodeText;
        public static readonly string _erf_DataFormats_WaveAudio = System.Windows.Forms.DataFormats.WaveAudio;
        public static readonly string _erf_DataFormats_Xaml = "Xaml";
        public static readonly string _erf_DataFormats_XamlPackage = "XamlPackage";
        public static readonly string _C_X_CursorStyleConverter_1 = "The type must be CursorStyle.";
        public static readonly string _C_X_CursorStyleConverter_2 = "type";
    }
}
