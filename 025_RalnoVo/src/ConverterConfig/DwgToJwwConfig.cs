/*
 * Holds the settings for converting DWG drawings to JWW, and reads and writes them in a shared
 * JwwConv.ini file. The constructor sets the file path, creates an empty line type map and fills
 * in defaults. Load then overwrites every property from the Export, ExportLineType, ExportColor,
 * ExportLineWeight and ExportLineTypeMap sections, and Save writes them back. The static item
 * lists pair each stored code with a label, and several instance defaults are taken from fixed
 * positions in those lists. Flags are stored as the strings "1" and "0".
 */
using RalnoVo.ConverterConfig;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RalnoVo.ConverterConfig
{
    // DWG→JWW変換設定値クラス
    public class DwgToJwwConfig
    {
        // 変換設定を保持するコンバータ設定ファイルのパス
        private string _configPath;

        // 変換前設定
        public string PaperSize
        {
            get;
            set;
        }
        /// <summary>
        /// Holds a code from PaperLayoutItems, 0 or 1. Load does not check it against that list, so
        /// any integer found in the file is kept.
        /// </summary>
        public int PaperLayout
        {
            get;
            set;
        }

        // 変換時設定
        public bool ExportFrozenLayer
        {
            get;
            set;
        }
        /// <summary>
        /// Stored under the key ExportBlocksWithByBlock, not under the property name.
        /// </summary>
        public bool RedefineBlocksWithByBlock // ブロックルール一部適用
        {
            get;
            set;
        }
        public bool IgnoreHatch // ハッチを無視する
        {
            get;
            set;
        }
        public bool EmbedCompressedBitmap // 圧縮ビットマップを埋め込む
        {
            get;
            set;
        }
        public bool ExportImageOtherThanBitmap // ビットマップ以外の外部参照ファイルを変換する
        {
            get;
            set;
        }
        public bool IgnoreXDataTextSize
        {
            get;
            set;
        }
        public bool ResizeText // テキストサイズを文字サイズにあわせる
        {
            get;
            set;
        }
        /// <summary>
        /// Load keeps this above zero. A missing, unparsable, zero or negative value falls back to
        /// 0.8.
        /// </summary>
        public double TextHeightScale // テキスト高さ縮小率
        {
            get;
            set;
        }
        public string DwgTemplatePath // 変換に使うTemplateのパス
        {
            get;
            set;
        }
        public string JwwTemplatePath
        {
            get;
            set;
        }

        // 変換後設定             
        // 線種
        public bool UseSxfLineType // SXF標準線種を使用する
        {
            get;
            set;
        }
        public bool UseSxfUserLineType // SXFユーザー線種を使用する
        {
            get;
            set;
        }
        /// <summary>
        /// Each item pairs an int code with a line type name held as its display text. In the
        /// ExportLineTypeMap section the name is the key and the code is the value. The constructor
        /// creates the list empty, and Load clears and refills that same instance.
        /// </summary>
        public List<ConfigItem<int>> LineTypeMap // 線種マッピング
        {
            get;
            set;
        }
        // 色
        public bool PreferSxfColor // SXFの番号付き色を優先する
        {
            get;
            set;
        }
        /// <summary>
        /// A code from JwwStandardColorItems. The default is 2, the third item.
        /// </summary>
        public int JwwStandardColor // JWW線色既定値
        {
            get;
            set;
        }
        // 線幅
        public int PrinterResolution // プロッター変換solution
        {
            // A code from PrinterResolutionItems, where 0 is 300 dpi and 1 is 600 dpi.
            get;
            set;
        }
        /// <summary>
        /// A code from ExportLineWeightTypeItems, from 0 to 2. The default is 0, the first item.
        /// </summary>
        public int ExportLineWeightType // JWW線幅
        {
            get;
            set;
        }
        public string LineWeightConfigPath
        {
            get;
            set;
        }

        /// <summary>
        /// In each item the code and the label are the same text, so the stored PaperSize is the
        /// label itself, such as "A3".
        /// </summary>
        public static readonly List<ConfigItem<string>> PaperSizeItems = new List<ConfigItem<string>>
        {
            new ConfigItem<string>("A0","A0"),
            new ConfigItem<string>("A1","A1"),
            new ConfigItem<string>("A2","A2"),
            new ConfigItem<string>("A3","A3"),
            new ConfigItem<string>("A4","A4"),
            new ConfigItem<string>("2A","2A"),
            new ConfigItem<string>("3A","3A"),
            new ConfigItem<string>("4A","4A"),
            new ConfigItem<string>("5A","5A"),
            new ConfigItem<string>("10m","10m"),
            new ConfigItem<string>("50m","50m"),
            new ConfigItem<string>("100m","100m")
        };
        public static readonly List<ConfigItem<int>> PaperLayoutItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"LIMMINを使用"),
            new ConfigItem<int>(1,"マージンを使用")
        };
        public static readonly List<ConfigItem<int>> JwwStandardColorItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"JW白"),
            new ConfigItem<int>(1,"JW黒"),
            new ConfigItem<int>(2,"DWG"),
            new ConfigItem<int>(3,"テンプレート")
        };
        public static readonly List<ConfigItem<int>> PrinterResolutionItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"300dpi"),
            new ConfigItem<int>(1,"600dpi")
        };
        public static readonly List<ConfigItem<int>> ExportLineWeightTypeItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"無視する"),
            new ConfigItem<int>(1,"ピクセル単位"),
            new ConfigItem<int>(2,"1/100ミリ単位")
        };

        /// <summary>
        /// Instance defaults read the static lists by index. The static fields are initialized
        /// before any instance, so the lists already exist here. Reordering a list changes the
        /// default: index 3 of PaperSizeItems is "A3" today.
        /// </summary>
        private readonly string DefaultPaperSizeValue = PaperSizeItems[3].Value;
        private readonly int DefaultPaperLayoutValue = PaperLayoutItems[0].Value;
        private readonly double DefaultTextHeightScale = 0.8;
        /// <summary>
        /// These two template defaults are public, unlike the other defaults, and both sit in
        /// CommonConfig.AppDataPath.
        /// </summary>
        public readonly string DefaultDwgTemplatePath = Path.Combine(CommonConfig.AppDataPath, "jwwbase.dwg");
        public readonly string DefaultJwwTemplatePath = Path.Combine(CommonConfig.AppDataPath, "jwcad7.jww");
        private readonly int DefaultJwwStandardColorValue = JwwStandardColorItems[2].Value;
        private readonly int DefaultPrinterResolutionValue = PrinterResolutionItems[0].Value;
        private readonly int DefaultExportLineWeightTypeValue = ExportLineWeightTypeItems[0].Value;
        private readonly string DefaultLineWeightConfigPathValue = Path.Combine(CommonConfig.AppDataPath, "lweight.csv");
        public DwgToJwwConfig()
        {
            // Path.Combine receives one string that is already concatenated, so the result is
            // DConverterData followed by \JwwConv.ini. DwgToJwwConfig and JwwToDwgConfig both use
            // this same file.
            _configPath = Path.Combine(DirectoryPath.DConverterData + @"\JwwConv.ini");
            // Created before any Load, because Load calls Clear on this list instead of replacing
            // it.
            LineTypeMap = new List<ConfigItem<int>>();

            SetDefaultValues();
        }
        /// <summary>
        /// Assigns defaults only to the non-boolean settings. Every flag keeps the C# default of
        /// false, and LineTypeMap stays empty.
        /// </summary>
        private void SetDefaultValues()
        {
            this.PaperSize = DefaultPaperSizeValue;
            this.PaperLayout = DefaultPaperLayoutValue;
            this.TextHeightScale = DefaultTextHeightScale;
            this.PrinterResolution = DefaultPrinterResolutionValue;
            this.ExportLineWeightType = DefaultExportLineWeightTypeValue;
            this.LineWeightConfigPath = DefaultLineWeightConfigPathValue;
            this.JwwStandardColor = DefaultJwwStandardColorValue;
            this.DwgTemplatePath = DefaultDwgTemplatePath;
            this.JwwTemplatePath = DefaultJwwTemplatePath;
        }

        /// <summary>
        /// 設定値を読込む
        /// </summary>
        /// <remarks>
        /// ファイルがない場合は処理を抜け、デフォルト値をセットする
        /// </remarks>
        /// <returns></returns>
        public void Load()
        {
            // Uses UTF-8 without a byte order mark, the same encoding Save uses.
            IniFile iniFile = new IniFile(_configPath, new UTF8Encoding(false));

            // 変換前設定
            this.PaperSize = iniFile.GetValue("Export", "PaperSize", DefaultPaperSizeValue);
            this.PaperLayout = iniFile.GetValue("Export", "PaperLayout", DefaultPaperLayoutValue);

            // 変換時設定
            this.ExportFrozenLayer = iniFile.GetValue("Export", "ExportFrozenLayers", "0").Equals("1");
            // A flag is true only when the stored text is exactly "1". Text such as "0", "true" or
            // " 1" reads as false. These key names must match the ones written in Save.
            this.RedefineBlocksWithByBlock = iniFile.GetValue("Export", "ExportBlocksWithByBlock", "0").Equals("1");
            this.IgnoreHatch = iniFile.GetValue("Export", "IgnoreHatch", "0").Equals("1");
            this.EmbedCompressedBitmap = iniFile.GetValue("Export", "EmbedCompressedBitmap", "0").Equals("1");
            this.ExportImageOtherThanBitmap = iniFile.GetValue("Export", "ExportImageOtherThanBitmap", "0").Equals("1");
            this.IgnoreXDataTextSize = iniFile.GetValue("Export", "IgnoreXDataTextSize", "0").Equals("1");
            this.ResizeText = iniFile.GetValue("Export", "ResizeText", "0").Equals("1");
            // On failure TryParse leaves textHeightScale at 0, so "abc" becomes 0 and then 0.8 in
            // the next line. "0" and "-1" also give 0.8, while "0.6" is kept.
            double.TryParse(iniFile.GetValue("Export", "TextHeightScale", DefaultTextHeightScale.ToString()), out double textHeightScale);
            this.TextHeightScale = textHeightScale <= 0 ? DefaultTextHeightScale : textHeightScale;
            // The same two keys are read again at the end of Load with the default template paths.
            // Those later assignments replace the values set here.
            DwgTemplatePath = iniFile.GetValue("Export", "DwgTemplatePath", "");
            JwwTemplatePath = iniFile.GetValue("Export", "JwwTemplatePath", "");

            // 変換後設定
            UseSxfLineType = iniFile.GetValue("ExportLineType", "UseSxfPredefined", "0").Equals("1");
            UseSxfUserLineType = iniFile.GetValue("ExportLineType", "UseSxfUserDefined", "0").Equals("1");
            // LineTypeMap
            LineTypeMap.Clear();
            // Each key in the section becomes one map entry with the key as its display text. For
            // example, a key Dashed with the value 3 gives code 3. Keys whose value does not parse
            // as an int are skipped.
            var typeMap = iniFile.GetSection("ExportLineTypeMap");
            foreach (var type in typeMap)
            {
                if (int.TryParse(type.Value, out int tVal))
                {
                    LineTypeMap.Add(new ConfigItem<int>(tVal, type.Key));
                }
            }
            PreferSxfColor = iniFile.GetValue("ExportColor", "PreferSxfColor", "0").Equals("1");
            JwwStandardColor = iniFile.GetValue("ExportColor", "JwwStandardColor", DefaultJwwStandardColorValue);
            PrinterResolution = iniFile.GetValue("ExportLineWeight", "PrinterResolution", DefaultPrinterResolutionValue);
            ExportLineWeightType = iniFile.GetValue("ExportLineWeight", "ExportType", DefaultExportLineWeightTypeValue);
            // Here the default passed is an empty string, not the lweight.csv path that the
            // constructor assigns.
            LineWeightConfigPath = iniFile.GetValue("ExportLineWeight", "ConfigPath", "");
            // テンプレート
            DwgTemplatePath = iniFile.GetValue("Export", "DwgTemplatePath", DefaultDwgTemplatePath);
            JwwTemplatePath = iniFile.GetValue("Export", "JwwTemplatePath", DefaultJwwTemplatePath);
        }

        /// <summary>
        /// 設定内容を保存する
        /// </summary>
        /// <returns></returns>
        public void Save()
        {
            // Writes every property to the same section and key names that Load reads, with flags
            // written as "1" or "0".
            IniFile iniFile = new IniFile(_configPath, new UTF8Encoding(false));

            // 変換前設定
            iniFile.SetValue("Export", "PaperSize", this.PaperSize, true);
            iniFile.SetValue("Export", "PaperLayout", this.PaperLayout.ToString(), true);

            // 変換時設定
            iniFile.SetValue("Export", "ExportFrozenLayers", this.ExportFrozenLayer ? "1" : "0", true);
            iniFile.SetValue("Export", "ExportBlocksWithByBlock", this.RedefineBlocksWithByBlock ? "1" : "0", true);
            iniFile.SetValue("Export", "IgnoreHatch", this.IgnoreHatch ? "1" : "0", true);
            iniFile.SetValue("Export", "EmbedCompressedBitmap", this.EmbedCompressedBitmap ? "1" : "0", true);
            iniFile.SetValue("Export", "ExportImageOtherThanBitmap", this.ExportImageOtherThanBitmap ? "1" : "0", true);
            iniFile.SetValue("Export", "IgnoreXDataTextSize", this.IgnoreXDataTextSize ? "1" : "0", true);
            iniFile.SetValue("Export", "ResizeText", this.ResizeText ? "1" : "0", true);
            // Written with ToString and read back by Load with double.TryParse. Both use the
            // current culture.
            iniFile.SetValue("Export", "TextHeightScale", this.TextHeightScale.ToString(), true);
            iniFile.SetValue("Export", "DwgTemplatePath", this.DwgTemplatePath, true);
            iniFile.SetValue("Export", "JwwTemplatePath", this.JwwTemplatePath, true);

            // 変換後設定
            iniFile.SetValue("ExportLineType", "UseSxfPredefined", this.UseSxfLineType ? "1" : "0", true);
            iniFile.SetValue("ExportLineType", "UseSxfUserDefined", this.UseSxfUserLineType ? "1" : "0", true);
            iniFile.SetValue("ExportColor", "PreferSxfColor", this.PreferSxfColor ? "1" : "0", true);
            iniFile.SetValue("ExportColor", "JwwStandardColor", this.JwwStandardColor.ToString(), true);
            iniFile.SetValue("ExportLineWeight", "PrinterResolution", this.PrinterResolution.ToString(), true);
            iniFile.SetValue("ExportLineWeight", "ExportType", this.ExportLineWeightType.ToString(), true);
            iniFile.SetValue("ExportLineWeight", "ConfigPath", this.LineWeightConfigPath, true);
            // WriteCache runs after all the single key values are set and before the line type
            // section is written. UpdateIni is called last.
            iniFile.WriteCache();

            // LineTypeMap
            var typeMap = LineTypeMap.Where(o => o.Value != 0);
            // Entries with code 0 are left out, so after a Save and a Load they are missing from
            // LineTypeMap instead of coming back as 0. Each remaining entry is written with its
            // display text as the key and its code as the value.
            iniFile.WriteSection("ExportLineTypeMap", typeMap.Select(o => new KeyValuePair<string, string>(o.DisplayText, o.Value.ToString())));
            // 更新
            iniFile.UpdateIni();
        }
    }
}
