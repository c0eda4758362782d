namespace RalnoVo.Properties
{
    /// <summary>
    /// 出力形式ごとの変換設定(ユーザーごとに保存)
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2013")]
        public string dwgVersion
        {
            get
            {
                return ((string)(this["dwgVersion"]));
            }
            set
            {
                this["dwgVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("png")]
        public string imageExtension
        {
            get
            {
                return ((string)(this["imageExtension"]));
            }
            set
            {
                this["imageExtension"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string outputRange
        {
            get
            {
                return ((string)(this["outputRange"]));
            }
            set
            {
                this["outputRange"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public string imageBit
        {
            get
            {
                return ((string)(this["imageBit"]));
            }
            set
            {
                this["imageBit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1920")]
        public string SaveImageWidth
        {
            get
            {
                return ((string)(this["SaveImageWidth"]));
            }
            set
            {
                this["SaveImageWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1080")]
        public string SaveImageHeight
        {
            get
            {
                return ((string)(this["SaveImageHeight"]));
            }
            set
            {
                this["SaveImageHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string SaveImageStyle
        {
            get
            {
                return ((string)(this["SaveImageStyle"]));
            }
            set
            {
                this["SaveImageStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string ImageBackgroundColor
        {
            get
            {
                return ((string)(this["ImageBackgroundColor"]));
            }
            set
            {
                this["ImageBackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PdfBackgroundColor
        {
            get
            {
                return ((string)(this["PdfBackgroundColor"]));
            }
            set
            {
                this["PdfBackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ASCII")]
        public string dxfType
        {
            get
            {
                return ((string)(this["dxfType"]));
            }
            set
            {
                this["dxfType"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public string LoadPdfOutputFlag
        {
            get
            {
                return ((string)(this["LoadPdfOutputFlag"]));
            }
            set
            {
                this["LoadPdfOutputFlag"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public string PdfVectorDpi
        {
            get
            {
                return ((string)(this["PdfVectorDpi"]));
            }
            set
            {
                this["PdfVectorDpi"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public string PdfColorBitDpi
        {
            get
            {
                return ((string)(this["PdfColorBitDpi"]));
            }
            set
            {
                this["PdfColorBitDpi"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public string PdfMonoDpi
        {
            get
            {
                return ((string)(this["PdfMonoDpi"]));
            }
            set
            {
                this["PdfMonoDpi"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PdfFlagObjectZoom
        {
            get
            {
                return ((string)(this["PdfFlagObjectZoom"]));
            }
            set
            {
                this["PdfFlagObjectZoom"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A3")]
        public string PdfPaperSize
        {
            get
            {
                return ((string)(this["PdfPaperSize"]));
            }
            set
            {
                this["PdfPaperSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("420")]
        public string PdfWidth
        {
            get
            {
                return ((string)(this["PdfWidth"]));
            }
            set
            {
                this["PdfWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("297")]
        public string PdfHeight
        {
            get
            {
                return ((string)(this["PdfHeight"]));
            }
            set
            {
                this["PdfHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("カラー")]
        public string PdfColorConfig
        {
            get
            {
                return ((string)(this["PdfColorConfig"]));
            }
            set
            {
                this["PdfColorConfig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("なし")]
        public string PdfCompOp
        {
            get
            {
                return ((string)(this["PdfCompOp"]));
            }
            set
            {
                this["PdfCompOp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PDFgroupBox3
        {
            get
            {
                return ((string)(this["PDFgroupBox3"]));
            }
            set
            {
                this["PDFgroupBox3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PDFgroupBox4
        {
            get
            {
                return ((string)(this["PDFgroupBox4"]));
            }
            set
            {
                this["PDFgroupBox4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024")]
        public string SvgWidth
        {
            get
            {
                return ((string)(this["SvgWidth"]));
            }
            set
            {
                this["SvgWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("768")]
        public string SvgHeight
        {
            get
            {
                return ((string)(this["SvgHeight"]));
            }
            set
            {
                this["SvgHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024")]
        public string WmfWidth
        {
            get
            {
                return ((string)(this["WmfWidth"]));
            }
            set
            {
                this["WmfWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("768")]
        public string WmfHeight
        {
            get
            {
                return ((string)(this["WmfHeight"]));
            }
            set
            {
                this["WmfHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string WmfBackColor
        {
            get
            {
                return ((string)(this["WmfBackColor"]));
            }
            set
            {
                this["WmfBackColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XPS")]
        public string DwfFormat
        {
            get
            {
                return ((string)(this["DwfFormat"]));
            }
            set
            {
                this["DwfFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PNG")]
        public string imageFormat
        {
            get
            {
                return ((string)(this["imageFormat"]));
            }
            set
            {
                this["imageFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultFolder
        {
            get
            {
                return ((string)(this["DefaultFolder"]));
            }
            set
            {
                this["DefaultFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("radioButtonPdfWhite")]
        public string SavePdfBackgroundColor
        {
            get
            {
                return ((string)(this["SavePdfBackgroundColor"]));
            }
            set
            {
                this["SavePdfBackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxPrefix
        {
            get
            {
                return ((string)(this["textBoxPrefix"]));
            }
            set
            {
                this["textBoxPrefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxSuffix
        {
            get
            {
                return ((string)(this["textBoxSuffix"]));
            }
            set
            {
                this["textBoxSuffix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".sfc")]
        public string sxfVersion
        {
            get
            {
                return ((string)(this["sxfVersion"]));
            }
            set
            {
                this["sxfVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WMF")]
        public string WmfFormat
        {
            get
            {
                return ((string)(this["WmfFormat"]));
            }
            set
            {
                this["WmfFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveDwgVersion
        {
            get
            {
                return ((string)(this["SaveDwgVersion"]));
            }
            set
            {
                this["SaveDwgVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveImageExtension
        {
            get
            {
                return ((string)(this["SaveImageExtension"]));
            }
            set
            {
                this["SaveImageExtension"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveOutputRange
        {
            get
            {
                return ((string)(this["SaveOutputRange"]));
            }
            set
            {
                this["SaveOutputRange"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveImageBit
        {
            get
            {
                return ((string)(this["SaveImageBit"]));
            }
            set
            {
                this["SaveImageBit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveImageBackgroundColor
        {
            get
            {
                return ((string)(this["SaveImageBackgroundColor"]));
            }
            set
            {
                this["SaveImageBackgroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxPrefix
        {
            get
            {
                return ((string)(this["checkBoxPrefix"]));
            }
            set
            {
                this["checkBoxPrefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxSuffix
        {
            get
            {
                return ((string)(this["checkBoxSuffix"]));
            }
            set
            {
                this["checkBoxSuffix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxBlockExplode
        {
            get
            {
                return ((string)(this["checkBoxBlockExplode"]));
            }
            set
            {
                this["checkBoxBlockExplode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxNameDelete
        {
            get
            {
                return ((string)(this["checkBoxNameDelete"]));
            }
            set
            {
                this["checkBoxNameDelete"] = value;
            }
        }
    }
}
