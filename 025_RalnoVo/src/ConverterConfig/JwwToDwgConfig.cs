/*
 * Holds the settings for converting JWW drawings to DWG. It reads and writes them in the Import,
 * ImportLineType, ImportColor and ImportLineWeight sections of the same JwwConv.ini path that
 * DwgToJwwConfig uses. The constructor sets the path and fills in defaults, Load replaces every
 * property from the file, and Save writes them back through SetValue and then WriteCache. The
 * static item lists give the int codes and their labels, and the defaults are picked from them by
 * index. The class has no access modifier, so it is internal to its assembly.
 */
using RalnoVo.ConverterConfig;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RalnoVo.ConverterConfig
{
    // JWW→DWG変換設定値クラス
    class JwwToDwgConfig
    {
        // 変換設定を保持するコンバータ設定ファイルのパス
        private string _configPath;

        // 変換時設定
        public int ShapeScale
        {
            get;
            set;
        }
        /// <summary>
        /// Stored under the key ShapeScaleFactor. Load keeps it above zero, falling back to 1.0.
        /// </summary>
        public double SpecifiedScaleFactor
        {
            get;
            set;
        }
        public int LayerNameRule
        {
            get;
            set;
        }
        /// <summary>
        /// A code from TargetLayerItems. The default is 1, the item that creates all 256 layers,
        /// not the first item.
        /// </summary>
        public int TargetLayer
        {
            get;
            set;
        }
        public bool IgnoreDuplicateLayer
        {
            get;
            set;
        }
        /// <summary>
        /// A code from 0 to 2 in TextGenerationRuleItems. The default is 0.
        /// </summary>
        public int TextGenerationRule
        {
            get;
            set;
        }
        /// <summary>
        /// Load keeps this above zero, falling back to 0.8.
        /// </summary>
        public double TextHeightScale
        {
            get;
            set;
        }
        public bool ZeroWidthInMText
        {
            get;
            set;
        }
        public int TextAlignment
        {
            get;
            set;
        }
        public bool UseDxfLineType
        {
            get;
            set;
        }
        /// <summary>
        /// Load keeps this above zero, falling back to 0.3.
        /// </summary>
        public double LineTypePatternPitchScale
        {
            get;
            set;
        }
        /// <summary>
        /// Stored under the key UseByBlockJws.
        /// </summary>
        public bool UseByBlockJwsColor
        {
            get;
            set;
        }
        public int PrinterResolution
        {
            get;
            set;
        }
        /// <summary>
        /// Stored under the key ImportType. Its codes come from LineWeightTypeItems, 0 to 2, with 0
        /// as the default.
        /// </summary>
        public int LineWeightType
        {
            get;
            set;
        }
        public string LineWeightConfigPath
        {
            get;
            set;
        }

        public static readonly List<ConfigItem<int>> ShapeScaleItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0, "実寸にする(書き込みレイヤーグループの倍率を使う)"),
            new ConfigItem<int>(1, "用紙の大きさにする"),
            new ConfigItem<int>(2, "指定の倍率を使う")
        };
        public static readonly List<ConfigItem<int>> LayerNameRuleItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0, "番号と名前"),
            new ConfigItem<int>(1, "番号のみ")
        };
        public static readonly List<ConfigItem<int>> TargetLayerItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"必要なレイヤーのみ作成"),
            new ConfigItem<int>(1,"256レイヤー全て作成")
        };
        public static readonly List<ConfigItem<int>> TextGenerationRuleItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"テキストを生成"),
            new ConfigItem<int>(1,"マルチテキストを生成"),
            new ConfigItem<int>(2,"マルチテキストを分解")
        };
        public static readonly List<ConfigItem<int>> TextAlignmentItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"フィットを使う"),
            new ConfigItem<int>(1,"標準を使う")
        };
        public static readonly List<ConfigItem<int>> PrinterResolutionItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"300dpi"),
            new ConfigItem<int>(1,"600dpi")
        };
        public static readonly List<ConfigItem<int>> LineWeightTypeItems = new List<ConfigItem<int>>
        {
            new ConfigItem<int>(0,"無視する"),
            new ConfigItem<int>(1,"読み込む"),
            new ConfigItem<int>(2,"計算する")
        };

        /// <summary>
        /// Defaults are read by index from the static lists, so reordering a list changes the
        /// default it yields.
        /// </summary>
        private readonly int DefaultShapeScaleValue = ShapeScaleItems[0].Value;
        private readonly double DefaultSpecifiedScaleFactorValue = 1.0;
        private readonly int DefaultLayerNameRuleValue = LayerNameRuleItems[0].Value;
        private readonly int DefaultTargetLayerValue = TargetLayerItems[1].Value;
        private readonly int DefaultTextGenerationRuleValue = TextGenerationRuleItems[0].Value;
        /// <summary>
        /// Public, unlike the other defaults in this class.
        /// </summary>
        public readonly double DefaultTextHeightScaleValue = 0.8;
        private readonly int DefaultTextAlignmentValue = TextAlignmentItems[0].Value;
        private readonly double DefaultLineTypePatternPitchScaleValue = 0.3;
        private readonly int DefaultPrinterResolutionValue = PrinterResolutionItems[0].Value;
        private readonly int DefaultLineWeightTypeValue = LineWeightTypeItems[0].Value;
        private readonly string DefaultLineWeightConfigPathValue = Path.Combine(CommonConfig.AppDataPath, "lweight.csv");
        /// <summary>
        /// There is no list property to create here, so the constructor only sets the path and the
        /// defaults.
        /// </summary>
        public JwwToDwgConfig()
        {
            _configPath = Path.Combine(DirectoryPath.DConverterData + @"\JwwConv.ini");

            SetDefaultValues();
        }
        /// <summary>
        /// IgnoreDuplicateLayer, ZeroWidthInMText, UseDxfLineType and UseByBlockJwsColor are not
        /// assigned here and stay false.
        /// </summary>
        private void SetDefaultValues()
        {
            ShapeScale = DefaultShapeScaleValue;
            SpecifiedScaleFactor = DefaultSpecifiedScaleFactorValue;
            LayerNameRule = DefaultLayerNameRuleValue;
            TargetLayer = DefaultTargetLayerValue;
            TextGenerationRule = DefaultTextGenerationRuleValue;
            TextHeightScale = DefaultTextHeightScaleValue;
            TextAlignment = DefaultTextAlignmentValue;
            LineTypePatternPitchScale = DefaultLineTypePatternPitchScaleValue;
            PrinterResolution = DefaultPrinterResolutionValue;
            LineWeightType = DefaultLineWeightTypeValue;
            LineWeightConfigPath = DefaultLineWeightConfigPathValue;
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

            // 変換時設定
            ShapeScale = iniFile.GetValue("Import", "ShapeScale", DefaultShapeScaleValue);
            // A failed parse leaves scaleFac at 0, which the next line turns into 1.0. For
            // example, "2.5" is kept, while "0" and "-3" become 1.0.
            double.TryParse(iniFile.GetValue("Import", "ShapeScaleFactor", DefaultSpecifiedScaleFactorValue.ToString()), out double scaleFac);
            SpecifiedScaleFactor = scaleFac <= 0 ? DefaultSpecifiedScaleFactorValue : scaleFac;
            LayerNameRule = iniFile.GetValue("Import", "LayerNameRule", DefaultLayerNameRuleValue);
            TargetLayer = iniFile.GetValue("Import", "TargetLayer", DefaultTargetLayerValue);
            // A flag is true only when the stored text is exactly "1". Any other text, or a
            // missing key, reads as false.
            IgnoreDuplicateLayer = iniFile.GetValue("Import", "IgnoreDuplicateLayer", "0").Equals("1");
            TextGenerationRule = iniFile.GetValue("Import", "TextGenerationRule", DefaultTextGenerationRuleValue);
            // The same fallback rule applies here with 0.8: for example, "abc" parses to 0 and
            // becomes 0.8.
            double.TryParse(iniFile.GetValue("Import", "TextHeightScale", DefaultTextHeightScaleValue.ToString()), out double textHeightScale);
            TextHeightScale = textHeightScale <= 0 ? DefaultTextHeightScaleValue : textHeightScale;
            ZeroWidthInMText = iniFile.GetValue("Import", "ZeroWidthInMText", "0").Equals("1");
            TextAlignment = iniFile.GetValue("Import", "TextAlignment", DefaultTextAlignmentValue);
            UseDxfLineType = iniFile.GetValue("ImportLineType", "UseDxfLineType", "0").Equals("1");
            // The same fallback rule applies here with 0.3, so only a positive parsed value is
            // kept.
            double.TryParse(iniFile.GetValue("ImportLineType", "LineTypePatternPitchScale", DefaultLineTypePatternPitchScaleValue.ToString()), out double linetypeScale);
            LineTypePatternPitchScale = linetypeScale <= 0 ? DefaultLineTypePatternPitchScaleValue : linetypeScale;
            UseByBlockJwsColor = iniFile.GetValue("ImportColor", "UseByBlockJws", "0").Equals("1");
            PrinterResolution = iniFile.GetValue("ImportLineWeight", "PrinterResolution", DefaultPrinterResolutionValue);
            LineWeightType = iniFile.GetValue("ImportLineWeight", "ImportType", DefaultLineWeightTypeValue);
            // The default passed here is an empty string, not the lweight.csv path that the
            // constructor assigns.
            LineWeightConfigPath = iniFile.GetValue("ImportLineWeight", "ConfigPath", "");
        }
        /// <summary>
        /// 設定値の保存を行う
        /// </summary>
        /// <returns></returns>
        public void Save()
        {
            // Writes each property to the same key that Load reads, including the renamed keys
            // ShapeScaleFactor, UseByBlockJws and ImportType.
            IniFile iniFile = new IniFile(_configPath, new UTF8Encoding(false));

            // 変換時設定
            iniFile.SetValue("Import", "ShapeScale", ShapeScale.ToString(), true);
            iniFile.SetValue("Import", "ShapeScaleFactor", SpecifiedScaleFactor.ToString(), true);
            iniFile.SetValue("Import", "LayerNameRule", LayerNameRule.ToString(), true);
            iniFile.SetValue("Import", "TargetLayer", TargetLayer.ToString(), true);
            iniFile.SetValue("Import", "IgnoreDuplicateLayer", IgnoreDuplicateLayer ? "1" : "0", true);
            iniFile.SetValue("Import", "TextGenerationRule", TextGenerationRule.ToString(), true);
            iniFile.SetValue("Import", "TextHeightScale", TextHeightScale.ToString(), true);
            iniFile.SetValue("Import", "ZeroWidthInMText", ZeroWidthInMText ? "1" : "0", true);
            iniFile.SetValue("Import", "TextAlignment", TextAlignment.ToString(), true);
            iniFile.SetValue("ImportLineType", "UseDxfLineType", UseDxfLineType ? "1" : "0", true);
            iniFile.SetValue("ImportLineType", "LineTypePatternPitchScale", LineTypePatternPitchScale.ToString(), true);
            iniFile.SetValue("ImportColor", "UseByBlockJws", UseByBlockJwsColor ? "1" : "0", true);
            iniFile.SetValue("ImportLineWeight", "PrinterResolution", PrinterResolution.ToString(), true);
            iniFile.SetValue("ImportLineWeight", "ImportType", LineWeightType.ToString(), true);
            iniFile.SetValue("ImportLineWeight", "ConfigPath", LineWeightConfigPath, true);

            // Save ends with WriteCache only. DwgToJwwConfig.Save also calls WriteSection and
            // UpdateIni after this step.
            iniFile.WriteCache();
        }
    }
}
